/*
 * Event data carrying the error message of a failed download-all, set once at construction.
 */
using System;

namespace JalvoFen.Interfaces
{
    public class DownloadAllFailedEventArgs : EventArgs
    {
        public DownloadAllFailedEventArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; private set; }
    }
}
