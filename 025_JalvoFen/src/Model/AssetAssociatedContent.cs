/*
 * AssetAssociatedContent wraps a ContentListV3, which reads a JSON "value" array as
 * AssociatedEntityResponse items; ContentList reads the same "value" key as ContentDefinition
 * items.
 */
namespace JalvoFen.Model
{
    public class AssetAssociatedContent
    {
        public ContentListV3 AssetAssociatedContents { get; set; }
    }

    public class ContentListV3
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public System.Collections.Generic.IEnumerable<AssociatedEntityResponse> ContentDefinitionsV3 { get; set; }
    }

    public class ContentList
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public System.Collections.Generic.IEnumerable<ContentDefinition> ContentDefinitions { get; set; }
    }

    public class ContentDefinition
    {
        public string FavoriteName { get; set; }
        /// <summary>
        /// ContentId is read from the JSON "URL" key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("URL")]
        public string ContentId { get; set; }
        public int ContentType { get; set; }
        public string TimePreset { get; set; }
        public string ChartType { get; set; }
        public string MapLayer { get; set; }
    }
}
