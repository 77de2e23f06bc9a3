/*
 * Groups fifteen domain objects behind one instance, one property each. The constructor fills them
 * all through Initialize, Uninitialize sets them all back to null, and Initialize can be called
 * again to rebuild them. Cache clearing does not go through these properties but through a
 * separate DomainBase instance.
 */
using Repositories.Domains;
using System;
using System.Threading.Tasks;

namespace Repositories
{
	public class DomainServices : IDomainServices
	{
		/// <summary>
		/// Calling Initialize here means every domain property already holds an instance once
		/// construction returns.
		/// </summary>
		public DomainServices()
		{
			Initialize();
		}
		public AccountsDomain Accounts { get; set; }
		public AgreementsDomain Agreements { get; set; }
		public AuthenticationDomain Authentication { get; set; }
		public ContributionsDomain Contributions { get; set; }
		public DocumentsDomain Documents { get; set; }
		public ExpensesDomain Expenses { get; set; }
		public InvestmentsDomain Investments { get; set; }
		public MiscDomain Misc { get; set; }
		public PaymentsDomain Payments { get; set; }
		public ProfileDomain Profile { get; set; }
		public TransactionsDomain Transactions { get; set; }
		public ScanningDomain ScanningDomain { get; set; }
		public PushNotificationsDomain PushNotifications { get; set; }
		public TaxDocumentDomain TaxDocuments { get; set; }
        public CardsDomain Cards { get; set; }

		/// <summary>
		/// After this, reading any domain property gives null until Initialize runs again.
		/// </summary>
		public void Uninitialize()
		{
			Accounts = null;
			Agreements = null;
			Authentication = null;
			Contributions = null;
			Documents = null;
			Expenses = null;
			Investments = null;
			Misc = null;
			Payments = null;
			Profile = null;
			Transactions = null;
			PushNotifications = null;
			ScanningDomain = null;
			TaxDocuments = null;
            Cards = null;

		}

		/// <summary>
		/// Each call creates new instances and replaces any existing ones, so callers holding older
		/// references keep the old objects.
		/// </summary>
		public void Initialize()
		{
			Accounts = new AccountsDomain();
			Agreements = new AgreementsDomain();
			Authentication = new AuthenticationDomain();
			Contributions = new ContributionsDomain();
			Documents = new DocumentsDomain();
			Expenses = new ExpensesDomain();
			Investments = new InvestmentsDomain();
			Misc = new MiscDomain();
			Payments = new PaymentsDomain();
			Profile = new ProfileDomain();
			Transactions = new TransactionsDomain();
			PushNotifications = new PushNotificationsDomain();
			ScanningDomain = new ScanningDomain();
			TaxDocuments = new TaxDocumentDomain();
            Cards = new CardsDomain();
		}

		/// <summary>
		/// The flag is passed unchanged to a newly created DomainBase; none of this class's domain
		/// properties take part.
		/// </summary>
		public async Task ClearCacheAsync(bool clearAllCache)
		{
			await (new Repository.Domains.DomainBase()).ClearCacheAsync(clearAllCache);
		}
	}
}
