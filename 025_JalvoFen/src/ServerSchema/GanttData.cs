/*
 * Gantt chart data; the constructor sets GanttSeries to an empty list, so it is not null after
 * construction.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class GanttData
    {
        public GanttData()
        {
            GanttSeries = new List<StateTransitionsSeries>();
        }

        public IEnumerable<StateTransitionsSeries> GanttSeries { get; set; }
    }
}
