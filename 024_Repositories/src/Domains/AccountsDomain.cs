/*
 * Implements the account service by passing each call to a container-resolved IAccountService
 * through DomainBase's cache. Repeat calls with the same arguments are then answered from stored
 * results until the entry expires. Each key combines a fixed prefix with the call's arguments.
 */
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;
using System.Collections.Generic;
using System.Threading.Tasks;
using FreshMvvm;
using Repositories;

namespace Repositories.Domains
{
    public class AccountsDomain : DomainBase, IAccountService
    {
        private IAccountService _accountService;

        public AccountsDomain()
        {
            // The base constructor has already run, so Cache, Analytics and the two-minute
            // ExpirationTime are set before this line.
            _accountService = FreshIOC.Container.Resolve<IAccountService>();
        }

        public async Task<AccountsDto> GetAccountsAsync(string memberId)
        {
            // Each member gets its own entry; memberId 42 gives GetAccounts:42.
            var cacheKey = $"GetAccounts:{memberId}";

            // returnNull returns a null result as null without caching it; throwException rethrows
            // failures after tracking them.
            return await CheckCacheAsync(() => _accountService.GetAccountsAsync(memberId), cacheKey, returnNull: true, throwException: true);
        }

        public async Task<List<Account>> GetWealthViewAccountsAsync()
        {
            return await CheckCacheAsync(() => _accountService.GetWealthViewAccountsAsync(), "GetWealthViewAccounts");
        }

        public async Task<AcceleratedContributions> GetBalanceBoosterBalancesAsync()
        {
            return await CheckCacheAsync(() => _accountService.GetBalanceBoosterBalancesAsync(), "GetBalanceBoosterBalances");
        }

        public async Task<TransactionHistory> GetAccountHistoryAsync(string memberId, string type, string accountId)
        {
            // All three arguments are in the key, e.g. GetAccountHistory:42:savings:7, so
            // different filters never share an entry.
            var cacheKey = $"GetAccountHistory:{memberId}:{type}:{accountId}";

            return await CheckCacheAsync(() => _accountService.GetAccountHistoryAsync(memberId, type, accountId), cacheKey);
        }

        public async Task<ResourcesResponse> GetAdditionalResourcesAsync()
        {
            return await CheckCacheAsync(() => _accountService.GetAdditionalResourcesAsync(), "GetAdditionalResources");
        }

        public async Task<ResourcesResponse> GetAffiliateLinksAsync()
        {
            // This key must stay distinct from GetAdditionalResources, since both cache a
            // ResourcesResponse.
            return await CheckCacheAsync(() => _accountService.GetAffiliateLinksAsync(), "GetAffiliateLinksAsync");
        }

        public async Task<bool> ShouldShowEnhancedInterestRates(string subAccountId)
        {
            // Uses the bool overload, where a cached value returns as stored and a swallowed
            // failure yields false, the same as a real false.
            return await CheckCacheAsync
            (
                () => _accountService.ShouldShowEnhancedInterestRates(subAccountId), $"ShouldShowEnhancedRates:{subAccountId}", cacheResult: true, throwException: false
            );
        }

        public async Task<bool> MemberHasSelectedEnhancedRates(string subAccountId)
        {
            return await CheckCacheAsync
            (
                () => _accountService.MemberHasSelectedEnhancedRates(subAccountId), $"MemberHasSelectedEnhancedRates:{subAccountId}", cacheResult: true, throwException: false
            );
        }
    }
}
