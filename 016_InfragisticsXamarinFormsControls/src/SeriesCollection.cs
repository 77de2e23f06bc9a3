/*
 * Observable list of series; all change notification comes from ObservableCollection.
 */
using System.Collections.ObjectModel;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public class SeriesCollection : ObservableCollection<Series>
	{
		public SeriesCollection() 
		{
		}	
	}
}
