/*
 * Declares a download-all operation whose IsDownloading flag can be watched through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IDownloadAllServiceFacade : INotifyPropertyChanged
    {
        bool IsDownloading { get; }

        Task DownloadAll();
    }
}
