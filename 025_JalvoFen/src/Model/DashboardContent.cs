/*
 * Holds one dashboard item's Guid, Rows, Columns, X and Y strings and integer Position.
 */
namespace JalvoFen.Model
{
    public class DashboardContent
    {
        public string Guid { get; set; }
        public string Rows { get; set; }
        public string Columns { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
        public int Position { get; set; }
    }
}
