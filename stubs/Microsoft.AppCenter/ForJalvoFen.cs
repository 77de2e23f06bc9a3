// Stand-in for the Microsoft.AppCenter members JalvoFen calls: the enabled switch and error reports, written to the trace log instead of the App Center service.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public partial class Analytics
    {
        public static bool Enabled { get; private set; } = true;

        public static Task SetEnabledAsync(bool enabled)
        {
            Enabled = enabled;
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public partial class Crashes
    {
        public static bool Enabled { get; private set; } = true;

        public static Task SetEnabledAsync(bool enabled)
        {
            Enabled = enabled;
            return Task.CompletedTask;
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            if (!Enabled) return;
            var text = properties == null ? "" : string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
            Trace.WriteLine($"AppCenter error: {exception?.Message} {text}");
        }
    }
}
