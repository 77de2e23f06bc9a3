/*
 * Holds the number of journal entries counted for an asset.
 */
namespace JalvoFen.Model
{
    public class AssetJournalCountResponse
    {
        public int count { get; set; }        
    }
}
