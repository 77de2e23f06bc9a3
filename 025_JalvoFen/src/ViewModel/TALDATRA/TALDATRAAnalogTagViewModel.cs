using System.Collections.ObjectModel;
using System.Linq;
using JalvoFen.Interfaces;
using JalvoFen.Model;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// An analog tag in a tag list: its values over the content's time frame (drawn as a
    /// sparkline) and their range.
    /// </summary>
    public class TALDATRAAnalogTagViewModel : TALDATRATagViewModel, IAnalogTagViewModel
    {
        public TALDATRAAnalogTagViewModel(TALDATRAAnalogTag tag, string contentId, IAnalytics analyticsService, IAlertService alertService)
            : base(tag, contentId, analyticsService, alertService)
        {
        }

        /// <summary>
        /// The tag's values with a number (NaN gaps left out), in time order.
        /// </summary>
        public ObservableCollection<TALDATRATagValue> TimeValueCollection =>
            new ObservableCollection<TALDATRATagValue>(((TALDATRAAnalogTag)TagModel).Values.Where(v => !double.IsNaN(v.Value)).OrderBy(v => v.TimeStamp));

        public double Minimum => TimeValueCollection.Select(v => v.Value).DefaultIfEmpty(0).Min();

        public double Maximum => TimeValueCollection.Select(v => v.Value).DefaultIfEmpty(0).Max();
    }
}
