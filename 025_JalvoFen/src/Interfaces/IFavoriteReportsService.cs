/*
 * Declares asynchronous add, remove, update and listing of favorites, plus a migration that takes
 * a collection of ReportInfo.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    public interface IFavoriteReportsService
    {
        Task AddFavorite(Favorite reportId);

        Task RemoveFavorite(Favorite reportId);

        Task<Favorites> GetFavorites();

        Task MigrateFavorites(Collection<ReportInfo> reports);

        Task UpdateFavorite(Favorite favorite);
    }
}
