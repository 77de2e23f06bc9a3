/*
 * Publishes launcher shortcuts that reopen the app on a chosen item. UpdateShorcuts replaces the
 * dynamic shortcut list with one entry per recent item, ClearShorcuts empties that list, and
 * CreateHomeScreenShortcut pins a single item to the home screen. Every shortcut intent targets
 * SplashActivity with the Shortcut action and carries the item id and type as string extras.
 * ActivityService and analytics are resolved from the IOC container at each call, and the current
 * activity supplies the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Preferences;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Droid.Activities;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;

namespace JalvoFen.Droid.Services
{
    public class LauncherShortcutManager : ILauncherShortcutManager
    {
        /// <summary>
        /// These are the action name and extra keys shared by every shortcut intent. Code that
        /// reads a launched shortcut must use the same strings to find the item.
        /// </summary>
        public const string ShortcutAction = "Shortcut";
        public const string ContentIdExtra = "ContentId";
        public const string ContentTypeExtra = "ContentType";
        public const string AssetItem = "AssetItem";
        public const string ChildLocations = "ChildLocations";

        /// <summary>
        /// Removes every dynamic shortcut the app has published. It returns early below API level
        /// 25, where ShortcutManager does not exist. Failures are reported to analytics instead of
        /// being thrown.
        /// </summary>
        public void ClearShorcuts()
        {
            try
            {
                if ((int)Android.OS.Build.VERSION.SdkInt < 25)
                {
                    return;
                }

                var currentActivity = IOCManager.Container.Resolve<ActivityService>().CurrentActivity;
                // The removal goes through RunOnUiThread. When this is called off the UI thread,
                // the removal runs later, so an exception inside the lambda then escapes the
                // surrounding catch.
                currentActivity.RunOnUiThread(() =>
                {
                    var shortcutManager = (ShortcutManager)currentActivity.GetSystemService(Context.ShortcutService);
                    shortcutManager.RemoveAllDynamicShortcuts();
                });
            }
            catch (System.Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "LauncherShortcutManager.ClearShorcuts");
            }
        }

        /// <summary>
        /// Replaces the whole set of dynamic shortcuts with one per report, in list order, capped
        /// at the launcher's per-activity maximum. For example, with ten reports and a limit of 4,
        /// only the first four become shortcuts and every earlier dynamic shortcut is dropped. An
        /// empty list clears them all. The version check and the RunOnUiThread behaviour match
        /// ClearShorcuts.
        /// </summary>
        public void UpdateShorcuts(List<Recent> reports)
        {
            try
            {
                if ((int)Android.OS.Build.VERSION.SdkInt < 25)
                {
                    return;
                }

                var currentActivity = IOCManager.Container.Resolve<ActivityService>().CurrentActivity;
                currentActivity.RunOnUiThread(() =>
                {
                    var shortcutManager = (ShortcutManager)currentActivity.GetSystemService(Context.ShortcutService);

                    List<ShortcutInfo> shortcuts = new List<ShortcutInfo>();

                    var maxShortcutCountPerActivity = shortcutManager.MaxShortcutCountPerActivity;
                    foreach (var report in reports.Take(maxShortcutCountPerActivity))
                    {
                        var intent = new Intent(currentActivity, typeof(SplashActivity));
                        intent.SetAction(LauncherShortcutManager.ShortcutAction);
                        intent.PutExtra(LauncherShortcutManager.ContentIdExtra, report.Id);
                        // The type is stored as its enum name, so a Location item carries the
                        // string "Location".
                        intent.PutExtra(LauncherShortcutManager.ContentTypeExtra, report.Type.ToString());
                        intent.SetFlags(ActivityFlags.ClearTask);

                        ShortcutInfo shortcutInfo = null;
                        Icon icon = null;
                        // Type and Attribute items share the filter icon, and Location items get
                        // the location icon. Any other type is treated as an asset and also
                        // carries the asset and its child items as JSON strings under the
                        // AssetItem and ChildLocations keys.
                        if (report.Type == Model.FavoriteType.Type || report.Type == Model.FavoriteType.Attribute)
                        {
                            icon = Icon.CreateWithResource(currentActivity, Resource.Drawable.filter);
                        }
                        else if (report.Type == Model.FavoriteType.Location)
                        {
                            icon = Icon.CreateWithResource(currentActivity, Resource.Drawable.location);
                        }
                        else
                        {
                            icon = Icon.CreateWithResource(currentActivity, Resource.Drawable.Asset);
                            intent.PutExtra(LauncherShortcutManager.AssetItem, JsonConvert.SerializeObject(report.Asset));
                            intent.PutExtra(LauncherShortcutManager.ChildLocations, JsonConvert.SerializeObject(report.ChildItems));
                        }

                        // report.Id becomes the shortcut id, and report.Name serves as both the
                        // short and the long label.
                        shortcutInfo = new ShortcutInfo.Builder(Android.App.Application.Context, report.Id)
                            .SetShortLabel(report.Name)
                            .SetLongLabel(report.Name)
                            .SetIcon(icon)
                            .SetIntents(new Intent[] { intent })
                            .Build();

                        shortcuts.Add(shortcutInfo);
                    }

                    // Update list
                    shortcutManager.SetDynamicShortcuts(shortcuts);
                });
            }
            catch (System.Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "LauncherShortcutManager.UpdateShorcuts");
            }
        }

        /// <summary>
        /// Pins one item to the home screen. From API level 26 it sends a pin request through
        /// ShortcutManager. Below that it broadcasts the legacy launcher install intent and records
        /// a "shortcut" flag in the default shared preferences. contentType 1 uses the filter icon
        /// and 2 the location icon, while the type itself travels as a decimal string, for example
        /// "2".
        /// </summary>
        public void CreateHomeScreenShortcut(string contentId, string contentName, int contentType)
        {
            Activity activity = IOCManager.Container.Resolve<ActivityService>().CurrentActivity;
            var intent = new Intent(activity, typeof(SplashActivity));
            intent.SetAction(LauncherShortcutManager.ShortcutAction);
            intent.PutExtra(LauncherShortcutManager.ContentIdExtra, contentId);
            intent.PutExtra(LauncherShortcutManager.ContentTypeExtra, contentType.ToString());
            intent.SetFlags(ActivityFlags.ClearTask);

            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                ShortcutInfo shortcutInfo = null;
                // For any other content type shortcutInfo stays null and no pin request is made.
                if (contentType == 1)
                {
                    shortcutInfo = new ShortcutInfo.Builder(Android.App.Application.Context, contentId)
                                                  .SetShortLabel(contentName)
                                                  .SetLongLabel(contentName)
                                                  .SetIcon(Icon.CreateWithResource(activity, Resource.Drawable.filter))
                                                  .SetIntents(new Intent[] { intent })
                                                  .Build();
                }
                else if (contentType == 2)
                {
                    shortcutInfo = new ShortcutInfo.Builder(Android.App.Application.Context, contentId)
                                                  .SetShortLabel(contentName)
                                                  .SetLongLabel(contentName)
                                                  .SetIcon(Icon.CreateWithResource(activity, Resource.Drawable.location))
                                                  .SetIntents(new Intent[] { intent })
                                                  .Build();
                }

                if (shortcutInfo == null)
                {
                    return;
                }

                ShortcutManager shortcutManager = (ShortcutManager)activity.GetSystemService(Context.ShortcutService);
                // CreateShortcutResultIntent gives the intent to broadcast once the user accepts
                // the pin. Wrapping it in an immutable PendingIntent with request code 0 provides
                // the IntentSender that RequestPinShortcut takes as its success callback.
                Intent pinnedShortcutCallbackIntent = shortcutManager.CreateShortcutResultIntent(shortcutInfo);
                PendingIntent successCallback = PendingIntent.GetBroadcast(Android.App.Application.Context, 0, pinnedShortcutCallbackIntent, PendingIntentFlags.Immutable);
                shortcutManager.RequestPinShortcut(shortcutInfo, successCallback.IntentSender);
            }
            else
            {
                // Before API level 26 the shortcut is described by extras on a broadcast: the
                // launch intent, its name and, for types 1 and 2 only, an icon resource. Any other
                // type is sent without an icon.
                var addIntent = new Intent();
                addIntent.PutExtra(Intent.ExtraShortcutIntent, intent);
                addIntent.PutExtra(Intent.ExtraShortcutName, contentName);
                if (contentType == 1)
                {
                    addIntent.PutExtra(Intent.ExtraShortcutIconResource, Intent.ShortcutIconResource.FromContext(activity, Resource.Drawable.filter));
                }
                else if (contentType == 2)
                {
                    addIntent.PutExtra(Intent.ExtraShortcutIconResource, Intent.ShortcutIconResource.FromContext(activity, Resource.Drawable.location));
                }

                addIntent.SetAction("com.android.launcher.action.INSTALL_SHORTCUT");
                // A duplicate extra of false asks the launcher not to add a second copy of a
                // shortcut that already exists.
                addIntent.PutExtra("duplicate", false);
                activity.SendBroadcast(addIntent);

                // The flag is written as soon as the broadcast is sent, whether or not the
                // launcher actually added the shortcut. Commit writes it synchronously.
                var preferences = PreferenceManager.GetDefaultSharedPreferences(activity).Edit();
                preferences.PutBoolean("shortcut", true);
                preferences.Commit();
            }
        }
    }
}
