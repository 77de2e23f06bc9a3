/*
 * Declares unregistering a push token and asynchronously handling a device push id.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IJalvoFenNotificationService
    {
        void UnregisterPushId(string token);
        Task HandleRegistrationId(string devicePushId);
    }
}
