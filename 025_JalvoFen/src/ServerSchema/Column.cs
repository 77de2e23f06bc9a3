/*
 * Report column with raw and formatted names, a date value and optional information;
 * HasInformation is false for null, empty or whitespace text.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class Column
    {
        public string RawName { get; set; }

        public string FormattedShortName { get; set; }

        public string FormattedLongName { get; set; }

        public DateTime DateTimeValue { get; set; }

        public string Information { get; set; }

        public bool HasInformation => !string.IsNullOrWhiteSpace(Information);
    }
}
