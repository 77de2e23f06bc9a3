/*
 * One numeric tag sample with an optional timestamp.
 */
using System;

namespace JalvoFen.Model
{
    public class TALDATRATagValue
    {
        public double Value { get; set; }
        public DateTime? TimeStamp { get; set; }
    }
}
