using System.Collections.Generic;
using Infragistics.Portable.VisualData;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Data;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	/// <summary>
	/// Represents the visual data existing in a <see cref="PieChart"/>.
	/// </summary>
	[DontObfuscate]
	public class PieChartVisualData
	{
		/// <summary>
		/// Creates a new instance of a <see cref="PieChartVisualData"/> object.
		/// </summary>
		public PieChartVisualData()
		{
			this.Slices = new PieSliceVisualDataList();
			this.Others = new List<object>();
            // One means no device scaling; it is written out as dipScalingRatio.
            this.DipScalingRatio = 1.0;
		}

		/// <summary>
		/// The slices contained in the pie chart.
		/// </summary>
		public PieSliceVisualDataList Slices { get; set; }

		/// <summary>
		/// The 'Others' slice contained in the pie chart.
		/// </summary>
		public PieSliceVisualData OthersSlice { get; set; }


		/// <summary>
		/// The name of the chart.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The viewport of the chart.
		/// </summary>
		public RectData Viewport { get; set; }

		/// <summary>
		/// The width of the overall chart.
		/// </summary>
		public double Width { get; set; }

		/// <summary>
		/// The height of the overall chart.
		/// </summary>
		public double Height { get; set; }

		/// <summary>
		/// A collection of unknown items.
		/// </summary>
		public List<object> Others { get; set; }

		/// <summary>
		/// The amount the edges of the pie chart are stretched or squashed.
		/// </summary>
		public double RadiusFactor { get; set; }

		/// <summary>
		/// The margin between the leader line and the pie chart.
		/// </summary>
		public double LeaderLineMargin { get; set; }

		/// <summary>
		/// A boolean indicating whether the data has been scaled by the viewport.
		/// </summary>
		public bool IsViewportScaled { get; set; }

        /// <summary>
        /// Used for scaling still-size 'visual' display units.
        /// </summary>
        public double DipScalingRatio { get; set; }
	

        #region Methods


        /// <summary>
        /// Scales all of the data contained in the data by the viewport.
        /// </summary>
        public void ScaleByViewport()
        {
            // don't scale multiple times
            if (this.IsViewportScaled) { return; }
            // Set before scaling so a second call returns at once; positions are converted to
            // fractions of the viewport only once.
            this.IsViewportScaled = true;


            for (int i = 0; i < this.Slices.Count; i++)
            {
                // Viewport must be set before this call; slices divide by its width and height.
                this.Slices[i].ScaleByViewport(this.Viewport);
            }

            if (this.OthersSlice != null)
            {
                this.OthersSlice.ScaleByViewport(this.Viewport);
            }
        } 

        /// <summary>
        /// Unlike ScaleByViewport this has no guard, so each call converts again.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.Width = DeviceUtils.FromPixelUnits(this.Width);
            this.Height = DeviceUtils.FromPixelUnits(this.Height);
            this.LeaderLineMargin = DeviceUtils.FromPixelUnits(this.LeaderLineMargin);
            for (int i = 0; i < this.Slices.Count; i++)
            {
                // Every slice must have LabelAppearance set, since the slice method calls it
                // without a null check.
                this.Slices[i].ScaleFromDevicePixels(options);
            }
            if (this.OthersSlice != null)
            {
                this.OthersSlice.ScaleFromDevicePixels(options);
            }
        }

        /// <summary>
        /// Serializes the pie chart into bindable JSON.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            // The name is written quoted, so a null name gives an empty string.
            sb.AppendLine("name: \"" + this.Name + "\",");
            sb.AppendLine("leaderLineMargin: " + this.LeaderLineMargin.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("radiusFactor: " + this.RadiusFactor.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("width: " + this.Width.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("height: " + this.Height.ToString(CultureInfo.InvariantCulture) + ",");
            sb.AppendLine("isViewportScaled: " + ((this.IsViewportScaled) ? "true" : "false") + ", ");
            sb.AppendLine("slices: [");
            for (int i = 0; i < this.Slices.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(", ");
                }

                sb.Append(this.Slices[i].Serialize());
                
            }
            sb.AppendLine("],");
            // Viewport must be non-null here or serializing throws.
            sb.AppendLine("viewport: { left: " + Viewport.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + Viewport.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + Viewport.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + Viewport.Height.ToString(CultureInfo.InvariantCulture) + "}");
            sb.Append(", dipScalingRatio: " + this.DipScalingRatio.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("}");

            return sb.ToString();
        } 	

        #endregion
	}
}
