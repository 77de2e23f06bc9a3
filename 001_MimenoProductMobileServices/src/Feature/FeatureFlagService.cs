/*
 * Fetches feature flags from the server with GET requests under "/api/" and parses each plain-text
 * reply into a bool. One method takes any key and flag pair, and the other asks for one fixed
 * flag.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Feature
{
    public class FeatureFlagService : IFeatureFlagService
    {
        private readonly IRestService _restService;

        public FeatureFlagService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<bool> GetFeatureFlagAsync(string key, string flag)
        {
            var path = $"FeatureFlag/Get/{key}/{flag}";
            var response = await _restService.GetAsync(path, "/api/");
            var result = await response.Content.ReadAsStringAsync();
            // Convert.ToBoolean accepts "true" or "false" in any letter case. Other text, such as
            // "1", throws FormatException.
            return System.Convert.ToBoolean(result);
        }

        public async Task<bool> GetMobileFeedbackPlatformFeatureFlagAsync()
        {
            string path = $"FeatureFlag/MobileFeedbackPlatformEnabled";
            var response = await _restService.GetAsync(path, "/api/");
            var result = await response.Content.ReadAsStringAsync();
            return System.Convert.ToBoolean(result);
        }
    }
}
