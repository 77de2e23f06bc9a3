/*
 * Holds one FQN's state transition entries and a HasTooManyData flag; the constructor starts
 * Transitions as an empty list.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class StateTransitionsSeries
    {
        public StateTransitionsSeries()
        {
            Transitions = new List<StateTransitionSeriesData>();
        }

        public string FQN { get; set; }

        public bool HasTooManyData { get; set; }

        public List<StateTransitionSeriesData> Transitions { get; set; }
    }
}
