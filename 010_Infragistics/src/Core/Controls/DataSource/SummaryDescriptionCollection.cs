/*
 * Seals each summary description added to this collection, so its name, operand and calculator can
 * no longer be changed.
 */
using Infragistics.Portable.Runtime;
using System.Collections.Specialized;
using Infragistics.Core;
#pragma warning disable IG0103


namespace Infragistics.Core.Controls.DataSource
{
	[DontHide]
	[TSIgnore]
	[XamWidget]
	[DontObfuscate]
	public class SummaryDescriptionCollection : SyncableObservableCollection<SummaryDescription>
	{
		protected override void OnSelfChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnSelfChanged( e );

			// NewItems is null for removals and resets, so only additions are sealed.
			if ( e.NewItems != null )
			{
				foreach ( SummaryDescription sd in e.NewItems )
				{
					sd.Seal();
				}
			}
		}
	}
}
