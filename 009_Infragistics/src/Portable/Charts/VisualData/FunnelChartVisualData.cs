/*
 * Holds the geometry, labels and appearance of each funnel slice, plus the chart-level viewport,
 * and writes them out as JSON-like text. FunnelChartVisualData owns the slice list and passes its
 * Viewport to each slice's ScaleByViewport. That method rewrites label bounds, label positions and
 * outline points as fractions of the viewport. ScaleFromDevicePixels converts the viewport and
 * each slice's lengths and points through DeviceUtils and the options. The chart's Serialize
 * embeds each slice's own Serialize text in a slices array, followed by the viewport and the
 * scaling ratio.
 */
using Infragistics.Portable.Data;
using Infragistics.Portable.VisualData;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	/// <summary>
	/// One funnel slice's geometry, label text and placement, and appearance; its methods map these
	/// to viewport fractions, convert them from device pixels, or write them as text.
	/// </summary>
	[DontObfuscate]
    public class FunnelSliceVisualData
    {
        /// <summary>
        /// Appearance, InnerLabelAppearance and both label bounds start non-null, and SlicePoints
        /// starts as an empty array. OuterLabelAppearance, the corner points, SliceCenterPoint,
        /// SliceBorderBrush and the label positions stay null until assigned.
        /// </summary>
        public FunnelSliceVisualData()
        {
            this.Appearance = new PrimitiveAppearanceData();
            this.SlicePoints = new PointData[0];
            this.InnerLabelAppearance = new LabelAppearanceData();
            this.OuterLabelBounds = RectData.FromRect(Rect.Empty);
            this.InnerLabelBounds = RectData.FromRect(Rect.Empty);
        }


        #region Properties

        public bool IsSelected
        {
            get;
            set;
        }

        public int Index
        {
            get;
            set;
        }

        public double Top
        {
            get;
            set;
        }

        public double Bottom
        {
            get;
            set;
        }

        public PointData SliceCenterPoint
        {
            get;
            set;
        }

        public PointData UpperRight
        {
            get;
            set;
        }

        public PointData LowerRight
        {
            get;
            set;
        }

        public PointData UpperLeft
        {
            get;
            set;
        }

        public PointData LowerLeft
        {
            get;
            set;
        }

        public double Height
        {
            get;
            set;
        }

        public double UpperWidth
        {
            get;
            set;
        }

        public double LowerWidth
        {
            get;
            set;
        }

        public string InnerLabel
        {
            get;
            set;
        }

        public string OuterLabel
        {
            get;
            set;
        }


        public BrushAppearanceData SliceBorderBrush
        {
            get;
            set;
        }

        public double SliceBorderThickness
        {
            get;
            set;
        }


        public PrimitiveAppearanceData Appearance
        {
            get;
            set;
        }

        public LabelAppearanceData InnerLabelAppearance
        {
            get;
            set;
        }

        /// <summary>
        /// Null unless assigned, unlike InnerLabelAppearance; ScaleFromDevicePixels and Serialize
        /// skip it while null.
        /// </summary>
        public LabelAppearanceData OuterLabelAppearance
        {
            get;
            set;
        }

        /// <summary>
        /// ScaleByViewport and ScaleFromDevicePixels read this array without a null check, so it
        /// must hold an array, possibly empty, when they run.
        /// </summary>
        public PointData[] SlicePoints
        {
            get;
            set;
        }

        public PointData InnerLabelPosition
        {
            get;
            set;
        }

        public PointData OuterLabelPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as the converted Rect.Empty rather than null, so ScaleByViewport maps it even
        /// when no label was placed.
        /// </summary>
        public RectData OuterLabelBounds
        {
            get;
            set;
        }


        public RectData InnerLabelBounds
        {
            get;
            set;
        }

        /// <summary>
        /// Not read or written by the scaling or serialization methods in this type.
        /// </summary>
        public bool IsVisibile
        {
            get;
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Rewrites label bounds, label positions and outline points as viewport fractions: x
        /// becomes (x - Left) / Width and y becomes (y - Top) / Height, with new objects replacing
        /// the old ones. Corner points, SliceCenterPoint, Top, Bottom, Height and the widths stay
        /// in pixels. The viewport must be non-null; a zero width or height gives infinite or NaN
        /// values rather than an exception.
        /// </summary>
        public void ScaleByViewport(RectData viewport)
        {
            if (this.Appearance != null)
            {
                this.Appearance.ScaleByViewport(viewport);
            }

            if (this.OuterLabelBounds != null)
            {
                // Bounds are mapped edge by edge and the size is rebuilt as the difference. With a
                // viewport of Left 100 and Width 400, bounds with Left 150 and Width 100 give l =
                // 0.125 and r = 0.375, so the new width is 0.25.
                var l = (this.OuterLabelBounds.Left - viewport.Left) / viewport.Width;
                var r = (this.OuterLabelBounds.Left + this.OuterLabelBounds.Width - viewport.Left) / viewport.Width;
                var t = (this.OuterLabelBounds.Top - viewport.Top) / viewport.Height;
                var b = (this.OuterLabelBounds.Top + this.OuterLabelBounds.Height - viewport.Top) / viewport.Height;

                this.OuterLabelBounds = new RectData(l, t, r - l, b - t);
            }

            if (this.OuterLabelPosition != null)
            {
                var x = (this.OuterLabelPosition.X - viewport.Left) / viewport.Width;
                var y = (this.OuterLabelPosition.Y - viewport.Top) / viewport.Height;

                this.OuterLabelPosition = new PointData(x, y);
            }

            if (this.InnerLabelBounds != null)
            {
                var l = (this.InnerLabelBounds.Left - viewport.Left) / viewport.Width;
                var r = (this.InnerLabelBounds.Left + this.InnerLabelBounds.Width - viewport.Left) / viewport.Width;
                var t = (this.InnerLabelBounds.Top - viewport.Top) / viewport.Height;
                var b = (this.InnerLabelBounds.Top + this.InnerLabelBounds.Height - viewport.Top) / viewport.Height;

                this.InnerLabelBounds = new RectData(l, t, r - l, b - t);
            }

            if (this.InnerLabelPosition != null)
            {
                var x = (this.InnerLabelPosition.X - viewport.Left) / viewport.Width;
                var y = (this.InnerLabelPosition.Y - viewport.Top) / viewport.Height;

                this.InnerLabelPosition = new PointData(x, y);
            }

            // A fresh array receives the mapped points, so the original PointData objects are left
            // unchanged; ii tracks the output slot alongside the foreach.
            PointData[] scaledPoints = new PointData[this.SlicePoints.Length];
            int ii = 0;
            foreach (var point in this.SlicePoints)
            {
                var x = (point.X - viewport.Left) / viewport.Width;
                var y = (point.Y - viewport.Top) / viewport.Height;

                scaledPoints[ii] = new PointData(x, y);
                ii++;
            }

            this.SlicePoints = scaledPoints;
        }

        /// <summary>
        /// Converts pixel values: plain numbers through DeviceUtils, rectangles through
        /// FromPixelUnits, which returns a replacement, and points and appearances through their
        /// own ScaleFromDevicePixels with the options. The four corner points are dereferenced
        /// without checks, so they must be set before this runs; the other optional members are
        /// skipped while null.
        /// </summary>
        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.LowerLeft.ScaleFromDevicePixels(options);
            this.LowerRight.ScaleFromDevicePixels(options);
            this.UpperLeft.ScaleFromDevicePixels(options);
            this.UpperRight.ScaleFromDevicePixels(options);
            this.LowerWidth = DeviceUtils.FromPixelUnits(this.LowerWidth);
            this.UpperWidth = DeviceUtils.FromPixelUnits(this.UpperWidth);
            if (this.InnerLabelBounds != null)
            {
                this.InnerLabelBounds = this.InnerLabelBounds.FromPixelUnits();
            }
            if (this.InnerLabelAppearance != null)
            {
                this.InnerLabelAppearance.ScaleFromDevicePixels(options);
            }
            if (this.InnerLabelPosition != null)
            {
                this.InnerLabelPosition.ScaleFromDevicePixels(options);
            }
            if( this.OuterLabelBounds != null)
            {
                this.OuterLabelBounds = this.OuterLabelBounds.FromPixelUnits();
            }
            if(this.OuterLabelAppearance != null)
            {
                this.OuterLabelAppearance.ScaleFromDevicePixels(options);
            }
            if(this.OuterLabelPosition != null)
            {
                this.OuterLabelPosition.ScaleFromDevicePixels(options);
            }
            this.Height = DeviceUtils.FromPixelUnits(this.Height);
            this.Top = DeviceUtils.FromPixelUnits(this.Top);
            this.Bottom = DeviceUtils.FromPixelUnits(this.Bottom);
            if( this.SliceCenterPoint != null)
            {
                this.SliceCenterPoint.ScaleFromDevicePixels(options);    
            }
            // Border thickness uses the font-pixel conversion, unlike the other lengths here.
            this.SliceBorderThickness = DeviceUtils.FromFontPixelUnits(SliceBorderThickness);
            if (this.Appearance != null)
            {
                this.Appearance.ScaleFromDevicePixels(options);
            }
            // Each point is scaled through its own method; the array and its point references stay
            // the same.
            foreach (var scaledPoint in this.SlicePoints)
            {
                scaledPoint.ScaleFromDevicePixels(options);
            }
        }

        /// <summary>
        /// Builds a JavaScript-style object literal with unquoted keys, and leaves out entries for
        /// null members. Numbers use the invariant culture, so the decimal separator is always a
        /// point. Index comes first and isSelected comes last with no trailing comma, so every
        /// entry between them ends with ', '. Corner points, widths, Top, Bottom, Height,
        /// SliceCenterPoint, the border settings and IsVisibile are not written.
        /// </summary>
        public string Serialize()
        {           
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");

            sb.AppendLine("index: " + this.Index + ", ");

            if (this.InnerLabel != null)
            {
                // Label text goes between double quotes exactly as stored, with no escaping.
                sb.AppendLine("innerLabel: \"" + this.InnerLabel + "\", ");
            }

            if (this.OuterLabel != null)
            {
                sb.AppendLine("outerLabel: \"" + this.OuterLabel + "\", ");
            }

            if (this.Appearance != null)
            {
                sb.AppendLine("appearance: " + this.Appearance.Serialize() + ", ");
            }

            if (this.InnerLabelAppearance != null)
            {
                sb.AppendLine("innerLabelAppearance: " + this.InnerLabelAppearance.Serialize() + ", ");
            }

            if (this.OuterLabelAppearance != null)
            {
                sb.AppendLine("outerLabelAppearance: " + this.OuterLabelAppearance.Serialize() + ", ");
            }

            if (this.SlicePoints != null)
            {
                sb.AppendLine("slicePoints: [");
                // Each point is written on its own line. The comma after every point except the
                // last is appended after that line break, so it starts the next line. An empty
                // array gives only the opening and closing brackets.
                for (int ii = 0; ii < this.SlicePoints.Length; ii++)
                {
                    sb.AppendLine("{ x: " + SlicePoints[ii].X.ToString(CultureInfo.InvariantCulture) + ", y: " + this.SlicePoints[ii].Y.ToString(CultureInfo.InvariantCulture) + " }");

                    if (ii < this.SlicePoints.Length - 1)
                    {
                        sb.Append(",");
                    }
                }

                sb.AppendLine("], ");
            }

            if (this.InnerLabelBounds != null)
            {
                sb.AppendLine("innerLabelBounds: { left: " + InnerLabelBounds.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.InnerLabelBounds.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + this.InnerLabelBounds.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.InnerLabelBounds.Height.ToString(CultureInfo.InvariantCulture) + "}, ");
            }

            if (this.OuterLabelBounds != null)
            {
                sb.AppendLine("outerLabelBounds: { left: " + OuterLabelBounds.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.OuterLabelBounds.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + this.OuterLabelBounds.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.OuterLabelBounds.Height.ToString(CultureInfo.InvariantCulture) + "}, ");
            }

            if (this.InnerLabelPosition != null)
            {
                sb.AppendLine("innerLabelPosition: { x: " + this.InnerLabelPosition.X.ToString(CultureInfo.InvariantCulture) + ", y: " + this.InnerLabelPosition.Y.ToString(CultureInfo.InvariantCulture) + "}, ");
            }

            if (this.OuterLabelPosition != null)
            {
                sb.AppendLine("outerLabelPosition: { x: " + this.OuterLabelPosition.X.ToString(CultureInfo.InvariantCulture) + ", y: " + this.OuterLabelPosition.Y.ToString(CultureInfo.InvariantCulture) + "}, ");
            }

            // Always written, as true or false, and it closes the object without a trailing comma.
            sb.AppendLine("isSelected: " + ((this.IsSelected) ? "true" : "false"));
            sb.AppendLine("}");

            return sb.ToString();
        }

     

        #endregion
    }

    /// <summary>
    /// Plain list of slices with no added members.
    /// </summary>
    [DontObfuscate]
    public class FunnelSliceVisualDataList : List<FunnelSliceVisualData>
    {
    }

    /// <summary>
    /// The whole funnel chart: the slice list, the viewport the slices are scaled against, and the
    /// colors and flags. Serialize writes only Name, Slices, Viewport and DipScalingRatio.
    /// </summary>
    [DontObfuscate]
    public class FunnelChartVisualData
    {
        /// <summary>
        /// DipScalingRatio starts at 1.0 and Slices at an empty list. Viewport stays null until
        /// assigned, and both ScaleFromDevicePixels and Serialize dereference it.
        /// </summary>
        public FunnelChartVisualData()
        {
            this.DipScalingRatio = 1.0;
            this.Slices = new FunnelSliceVisualDataList();
        }


        #region Properties

        public FunnelSliceVisualDataList Slices
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public RectData Viewport
        {
            get;
            set;
        }

        public bool IsInverted
        {
            get;
            set;
        }

        public ColorData BackgroundColor
        {
            get;
            set;
        }

        public ColorData ForegroundColor
        {
            get;
            set;
        }

        public double Opacity
        {
            get;
            set;
        }

        public ColorData BorderBrush
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the collection of data items that are currently selected within the series object.
        /// </summary>
        public System.Collections.IList SelectedItems { get; internal set; }
        
        /// <summary>
        /// Starts at 1.0 and is written last by Serialize; neither scaling method here changes it.
        /// </summary>
        public double DipScalingRatio { get; set; }
	#endregion

        #region Methods

        /// <summary>
        /// Passes the same Viewport to every slice. Nothing records that scaling has already
        /// happened, so each call maps whatever values are current.
        /// </summary>
        public void ScaleByViewport()
        {
            foreach (var slice in this.Slices)
            {
                slice.ScaleByViewport(this.Viewport);
            }
        }

        /// <summary>
        /// Replaces Viewport with its converted copy, then converts each slice with the same
        /// options; a null Viewport throws here.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.Viewport = this.Viewport.FromPixelUnits();
            foreach (var slice in this.Slices)
            {
                slice.ScaleFromDevicePixels(options);
            }
        }

        /// <summary>
        /// Serializes the funnel chart to JSON so that it may be processed in a web-browser.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");

            // The name key is always present; a null Name is written as an empty quoted string,
            // and other names are written unescaped.
            if (this.Name != null)
            {
                sb.AppendLine("name: \"" + this.Name + "\", ");
            }
            else
            {
                sb.AppendLine("name: \"\", ");
            }

            // The slices key is omitted entirely when the list is null or empty. Otherwise slice
            // texts are joined with ', ' and a line break, and the closing '],' supplies the comma
            // before viewport.
            if (this.Slices != null && this.Slices.Count > 0)
            {
                sb.AppendLine("slices: [");
                for (int ii = 0; ii < this.Slices.Count; ii++)
                {
                    string sliceString = this.Slices[ii].Serialize();
                    sb.Append(sliceString);

                    if (ii < this.Slices.Count - 1)
                    {
                        sb.AppendLine(", ");
                    }
                }
                sb.AppendLine("],");
            }

            sb.AppendLine("viewport: {");
            // Viewport edges are written in the invariant culture inside a nested object closed by
            // '},', so dipScalingRatio can end the object without a trailing comma.
            sb.Append("left: " + this.Viewport.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.Viewport.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + this.Viewport.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.Viewport.Height.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("},");

            sb.Append("dipScalingRatio: " + this.DipScalingRatio.ToString(CultureInfo.InvariantCulture));

            sb.AppendLine("}");

            return sb.ToString();
        }

      

        #endregion
    }
}
