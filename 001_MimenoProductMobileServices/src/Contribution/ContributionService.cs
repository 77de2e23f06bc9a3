/*
 * Maps contribution operations to REST calls through the injected IRestService. It covers yearly
 * contribution info, projected contributions, tax-year info per subaccount type, the recurring
 * contribution (read, replace, delete) and adding a one-time contribution. Reads return the
 * deserialized body unchanged. Writes return the reply's success flag, and the recurring delete
 * returns nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Contribution;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Contribution
{
    public class ContributionService : IContributionService
    {
        private readonly IRestService _restService;
        /// <summary>
        /// One path serves the recurring contribution for all three verbs: GET reads it, POST
        /// replaces it and DELETE removes it.
        /// </summary>
        private const string _recurringApi = "contribution/recurring";
        private const string _oneTimeContributionApi = "contribution/OneTimeContribution";
        /// <summary>
        /// Ends in a slash because the numeric subaccount type is appended straight after it.
        /// </summary>
        private const string _taxYearInfoApi = "contribution/ContributionTaxYearInfo/";
        public ContributionService(IRestService restService)
        {
            _restService = restService;
        }
        public async Task DeleteRecurringContributionAsync()
        {
            // The response is discarded. With RestService's DeleteAsync, which does not throw on
            // an error status, this method completes the same way for success and failure.
            await _restService.DeleteAsync(_recurringApi);
        }
        public async Task<bool> EditRecurringContributionAsync(RecurringContributionDto contribution)
        {
            var response = await _restService.PostAsync(_recurringApi, contribution);
            return response.IsSuccessStatusCode;
        }

        public async Task<ContributionInfoDto> GetContributionInfoAsync(int year, bool includeDetails = default)
        {
            // A bool interpolates as True or False, so year 7 with the default flag gives
            // contribution?year=7&includeDetails=False.
            var data = await _restService.GetAsync<ContributionInfoDto>($"contribution?year={year}&includeDetails={includeDetails}");
            return data;
        }

        public async Task<RecurringContributionDto> GetRecurringContributionsAsync()
        {
            var data = await _restService.GetAsync<RecurringContributionDto>(_recurringApi);
            return data;
        }

        public async Task<bool> AddOneTimeContributionAsync(OneTimeContributionDto contribution)
        {
            var response = await _restService.PostAsync(_oneTimeContributionApi, contribution);
            return response.IsSuccessStatusCode;
        }

        public async Task<List<ContributionTaxYearInfo>> GetContributionTaxYearInfoAsync(ContributionSubaccountType subaccountType)
        {
            // The enum is cast to its integer value, so a subaccount type whose value is 2 gives
            // contribution/ContributionTaxYearInfo/2.
            var data = await _restService.GetAsync<List<ContributionTaxYearInfo>>($"{_taxYearInfoApi}{(int)subaccountType}");
            return data;
        }
        public async Task<ProjectedContributionInfo> GetProjectedContributionInfoAsync()
        {
            var data = await _restService.GetAsync<ProjectedContributionInfo>("contribution/GetProjectedContributions");
            return data;
        }

    }
}
