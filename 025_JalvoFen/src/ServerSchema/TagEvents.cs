/*
 * Pairs one tag FQN with its list of events.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class TagEvents
    {
        public string FQN { get; set; }

        public List<Event> EventSeries { get; set; }
    }
}
