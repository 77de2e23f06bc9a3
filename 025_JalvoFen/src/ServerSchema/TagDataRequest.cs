/*
 * Request for data of a set of FQNs between Start and End strings.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class TagDataRequest
    {
        public IEnumerable<string> Fqns { get; set; }

        public string Start { get; set; }

        public string End { get; set; }
    }
}
