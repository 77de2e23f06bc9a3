/*
 * One tag sample, with raw value and timestamp as text alongside numeric, formatted, time and
 * DateTime forms.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace JalvoFen.ServerSchema
{
    public class TagValue
    {
        public string RawValue { get; set; }

        public string Timestamp { get; set; }
        
         public double NumberValue { get; set; }

        public string FormattedValue { get; set; }

        public string Time { get; set; }

        public DateTime DateTimeValue { get; set; }
    }
}
