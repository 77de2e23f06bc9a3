using System.Collections.Specialized;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// A collection of <see cref="SortDescription"/> instances.
	/// </summary>
    [DontHide]
    [DontObfuscate]
    [TSIgnore]
    [XamWidget]
	public class SortDescriptionCollection : SyncableObservableCollection<SortDescription>
	{
        // Make all the members of SortDescription sealed after being added to the collection.
        protected override void OnSelfChanged(NotifyCollectionChangedEventArgs e)
        {
            // Every newly added or replacing item is sealed after the base handling. Seal is
            // one-way, so items removed later stay read-only.
            base.OnSelfChanged(e);
            if (e.NewItems != null)
            {
                foreach (SortDescription item in e.NewItems)
                {
                    item.Seal();
                }
            }
        }

	}
}
