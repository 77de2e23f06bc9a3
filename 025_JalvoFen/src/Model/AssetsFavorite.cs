/*
 * Holds the id, name and location of one favorite asset.
 */
namespace JalvoFen.Model
{
    public class AssetsFavorite
    {
        public string AssetId { get; set; }
        public string AssetName { get; set; }
        public string AssetLocation { get; set; }
        
    }
}
