/*
 * Groups one asset's info, tag list, alert and journal counts, associated content and efficiency;
 * each part is set on its own and starts null.
 */
namespace JalvoFen.Model
{
    public class AssetDetails
    {
        public AssetInfo AssetInfo { get; set; }
        public AssetTagListResponse assetTagListResponse { get; set; }
        public AssetAlertCountResponse assetAlertCountResponse { get; set; }
        public AssetJournalCountResponse assetJournalCountResponse { get; set; }
        public AssetAssociatedContent assetAssociatedContent { get; set; }
        public AssetEfficiency assetEfficiency { get; set; }
    }
}
