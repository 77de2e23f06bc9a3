/*
 * Supplies the report details pager with its pages and their localized tab titles: quick view at
 * position 0, chart at 1, and map for any other position. The page count is read from the
 * DataHubEnable user preference on each call, and the map page is dropped when that preference is
 * true. GetItem creates a new fragment each time it is called, and FragmentPagerAdapter decides
 * when that happens.
 */
using Android.Runtime;
using AndroidX.Fragment.App;
using JalvoFen.Droid.Activities.ReportDetails.TALDATRA;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using Java.Lang;
using Autofac;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class TALDATRAReportDetailsTabAdapter : FragmentPagerAdapter
    {
        private readonly ILocalizationService localizationService;

        /// <summary>
        /// Constructor used by the runtime for an existing Java object. It does not resolve
        /// localizationService, so the field stays null on this path.
        /// </summary>
        public TALDATRAReportDetailsTabAdapter(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public TALDATRAReportDetailsTabAdapter(FragmentManager fragmentManager) : base(fragmentManager)
        {
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
        }

        public int SelectedTabIndex { get; set; }

        public override int Count
        {
            get
            {
                bool dataHubEnabled = false;

                if (IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("DataHubEnable"))
                {
                    dataHubEnabled = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveBoolUserPreference("DataHubEnable");
                }

                // A missing preference key counts as false, giving 3 pages. With DataHubEnable
                // true, only positions 0 and 1 exist, so the map page is never requested.
                return dataHubEnabled ? 2 : 3;
            }
        }

        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case (0):
                    return new TALDATRAReportDetailsQuickViewFragment();

                case (1):
                    return new TALDATRAReportDetailsChartFragment();

                // Every position other than 0 and 1 returns the map fragment.
                default:
                    return new TALDATRAReportDetailsMapFragment();
            }
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            string title = string.Empty;

            switch (position)
            {
                case (0):
                    title = localizationService.Localize("ShowQuickViewButtonText");
                    break;

                case (1):
                    title = localizationService.Localize("ShowChartViewButtonText");
                    break;

                default:
                    title = localizationService.Localize("ShowMapButtonText");
                    break;
            }

            // The pager expects an ICharSequence, so the localized string is wrapped in a Java
            // string.
            return new Java.Lang.String(title);
        }
    }
}
