using System;

namespace JalvoFen
{
    /// <summary>
    /// The app's own exception, thrown and tracked with a message that says where it occurred.
    /// </summary>
    public class SGException : Exception
    {
        public SGException(string message) : base(message)
        {
        }

        public SGException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
