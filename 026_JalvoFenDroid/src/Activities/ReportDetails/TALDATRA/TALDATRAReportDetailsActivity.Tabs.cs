using Google.Android.Material.Tabs;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails.TALDATRA
{
    /// <summary>
    /// The content's tabs: quick view, chart and map pages in a pager that only code moves.
    /// </summary>
    public partial class TALDATRAReportDetailsActivity
    {
        private TALDATRAReportDetailsTabAdapter tabAdapter;
        private NoSwipeViewPager viewPager;

        partial void InitializeTabPages()
        {
            tabAdapter = new TALDATRAReportDetailsTabAdapter(SupportFragmentManager);
            viewPager = FindViewById<NoSwipeViewPager>(Resource.Id.reportDetailsViewPager);
            viewPager.OffscreenPageLimit = 2;
            viewPager.Adapter = tabAdapter;
            FindViewById<TabLayout>(Resource.Id.reportDetailsTabLayout).SetupWithViewPager(viewPager);

            switch (ViewModel.DefaultDisplayType)
            {
                case ReportDetailsDisplayType.ChartView:
                    SelectTab(ChartTabIndex);
                    break;
                case ReportDetailsDisplayType.MapView:
                    SelectTab(MapTabIndex);
                    break;
                default:
                    SelectTab(QuickViewTabIndex);
                    break;
            }
        }

        /// <summary>
        /// The map tab is missing when the tenant's data comes from the data hub.
        /// </summary>
        partial void SelectTab(int index)
        {
            if (index < tabAdapter.Count)
            {
                tabAdapter.SelectedTabIndex = index;
                viewPager.SetCurrentItem(index, false);
            }
        }
    }
}
