/*
 * Manages the user's favourite items as one JSON-serialized Favorites object stored through
 * IFileAccessService. Every operation reads the whole stored text, deserializes it, changes the
 * FavoritesItems list and writes the whole list back, matching items by Id with exact string
 * equality. An empty stored string means there are no favourites: RemoveFavorite writes one when
 * the last item goes, and the add and get paths start from a fresh Favorites in that case.
 * MigrateFavorites converts a comma-separated list of report ids into this JSON form once, guarded
 * by the "FavoriteAlreadyMigrated" preference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class FavoriteReportsService : IFavoriteReportsService
    {
        private IFileAccessService fileAccessService;
        private IUserPreferencesService userPreferencesService;

        public FavoriteReportsService(IFileAccessService fileAccessService, IUserPreferencesService userPreferencesService)
        {
            this.fileAccessService = fileAccessService;
            this.userPreferencesService = userPreferencesService;
        }

        public async Task AddFavorite(Favorite favorite)
        {
            var savedFavoritesList = await fileAccessService.RetrieveFavoriteReportListFromDisk();
            if (!string.IsNullOrEmpty(savedFavoritesList))
            {
                // Deserialization is not wrapped in a try, so stored text that cannot be read
                // makes AddFavorite throw to its caller.
                var favorites = JsonConvert.DeserializeObject<Favorites>(savedFavoritesList);
                var favoriteItem = favorites.FavoritesItems.Find(x => x.Id == favorite.Id);
                // Adding an Id that is already present does nothing: the existing entry is kept
                // and nothing is written.
                if (favoriteItem != null)
                {
                    return;
                }

                favorites.FavoritesItems.Add(favorite);
                fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(favorites));
            }
            else
            {
                var favorites = new Favorites();
                favorites.FavoritesItems.Add(favorite);
                fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(favorites));
            }
        }

        public async Task RemoveFavorite(Favorite favorite)
        {
            var savedFavoritesList = await fileAccessService.RetrieveFavoriteReportListFromDisk();
            if (string.IsNullOrWhiteSpace(savedFavoritesList))
            {
                return;
            }

            var favorites = JsonConvert.DeserializeObject<Favorites>(savedFavoritesList);
            var favoriteItem = favorites.FavoritesItems.Find(x => x.Id == favorite.Id);
            if (favoriteItem != null)
            {
                favorites.FavoritesItems.Remove(favoriteItem);

                // An emptied list is stored as an empty string rather than as JSON with no items;
                // both forms read back as no favourites.
                if (favorites.FavoritesItems.Count > 0)
                {
                    fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(favorites));
                }
                else
                {
                    fileAccessService.SaveFavoriteReportList(string.Empty);
                }
            }
        }

        public async Task<Favorites> GetFavorites()
        {
            var savedFavorite = new Favorites();
            var favoritesList = await fileAccessService.RetrieveFavoriteReportListFromDisk();
            if (!string.IsNullOrEmpty(favoritesList))
            {
                // Results go into a new list sorted by Name, so the order on disk does not matter
                // to callers. When nothing is stored, the Favorites instance is returned as it was
                // created.
                savedFavorite.FavoritesItems = new List<Favorite>();
                var favoriteFromJson = JsonConvert.DeserializeObject<Favorites>(favoritesList);
                savedFavorite.FavoritesItems.AddRange(favoriteFromJson.FavoritesItems.OrderBy(x => x.Name));

                return savedFavorite;
            }

            return savedFavorite;
        }

        public async Task MigrateFavorites(System.Collections.ObjectModel.Collection<ReportInfo> reports)
        {
            try
            {
                // Both checks are needed: DoesKeyExist guards the bool read on first run, and the
                // stored bool records whether migration already happened.
                if (userPreferencesService.DoesKeyExist("FavoriteAlreadyMigrated") && userPreferencesService.RetrieveBoolUserPreference("FavoriteAlreadyMigrated"))
                {
                    return;
                }

                var favoritesList = await fileAccessService.RetrieveFavoriteReportListFromDisk();
                // The flag is saved before any parsing, so migration is attempted at most once,
                // even if the steps below throw.
                userPreferencesService.SaveUserPreference("FavoriteAlreadyMigrated", true);
                if (!string.IsNullOrEmpty(favoritesList))
                {
                    try
                    {
                        var favoredReportFromJson = JsonConvert.DeserializeObject<Favorites>(favoritesList);
                        // Text that already deserializes as Favorites is left on disk unchanged.
                        return;
                    }
                    catch
                    {
                        // this means we can't deserialize json object. It is still old storage (as ids string separate with comma). We have to migrate
                        var favoriteReportsIds = favoritesList.Split(',');
                        // Worked example: stored text "R1,r2" splits into "R1" and "r2". Each
                        // piece is matched against report ids case-insensitively, so reports with
                        // ids "r1" and "R2" both become favourites. Ids with no matching report
                        // are dropped. Pieces are not trimmed, so " r2" would not match.
                        var favorites = new Favorites();
                        foreach (var favoriteReport in favoriteReportsIds)
                        {
                            var report = reports.FirstOrDefault(r => r.ReportId.ToLowerInvariant() == favoriteReport.ToLowerInvariant());
                            if (report != null)
                            {
                                // ContentType 2 maps to a report favourite; every other value
                                // becomes a JalvoFen favourite.
                                favorites.FavoritesItems.Add(new Favorite() { Description = report.Name2, Id = report.ReportId, Name = report.Name1, Type = report.ContentType == 2 ? FavoriteType.Report : FavoriteType.JalvoFen });
                            }
                        }

                        fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(favorites));
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On any other failure, the stored favourites are replaced with an empty Favorites
                // object, which clears the user's list.
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "FavoriteReportsServiceMigrateFavorites");
                fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(new Favorites()));
            }
        }

        public async Task UpdateFavorite(Favorite favorite)
        {
            var savedFavoritesList = await fileAccessService.RetrieveFavoriteReportListFromDisk();
            if (!string.IsNullOrEmpty(savedFavoritesList))
            {
                var favorites = JsonConvert.DeserializeObject<Favorites>(savedFavoritesList);
                var favoriteItem = favorites.FavoritesItems.Find(x => x.Id == favorite.Id);
                if (favoriteItem != null)
                {
                    // Replacement removes the old entry and appends the new one at the end. An Id
                    // that is not yet stored is ignored rather than added.
                    favorites.FavoritesItems.Remove(favoriteItem);
                    favorites.FavoritesItems.Add(favorite);
                    fileAccessService.SaveFavoriteReportList(JsonConvert.SerializeObject(favorites));
                }
            }
        }
    }
}
