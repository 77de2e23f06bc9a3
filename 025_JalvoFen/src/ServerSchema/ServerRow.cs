/*
 * Row shape whose cells keep value, minimum, maximum and both percentages as strings, unlike Row's
 * parsed numbers and formatted text. Values starts as an empty list.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class ServerRow
    {
        public ServerRow()
        {
            Values = new List<ServerValue>();
        }

        public List<ServerValue> Values { get; set; }
        public string Information { get; set; }
    }

    public class ServerValue
    {
        public string Value { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
        public string Percentage { get; set; }
        public string PercentageCumulative { get; set; }
    }
}
