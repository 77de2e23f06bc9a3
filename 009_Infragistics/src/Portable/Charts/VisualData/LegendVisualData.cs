using System.Collections.Generic;
using Infragistics.Portable.VisualData;
using System.Text;
using System;
using System.Globalization;
using Infragistics.Portable.Data;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	/// <summary>
	/// Represents data about a <see cref="LegendItemVisualData"/> for serialization.
	/// </summary>
	[DontObfuscate]
	public class LegendItemVisualData
	{
		/// <summary>
		/// Creates a new instance of a <see cref="LegendItemVisualData"/> object.
		/// </summary>
		public LegendItemVisualData()
		{
			// Starts empty so Serialize can read its sides without a null check.
			this.LabelBounds = RectData.Empty;
			this.Appearance = new PrimitiveAppearanceData();
		}

		/// <summary>
		/// The text of the legend.
		/// </summary>
		public string Label  { get; set; }

		/// <summary>
		/// The bounds within the legend that the label text occupies.
		/// </summary>
		public RectData LabelBounds { get; set; }

		/// <summary>
		/// The appearance information about the badge located in the legend.
		/// </summary>
		public PrimitiveAppearanceData Appearance { get; set; }
		
		/// <summary>
		/// The appearance information about the text in the legend.
		/// </summary>
		public LabelAppearanceData LabelAppearance { get; set; }

		/// <summary>
		/// The bounds within the legend that this item occupies.
		/// </summary>
		public RectData Bounds { get; set; }

		/// <summary>
		/// The bounds within the legend that the badge occupies.
		/// </summary>
		public RectData BadgeBounds { get; set; }
		
		

        #region Methods

        /// <summary>
        /// Serializes the item into JSON.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");

            if (this.Label != null)
            {
                // The label is written between quotes, with backslashes and quotes escaped.
                sb.AppendLine("label: \"" + this.Label.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\", ");
            }

            if (this.Appearance != null)
            {
                sb.AppendLine("appearance: " + this.Appearance.Serialize() + ", ");
            }

            if (this.LabelAppearance != null)
            {
                sb.AppendLine("labelAppearance: " + this.LabelAppearance.Serialize() + ", ");
            }

            // Bounds and BadgeBounds are not set by the constructor, so they must be assigned
            // before serializing or the lambda reads a null rectangle.
            Func<RectData, string> rectToString = (RectData rect) =>
            {
                return "{ left: " + rect.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + rect.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + rect.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + rect.Height.ToString(CultureInfo.InvariantCulture) + "}";
            };

            // Keys are unquoted and numbers use the invariant culture; the text is JSON-like
            // rather than strict JSON.
            sb.AppendFormat("bounds: {0},\r\n", rectToString(this.Bounds));
            sb.AppendFormat("badgeBounds: {0},\r\n", rectToString(this.BadgeBounds));
            sb.AppendFormat("labelBounds: {0}\r\n", rectToString(this.LabelBounds));
            sb.AppendLine("}");

            return sb.ToString();
        } 	

        #endregion
	}

    /// <summary>
    /// Represents a list of <see cref="LegendItemVisualData"/> objects for serialization.
    /// </summary>
    [DontObfuscate]
    public class LegendVisualDataList : List<LegendItemVisualData>
    {

    }

    /// <summary>
    /// Represents a <see cref="Legend"/> for serialization.
    /// </summary>
    [DontObfuscate]
    public class LegendVisualData
    {
        /// <summary>
        /// Creates a new instance of a <see cref="LegendVisualData"/> object.
        /// </summary>
        public LegendVisualData()
        {
            this.Items = new LegendVisualDataList();
        }

        /// <summary>
        /// The individual items contained in the legend.
        /// </summary>
        public LegendVisualDataList Items { get; set; }

        /// <summary>
        /// The bounds of the legend.
        /// </summary>
        public RectData Viewport { get; set; }

        /// <summary>
        /// The width of the legend.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// The height of the legend.
        /// </summary>
        public double Height { get; set; }

        #region Methods

        /// <summary>
        /// Serializes the legend into serialized JSON.
        /// </summary>
        /// <returns></returns>
        [DontObfuscate]
        public string Serialize()
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            sb.AppendLine("width: " + this.Width.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("height: " + this.Height.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("items: [");
            // A separator goes before every item but the first, so an empty list yields an empty
            // array.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(", ");
                }

                sb.Append(this.Items[i].Serialize());
            }
            // Leaves a trailing comma before the closing brace; consumers must accept that.
            sb.AppendLine("],");
            sb.AppendLine("}");
            return sb.ToString();
        } 	

        #endregion
    }
}
