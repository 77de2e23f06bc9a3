/*
 * Event data naming a changed preference key and its value as an object, both fixed at
 * construction.
 */
using System;

namespace JalvoFen.Interfaces
{
    public class SharedPreferenceChangedEventArgs : EventArgs
    {
        public SharedPreferenceChangedEventArgs(string key, object value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }

        public object Value { get; private set; }
    }
}
