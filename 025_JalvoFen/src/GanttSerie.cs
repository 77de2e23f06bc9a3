/*
 * Series that also holds timing sub-series. The list starts as null.
 */
using System.Collections.Generic;

namespace JalvoFen
{
    public class GanttSerie : Serie
    {
        public List<TimingSerie> TimingSeries { get; set; }
    }
}
