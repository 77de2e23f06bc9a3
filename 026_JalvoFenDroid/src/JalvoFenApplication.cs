using System;
using Android.App;
using Android.Runtime;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Activities.ReportDetails.TALDATRA;
using JalvoFen.IOC;

namespace JalvoFen.Droid
{
    /// <summary>
    /// The app's process: builds the container (the shared registrations, then AndroidModule's) and
    /// tells the navigation service which activity shows each page key.
    /// </summary>
    [Application]
    public partial class JalvoFenApplication : Application
    {
        public JalvoFenApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            IOCManager.Init(new AndroidModule());

            var navigationService = (Services.NavigationService)IOCManager.Container.Resolve<INavigationService>();
            navigationService.Configure(NavigationKeys.ReportListKey, typeof(MainActivity));
            navigationService.Configure(NavigationKeys.TALDATRAReportDetailKey, typeof(TALDATRAReportDetailsActivity));
            navigationService.Configure(NavigationKeys.DashBoardDetailKey, typeof(DashboardActivity));
            navigationService.Configure(NavigationKeys.FrameworkContentKey, typeof(FrameworkContentActivity));
            navigationService.Configure(NavigationKeys.GraphicChartKey, typeof(GraphicChartActivity));
            navigationService.Configure(NavigationKeys.AlertConfigurationKey, typeof(AlertConfigurationActivity));
            navigationService.Configure(NavigationKeys.CommentKey, typeof(CommentActivity));
            navigationService.Configure(NavigationKeys.InformationKey, typeof(InformationActivity));
            navigationService.Configure(NavigationKeys.NotificationConfigurationKey, typeof(NotificationSettingActivity));
            navigationService.Configure(NavigationKeys.NotificationDayConfigurationKey, typeof(NotificationDaySettingActivity));
        }
    }
}
