using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Communication;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IPushNotificationService
    {
        Task<bool> RegisterDeviceAsync(PushNotificationRegistrationRequest registration);
        Task<PushNotificationRegistrationResponse> GetRegistrationAsync(string registrationId);
        Task<List<PushNotificationRegistrationResponse>> GetRegistrationsAsync();
        Task<bool> DeleteRegistrationAsync(string registrationId);
        Task<bool> DeleteRegistrationsAsync();
        Task<bool> DeleteRegistrationsAsync(string deviceId);
    }
}
