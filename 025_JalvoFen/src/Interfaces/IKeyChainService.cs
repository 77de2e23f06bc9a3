/*
 * Declares a string key-value store with save, asynchronous retrieve and delete, and a
 * SharedPreferenceChanged event.
 */
using System;
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    /// <summary>
    /// IKeyChainService
    /// </summary>
    public interface IKeyChainService
    {
        void SaveKeyChainValue(string key, string value);

        Task<string> RetrieveKeyChainValue(string key);

        void DeleteKeyChainValue(string key);

        event EventHandler<SharedPreferenceChangedEventArgs> SharedPreferenceChanged;
    }
}
