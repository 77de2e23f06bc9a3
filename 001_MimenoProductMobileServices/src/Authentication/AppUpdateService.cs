using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Authentication;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Authentication
{
    /// <summary>
    /// IAppUpdateService is a service that handles calls to the app update endpoints
    /// for checking to see if the app or phone OS needs updating, and if so, whether it is required or not.
    /// </summary>
    public class AppUpdateService : IAppUpdateService
    {
        private readonly IRestService _restService;


        public AppUpdateService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// IAppUpdateService has 2 methods, one for checking if the app needs updated, and one for checking if the phone OS
        /// needs updating.
        ///
        /// This method checks to see if the phone OS needs updating.
        /// </summary>
        /// <param name="os">MobileOS e.g. iOS, Android </param>
        /// <param name="osVersion">e.g. 10.3.1</param>
        public async Task<MobileOSVersionDto> CheckForUpdate(MobileOS os, string osVersion)
        {
            // The enum is written into the route by its name, for example
            // mobile/GetAppUpdateInfo/iOS/10.3.1. Renaming a MobileOS member changes the URL.
            return await _restService.GetAsync<MobileOSVersionDto>($"mobile/GetAppUpdateInfo/{os}/{osVersion}");
        }

        /// <summary>
        /// IAppUpdateService has 2 methods, one for checking if the app needs updated, and one for checking if the phone OS
        /// needs updating.
        ///
        /// This method checks to see if the app needs updating.
        /// </summary>
        public async Task<AppVersionDto> GetCurrentAppVersion(MobileOS os)
        {
            return await _restService.GetAsync<AppVersionDto>($"mobile/GetCurrentAppVersion/{os}");
        }

        /// <summary>
        /// This overload takes no arguments and asks whether app identity is enabled, not whether
        /// an update exists. It shares the name CheckForUpdate with the OS version check only
        /// because the parameter lists differ.
        /// </summary>
        public async Task<AppIdentityResult> CheckForUpdate()
        {
            // The two trailing booleans are passed through to PostAsync as they stand. An empty
            // object is posted as the body, and the asmx path is the same one the login calls use.
            var result = await _restService.PostAsync<AppIdentityResult>("IsAppIdentityEnabled", new object(), "/Partner/MobileAuthenWS.asmx/", true, false);
            // If PostAsync returns null, this line throws.
            return result.Data;
        }
    }
}
