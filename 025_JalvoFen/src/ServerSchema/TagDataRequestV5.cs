/*
 * Request for tag data between Start and End at a Resolution, listing plain tags and expression
 * tags separately.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class TagDataRequestV5
    {

        public string Start { get; set; }

        public string End { get; set; }

        /// <summary>
        /// Both lists start empty so entries can be added at once; Resolution is 0 unless set.
        /// </summary>
        public List<TagDataRequestV5TagDetails> TagInfos { get; set; } = new List<TagDataRequestV5TagDetails>();

        public List<TagExpressionDetails> TagExpressionInfos { get; set; } = new List<TagExpressionDetails>();

        public int Resolution { get; set; }
    }
}
