/*
 * Holds optional minimum, maximum and average values; each is nullable, so an absent value stays
 * null.
 */
namespace JalvoFen.ServerSchema
{
    public class MinMaxAvg
    {
        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? Avg { get; set; }
    }
}
