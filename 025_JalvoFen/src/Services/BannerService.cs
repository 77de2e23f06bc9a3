/*
 * Caches the server's banners as JSON in user preferences under "UserBanners", carrying each
 * banner's ClosedDateTime across refreshes. ShowLatestBanner reads that cache, and UpdateBanner
 * marks a banner as closed in it.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Model;

namespace JalvoFen.Services
{
    public class BannerService : IBannerService
    {
        private IUserPreferencesService userPreferencesService;
        private IDataAccessService dataAccessService;
        private IInternetConnectivityService internetConnectivityService;

        public BannerService(IDataAccessService dataAccessService, IInternetConnectivityService internetConnectivityService, IUserPreferencesService userPreferencesService)
        {
            this.dataAccessService = dataAccessService;
            this.internetConnectivityService = internetConnectivityService;
            this.userPreferencesService = userPreferencesService;
        }

        public async Task CreateBannerData()
        {
            var banners = await this.dataAccessService.RetrieveBanners();
            // If retrieval returns null, the stored banners are left as they are.
            if (banners != null)
            {
                if (this.userPreferencesService.DoesKeyExist("UserBanners"))
                {
                    var userBanners = JsonConvert.DeserializeObject<Banners>(this.userPreferencesService.RetrieveStringUserPreference("UserBanners"));

                    foreach (var bannerItem in banners.Banner)
                    {
                        if (userBanners != null && userBanners.Banner.Any())
                        {
                            // Copies the closed time from the stored banner with the same
                            // BannerId. A banner that is new from the server gets the default
                            // value.
                            bannerItem.ClosedDateTime = userBanners.Banner.Where(x => x.BannerId == bannerItem.BannerId).Select(y=>y.ClosedDateTime).FirstOrDefault();
                        }
                    }

                    // The old entry is deleted and then rewritten with the merged list. When no
                    // entry existed, the server list is saved unchanged.
                    this.userPreferencesService.DeleteUserPreference("UserBanners");       
                }

                var bannerDataJson = JsonConvert.SerializeObject(banners);
                this.userPreferencesService.SaveUserPreference("UserBanners", bannerDataJson);
            }
        }

        public async Task<Banner> ShowLatestBanner()
        {
            // A set "DisableBanners" preference suppresses banners before connectivity is even
            // checked.
            if (this.userPreferencesService.DoesKeyExist("DisableBanners") && this.userPreferencesService.RetrieveBoolUserPreference("DisableBanners"))
            {
                return null;
            }
            var networkConn = await this.internetConnectivityService.IsConnected();
            if (networkConn)
            {
                var banners = this.userPreferencesService.RetrieveStringUserPreference("UserBanners");
                // With no stored banners this returns an empty Banner, not null. With stored
                // banners but none where CanOpenBanner is true, FirstOrDefault returns null.
                var latestBanner = new Banner();
                if (!string.IsNullOrEmpty(banners))
                {
                    var bannerList = JsonConvert.DeserializeObject<Banners>(banners).Banner.ToList();              
                    latestBanner = bannerList.Where(x => x.CanOpenBanner).FirstOrDefault();
                }
                return latestBanner;
            }

            return null;      
        }

        public async Task UpdateBanner(Banner ban)
        {
            string userBanner = this.userPreferencesService.RetrieveStringUserPreference("UserBanners");
            Banners bannerList = JsonConvert.DeserializeObject<Banners>(userBanner);

            // When the stored list is empty, nothing is written back.
            if (bannerList.Banner.Any())
            {
                foreach (var item in bannerList.Banner)
                {
                    if (item.BannerId == ban.BannerId)
                    {
                        // Uses local time and stamps every stored banner whose id matches.
                        item.ClosedDateTime = DateTime.Now;
                    }
                }

                // Serialization runs on the thread pool. ConfigureAwait(false) means the save that
                // follows may run off the caller's context.
                var bannerDataJson = await Task.Run(() =>
                {
                    return JsonConvert.SerializeObject(bannerList);
                }).ConfigureAwait(false);

                this.userPreferencesService.SaveUserPreference("UserBanners", bannerDataJson);
            }

        }
    }
}
