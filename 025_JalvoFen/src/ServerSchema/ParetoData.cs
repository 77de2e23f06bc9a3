/*
 * Pareto chart payload with one entry per tag FQN. Each entry lists states with their time in
 * state, percentage and cumulative percentage, all kept as strings. The constructors start both
 * sequences as empty lists.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class ParetoData : IData
    {
        public ParetoData()
        {
            Tags = new List<TagParetoData>();
        }

        public IEnumerable<TagParetoData> Tags { get; set; }
    }

    public class TagParetoData
    {
        public TagParetoData()
        {
            States = new List<TagState>();
        }
        public string FQN { get; set; }

        public IEnumerable<TagState> States { get; set; }
    }

    public class TagState
    {
        public string Name { get; set; }

        public string TimeInState { get; set; }

        public string Percentage { get; set; }

        public string PercentageCumulative { get; set; }
    }
}
