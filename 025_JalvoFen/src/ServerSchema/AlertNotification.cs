/*
 * Carries one alert notification: the column or row it concerns, a Badge number, the multi-tag
 * name and id, and TypeOfAlert, which StringEnumConverter writes as its enum name.
 */
using Humanizer;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalvoFen.ServerSchema
{
    public class AlertNotification
    {
        public string ColumnName { get; set; }

        //Name of the Tag/Row/MultiTag the alert is on
        public string RowName { get; set; }

        public int Badge { get; set; }

        public string MultiTagName { get; set; }
        public string MultiTagId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public AlertType? TypeOfAlert { get; set; }
        
    }
}
