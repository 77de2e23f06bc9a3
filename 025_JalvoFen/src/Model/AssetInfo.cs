/*
 * Describes one asset by name, namespace, location and parent location, time zone, description,
 * keywords, id and ETag, plus a Geolocation whose Lat, Lon and Alt are nullable, so a missing
 * coordinate stays null rather than zero.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class AssetInfo
    {
        public string Name { get; set; }        
        public string Namespace { get; set; }
        public string Location { get; set; }
        public string ParentLocation { get; set; }
        public string TimeZone { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
        public string ETag { get; set; }
        public List<string> Keywords { get; set; }
        public Geolocation Geolocation { get; set; }
    }

    public class Geolocation
    {
        public double? Lat { get; set; }
        public double? Lon { get; set; }
        public double? Alt { get; set; }
    }
}
