/*
 * Reports whether Xamarin.Essentials currently sees internet access; the check runs synchronously,
 * so the returned task is already complete.
 */
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using Xamarin.Essentials;

namespace JalvoFen.Services
{
    public class InternetConnectivityService : IInternetConnectivityService
    {
        public async Task<bool> IsConnected()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
