/*
 * Holds the two strings from a client-condition callback for .NET event handlers; they are set
 * once in the constructor and exposed read-only as P0 and P1.
 */
using System;

namespace IO.Intercom.Android.Sdk.Views
{
    public class ClientConditionEventArgs : EventArgs
    {
        private string p0;
        private string p1;

        public ClientConditionEventArgs(string p0, string p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public string P0
        {
            get
            {
                return p0;
            }
        }

        public string P1
        {
            get
            {
                return p1;
            }
        }
    }
}
