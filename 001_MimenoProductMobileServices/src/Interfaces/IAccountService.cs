/*
 * Contract implemented by AccountService covering member accounts, ledger history, Wealthview
 * accounts, accelerated contribution balances, resource and affiliate links, and two enhanced-rate
 * checks for a sub-account.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Account;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IAccountService
    {
        Task<AccountsDto> GetAccountsAsync(string memberId);

        /// <summary>
        /// AccountService returns null, not an empty list, when no Wealthview accounts come back.
        /// </summary>
        Task<List<Models.Account.Account>> GetWealthViewAccountsAsync();

        Task<AcceleratedContributions> GetBalanceBoosterBalancesAsync();

        Task<TransactionHistory> GetAccountHistoryAsync(string memberId, string type, string accountId);

        Task<ResourcesResponse> GetAdditionalResourcesAsync();

        Task<ResourcesResponse> GetAffiliateLinksAsync();

        Task<bool> ShouldShowEnhancedInterestRates(string subAccountId);
        
        Task<bool> MemberHasSelectedEnhancedRates(string subAccountId);
    }
}
