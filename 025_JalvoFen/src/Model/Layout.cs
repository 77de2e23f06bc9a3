/*
 * Describes one layout entry by type, name, active-group flag, tags and a UI properties string.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class Layout
    {
        /// <summary>
        /// Tags starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public Layout()
        {
            Tags = new List<object>();
        }

        public string Type { get; set; }

        public string Name { get; set; }

        public bool? IsActiveGroup { get; set; }

        public IList<object> Tags { get; set; }

        public string UIProperties { get; set; }
    }
}
