/*
 * A Tag subtype that adds a single state transition data entry.
 */
namespace JalvoFen.ServerSchema
{
    public class StringTag : Tag
    {
        public StateTransitionSeriesData StateTransitionsData { get; set; }
    }
}
