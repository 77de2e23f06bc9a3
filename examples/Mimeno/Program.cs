using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Services.Account;
using Mimeno.Product.Mobile.Services.Agreements;
using Mimeno.Product.Mobile.Services.Authentication;
using Mimeno.Product.Mobile.Services.Beneficiaries;
using Mimeno.Product.Mobile.Services.Cards;
using Mimeno.Product.Mobile.Services.Communication;
using Mimeno.Product.Mobile.Services.Contribution;
using Mimeno.Product.Mobile.Services.Core;
using Mimeno.Product.Mobile.Services.Documents;
using Mimeno.Product.Mobile.Services.Expense.Provider;
using Mimeno.Product.Mobile.Services.Expenses;
using Mimeno.Product.Mobile.Services.Feature;
using Mimeno.Product.Mobile.Services.Helpers;
using Mimeno.Product.Mobile.Services.Intercom;
using Mimeno.Product.Mobile.Services.Interfaces;
using Mimeno.Product.Mobile.Services.Investment;
using Mimeno.Product.Mobile.Services.KBA;
using Mimeno.Product.Mobile.Services.MessageCenter;
using Mimeno.Product.Mobile.Services.MFA;
using Mimeno.Product.Mobile.Services.Payment;
using Mimeno.Product.Mobile.Services.Profile;
using Mimeno.Product.Mobile.Services.Profile.ExternalAccounts;
using Mimeno.Product.Mobile.Services.Scanning;
using Mimeno.Product.Mobile.Services.Storage;
using Mimeno.Product.Mobile.Services.TaxStatements;
using Repositories;
using Xamarin.Essentials;

namespace Mimeno.Example
{
    /// <summary>
    /// A caller of the data layer: registers the services the domains resolve, signs in (password,
    /// then a one-time code) against the back-end stand-in at ApiUrl, and lists the member's accounts.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            await using var server = await MimenoServer.MimenoServer.StartAsync(AppSettingsManager.Settings["ApiUrl"]);
            Register(new ConsoleAnalytics());
            var domains = new DomainServices();

            var auth = await domains.Authentication.LoginAsync(new Credentials { Username = "jane", Password = "Secret#1" });
            Console.WriteLine($"signed in: {auth.Success}, member {auth.MemberId}");
            await FreshIOC.Container.Resolve<ISecureStorageService>().SaveAsync("MemberId", auth.MemberId);
            if (await domains.Authentication.MFAStateAsync() != MFAState.Complete)
            {
                await domains.Authentication.SendOtpAsync(new SendOtpDto { DeliveryMethod = MFAType.SMS });
                var code = server.Outbox.Last().Code;
                var otp = await domains.Authentication.VerifyOtpAsync(new VerifyOtpDto { Code = code, RememberDevice = true });
                Console.WriteLine($"one-time code {code}: {(otp.Success ? "accepted" : "refused")}");
            }

            foreach (var account in (await domains.Accounts.GetAccountsAsync(auth.MemberId)).Accounts)
                Console.WriteLine($"{account.AccountName,-24} {account.Balance,12:N2}");
        }

        /// <summary>
        /// The app's composition root: the services and stores the domains resolve from FreshIOC.
        /// "my_id" (a per-install id) seeds the key of the encrypted cache.
        /// </summary>
        public static void Register(IAnalytics analytics)
        {
            if (string.IsNullOrEmpty(Preferences.Get("my_id", null)))
                Preferences.Set("my_id", Guid.NewGuid().ToString());
            var ioc = FreshIOC.Container;
            ioc.Register(analytics);
            ioc.Register<ISecureStorageService, SecureStorageService>();
            ioc.Register<IRestService, RestService>();
            ioc.Register<ISqlService, SqlService>();
            ioc.Register<ICacheService, CacheService>();
            ioc.Register<ICacheStorage, CacheStorage>();
            ioc.Register<IDateTimeAdapter, DateTimeAdapter>();
            ioc.Register<IAccountService, AccountService>();
            ioc.Register<IAgreementsService, AgreementsService>();
            ioc.Register<IAuthenticationService, AuthenticationService>();
            ioc.Register<IMFAService, MFAService>();
            ioc.Register<IKBAService, KBAService>();
            ioc.Register<IAppUpdateService, AppUpdateService>();
            ioc.Register<ICardService, CardService>();
            ioc.Register<IContributionService, ContributionService>();
            ioc.Register<IDocumentService, DocumentService>();
            ioc.Register<IExpenseService, ExpenseService>();
            ioc.Register<IExpenseProviderService, ExpenseProviderService>();
            ioc.Register<IInvestmentService, InvestmentService>();
            ioc.Register<IFeatureFlagService, FeatureFlagService>();
            ioc.Register<IFeatureService, FeatureService>();
            ioc.Register<IMemberMessagesService, MemberMessagesService>();
            ioc.Register<IPaymentService, PaymentService>();
            ioc.Register<ITransactionService, TransactionService>();
            ioc.Register<IExternalAccountsService, ExternalAccountsService>();
            ioc.Register<IBeneficiaryService, BeneficiaryService>();
            ioc.Register<IBrandingService, BrandingService>();
            ioc.Register<IAccountIndividualsService, AccountIndividualsService>();
            ioc.Register<IProfileService, ProfileService>();
            ioc.Register<ISingleSignOnService, SingleSignOnService>();
            ioc.Register<IIntercomService, IntercomService>();
            ioc.Register<IPushNotificationService, PushNotificationService>();
            ioc.Register<IBarcodeScanner, BarcodeScanner>();
            ioc.Register<ITaxDocumentService, TaxDocumentService>();
            ioc.Register<ITaxStatementNotificationService, TaxStatementNotificationService>();
        }

        private sealed class ConsoleAnalytics : IAnalytics
        {
            public void TrackError(Exception exception, Dictionary<string, string> properties, AnalyticEvent ev) => Console.Error.WriteLine($"{ev}: {exception.Message}");
            public void TrackError(Exception exception, AnalyticEvent ev) => Console.Error.WriteLine($"{ev}: {exception.Message}");
            public void TrackAuthEvent(AuthenticationKey analyticEvent, string value = null) => Console.Error.WriteLine($"{analyticEvent}: {value}");
            public void TrackMfaEvent(MfaKey analyticEvent, string value = null) { }
            public void TrackInvestmentEvent(InvestmentKey analyticEvent, string value = null) { }
            public void TrackEvent(AnalyticEvent analyticEvent, Dictionary<string, string> properties) { }
            public void TrackEvent(AnalyticEvent analyticEvent, string key, string value = null) { }
            public void TrackPerformanceEvent(string api, TimeSpan marker) { }
            public void BeginStartup(StartupAnalytic analytic, string vm) { }
            public void EndStartup(StartupAnalytic analytic, string vm) { }
            public void PauseStartup(StartupAnalytic analytic) { }
            public void ResetStartupAnalytics() { }
            public void TrackErrorWithTextAttachment(Exception ex, string attachmentText = null, string attachmentFileName = "error.text", Dictionary<string, string> properties = null) { }
        }
    }
}
