/*
 * Event data that carries a login token as a settable string.
 */
using System;

namespace JalvoFen.Interfaces
{
    public class UserLoggedInEventArgs : EventArgs
    {
        public string Token { get; set; }
    }
}
