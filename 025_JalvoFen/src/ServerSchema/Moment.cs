/*
 * Time of day held as separate integer Hour and Minute values.
 */
namespace JalvoFen.ServerSchema
{
    public class Moment
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
    }
}
