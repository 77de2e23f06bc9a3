/*
 * Declares one asynchronous IsConnected check that returns a boolean.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IInternetConnectivityService
    {
        Task<bool> IsConnected();
    }
}
