/*
 * Response payload holding tag metadata as TALDATRATagInformation entries.
 */
using System.Collections.ObjectModel;

namespace JalvoFen.ServerSchema
{
    public class GetContentMetadataResponse : IData
    {
        public Collection<TALDATRATagInformation> Tags { get; set; }
    }
}
