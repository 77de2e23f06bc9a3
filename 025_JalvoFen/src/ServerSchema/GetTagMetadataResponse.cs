/*
 * Response payload carrying a collection of tag metadata entries.
 */
using System.Collections.ObjectModel;

namespace JalvoFen.ServerSchema
{
    public class GetTagMetadataResponse : IData
    {
        public Collection<TALDATRATagInformation> Tags { get; set; }
    }
}
