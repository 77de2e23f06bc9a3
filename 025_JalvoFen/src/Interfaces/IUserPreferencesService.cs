/*
 * Declares a key-value preference store for booleans and strings, with an existence check,
 * deletion and a SharedPreferenceChanged event. Boolean and string values have separate retrieve
 * methods.
 */
using System;

namespace JalvoFen.Interfaces
{
    public interface IUserPreferencesService
    {
        event EventHandler<SharedPreferenceChangedEventArgs> SharedPreferenceChanged;

        void SaveUserPreference(string key, bool value);

        void SaveUserPreference(string key, string value);

        bool RetrieveBoolUserPreference(string key);

        string RetrieveStringUserPreference(string key);

        bool DoesKeyExist(string key);

        void DeleteUserPreference(string key);
    }
}
