/*
 * AssetMapData holds map settings as strings; MapRedTag carries a tag's FQN, geolocation, type,
 * display name and selection flag, and MapBlueTag adds a PinColor on top of those.
 */
namespace JalvoFen.Model
{
    public class AssetMapData
    {
        public string fromAsset { get; set; }
        public string LocalizedText { get; set; }
        public string UserGeoLocation { get; set; }
        public string ProcessValues { get; set; }
        public string DateRange { get; set; }
        public string Tags { get; set; }
        public string MapLayer { get; set; }
    }

    /// <summary>
    /// Needed for blue tags
    /// </summary>
    public class MapBlueTag: MapRedTag
    {
        public MapBlueTag()
        {
        }

        public string PinColor { get; set; }
    }

    public class MapRedTag
    {
        public MapRedTag()
        {
        }

        public string FQN { get; set; }
        public string GeoLocation { get; set; }
        public string TagType { get; set; }
        public string DisplayName { get; set; }
        public bool IsSelected { get; set; }
    }
}
