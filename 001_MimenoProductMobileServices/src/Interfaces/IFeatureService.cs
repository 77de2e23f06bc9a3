/*
 * Contract implemented by FeatureService for feature flags and the ANR interval setting string.
 */
using Mimeno.Product.Mobile.Models.Account;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IFeatureService
    {
        Task<string> GetAnrIntervalSetting();

        Task<FeaturesDto> GetFeaturesAsync();
    }
}
