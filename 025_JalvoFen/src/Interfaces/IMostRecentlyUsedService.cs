/*
 * Declares a read-only MostRecentReportsList, an asynchronous Initialize, and a synchronous update
 * that takes one Recent.
 */
using System.Threading.Tasks;
using JalvoFen.Model;

namespace JalvoFen.Interfaces
{
    public interface IMostRecentlyUsedService
    {
        Recents MostRecentReportsList { get; }

        Task Initialize();

        void UpdateMostRecentReportsList(Recent mostRecentReport);
    }
}
