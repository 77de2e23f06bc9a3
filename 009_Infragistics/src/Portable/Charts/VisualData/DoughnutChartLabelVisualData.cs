/*
 * Holds a doughnut chart label's value, size and center point. It can convert the point and size
 * to viewport fractions, convert them from device pixels, or serialize all three as a single-line
 * text object.
 */
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class DoughnutChartLabelVisualData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the label text.
        /// </summary>
        public object LabelValue { get; set; }

        public SizeData LabelSize { get; set; }

        /// <summary>
        /// Gets or sets the center point of the label.
        /// </summary>
        public PointData LabelPosition { get; set; }

        #endregion // Properties

        #region Methods

        public void ScaleByViewport(RectData viewport)
        {
            // The position is offset by the viewport origin and divided by its extent, while the
            // size is only divided. Example: center (150, 90) in viewport (100, 50, 200, 80)
            // becomes (0.25, 0.5).
            this.LabelPosition = new PointData((this.LabelPosition.X - viewport.Left) / viewport.Width, (this.LabelPosition.Y - viewport.Top) / viewport.Height);
            this.LabelSize = new SizeData(this.LabelSize.Width/viewport.Width, this.LabelSize.Height/viewport.Height);
        }

        public string Serialize()
        {
            var retVal = "{ labelValue: '";

            // A null value becomes an empty string between the quotes; any other value is appended
            // through string concatenation of the object.
            retVal += this.LabelValue == null ? string.Empty : this.LabelValue;

            // These numbers are concatenated without an explicit culture, so their format follows
            // the current culture, unlike the invariant-culture numbers used by the other
            // serializers in this namespace.
            retVal += "', labelSize: { width: " + this.LabelSize.Width + ", height: " + this.LabelSize.Height + "}, labelPosition: { x: " + this.LabelPosition.X + ", y: " + this.LabelPosition.Y + "}}";
            return retVal;
        }

        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            // LabelPosition and LabelSize must be non-null; each receives the options through its
            // own ScaleFromDevicePixels.
            this.LabelPosition.ScaleFromDevicePixels(options);
            this.LabelSize.ScaleFromDevicePixels(options);
        }
        #endregion // Methods
    }
}
