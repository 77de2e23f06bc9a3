/*
 * Stores per-tag display settings: name, selection, order, colors, unit and expression data. The
 * nullable flags and order let an unset value differ from false or 0.
 */
using Microsoft.AppCenter.Analytics;

namespace JalvoFen.Model
{
    public class TagDetail
    {
        public string TagName { get; set; }

        public bool? IsSelected { get; set; }

        public int? Order { get; set; }

        public string ColorIndex { get; set; }

        public string Color { get; set; }

        public string EngUnit { get; set; }

        public string ExpressionAlias { get; set; }

        public bool? IsExpression {get; set;}
    }
}
