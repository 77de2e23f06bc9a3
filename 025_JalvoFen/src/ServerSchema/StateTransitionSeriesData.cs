/*
 * One state transition: the state name and the time it starts.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class StateTransitionSeriesData
    {
        public string State { get; set; }
        public DateTime TransitionStart { get; set; }
	}
}
