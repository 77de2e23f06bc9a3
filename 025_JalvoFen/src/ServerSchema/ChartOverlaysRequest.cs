/*
 * Requests chart overlays for a set of tag names between Start and End strings.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class ChartOverlaysRequest
    {
        public IEnumerable<string> Tags { get; set; }

        public string Start { get; set; }

        public string End { get; set; }
    }
}
