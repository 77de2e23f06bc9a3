/*
 * Contract for update checks by OS: the current app version and an OS-version check, plus a
 * parameterless CheckForUpdate overload that returns an AppIdentityResult.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Authentication;
using Mimeno.Product.Mobile.Models.Enums;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IAppUpdateService
    {
        Task<AppVersionDto> GetCurrentAppVersion(MobileOS os);
        Task<MobileOSVersionDto> CheckForUpdate(MobileOS os, string osVersion);
        Task<AppIdentityResult> CheckForUpdate();
    }
}
