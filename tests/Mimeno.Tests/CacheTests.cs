using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Contribution;
using Repositories;
using Xunit;

namespace Mimeno.Tests
{
    /// <summary>The cache rules of DomainBase and CacheStorage.</summary>
    [Collection("Mimeno")]
    public class CacheTests
    {
        private readonly MimenoFixture F;

        public CacheTests(MimenoFixture fixture)
        {
            F = fixture;
        }

        [Fact]
        public async Task ReadIsServedFromCacheUntilCleared()
        {
            await F.SignInAsync();
            await F.Domains.Accounts.GetAdditionalResourcesAsync();
            Assert.Equal("Disability", Assert.Single((await F.Domains.Accounts.GetAdditionalResourcesAsync()).Resources).Name);
            Assert.Equal(1, F.Count("GET api/product/resources"));
            await F.Domains.ClearCacheAsync(false);
            await F.Domains.Accounts.GetAdditionalResourcesAsync();
            Assert.Equal(2, F.Count("GET api/product/resources"));
        }

        [Fact]
        public async Task BoolResultIsCachedOnlyWhenAsked()
        {
            await F.SignInAsync();
            Assert.True(await F.Domains.Accounts.ShouldShowEnhancedInterestRates("H-1001"));
            Assert.True(await F.Domains.Accounts.ShouldShowEnhancedInterestRates("H-1001"));
            Assert.Equal(1, F.Count("GET api/member/hasEnhancedRates/H-1001"));
            Assert.False(await F.Domains.Accounts.ShouldShowEnhancedInterestRates("I-1001"));

            var recurring = new RecurringContributionDto { Amount = 50m, Frequency = "Monthly" };
            Assert.True(await F.Domains.Contributions.EditRecurringContributionAsync(recurring));
            Assert.True(await F.Domains.Contributions.EditRecurringContributionAsync(recurring));
            Assert.Equal(2, F.Count("POST api/contribution/recurring"));
        }

        [Fact]
        public async Task CachedStringComesBackAsServed()
        {
            await F.SignInAsync();
            Assert.Equal("Digital thermometer (FSA eligible)", await F.Domains.ScanningDomain.LookupItem("0123456789012"));
            Assert.Equal("Digital thermometer (FSA eligible)", await F.Domains.ScanningDomain.LookupItem("0123456789012"));
            Assert.Equal(1, F.Count("GET api/barcode/lookupItem/0123456789012"));
        }

        [Fact]
        public async Task DetailAndListOfOneAreCachedApart()
        {
            await F.SignInAsync();
            await F.Domains.ClearCacheAsync(false);
            var lists = F.Count("GET api/claimdetail/claimsdetails/C100");
            await F.Domains.Expenses.GetExpenseDetailsAsync(new List<string> { "C100" });
            Assert.Equal("C100", (await F.Domains.Expenses.GetExpenseDetailAsync("C100")).ClaimId);
            Assert.Equal("C100", Assert.Single(await F.Domains.Expenses.GetExpenseDetailsAsync(new List<string> { "C100" })).ClaimId);
            Assert.Equal(lists + 1, F.Count("GET api/claimdetail/claimsdetails/C100"));
        }

        [Fact]
        public async Task ExpiredEntryIsAMiss()
        {
            var cache = F.Resolve<ICacheStorage>();
            await cache.SaveToCacheAsync("old", DateTime.Now.AddSeconds(-1), new ResourcesResponse());
            await cache.SaveToCacheAsync("new", DateTime.Now.AddMinutes(1), new ResourcesResponse());
            Assert.Null(await cache.CheckCacheAsync<ResourcesResponse>("old"));
            Assert.NotNull(await cache.CheckCacheAsync<ResourcesResponse>("new"));
        }

        [Fact]
        public async Task OnlyUnlistedErrorsAreReported()
        {
            await F.SignInAsync();
            var errors = F.Analytics.Errors.Count;
            // 404 is listed for portfolio performance, 500 only for fund details.
            Assert.NotNull(await F.Domains.Investments.GetPortfolioPerformanceAsync("I-9", DateTime.Today.AddYears(-1), DateTime.Today));
            Assert.Equal(errors, F.Analytics.Errors.Count);
            Assert.NotNull(await F.Domains.Investments.GetFundDetailsAsync("I-1001", "F9"));
            Assert.Contains("404", Assert.Single(F.Analytics.Errors.GetRange(errors, F.Analytics.Errors.Count - errors)).Message);
            // With no list, every error is reported.
            errors = F.Analytics.Errors.Count;
            Assert.NotNull(await F.Domains.Expenses.GetExpenseDetailAsync("C999"));
            Assert.Contains("404", Assert.Single(F.Analytics.Errors.GetRange(errors, F.Analytics.Errors.Count - errors)).Message);
        }
    }
}
