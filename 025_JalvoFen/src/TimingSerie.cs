/*
 * Series linked to one state, which it records by name and numeric id.
 */
namespace JalvoFen
{
    public class TimingSerie : Serie
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
    }
}
