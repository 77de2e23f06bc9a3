/*
 * Request body holding only a list of tag FQNs.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class UserLocationRequest
    {
        public IEnumerable<string> TagFQNs { get; set; }
    }
}
