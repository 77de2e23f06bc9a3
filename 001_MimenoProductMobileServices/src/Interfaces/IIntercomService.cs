using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.Intercom;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IIntercomService
    {
        Task<IntercomDataDto> GetIntercomData(MobileOS platform);
    }
}
