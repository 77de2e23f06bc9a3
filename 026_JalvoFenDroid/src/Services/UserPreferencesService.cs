/*
 * Stores user preferences in the app's default shared preferences. Each save or delete commits
 * with Apply and then raises SharedPreferenceChanged with the key and the new value, or null on
 * delete. Reads return false or an empty string for keys that are missing.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using JalvoFen.Interfaces;
using System;

namespace JalvoFen.Droid.Services
{
    public class UserPreferencesService : IUserPreferencesService
    {
        ISharedPreferences sharedPreferences;

        public UserPreferencesService()
        {
            sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        }

        public event EventHandler<SharedPreferenceChangedEventArgs> SharedPreferenceChanged;

        public void SaveUserPreference(string key, bool value)
        {
            var editor = sharedPreferences.Edit();
            editor.PutBoolean(key, value);
            // Apply updates the in-memory copy at once and writes to disk in the background, so a
            // read right after sees the new value.
            editor.Apply();
            // The event is raised on the caller's thread after the change, so handlers reading the
            // key get the saved value.
            RaiseUserPreferenceChanged(key, value);
        }

        public void SaveUserPreference(string key, string value)
        {
            var editor = sharedPreferences.Edit();
            editor.PutString(key, value);
            editor.Apply();
            RaiseUserPreferenceChanged(key, value);
        }

        public bool RetrieveBoolUserPreference(string key)
        {
            // A missing key and a stored false both give false. DoesKeyExist tells them apart.
            return sharedPreferences.GetBoolean(key, false);
        }

        public string RetrieveStringUserPreference(string key)
        {
            // A missing key gives "", not null.
            return sharedPreferences.GetString(key, string.Empty);
        }

        public bool DoesKeyExist(string key)
        {
            return sharedPreferences.Contains(key);
        }

        public void DeleteUserPreference(string key)
        {
            var editor = sharedPreferences.Edit();
            editor.Remove(key);
            editor.Apply();
            // The event fires with a null value even when the key did not exist.
            RaiseUserPreferenceChanged(key, null);
        }

        private void RaiseUserPreferenceChanged(string key, object value)
        {
            // With no subscribers, nothing is raised.
            SharedPreferenceChanged?.Invoke(this, new SharedPreferenceChangedEventArgs(key, value));
        }
    }
}
