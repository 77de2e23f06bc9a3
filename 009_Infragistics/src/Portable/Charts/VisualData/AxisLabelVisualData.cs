/*
 * Describes one axis label and provides a plain list type for such labels. A label has a value, a
 * position along the axis, a point position, a panel position, a size and an appearance.
 * ScaleByViewport converts the position along the axis, the point and the size into fractions of
 * the labels viewport. ScaleFromDevicePixels converts the appearance and the panel position out of
 * device pixels. Serialize writes position, size, position along the axis and appearance as text,
 * with invariant-culture numbers.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class AxisLabelVisualDataList : List<AxisLabelVisualData>
    {
        #region Constructor

        public AxisLabelVisualDataList() { }

        #endregion // Constructor
    }

    [DontObfuscate]
    public class AxisLabelVisualData
    {
        #region Constructor

        /// <summary>
        /// All three geometric values start as NaN pairs rather than zero, so a label that is never
        /// positioned serializes NaN coordinates.
        /// </summary>
        public AxisLabelVisualData()
        {
            this.Position = new PointData(double.NaN, double.NaN);
            this.Size = new SizeData(double.NaN, double.NaN);
            this.PanelPosition = new PointData(double.NaN, double.NaN);
        }

        #endregion // Constructor

        #region Properties

        public object LabelValue { get; set; }

        public double LabelPosition { get; set; }

        public PointData Position { get; set; }

        public PointData PanelPosition { get; set; }

        /// <summary>
        /// Gets and sets the style of the labels.
        /// </summary>
        public LabelAppearanceData Appearance { get; set; }

        public SizeData Size { get; set; }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Numbers use the invariant culture, so decimals are written with a period whatever the
        /// current locale; a missing appearance is written as null, and PanelPosition and
        /// LabelValue are not written at all.
        /// </summary>
        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            retVal.AppendLine(@"{");

            retVal.AppendLine(@"position: " + @"{ x: " + this.Position.X.ToString(CultureInfo.InvariantCulture) + ", " + @"y: " + this.Position.Y.ToString(CultureInfo.InvariantCulture) + @"},");
            retVal.AppendLine(@"size: " + @"{ width: " + this.Size.Width.ToString(CultureInfo.InvariantCulture) + ", " + @"height: " + this.Size.Height.ToString(CultureInfo.InvariantCulture) + @"},");
            retVal.AppendLine(@"labelPosition: " + this.LabelPosition.ToString(CultureInfo.InvariantCulture) + @",");
            retVal.AppendLine(@"appearance: " + (this.Appearance != null ? this.Appearance.Serialize() : "null"));

            retVal.AppendLine(@"}");

            return retVal.ToString();
        }

        /// <summary>
        /// isHorizontal chooses which axis LabelPosition lies on: for a horizontal axis it is
        /// measured from viewport.Left over Width, otherwise from Top over Height. Example:
        /// LabelPosition 150 with Left 100 and Width 200 becomes 0.25.
        /// </summary>
        internal void ScaleByViewport(RectData viewport, bool isHorizontal)
        {
            if (isHorizontal)
            {
                this.LabelPosition = (this.LabelPosition - viewport.Left) / viewport.Width;
            }
            else
            {
                this.LabelPosition = (this.LabelPosition - viewport.Top) / viewport.Height;
            }

            // The point position is made relative on both axes whatever the orientation; the size
            // below is only divided by the viewport extent, since a size has no origin to
            // subtract.
            double horizontalPosition = (this.Position.X - viewport.Left) / viewport.Width;
            double verticalPosition = (this.Position.Y - viewport.Top) / viewport.Height;

            this.Position = new PointData(horizontalPosition, verticalPosition);

            double width = this.Size.Width / viewport.Width;
            double height = this.Size.Height / viewport.Height;

            this.Size = new SizeData(width, height);
        }

        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            if (this.Appearance != null)
            {
                this.Appearance.ScaleFromDevicePixels(options);
            }

            // Only PanelPosition is converted here; Position, Size and LabelPosition keep their
            // current units.
            this.PanelPosition = new PointData(DeviceUtils.FromPixelUnits(this.PanelPosition.X), DeviceUtils.FromPixelUnits(this.PanelPosition.Y));
        }
        #endregion // Methods
    }
}
