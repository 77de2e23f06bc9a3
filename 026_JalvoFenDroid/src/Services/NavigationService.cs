/*
 * Navigation for MvvmLight on Android, mapping string page keys to activity types. Configure must
 * register a key before NavigateTo uses it. NavigateTo builds an intent from the current activity,
 * adds any parameter as a JSON string extra, records CurrentPageKey and starts the activity.
 * GoBack finishes the current activity. Every read and write of the key map happens under a lock
 * on the map itself.
 */
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Newtonsoft.Json;
using System.Globalization;
using JalvoFen.Services;

namespace JalvoFen.Droid.Services
{
    public class NavigationService : INavigationService
    {
        private ActivityService activityService;

        public const string NavigationParameterIntentExtraName = "NavigationParameter";

        /// <summary>
        /// The map is also the lock object for every method that touches it.
        /// </summary>
        private readonly Dictionary<string, Type> pagesByKey = new Dictionary<string, Type>();

        public NavigationService(ActivityService activityService)
        {
            this.activityService = activityService;
        }

        /// <summary>
        /// Set just before StartActivity, and by each screen as it is shown again (BaseActivity).
        /// </summary>
        public string CurrentPageKey { get; set; }

        /// <summary>
        /// The key that opens the activity type, or null.
        /// </summary>
        public string KeyOf(Type activityType)
        {
            lock (pagesByKey)
            {
                // With no match, FirstOrDefault gives a default pair whose Key is null. When two
                // keys map to the same type, the key from whichever entry the enumeration yields
                // first is returned.
                return pagesByKey.FirstOrDefault(p => p.Value == activityType).Key;
            }
        }

        public void GoBack()
        {
            // GoBack and both NavigateTo overloads throw when no activity has been recorded yet.
            if (activityService.CurrentActivity == null)
            {
                throw new InvalidOperationException("No Current Activity found");
            }

            activityService.CurrentActivity.Finish();
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            if (activityService.CurrentActivity == null)
            {
                throw new InvalidOperationException("No Current Activity found");
            }

            lock (pagesByKey)
            {
                if (!pagesByKey.ContainsKey(pageKey))
                {
                    // An unregistered key is reported as an ArgumentException naming the key.
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "No such page: {0}. Did you forget to call NavigationService.Configure?", pageKey), "pageKey");
                }

                // The intent wrapper is disposed once StartActivity has been called with it.
                using (var intent = new Intent(activityService.CurrentActivity, pagesByKey[pageKey]))
                {
                    if (parameter != null)
                    {
                        // Example: a parameter of new { Id = 5 } is stored as the string {"Id":5}.
                        // The target screen must read and deserialize the NavigationParameter
                        // extra itself.
                        var serialized = JsonConvert.SerializeObject(parameter);

                        intent.PutExtra(NavigationParameterIntentExtraName, serialized);
                    }

                    // Set before StartActivity, so the key already names the new page when it
                    // starts.
                    CurrentPageKey = pageKey;
                    activityService.CurrentActivity.StartActivity(intent);
                }
            }
        }

        public void NavigateTo(string pageKey)
        {
            if (activityService.CurrentActivity == null)
            {
                throw new InvalidOperationException("No Current Activity found");
            }

            lock (pagesByKey)
            {
                if (!pagesByKey.ContainsKey(pageKey))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "No such page: {0}. Did you forget to call NavigationService.Configure?", pageKey), "pageKey");
                }

                using (var intent = new Intent(activityService.CurrentActivity, pagesByKey[pageKey]))
                {
                    CurrentPageKey = pageKey;
                    activityService.CurrentActivity.StartActivity(intent);
                }
            }
        }

        public void Configure(string key, Type activityType)
        {
            lock (pagesByKey)
            {
                if (pagesByKey.ContainsKey(key))
                {
                    // Configuring an existing key replaces its activity type instead of throwing.
                    pagesByKey[key] = activityType;
                }
                else
                {
                    pagesByKey.Add(key, activityType);
                }
            }
        }
    }
}
