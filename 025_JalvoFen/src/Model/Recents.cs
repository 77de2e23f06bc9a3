/*
 * Holds the recent entries in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class Recents
    {
        public List<Recent> RecentItems { get; set; } = new List<Recent>();
    }
}
