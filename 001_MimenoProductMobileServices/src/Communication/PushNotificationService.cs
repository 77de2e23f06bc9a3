/*
 * Wraps the push-notification registration endpoints: registering a device, reading one or all
 * registrations, and deleting one registration, all of them, or all for one device. Each method
 * builds a relative path under pushnotification/registrations and passes it to the injected
 * IRestService. Writes and deletes reduce the reply to its success flag, while reads return the
 * deserialized body.
 */
using Mimeno.Product.Mobile.Models.Communication;
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Communication
{
    public class PushNotificationService : IPushNotificationService
    {
        private const string PushNotificationUrl = "pushnotification/registrations";
        private const string DeleteAllRegistrationsForDeviceUrl = "DeleteAllRegistrationsForDevice";

        /// <summary>
        /// Public get-only property, set once in the constructor and used by every method.
        /// </summary>
        public IRestService _restService { get; }

        public PushNotificationService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<bool> RegisterDeviceAsync(PushNotificationRegistrationRequest registration)
        {
            // The false fills the third parameter, which in RestService's PostAsync with a typed
            // payload means the reply is read as a string and parsed only when it is not blank.
            var result = await _restService.PostAsync(PushNotificationUrl, registration, false);
            return result.IsSuccessStatusCode;
        }

        public async Task<PushNotificationRegistrationResponse> GetRegistrationAsync(string registrationId)
        {
            return await _restService.GetAsync<PushNotificationRegistrationResponse>($"pushnotification/registrations/{registrationId}");
        }

        public async Task<List<PushNotificationRegistrationResponse>> GetRegistrationsAsync()
        {
            return await _restService.GetAsync<List<PushNotificationRegistrationResponse>>(PushNotificationUrl);
        }

        public async Task<bool> DeleteRegistrationAsync(string registrationId)
        {
            var result = await _restService.DeleteAsync($"pushnotification/registrations/{registrationId}");
            return result.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteRegistrationsAsync()
        {
            var result = await _restService.DeleteAsync(PushNotificationUrl);
            return result.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteRegistrationsAsync(string deviceId)
        {
            // Targets an action segment under the collection path with the device in the query, so
            // device d1 gives
            // pushnotification/registrations/DeleteAllRegistrationsForDevice?deviceId=d1. The
            // parameterless overload deletes at the collection path itself.
            var result = await _restService.DeleteAsync($"pushnotification/registrations/{DeleteAllRegistrationsForDeviceUrl}?deviceId={deviceId}");
            return result.IsSuccessStatusCode;
        }
    }
}
