/*
 * Response payload holding a sequence of Alert objects.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class GetAlertForTagsResponse : IData
    {
        public IEnumerable<Alert> Alerts { get; set; }
    }
}
