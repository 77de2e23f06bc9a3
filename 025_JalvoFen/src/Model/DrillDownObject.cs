/*
 * Holds a content id, a collection of tags and an internal-content flag.
 */
using System.Collections.ObjectModel;

namespace JalvoFen.Model
{
    public class DrillDownObject
    {
        public string contentId { get; set; }
        public Collection<string> tags { get; set; }
        public bool isInternalContent { get; set; }
    }
}
