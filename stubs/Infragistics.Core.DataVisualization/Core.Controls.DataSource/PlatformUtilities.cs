// Stand-in: the data source's main-thread dispatch; this host has no UI thread, so work runs at once (or after the delay, on a timer thread).
using System;
using System.Threading.Tasks;

namespace Infragistics.Core.Controls.DataSource
{
    internal static class PlatformUtilities
    {
        public static void InvokeOnMainThread(Action action)
        {
            action();
        }

        public static void InvokeOnMainThreadAfter(Action action, long delayMilliseconds)
        {
            Task.Delay(TimeSpan.FromMilliseconds(delayMilliseconds)).ContinueWith(t => action());
        }
    }
}
