/*
 * Series that also holds timing sub-series. The list starts as null.
 */
using System.Collections.Generic;

namespace JalvoFen
{
    public class ParetoSerie : Serie
    {
        public List<TimingSerie> TimingSeries { get; set; }
    }
}
