/*
 * Exposes read-only platform facts: platform and app names, version, device width and id, and an
 * HttpClientHandler for HttpClient use.
 */
using System.Net.Http;

namespace JalvoFen.Interfaces
{
    public interface IPlatformInformation
    {
        string PlatformName { get; }

        string Version { get; }

        string AppName { get; }

        int DeviceWidth { get;  }

        string DeviceID { get; }

        HttpClientHandler clientHandler { get; }

    }
}
