/*
 * Carries a content item's layout info, content and shared-mode codes, chart type, name, keywords,
 * location, URL, template id, source entity id and asset id.
 */
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class Upsert
    {
        /// <summary>
        /// LayoutInfo is created up front with its own empty lists, but Keywords is not and stays
        /// null until set.
        /// </summary>
        public Upsert()
        {
            LayoutInfo = new LayoutInfo();
        }

        public LayoutInfo LayoutInfo { get; set; }

        public int ContentType { get; set; }

        public string ChartType { get; set; }

        public string Name { get; set; }

        public IList<string> Keywords { get; set; }

        public string Location { get; set; }

        public int SharedMode { get; set; }

        public string URL { get; set; }

        public string TemplateId { get; set; }

        public string SourceEntityId { get; set; }

        public string AssetId { get; set; }
    }
}
