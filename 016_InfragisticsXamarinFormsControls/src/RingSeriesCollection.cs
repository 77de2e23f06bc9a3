/*
 * Observable list of RingSeriesBase items with no added behavior. Adding, removing or replacing
 * items raises the standard ObservableCollection change notifications.
 */
using System.Collections.ObjectModel;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class RingSeriesCollection : ObservableCollection<RingSeriesBase>
	{
	}
}
