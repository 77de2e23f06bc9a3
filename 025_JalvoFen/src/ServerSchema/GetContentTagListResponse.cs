/*
 * Response payload pairing a content id with metadata for its tags.
 */
using System.Collections.ObjectModel;

namespace JalvoFen.ServerSchema
{
    public class GetContentTagListResponse : IData
    {
        public string ContentId { get; set; }
        public Collection<TALDATRATagInformation> Tags { get; set; }
    }
}
