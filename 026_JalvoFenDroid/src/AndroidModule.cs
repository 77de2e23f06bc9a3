/*
 * Registers the Android implementations of the shared service interfaces, plus several view
 * models, with an Autofac container when this module is added to a ContainerBuilder. Registrations
 * marked SingleInstance give every consumer one shared object for the container's lifetime. The
 * others create a new object on each resolve. A type registered with As is resolvable only through
 * that interface, while a type registered without As is resolved by its concrete class.
 */
using Android.Content;
using Android.Graphics;
using Autofac;
using Java.Lang;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Droid.Services;
using JalvoFen.Droid.Services.DownloadAllService;
using JalvoFen.Interfaces;
using JalvoFen.Services;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Essentials;

namespace JalvoFen.Droid
{
    public class AndroidModule : Autofac.Module
    {
        /// <summary>
        /// Autofac calls this when the module is registered on a ContainerBuilder; it only records
        /// how to build each type, and nothing is constructed until a resolve asks for it.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<PlatformInformation>().As<IPlatformInformation>().SingleInstance();
            builder.RegisterType<LogOnService>().As<ILogOnService>().SingleInstance();
            // Registered without As, so consumers must ask for ActivityService itself;
            // SingleInstance means every one of them receives the same object.
            builder.RegisterType<ActivityService>().SingleInstance();

            // The analytics service's constructor resolves IUserPreferencesService from the global
            // container, so that registration must be in the built container before IAnalytics is
            // first resolved.
            builder.RegisterType<FirebaseAnalyticsService>().As<IAnalytics>().SingleInstance();

            builder.RegisterType<Services.NavigationService>().As<GalaSoft.MvvmLight.Views.INavigationService>().SingleInstance();

            // No SingleInstance here, so each resolve of IDialogService creates a new
            // DialogService.
            builder.RegisterType<Services.DialogService>().As<GalaSoft.MvvmLight.Views.IDialogService>();

            builder.RegisterType<Services.ExternalApplicationLauncher>()
                            .As<Interfaces.IExternalApplicationLauncher>();

            builder.RegisterType<Services.CultureInformationService>()
                           .As<Interfaces.ICultureInformationService>()
                           .SingleInstance();

            builder.RegisterType<Services.DateFormatterService>()
                           .As<Interfaces.IDateFormatterService>()
                           .SingleInstance();

            builder.RegisterType<Services.NumberFormatterService>()
                           .As<Interfaces.INumberFormatterService>()
                           .SingleInstance();

            builder.RegisterType<AssetSelectionService>()
                          .As<IAssetSelectionService>()
                          .SingleInstance();

            builder.RegisterType<Services.UserPreferencesService>()
                           .As<Interfaces.IUserPreferencesService>()
                           .SingleInstance();

            builder.RegisterType<Services.DownloadAllService.DownloadAllServiceFacade>()
                          .As<IDownloadAllServiceFacade>()
                          .SingleInstance();

            builder.RegisterType<Services.LauncherShortcutManager>()
                          .As<ILauncherShortcutManager>();

            builder.RegisterType<Services.SurveyService>()
                          .As<Interfaces.ISurveyService>()
                          .SingleInstance();

            builder.RegisterType<Services.ToastService>()
                           .As<Interfaces.IToastService>()
                           .SingleInstance();

            builder.RegisterType<JalvoFen.Services.BannerService>()
                           .As<Interfaces.IBannerService>()
                           .SingleInstance();

            builder.RegisterType<Droid.Services.PlatformAction>()
                      .As<IPlatformAction>();

            // Exposed only as its concrete type, and created anew on every resolve.
            builder.RegisterType<UpdateService>();

            builder.RegisterType<NativePageItem>().As<INativePage>();

            // Unlike the view models registered at the end, this one is a singleton, so every
            // resolve returns the same AssetDetailsViewModel and its state is shared by all its
            // consumers.
            builder.RegisterType<AssetDetailsViewModel>()
                             .SingleInstance();
            builder.RegisterType<Services.FileStorageService>().As<IFileStorageService>().SingleInstance();

            // The tenant chooser, the consent screen (one shared answer per prompt, so a single
            // instance), the migration of the old favourites and the view models the screens
            // resolve.
            builder.RegisterType<TenantPicker>().As<ITenantPicker>();
            builder.RegisterType<ConsentDialogService>().As<IConsentDialogService>().SingleInstance();
            builder.RegisterType<SqlMigration>().As<ISqlMigration>();
            // Each of these view models gets a fresh instance per resolve, so two resolves never
            // share state.
            builder.RegisterType<ConsentViewModel>();
            builder.RegisterType<DashboardDetailsViewmodel>();
            builder.RegisterType<FrameworkContentViewModel>();
            builder.RegisterType<TALDATRAGraphicChartViewModel>();
        }              

            
        
    }
}
