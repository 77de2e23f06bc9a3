/*
 * Contract that asynchronously returns a CDN URL as a string.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface ICdnUrlService
    {
        Task<string> GetCdnUrl();
    }
}
