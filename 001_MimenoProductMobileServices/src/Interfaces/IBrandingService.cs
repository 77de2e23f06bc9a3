/*
 * Contract for fetching branding data as a single BrandingDto.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IBrandingService
    {
        Task<BrandingDto> GetBrandingAsync();
    }
}
