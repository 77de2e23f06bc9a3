/*
 * A zone type with two numeric values, Value1 and Value2.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class Zone
    {
        public ZoneType Type { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
    }
}
