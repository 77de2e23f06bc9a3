/*
 * Describes a chart title as a viewport, the area its text occupies and its label appearance. The
 * two ScaleByViewport overloads turn TextPlotArea into fractions of a viewport, either the one
 * passed in or the title's own Viewport. The UnScaleByViewport overloads multiply those fractions
 * back by a viewport size. ScaleFromDevicePixels converts all three values out of device pixels,
 * and Serialize writes them as text.
 */
using System.Text;

using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class ChartTitleVisualData
    {
        #region Constructor

        /// <summary>
        /// Appearance starts non-null, and both Serialize and ScaleFromDevicePixels use it without
        /// a check; Viewport and TextPlotArea start unset and must be assigned before use.
        /// </summary>
        public ChartTitleVisualData()
        {
            this.Appearance = new LabelAppearanceData();
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets the width of the entire Title viewport.
        /// </summary>
        public double Width
        {
            // Width and Height read through Viewport, so they need Viewport to be set.
            get
            {
                return this.Viewport.Width;
            }
        }

        /// <summary>
        /// Gets the height of the entire Title viewport.
        /// </summary>
        public double Height
        {
            get
            {
                return this.Viewport.Height;
            }
        }

        /// <summary>
        /// Gets or sets the viewport.
        /// </summary>
        public RectData Viewport { get; set; }
        /// <summary>
        /// Gets or sets the text plot area.
        /// </summary>
        public RectData TextPlotArea { get; set; }
        /// <summary>
        /// Gets or sets the appearance.
        /// </summary>
        public LabelAppearanceData Appearance { get; set; }

        #endregion // Properties

        #region Methods

        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            retVal.AppendLine(@"{");

            retVal.AppendLine(@"viewport: " + this.Viewport.Serialize() + ", ");
            retVal.AppendLine(@"textPlotArea: " + this.TextPlotArea.Serialize() + ", ");

            retVal.AppendLine(@"appearance: " + this.Appearance.Serialize());

            retVal.AppendLine(@"}");

            return retVal.ToString();
        }

        /// <summary>
        /// Left and top become offsets from the viewport origin divided by its extent, while width
        /// and height are plain ratios. Example: a text area at left 120 with width 40, in a
        /// viewport at left 100 with width 200, becomes left 0.1 and width 0.2.
        /// </summary>
        internal void ScaleByViewport(RectData viewport)
        {
            double horizontalPosition = (this.TextPlotArea.Left - viewport.Left) / viewport.Width;
            double verticalPosition = (this.TextPlotArea.Top - viewport.Top) / viewport.Height;

            double width = this.TextPlotArea.Width / viewport.Width;
            double height = this.TextPlotArea.Height / viewport.Height;

            // Need to scale by viewport
            this.TextPlotArea = new RectData(horizontalPosition, verticalPosition, width, height);
        }

        /// <summary>
        /// Same conversion as the overload above, measured against the title's own Viewport instead
        /// of a passed one.
        /// </summary>
        internal void ScaleByViewport()
        {
            double horizontalPosition = (this.TextPlotArea.Left - this.Viewport.Left) / this.Viewport.Width;
            double verticalPosition = (this.TextPlotArea.Top - this.Viewport.Top) / this.Viewport.Height;

            double width = this.TextPlotArea.Width / this.Viewport.Width;
            double height = this.TextPlotArea.Height / this.Viewport.Height;

            // Need to scale by viewport
            this.TextPlotArea = new RectData(horizontalPosition, verticalPosition, width, height);
        }

        /// <summary>
        /// Multiplies each fraction by the viewport size without adding the viewport offset, giving
        /// coordinates measured from the viewport's top-left corner. Example: left 0.1 with width
        /// 200 becomes 20.
        /// </summary>
        internal void UnScaleByViewport(Rect viewport)
        {
            double horizontalPosition = this.TextPlotArea.Left * viewport.Width;
            double verticalPosition = this.TextPlotArea.Top * viewport.Height;

            double width = this.TextPlotArea.Width * viewport.Width;
            double height = this.TextPlotArea.Height * viewport.Height;

            this.TextPlotArea = new RectData(horizontalPosition, verticalPosition, width, height);
        }

        /// <summary>
        /// Same as the overload above, but uses the title's own Viewport for the sizes.
        /// </summary>
        internal void UnScaleByViewport()
        {
            double horizontalPosition = this.TextPlotArea.Left * this.Viewport.Width;
            double verticalPosition = this.TextPlotArea.Top * this.Viewport.Height;

            double width = this.TextPlotArea.Width * this.Viewport.Width;
            double height = this.TextPlotArea.Height * this.Viewport.Height;

            this.TextPlotArea = new RectData(horizontalPosition, verticalPosition, width, height);
        }

        /// <summary>
        /// Converts Viewport, TextPlotArea and Appearance from device pixels.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            // Null rectangles stay null, while Appearance is converted unconditionally.
            this.Viewport = this.Viewport == null ? null : this.Viewport.FromPixelUnits();
            this.TextPlotArea = this.TextPlotArea == null ? null : this.TextPlotArea.FromPixelUnits();
            this.Appearance.ScaleFromDevicePixels(options);
        }
        #endregion // Methods
    }
}
