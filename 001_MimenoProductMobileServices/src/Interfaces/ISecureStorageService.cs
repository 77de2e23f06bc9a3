using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ISecureStorageService
    {
        Task SaveAsync(string key, string value);
        Task<string> GetAsync(string key);
        void ClearAll();
    }
}
