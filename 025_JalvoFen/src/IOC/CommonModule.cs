/*
 * Registers the app's shared services and view models with Autofac, so that IOCManager can build
 * one container from this module plus a platform module. Registrations marked SingleInstance give
 * one shared object for the container's life, so any state they hold is seen by every consumer.
 * The rest use Autofac's default of a new instance per resolve. View models are registered as
 * their own type only and are resolved by concrete class, while most services are exposed only
 * through their interface.
 */
using System.Net.Http;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.Services;
using JalvoFen.Services.TALDATRA;
using JalvoFen.ViewModel;

using Autofac;
using Microsoft.Extensions.DependencyInjection;

namespace JalvoFen.IOC
{
    public class CommonModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // Builds a separate Microsoft.Extensions ServiceCollection only to obtain an
            // IHttpClientFactory and hands it to Autofac as that interface. Since this
            // registration is not SingleInstance, each resolve runs the lambda again and builds a
            // new service provider.
            builder.Register(_ =>
            {
                var httpClientFactory = new ServiceCollection();
                httpClientFactory.AddHttpClient();
                return httpClientFactory.BuildServiceProvider().GetRequiredService<IHttpClientFactory>();
            });

            builder.RegisterType<SettingsViewModel>();

            builder.RegisterType<ReportListViewModel>();

            builder.RegisterType<DisplaysViewModel>();

            builder.RegisterType<ReportDetailsViewModel>();

            builder.RegisterType<QuickViewViewModel>();

            // Registered as its concrete type only, so consumers must ask for TALDATRADataService
            // itself, not an interface.
            builder.RegisterType<TALDATRADataService>();

            // Consumers resolve this class through IWWOSelectionService; asking for
            // TALDATRASelectionService directly finds no registration.
            builder.RegisterType<TALDATRASelectionService>().As<IWWOSelectionService>();

            builder.RegisterType<CommentViewModel>();

            builder.RegisterType<AlertConfigurationViewModel>();

            builder.RegisterType<AlertListViewModel>();

            builder.RegisterType<ContentService>().As<IContentService>();

            builder.RegisterType<InformationViewModel>();

            builder.RegisterType<SelectionService>().As<ISelectionService>();

            builder.RegisterType<TokenParsingService>().As<ITokenParsingService>();

            // Shared singleton: the first resolve creates it, and every later resolve returns that
            // same object.
            builder.RegisterType<InternetConnectivityService>().As<IInternetConnectivityService>().SingleInstance();

            builder.RegisterType<JalvoFenService>().As<IJalvoFenService>().SingleInstance();

            builder.RegisterType<DataAccessService>().As<IDataAccessService>().SingleInstance();

            builder.RegisterType<FileAccessService>().As<IFileAccessService>().SingleInstance();

            builder.RegisterType<LocalizationService>().As<ILocalizationService>().SingleInstance();

            builder.RegisterType<CurrentlySelectedService>().As<ICurrentlySelectedService>().SingleInstance();

            builder.RegisterType<DemoService>().As<IDemoService>().SingleInstance();

            builder.RegisterType<AlertService>().As<IAlertService>().SingleInstance();

            // Not a singleton, so each consumer of IAlertsAggregatorService gets its own instance.
            builder.RegisterType<AlertsAggregatorService>().As<IAlertsAggregatorService>();

            builder.RegisterType<JalvoFenNotificationService>().As<IJalvoFenNotificationService>().SingleInstance();

            // Not a singleton either, so each resolve of IReportDataProcessor yields a fresh
            // processor.
            builder.RegisterType<ReportDataProcessor>().As<IReportDataProcessor>();

            builder.RegisterType<MostRecentlyUsedService>().As<IMostRecentlyUsedService>().SingleInstance();

            builder.RegisterType<FavoriteReportsService>().As<IFavoriteReportsService>().SingleInstance();

            builder.RegisterType<NotificationSettingViewModel>();

            builder.RegisterType<NotificationDaySettingConfigureViewModel>();

            builder.RegisterType<UserSettingsService>().As<IUserSettingsService>().SingleInstance();

            builder.RegisterType<ChartSeriesCreator>().As<IChartSeriesCreator>().SingleInstance();

            builder.RegisterType<LoginViewModel>();

            builder.RegisterType<AlertListService>().As<IAlertListService>().SingleInstance();

            builder.RegisterType<UsageStatisticsService>().As<IUsageStatisticsService>().SingleInstance();

            builder.RegisterType<EventViewModel>();

            builder.RegisterType<ChartOverlaySelectionViewModel>();

            builder.RegisterType<ResetPasswordViewModel>();

            builder.RegisterType<CdnUrlService>().As<ICdnUrlService>().SingleInstance();

            builder.RegisterType<AssetSelectionService>().As<IAssetSelectionService>().SingleInstance();

            builder.RegisterType<KeyChainService>().As<IKeyChainService>().SingleInstance();

            builder.RegisterType<TokenPersistenceService>().As<ITokenPersistenceService>().SingleInstance();
        }
    }
}
