/*
 * Holds analog tag series as a list of tag values and a list of times. The constructor starts both
 * lists empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class AnalogTagData
    {
        public List<TagValues> TagsWithValues { get; set; }

        public List<DateTime> Times { get; set; }

        public AnalogTagData()
        {
            TagsWithValues = new List<TagValues>();
            Times = new List<DateTime>();
        }
    }
}
