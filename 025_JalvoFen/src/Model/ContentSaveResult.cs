/*
 * Reads a content save reply: the "@odata.context" string and a "value" list whose entries give
 * each item's URL, name, and creation and last modification times.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentSaveResult
    {
        [JsonProperty("@odata.context")]
        public string odatacontext { get; set; }

        [JsonProperty("value")]
        public IList<ContentSaveResultValue> value { get; set; }
    }

    public class ContentSaveResultValue
    {
        [JsonProperty("URL")]
        public string URL { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("CreatedDateTime")]
        public DateTime CreatedDateTime { get; set; }

        [JsonProperty("LastModifiedDateTime")]
        public DateTime LastModifiedDateTime { get; set; }
    }    
}
