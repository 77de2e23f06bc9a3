/*
 * Fetches product-level settings through the injected IRestService: the feature flags as a
 * FeaturesDto and the ANR interval setting as a raw string. Neither result is cached or changed
 * here.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Account
{
    public class FeatureService : IFeatureService
    {
        private IRestService _restService;

        public FeatureService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<FeaturesDto> GetFeaturesAsync()
        {
            return await _restService.GetAsync<FeaturesDto>("product/features");
        }

        public async Task<string> GetAnrIntervalSetting()
        {
            return await _restService.GetAsync<string>("product/anrInterval");
        }
    }
}
