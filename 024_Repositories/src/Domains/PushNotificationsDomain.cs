using System.Collections.Generic;
using System.Threading.Tasks;

using FreshMvvm;
using static FreshMvvm.FreshIOC;

using Repositories.Cacheable;

//APIs
using Mimeno.Product.Mobile.Models.Communication;
using Mimeno.Product.Mobile.Services.Interfaces;

using Repository.Domains;


namespace Repositories.Domains
{
    /// <summary>
    /// Registration reads and writes are forwarded through CheckCacheAsync. Reads pass a key (a
    /// single registration's holds its id), and the register and delete calls pass none.
    /// </summary>
    public class PushNotificationsDomain : DomainBase, IPushNotificationService
    {
        /// <summary>
        /// The push service is the service responsible for calling the push service APIs.
        /// </summary>
        private readonly IPushNotificationService _pushNotificationService;

        /// <summary>
        /// Constructor for the push notifications domain. 
        /// This constructor resolves an implementation of IPushNotificationService
        /// by leveraging the IOC container bound during the composition root.
        /// </summary>
        public PushNotificationsDomain()
        {
            // The service is resolved once, in the constructor, and kept in a readonly field. It
            // must be registered before this domain is built.
            _pushNotificationService = Container.Resolve<IPushNotificationService>();
        }

        /// <summary>
        /// Registers a mobile device with the push notification API.
        /// Return true if the operation was successful, false otherwise.
        /// 
        /// If this call succeeds, the registered device can receive
        /// notifications sent with the provided MemberID.
        /// </summary>
        /// <param name="registration"></param>
        /// <returns>If the operation was successful</returns>
        public async Task<bool> RegisterDeviceAsync(PushNotificationRegistrationRequest registration)
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.RegisterDeviceAsync(registration);
            });
        }

        public async Task<PushNotificationRegistrationResponse> GetRegistrationAsync(string registrationId)
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.GetRegistrationAsync(registrationId);
            }, $"GetRegistrationAsync:{registrationId}");
        }


        public async Task<List<PushNotificationRegistrationResponse>> GetRegistrationsAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.GetRegistrationsAsync();
            }, "GetRegistrationsAsync");
        }

        public async Task<bool> DeleteRegistrationAsync(string registrationId)
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.DeleteRegistrationAsync(registrationId);
            });
        }

        /// <summary>
        /// This overload takes no arguments. It is separate from the per-device overload below and
        /// is chosen by the parameter list alone.
        /// </summary>
        public async Task<bool> DeleteRegistrationsAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.DeleteRegistrationsAsync();
            });
        }

        /// <summary>
        /// This overload takes a device id and, like the other deletes, passes no key.
        /// </summary>
        public async Task<bool> DeleteRegistrationsAsync(string deviceId)
        {
            return await CheckCacheAsync(() =>
            {
                return _pushNotificationService.DeleteRegistrationsAsync(deviceId);
            });
        }
    }
}
