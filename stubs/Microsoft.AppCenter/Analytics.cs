// Stand-in for Microsoft.AppCenter.Analytics (not served here): events go to the trace log instead of the App Center service.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public partial class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var text = properties == null ? "" : string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
            Trace.WriteLine($"AppCenter event: {name} {text}");
        }
    }
}
