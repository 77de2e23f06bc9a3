/*
 * Defines the visual data for series tooltips and callouts, with plain list types for each. A
 * callout is an anchor point with margins, a background rectangle, a text appearance and a
 * connecting line. A pointer tooltip has a box, a pointer fill polygon, an outline polyline, an
 * offset point, a viewport and optional category names. Each type can be made viewport-relative,
 * converted from device pixels and serialized as brace-delimited text with invariant-culture
 * numbers.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class PointerTooltipVisualDataList : List<PointerTooltipVisualData>
    {
        #region Constructor

        public PointerTooltipVisualDataList() { }

        #endregion // Constructor
    }

    [DontObfuscate]
    public class CalloutVisualDataList : List<CalloutVisualData>
    {
        #region Constructor

        public CalloutVisualDataList() { }

        #endregion // Constructor
    }

    [DontObfuscate]
    public class CalloutVisualData
    {
        public RectangleVisualData Background { get; set; }
        public LabelAppearanceData Text { get; set; }
        public LineVisualData Line { get; set; }
		
        /// <summary>
        /// Gets or sets the X coordinate of the tooltip anchor position.
        /// </summary>
        public double Left { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate of the tooltip anchor position.
        /// </summary>
        public double Top { get; set; }

        /// <summary>
        /// The margins are extents rather than positions, so ScaleByViewport divides them by the
        /// viewport size without subtracting an origin.
        /// </summary>
        public double MarginLeft { get; set; }
        public double MarginTop { get; set; }

        /// <summary>
        /// Background, Text and Line are serialized without null checks, so all three must be set.
        /// </summary>
        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            retVal.AppendLine(@"{");

            retVal.AppendLine(@"left: " + this.Left.ToString(CultureInfo.InvariantCulture) + @",");
            retVal.AppendLine(@"top: " + this.Top.ToString(CultureInfo.InvariantCulture) + @",");

            retVal.AppendLine(@"marginLeft: " + this.MarginLeft.ToString(CultureInfo.InvariantCulture) + @",");
            retVal.AppendLine(@"marginTop: " + this.MarginTop.ToString(CultureInfo.InvariantCulture) + @",");

            retVal.AppendLine(@"background: " + this.Background.Serialize() + @",");

            retVal.AppendLine(@"text: " + this.Text.Serialize() + ",");

            retVal.AppendLine(@"line: " + this.Line.Serialize());

            retVal.AppendLine(@"}");

            return retVal.ToString();
        }

        /// <summary>
        /// Left and Top become fractions of the viewport, and Background and Line are scaled
        /// through their own methods against the same viewport. Example: Left 300 in a viewport
        /// with Left 100 and Width 400 becomes 0.5.
        /// </summary>
        public void ScaleByViewport(RectData viewport)
        {
            this.Left = ((this.Left - viewport.Left) / viewport.Width);
            this.Top = ((this.Top - viewport.Top) / viewport.Height);

            this.MarginLeft = this.MarginLeft / viewport.Width;
            this.MarginTop = this.MarginTop / viewport.Height;

            this.Background.ScaleByViewport(viewport);
            this.Line.ScaleByViewport(viewport);
        }

        /// <summary>
        /// Only Line is converted from device pixels; the anchor, margins, background and text keep
        /// their units.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            if (this.Line != null)
            {
                this.Line.ScaleFromDevicePixels(options);
            }
        }
    }

    [DontObfuscate]
    public class PointerTooltipVisualData
    {
        #region Properties


        public RectangleVisualData BoxShape { get; set; }


        /// <summary>
        /// Gets or sets the ToolTip pointer fill shape.
        /// </summary>
        public PolygonVisualData PointerFillShape { get; set; }

        /// <summary>
        /// Gets or sets the ToolTip pointer outline shape.
        /// </summary>
        public PolyLineVisualData PointerOutlineShape { get; set; }

        
        /// <summary>
        /// Gets or sets the x coordinate used to align the ToolTip container
        /// to the data item for which its displayed.
        /// </summary>
        /// <remarks>
        /// This the x coordinate of the tooltip data. 
        /// </remarks>
        public double OffsetX { get; set; }


        /// <summary>
        /// Gets or sets the y coordinate used to align the ToolTip container
        /// to the data item for which its displayed.
        /// </summary>
        /// <remarks>
        /// This the y coordinate of the tooltip data. 
        /// </remarks>
        public double OffsetY { get; set; }
        #endregion // Properties

        /// <summary>
        /// CategoryNames is optional; when it is null or empty, the serialized categoryNames array
        /// is empty.
        /// </summary>
        public List<string> CategoryNames { get; set; }

        #region Methods

        public string Serialize()
        {
            // Each name is wrapped in double quotes and followed by a comma, then the last comma
            // is cut off. Example: names A and B give "A","B".
            string temp = "";
            if (this.CategoryNames != null)
            {
                foreach (string item in this.CategoryNames)
                {
                    temp = temp + "\"" + item + "\",";
                }

                if (temp != "")
                {
                    temp = temp.Substring(0, temp.Length - 1);
                }
            }

            StringBuilder retVal = new StringBuilder();
            retVal.AppendLine(@"{");

            retVal.AppendLine(@"offsetX: " + this.OffsetX.ToString(CultureInfo.InvariantCulture) + @", ");
            retVal.AppendLine(@"offsetY: " + this.OffsetY.ToString(CultureInfo.InvariantCulture) + @", ");
            // The box, fill and outline shapes and Viewport are written without null checks, so
            // all four must be set.
            retVal.AppendLine(@"boxShape: " + this.BoxShape.Serialize() + @", ");
            retVal.AppendLine(@"pointerFillShape: " + this.PointerFillShape.Serialize() + @", ");

            retVal.AppendLine(@"viewport: " + @"{ left: " + this.Viewport.Left.ToString(CultureInfo.InvariantCulture) + ", " + @"top: " + this.Viewport.Top.ToString(CultureInfo.InvariantCulture) + ", " + @"width: " + this.Viewport.Width.ToString(CultureInfo.InvariantCulture) + ", " + @"height: " + this.Viewport.Height.ToString(CultureInfo.InvariantCulture) + @"}, ");
            retVal.AppendLine(@"pointerOutlineShape: " + this.PointerOutlineShape.Serialize() + @", ");
            retVal.AppendLine(@"categoryNames: [" + temp + @"]");

            retVal.AppendLine(@"}");

            return retVal.ToString();
        }

        /// <summary>
        /// The three shapes are scaled against this tooltip's own Viewport, while OffsetX and
        /// OffsetY are scaled against the viewport argument; the two need not be the same
        /// rectangle.
        /// </summary>
        public void ScaleByViewport(RectData viewport)
        {
            this.BoxShape.ScaleByViewport(this.Viewport);
            this.PointerFillShape.ScaleByViewport(this.Viewport);
            this.PointerOutlineShape.ScaleByViewport(this.Viewport);

            this.OffsetX = ((this.OffsetX - viewport.Left) / viewport.Width);
            this.OffsetY = ((this.OffsetY - viewport.Top) / viewport.Height);
        }

        public RectData Viewport { get; set; }

        /// <summary>
        /// Converts the box and fill shapes and the Viewport; the outline shape and the offsets are
        /// left as they are.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.BoxShape.ScaleFromDevicePixels(options);
            this.PointerFillShape.ScaleFromDevicePixels(options);
            this.Viewport = this.Viewport == null ? null : this.Viewport.FromPixelUnits();
        }

        #endregion // Methods
    }
}
