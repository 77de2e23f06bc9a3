/*
 * Groups one property for each domain class behind a single interface, alongside Initialize,
 * Uninitialize and an asynchronous ClearCacheAsync that takes a clearAllCache flag.
 */
using Repositories.Domains;
using System.Threading.Tasks;

namespace Repositories
{
    public interface  IDomainServices
    {
        Task ClearCacheAsync(bool clearAllCache);
        void Uninitialize();
        void Initialize();
        /// <summary>
        /// Every property has a setter, so a domain instance can be replaced after construction.
        /// </summary>
        AccountsDomain Accounts { get; set; }
        AgreementsDomain Agreements { get; set; }
        AuthenticationDomain Authentication { get; set; }
        ContributionsDomain Contributions { get; set; }
        DocumentsDomain Documents { get; set; }
        ExpensesDomain Expenses { get; set; }
        InvestmentsDomain Investments { get; set; }
        MiscDomain Misc { get; set; }
        PaymentsDomain Payments { get; set; }
        ProfileDomain Profile { get; set; }
        TransactionsDomain Transactions { get; set; }
        PushNotificationsDomain PushNotifications { get; set; }
        ScanningDomain ScanningDomain { get; set; }
        TaxDocumentDomain TaxDocuments { get; set; }
        CardsDomain Cards { get; set; }
    }
}
