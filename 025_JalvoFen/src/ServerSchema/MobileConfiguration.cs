/*
 * Mobile configuration holding a single API target-audience string.
 */
namespace JalvoFen.ServerSchema
{
    public class MobileConfiguration
    {
        public string WWOnlineAPITargetAudience { get; set; }
    }
}
