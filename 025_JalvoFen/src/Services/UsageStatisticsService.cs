/*
 * Keeps a per-device session counter in user preferences, stored as an invariant-culture string
 * under one key. The count is incremented only while a user is logged in, reads fall back to zero,
 * and clearing writes "0". Every method reports exceptions to analytics and does not rethrow them.
 */
using System;
using System.Globalization;
using JalvoFen.Interfaces;

namespace JalvoFen.Services
{
    public class UsageStatisticsService : IUsageStatisticsService
    {
        private ILogOnService logonService;
        private IAnalytics analytics;
        private IUserPreferencesService userPreferencesService;

        public UsageStatisticsService(ILogOnService logonService, IAnalytics analytics, IUserPreferencesService userPreferencesService)
        {
            this.logonService = logonService;
            this.analytics = analytics;
            this.userPreferencesService = userPreferencesService;
        }

        public void IncrementSessionCount()
        {
            try
            {
                // we don't want to be accumulating session count from other users into this user's
                // count.
                if (logonService.IsUserLoggedIn())
                {
                    int numberOfSessions;
                    // A missing or non-numeric value makes TryParse leave 0, so the first counted
                    // session stores "1".
                    int.TryParse(userPreferencesService.RetrieveStringUserPreference("SessionCount"), out numberOfSessions);
                    numberOfSessions++;
                    userPreferencesService.SaveUserPreference("SessionCount", numberOfSessions.ToString(CultureInfo.InvariantCulture));
                }
            }
            catch (Exception ex)
            {
                analytics.TrackException(ex, "UsageStatisticsService:IncrementSessionCount");
            }
        }

        public int RetrieveSessionCount()
        {
            try
            {
                int numberOfSessions;
                // An unparsable value reads as 0, which is the same result as the catch path
                // below.
                int.TryParse(userPreferencesService.RetrieveStringUserPreference("SessionCount"), out numberOfSessions);

                return numberOfSessions;
            }
            catch (Exception ex)
            {
                analytics.TrackException(ex, "UsageStatisticsService:RetrieveSessionCount");                
            }

            return 0;
        }

        public void ClearStatistics()
        {
            try
            {
                // Stores "0", which both reading paths parse back to 0.
                userPreferencesService.SaveUserPreference("SessionCount", "0");
            }
            catch (Exception ex)
            {
                analytics.TrackException(ex, "UsageStatisticsService:ClearStatistics");
            }
        }
    }
}
