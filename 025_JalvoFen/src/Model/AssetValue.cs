/*
 * Holds one asset entry of the lists in AssetResponse and Assets: Name, Namespace, Location and
 * ParentLocation each have a _UC companion, TimeZone is typed as object so any JSON shape fits,
 * and IsFavorite flags favorites.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class AssetValue
    {
        public string Name { get; set; }
        public string Name_UC { get; set; }
        public string Namespace { get; set; }
        public string Namespace_UC { get; set; }
        public string Location { get; set; }
        public string Location_UC { get; set; }
        public string ParentLocation { get; set; }
        public string ParentLocation_UC { get; set; }
        public object TimeZone { get; set; }
        public string Description { get; set; }
        public IList<string> Keywords { get; set; }
        public string Id { get; set; }
        public string ETag { get; set; }
        public Geolocation Geolocation { get; set; }
        public bool IsFavorite { get; set; }
    }
}
