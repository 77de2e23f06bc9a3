/*
 * An observable list of TimeAxisLabelFormat items with no added members.
 */
using System.Collections.ObjectModel;

namespace Infragistics.XamarinForms.Controls.Charts {
    public class TimeAxisLabelFormatCollection : ObservableCollection<TimeAxisLabelFormat> {
	}
}
