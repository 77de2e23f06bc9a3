using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ISingleSignOnService
    {
        Task<string> GetKbSsoLinkAsync(string memberId);
        Task<string> GetWealthviewSsoAsync(string destinationUrl);
    }
}
