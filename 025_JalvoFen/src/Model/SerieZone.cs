/*
 * Turns a server Zone into a type plus Max and Min bounds, using NaN for a bound that the zone
 * type leaves open.
 */
using Newtonsoft.Json;
using JalvoFen.ServerSchema;
using System;

namespace JalvoFen.Model
{
    public class SerieZone
    {
        public SerieZone(Zone zone)
        {
            Type = zone.Type;
            // Above stores Value1 as Max and Below stores it as Min. Between and Outside order
            // their two values, so Value1 80 and Value2 20 give Max 80 and Min 20. Any other
            // ZoneType value leaves both bounds at 0.
            switch (zone.Type)
            {
                case ZoneType.Above:
                    Max = zone.Value1;
                    Min = double.NaN;
                    break;
                case ZoneType.Below:
                    Max = double.NaN;
                    Min = zone.Value1;
                    break;
                case ZoneType.Between:
                    Max = Math.Max(zone.Value1, zone.Value2);
                    Min = Math.Min(zone.Value1, zone.Value2);
                    break;
                case ZoneType.Outside:
                    Max = Math.Max(zone.Value1, zone.Value2);
                    Min = Math.Min(zone.Value1, zone.Value2);
                    break;
            }
        }

        public ZoneType Type { get; set; }

        public double Max { get; set; }

        public double Min { get; set; }
    }
}
