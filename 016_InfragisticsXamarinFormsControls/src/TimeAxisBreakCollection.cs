/*
 * An observable list of TimeAxisBreak items with no added members.
 */
using System.Collections.ObjectModel;

namespace Infragistics.XamarinForms.Controls.Charts {
    public class TimeAxisBreakCollection : ObservableCollection<TimeAxisBreak> {
	}
}
