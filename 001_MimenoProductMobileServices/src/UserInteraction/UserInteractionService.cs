/*
 * Tracks user interactions in the local database to decide when to show a feedback dialog, when to
 * offer enhanced interest rates and when to show a what's-new popup. Feedback and interest-rate
 * state are kept in a row per interaction type, found by scanning all rows of that entry type. The
 * what's-new state is a single secure-storage value. The app version is read once in the
 * constructor, and its major.minor part decides when the feedback count restarts. Feedback is only
 * counted while a feature flag is on.
 */
using Mimeno.Product.Mobile.Models.Annotations;
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.UserInteraction
{
    public class UserInteractionService : IUserInteractionService
    {
        private readonly ISqlService _sqlService;
        private readonly IEssentials _essentials;
        private readonly IFeatureFlagService _featureFlagService;
        private readonly ISecureStorageService _secureStorageService;

        /// <summary>
        /// Count within one major.minor version at which the feedback dialog is offered; a new
        /// entry starts at 1, so the dialog comes on the third recorded interaction.
        /// </summary>
        private const int UserInteractionMetricsMaxCount = 3;

        /// <summary>
        /// Secure-storage key holding the last version for which the what's-new popup was shown.
        /// </summary>
        private const string WhatsNewVersions = "WhatsNewVersions";

        private string CurrentVersion { get; set; }

        private string CurrentMajorMinorVersion { get; set; }

        public UserInteractionService(ISqlService sqlService,
                                      IEssentials essentials,
                                      IFeatureFlagService featureFlagService,
                                      ISecureStorageService secureStorageService)
        {
            _sqlService = sqlService;
            _essentials = essentials;
            _featureFlagService = featureFlagService;
            _secureStorageService = secureStorageService;

            // Runs before any other method so the version fields are set; the version is read only
            // once per instance.
            GetCurrentMajorVersion();
        }

        /// <summary>
        /// Resets a users interaction count
        /// </summary>
        public async Task ResetUserInteractionCountAsync(UserInteractionType userInteractionType)
        {
            var existingEntry = await RetrieveUserInteractionFromDbAsync<UserInteractionEntry>(userInteractionType);

            // With no row for the type nothing is saved; the first RecordUserInteractionAsync call
            // creates the row.
            if (existingEntry == null) return;

            // With the count at 0 and the presented flag cleared, the dialog is offered again
            // after three more interactions in the same version.
            existingEntry.CurrentInteractionCount = 0;
            existingEntry.HasPresentedToUserForVersion = false;

            await _sqlService.SaveItemAsync(existingEntry);
        }

        /// <summary>
        /// Stop showing feedback to a user
        /// </summary>
        public async Task StopUserInteractionCountAsync(UserInteractionType userInteractionType)
        {
            var existingEntry = await RetrieveUserInteractionFromDbAsync<UserInteractionEntry>(userInteractionType);

            if (existingEntry == null) return;

            // Marking the dialog as presented blocks it until the major.minor version changes or
            // the count is reset; recorded interactions still raise the count.
            existingEntry.HasPresentedToUserForVersion = true;

            await _sqlService.SaveItemAsync(existingEntry);
        }

        /// <summary>
        /// Records a user interaction with the specified type and determines
        /// if we should display feedback to the user.
        /// </summary>
        /// <returns> bool </returns>
        public async Task<bool> RecordUserInteractionAsync(UserInteractionType userInteractionType)
        {
            var featureIsEnabled = await MobileFeedbackEnabledAsync();

            // While the flag is off, nothing is counted or saved.
            if (!featureIsEnabled)
            {
                return false;
            }

            var existingEntry = await RetrieveUserInteractionFromDbAsync<UserInteractionEntry>(userInteractionType);
            return await ShowDialogToUserAsync(existingEntry, userInteractionType);
        }

        public async Task<bool> ShouldShowEnhancedInterestRates(UserInteractionType userInteractionType)
        {
            var existingEntry = await RetrieveUserInteractionFromDbAsync<InterestRateEntry>(userInteractionType);

            bool shouldShowEnhancedInterestRates;

            if (existingEntry != null)
            {
                // A member who already selected enhanced rates never sees the offer, and the entry
                // is returned without being saved.
                if (existingEntry.HasEnhancedRates)
                    return false;

                if (existingEntry.WasShownToUser)
                {
                    // After a showing, LoginCount is 1, so the next ten calls are suppressed
                    // (counts 1 to 10, ending at 11). The eleventh call after the showing shows
                    // the offer again, unless 183 days pass first.
                    if (existingEntry.Timestamp >= DateTime.Now.Subtract(TimeSpan.FromDays(183)) && existingEntry.LoginCount <= 10)
                    {
                        shouldShowEnhancedInterestRates = false;
                        existingEntry.LoginCount++;
                    }
                    else
                    {
                        // Showing the offer restarts both the 183-day timer and the login count.
                        shouldShowEnhancedInterestRates = true;
                        existingEntry.Timestamp = DateTime.Now;
                        existingEntry.LoginCount = 1;
                    }
                }
                else
                {
                    // An entry not yet marked as shown gets the offer now, along with a fresh
                    // timer and login count.
                    shouldShowEnhancedInterestRates = true;
                    existingEntry.Timestamp = DateTime.Now;
                    existingEntry.LoginCount = 1;
                }

                await _sqlService.SaveItemAsync(existingEntry);
            }
            else
            {
                // With no row yet, the offer is shown and a row is created that is marked as
                // shown. Its Type is set to InterestRates, which is the type later lookups must
                // pass to find it.
                shouldShowEnhancedInterestRates = true;
                var interestRateEntry = new InterestRateEntry
                {
                    Timestamp = DateTime.Now,
                    WasShownToUser = true,
                    Type = (int)UserInteractionType.InterestRates,
                    LoginCount = 1
                };

                await _sqlService.SaveItemAsync(interestRateEntry);
            }

            return shouldShowEnhancedInterestRates;
        }

        public async Task<bool> MemberHasSelectedEnhancedRates(UserInteractionType userInteractionType)
        {
            var existingEntry = await RetrieveUserInteractionFromDbAsync<InterestRateEntry>(userInteractionType);
            return existingEntry != null && existingEntry.HasEnhancedRates;
        }

        public async Task UpdateMemberHasSelectedEnhancedRates(UserInteractionType userInteractionType)
        {
            var existingEntry = await RetrieveUserInteractionFromDbAsync<InterestRateEntry>(userInteractionType);

            // Without an existing row nothing is recorded, so ShouldShowEnhancedInterestRates must
            // have created the row first.
            if (existingEntry != null)
            {
                existingEntry.HasEnhancedRates = true;

                await _sqlService.SaveItemAsync(existingEntry);
            }
        }

        public async Task<bool> ShouldShowWhatsNewPopup(string currentVersion)
        {
            try
            {
                var currentVersionEntry = await _secureStorageService.GetAsync(WhatsNewVersions);

                if (string.IsNullOrEmpty(currentVersionEntry))
                    currentVersionEntry = string.Empty;

                // This is a substring match on the stored text, so a stored "2.10" also counts as
                // containing "2.1".
                if (currentVersionEntry.Contains(currentVersion))
                    return false;

                // The stored value is replaced by the current version alone, so only the last
                // version shown is kept.
                currentVersionEntry = currentVersion;
                await _secureStorageService.SaveAsync(WhatsNewVersions, currentVersionEntry);

                return true;
            }
            catch (Exception e)
            {
                // Any exception is written to the console and rethrown unchanged to the caller.
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the current application major.minor version from the
        /// <see cref="_essentials"/> service.
        /// </summary>
        private void GetCurrentMajorVersion()
        {
            CurrentVersion = _essentials.GetCurrentVersion();
            CurrentMajorMinorVersion = GetMajorMinorVersion(CurrentVersion);
        }

        /// <summary>
        /// Determines if dialog should be shown to the user.
        /// </summary>
        /// <returns>
        /// True if <paramref name="entry"/> is not null and 
        /// the user interaction count has reached the threshold.
        /// </returns>
        private async Task<bool> ShowDialogToUserAsync(UserInteractionEntry entry, UserInteractionType type)
        {
            var showDialog = false;

            // Entry is either null or the version is different.  
            // 1. Create a new entry or restart the count to 1 
            //    for the verison, add to the database and return false.
            if (entry == null)
            {
                entry = new UserInteractionEntry();

                // At this point, the record has not been
                // shown to the user becuase the user isn't even aware of it
                entry.CurrentInteractionCount += 1;
                entry.Type = (int)type;
                entry.HasPresentedToUserForVersion = false;
                entry.ProductVersionNumber = CurrentVersion;

            }
            else if (!string.Equals(CurrentMajorMinorVersion, GetMajorMinorVersion(entry.ProductVersionNumber)))
            {
                // A new major.minor version restarts the count at 1 and counts this interaction.
                // For example, 3.4.1 and 3.4.7 both map to 3.4 and share a count, while 3.5.0
                // restarts it.
                entry.HasPresentedToUserForVersion = false;
                entry.CurrentInteractionCount = 1;
                entry.ProductVersionNumber = CurrentVersion;
            }
            else //  Entry is not null and version is the same.
            {
                entry.CurrentInteractionCount += 1;

                // Show dialog to user (if threshold is reached and 
                // not already done for this version)
                if (entry.CurrentInteractionCount >= UserInteractionMetricsMaxCount
                                                  && !entry.HasPresentedToUserForVersion)
                {
                    showDialog = true;
                    entry.HasPresentedToUserForVersion = true;
                }
            }

            // Every path saves the entry: a newly created entry has Id 0 and is inserted, and an
            // existing one is updated.
            await _sqlService.SaveItemAsync(entry);
            return showDialog;
        }

        [ItemCanBeNull]
        private async Task<T> RetrieveUserInteractionFromDbAsync<T>(UserInteractionType type) where T : SqlItem, new()
        {
            var interactionEntries = await _sqlService.GetItemsAsync<T>();
            // Reads every row of the table and takes the first one with a matching type, so with
            // duplicate rows only the first returned is used. Returns null when no row matches.
            return interactionEntries.FirstOrDefault(x => x.Type == (int)type);
        }

        private string GetMajorMinorVersion(string version)
        {
            // A null, blank or dot-less version yields an empty string, and two such versions
            // compare equal, so they share one count.
            if (string.IsNullOrWhiteSpace(version) || version.Contains(".") == false)
                return string.Empty;

            // Only the first two parts are kept, so "3.4.1" gives "3.4", and a version like "3."
            // gives "3." with an empty minor part.
            var versionParts = version.Split('.');
            var major = versionParts[0];
            var minor = versionParts[1];

            // For this use case, we don't need the patch number
            return major + "." + minor;
        }

        private async Task<bool> MobileFeedbackEnabledAsync()
        {
            return await _featureFlagService.GetMobileFeedbackPlatformFeatureFlagAsync();
        }
    }
}
