/*
 * Report row with an integer ID, optional information text and a list of cells. Each RowValue
 * keeps raw text, a parsed number and formatted text for its value, minimum and maximum, plus a
 * percentage and a cumulative percentage as doubles. Values starts as an empty list.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class Row
    {
        public Row()
        {
            Values = new List<RowValue>();
        }
        public int ID { get; set; }
        public List<RowValue> Values { get; set; }
        public string Information { get; set; }
    }

    public class RowValue
    {
        public string RawValue { get; set; }
        public double NumberValue { get; set; }
        public string FormattedValue { get; set; }
        public string MinRawValue { get; set; }
        public double MinNumberValue { get; set; }
        public string MinFormattedValue { get; set; }
        public string MaxRawValue { get; set; }
        public double MaxNumberValue { get; set; }
        public string MaxFormattedValue { get; set; }
        public double Percentage { get; set; }
        public double PercentCumulative { get; set; }
    }
}
