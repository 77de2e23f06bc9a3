using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    /// <summary>
    /// Lists the comments, events and alarms found at one place on a chart (tag, value and time);
    /// picking one opens its details and closes the list.
    /// </summary>
    public class ChartOverlaySelectionFragment : DialogFragment
    {
        private readonly ChartOverlaySelectionViewModel viewModel;

        public ChartOverlaySelectionFragment(ChartOverlaySelectionViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var dateFormatter = IOCManager.Container.Resolve<IDateFormatterService>();
            var rows = viewModel.ChartOverlayViewModels
                .Select(o => $"{o.TagDisplayName}: {o.Value} ({dateFormatter.GetFormattedDateTime(o.Timestamp.ToLocalTime())})")
                .ToList();

            var list = new ListView(Activity)
            {
                Adapter = new ArrayAdapter<string>(Activity, Resource.Layout.SimpleListItem, rows)
            };
            list.ItemClick += (sender, e) =>
            {
                Dismiss();
                viewModel.OpenOverlayDetails(viewModel.ChartOverlayViewModels[e.Position]);
            };
            return list;
        }
    }
}
