/*
 * Holds an asset's alert totals: overall, active and not active counts.
 */
namespace JalvoFen.Model
{
    public class AssetAlertCountResponse
    {
        public int TotalAlerts { get; set; }
        public int TotalAlertsNotActive { get; set; }
        public int TotalAlertsActive { get; set; }
    }   
}
