/*
 * Extends ContentValueDetail with a content item's URL, name, and creation and last modification
 * times, read from JSON keys of the same names.
 */
using System;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentValue : ContentValueDetail
    {
        [JsonProperty(PropertyName = "URL")]
        public string URL { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "CreatedDateTime")]
        public DateTime CreatedDateTime { get; set; }

        [JsonProperty(PropertyName = "LastModifiedDateTime")]
        public DateTime LastModifiedDateTime { get; set; }
    }
}
