using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    /// <summary>
    /// The details of an event or alarm shown on a chart: one "name: value" line per detail, with
    /// the dividers between groups.
    /// </summary>
    public class EventDetailsFragment : DialogFragment
    {
        private readonly EventViewModel viewModel;

        public EventDetailsFragment(EventViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var layout = new LinearLayout(Activity) { Orientation = Orientation.Vertical };
            foreach (var detail in viewModel.EventDetails)
            {
                if (detail.IsDivider)
                {
                    layout.AddView(new View(Activity) { LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1) });
                    continue;
                }
                layout.AddView(new TextView(Activity) { Text = $"{detail.Name}: {detail.Value}" });
            }
            return layout;
        }
    }
}
