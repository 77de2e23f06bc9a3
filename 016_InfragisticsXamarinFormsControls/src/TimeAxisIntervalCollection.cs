/*
 * An observable list of TimeAxisInterval items with no added members.
 */
using System.Collections.ObjectModel;

namespace Infragistics.XamarinForms.Controls.Charts {
    public class TimeAxisIntervalCollection : ObservableCollection<TimeAxisInterval> {
	}
}
