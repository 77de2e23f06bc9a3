using Infragistics.Portable.Data;
using Infragistics.Portable.VisualData;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	/// <summary>
	/// Represents a slice contained in a <see cref="PieChart"/> for serialization.
	/// </summary>
	[DontObfuscate]
	public class PieSliceVisualData
	{
		/// <summary>
		/// Creates a new instance of a <see cref="PieSliceVisualData"/> object.
		/// </summary>
		public PieSliceVisualData()
		{
			// Starts empty so ScaleByViewport skips it until real bounds are assigned.
			this.LabelBounds = RectData.Empty;
		}

		/// <summary>
		/// The angle in degrees where the slice begins.
		/// </summary>
		public double StartAngle { get; set; }

		/// <summary>
		/// The angle in degrees where the slice ends.
		/// </summary>
		public double EndAngle { get; set; }

		/// <summary>
		/// Gets or sets the center of the pie chart.
		/// </summary>
		public PointData Origin { get; set; }

		/// <summary>
		/// Gets or sets the origin of the slices when they are exploded.
		/// </summary>
		public PointData ExplodedOrigin { get; set; }

		/// <summary>
		/// Gets the radius of the pie in pixels.
		/// </summary>
		public   double Radius { get; set; }

		/// <summary>
		/// Gets the exploded radius of the pie in pixels.
		/// </summary>
		public   double ExplodedRadius { get; set; }

		/// <summary>
		/// Gets the inner extent desired for the start of the slice.
		/// </summary>
		public double InnerExtentStart { get; set; }

		/// <summary>
		/// Gets the inner extent desired for the end of the slice.
		/// </summary>
		public double InnerExtentEnd { get; set; }

		/// <summary>
		/// Indicates whether the slice is currently selected.
		/// </summary>
		public bool IsSelected { get; set; }

		/// <summary>
		/// Indicates whether the slice is currently exploded.
		/// </summary>
		public bool IsExploded { get; set; }

		/// <summary>
		/// Indicates whether the slice is the 'Others' slice.
		/// </summary>
		public bool IsOthersSlice { get; set; }

		/// <summary>
		/// The index of the slice within the chart.
		/// </summary>
		public int Index { get; set; }


		/// <summary>
		/// The label of the slice.
		/// </summary>
		public string Label { get; set; }

		/// <summary>
		/// The angle of the label in degrees.
		/// </summary>
		public double LabelAngle { get; set; }

		/// <summary>
		/// The bounds that the label text occupies.
		/// </summary>
		public RectData LabelBounds { get; set; }

		/// <summary>
		/// The current appearance of the slice.
		/// </summary>
		public PrimitiveAppearanceData Appearance { get; set; }

		/// <summary>
		/// The current appearance of the label.
		/// </summary>
		public LabelAppearanceData LabelAppearance { get; set; }

		/// <summary>
		/// The current appearance of the leader line attached to the label.
		/// </summary>
		public PrimitiveAppearanceData LeaderLineAppearance { get; set; }

		/// <summary>
		/// The points that form the slice path in the chart.
		/// </summary>
		public PathVisualData SlicePath { get; set; }

		/// <summary>
		/// The points that form the leader line.
		/// </summary>
		public PathVisualData LeaderLinePath { get; set; }

        #region Methods

        public void ScaleByViewport(RectData viewport)
        {
            if (this.SlicePath != null)
            {
                this.SlicePath.ScaleByViewport(viewport);
            }

            if (this.LeaderLinePath != null)
            {
                this.LeaderLinePath.ScaleByViewport(viewport);
            }

            // Converts the label box to fractions of the viewport via its corners. Example:
            // viewport left 100, width 200 and label left 150, width 50 give left 0.25, width
            // 0.25.
            if (LabelBounds.IsEmpty == false)
            {
                double l = (LabelBounds.Left - viewport.Left) / viewport.Width;
                double t = (LabelBounds.Top - viewport.Top) / viewport.Height;
                double r = (LabelBounds.Left + LabelBounds.Width - viewport.Left) / viewport.Width;
                double b = (LabelBounds.Top + LabelBounds.Height - viewport.Top) / viewport.Height;
                this.LabelBounds = new RectData(l, t, r - l, b - t);
            }

            // Origin and ExplodedOrigin become fractions too; with viewport top 0, height 400 a y
            // of 100 becomes 0.25. A zero-sized viewport yields infinities or NaN.
            if (this.Origin != null)
            {
                this.Origin = new PointData((this.Origin.X - viewport.Left) / viewport.Width,
                    (this.Origin.Y - viewport.Top) / viewport.Height);
            }

            if (this.ExplodedOrigin != null)
            {
                this.ExplodedOrigin = new PointData((this.ExplodedOrigin.X - viewport.Left) / viewport.Width,
                    (this.ExplodedOrigin.Y - viewport.Top) / viewport.Height);
            }
        }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            // LabelAppearance is used without a null check, so it must be assigned first.
            this.LabelAppearance.ScaleFromDevicePixels(options);
        }

        /// <summary>
        /// Serializes the slice data to a string of bindable JSON.
        /// </summary>
        /// <returns></returns>
        [DontObfuscate]
        public string Serialize()
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");

            if (this.Label != null)
            {
                sb.AppendLine("label: \"" + this.Label + "\", ");
            }

            if (this.Appearance != null)
            {
                sb.AppendLine("appearance: " + this.Appearance.Serialize() + ", ");
            }

            if (this.LabelAppearance != null)
            {
                sb.AppendLine("labelAppearance: " + this.LabelAppearance.Serialize() + ", ");
            }

            if (this.LeaderLineAppearance != null)
            {
                sb.AppendLine("leaderLineAppearance: " + this.LeaderLineAppearance.Serialize() + ", ");
            }

            if (this.SlicePath != null)
            {
                sb.AppendLine("slicePath: " + this.SlicePath.Serialize() + ", ");
            }

            if (this.LeaderLinePath != null)
            {
                var serializedLeaderLinePath = this.LeaderLinePath.Serialize();
                // A null serialized path is skipped so no empty value is written.
                if (serializedLeaderLinePath != null)
                {
                    sb.AppendLine("leaderLinePath: " + serializedLeaderLinePath + ", ");
                }
            }

            sb.AppendLine("labelAngle: " + this.LabelAngle.ToString(CultureInfo.InvariantCulture) + ", ");

            // Always written last and without a trailing comma, closing the object.
            sb.AppendLine("labelBounds: { left: " + LabelBounds.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + LabelBounds.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + LabelBounds.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + LabelBounds.Height.ToString(CultureInfo.InvariantCulture) + "}");
            sb.AppendLine("}");

            return sb.ToString();
        }

	 

        #endregion
	}
}
