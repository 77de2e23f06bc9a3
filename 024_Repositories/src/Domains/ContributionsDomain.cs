/*
 * Wraps the contribution service in a caching layer by implementing the same interface it forwards
 * to. The constructor resolves the real IContributionService from the FreshIOC container, so that
 * service must be registered before this class is built. Each method wraps its forwarded call in a
 * lambda and hands it to the inherited CheckCacheAsync with a string key plus any flags; reads
 * build keys from their arguments, and writes use fixed keys with explicit false flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FreshMvvm;
using Mimeno.Product.Mobile.Models.Contribution;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;

namespace Repositories.Domains
{
    public class ContributionsDomain : DomainBase, IContributionService
    {
        /// <summary>
        /// Set once in the constructor; every method below calls through it inside a lambda, so the
        /// call runs only if CheckCacheAsync invokes it.
        /// </summary>
        private IContributionService _contributionService;
        public ContributionsDomain()
        {
            _contributionService = FreshIOC.Container.Resolve<IContributionService>();
        }
        public async Task<ContributionInfoDto> GetContributionInfoAsync(int year, bool includeDetails = false)
        {
            // Both arguments go into the key, so each year and detail setting gets its own entry;
            // year 2023 with details gives "GetContributionInfo:2023;True".
            var cacheKey = $"GetContributionInfo:{year};{includeDetails}";
            return await CheckCacheAsync(() => _contributionService.GetContributionInfoAsync(year, includeDetails), cacheKey);
        }
        public async Task<RecurringContributionDto> GetRecurringContributionsAsync()
        {
            // Takes no arguments, so one fixed key covers every call, and it passes two true flags
            // where the other reads pass none.
            return await CheckCacheAsync(() => _contributionService.GetRecurringContributionsAsync(), "GetRecurringContributions",
                    true, true);
        }
        public async Task DeleteRecurringContributionAsync()
        {
            await CheckCacheAsync(() => _contributionService.DeleteRecurringContributionAsync(), "DeleteRecurringContributionAsync", false);
        }
        public Task<bool> EditRecurringContributionAsync(RecurringContributionDto contribution)
        {
            // Returns CheckCacheAsync's task directly instead of awaiting it; the caller awaits
            // the same result.
            return CheckCacheAsync(() => _contributionService.EditRecurringContributionAsync(contribution), "EditRecurringContributionAsync", false, false);
        }
        public Task<bool> AddOneTimeContributionAsync(OneTimeContributionDto contribution)
        {
            return CheckCacheAsync(() => _contributionService.AddOneTimeContributionAsync(contribution), "AddOneTimeContributionAsync", false, false);
        }
        public async Task<List<ContributionTaxYearInfo>> GetContributionTaxYearInfoAsync(ContributionSubaccountType subaccountType)
        {
            // An enum interpolates as its member name, so each subaccount type gets a separate
            // key.
            var cacheKey = $"GetContributionTaxYearInfo:{subaccountType}";
            return await CheckCacheAsync(() => _contributionService.GetContributionTaxYearInfoAsync(subaccountType), cacheKey);
        }

        public async Task<ProjectedContributionInfo> GetProjectedContributionInfoAsync()
        {
            return await CheckCacheAsync(() => _contributionService.GetProjectedContributionInfoAsync(), "GetProjectedContributionInfo");
        }
    }
}
