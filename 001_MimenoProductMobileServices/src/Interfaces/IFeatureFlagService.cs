using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IFeatureFlagService
    {
        Task<bool> GetFeatureFlagAsync(string key, string flag);
        Task<bool> GetMobileFeedbackPlatformFeatureFlagAsync();
    }
}
