/*
 * Gathers what a chart series drew: primitive shapes, markers, pointer tooltips and callouts, all
 * measured in one series Viewport, plus an optional raw pixel buffer with its size.
 * ScaleByViewport rescales every element against that Viewport, and ScaleFromDevicePixels converts
 * the Viewport and each element out of device pixels. Serialize writes name, type, opacity,
 * viewport and the element arrays as text. The constructor creates all four element lists empty,
 * but Viewport has no default and must be set before scaling or serializing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class SeriesVisualDataList : List<SeriesVisualData>
    {
        #region Constructor

        public SeriesVisualDataList() { }

        #endregion // Constructor
    }

	[DontObfuscate]
    public class SeriesVisualData
    {
        #region Constructor

        public SeriesVisualData()
        {
            this.Shapes = new PrimitiveVisualDataList();
            this.MarkerShapes = new MarkerVisualDataList();
            this.PointerTooltips = new PointerTooltipVisualDataList();
            this.CalloutShapes = new CalloutVisualDataList();
        }

        #endregion // Constructor

        #region Properties

        public string Name { get; set; }
        public string Type { get; set; }
        public RectData Viewport { get; set; }
        public double Opacity { get; set; }
        public PrimitiveVisualDataList Shapes { get; set; }
        public PointerTooltipVisualDataList PointerTooltips { get; set; }
        public MarkerVisualDataList MarkerShapes { get; set; }
        public CalloutVisualDataList CalloutShapes { get; set; }

        /// <summary>
        /// Gets or sets an array that holds the pixels.
        /// </summary>
        public Int32[] Pixels { get; set; }
        /// <summary>
        /// Gets or sets the pixel width of the chart.
        /// </summary>
        public Int32 PixelWidth { get; set; }
        /// <summary>
        /// Gets or sets the pixel height of the chart.
        /// </summary>
        public Int32 PixelHeight { get; set; }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Every element is scaled against the same series Viewport. Viewport itself is left
        /// unchanged, so it still describes the area that the fractions refer to.
        /// </summary>
        internal void ScaleByViewport()
        {
            foreach (var shape in this.Shapes)
            {
                shape.ScaleByViewport(this.Viewport);
            }

            foreach (var shape in this.MarkerShapes)
            {
                shape.ScaleByViewport(this.Viewport);
            }

            foreach (var ptr in this.PointerTooltips)
            {
                ptr.ScaleByViewport(this.Viewport);
            }

            foreach (var callout in this.CalloutShapes)
            {
                callout.ScaleByViewport(this.Viewport);
            }
        }

        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            retVal.AppendLine(@"{");

            retVal.AppendLine(@"name: """ + this.Name + @""",");
            retVal.AppendLine(@"type: """ + this.Type + @""", ");
            retVal.AppendLine(@"opacity: " + this.Opacity.ToString(CultureInfo.InvariantCulture) + ", ");
            retVal.AppendLine(@"viewport: " + @"{ left: " + this.Viewport.Left.ToString(CultureInfo.InvariantCulture) + ", " + @"top: " + this.Viewport.Top.ToString(CultureInfo.InvariantCulture) + ", " + @"width: " + this.Viewport.Width.ToString(CultureInfo.InvariantCulture) + ", " + @"height: " + this.Viewport.Height.ToString(CultureInfo.InvariantCulture) + @"}, ");

            retVal.AppendLine(@"shapes: [");

            for (int i = 0; i < this.Shapes.Count; i++)
            {
                if (i != 0)
                    retVal.Append(", ");

                retVal.Append(this.Shapes[i].Serialize());
            }

            retVal.AppendLine(@"],");



            retVal.AppendLine(@"pointerTooltips: [");

            for (int i = 0; i < this.PointerTooltips.Count; i++)
            {
                if (i != 0)
                    retVal.Append(", ");

                retVal.Append(this.PointerTooltips[i].Serialize());
            }

            retVal.AppendLine(@"],");


            // Callouts are written only when the list is non-null and non-empty, whereas shapes,
            // tooltips and markers always produce an array, possibly empty.
            if (this.CalloutShapes != null && this.CalloutShapes.Count > 0)
            {
                retVal.AppendLine(@"calloutshapes: [");

                for (int i = 0; i < this.CalloutShapes.Count; i++)
                {
                    if (i != 0)
                        retVal.Append(", ");

                    retVal.Append(this.CalloutShapes[i].Serialize());
                }

                retVal.AppendLine(@"],");
            }

            retVal.AppendLine(@"markerShapes: [");

            for (int i = 0; i < this.MarkerShapes.Count; i++)
            {
                if (i != 0) retVal.Append(", ");
                retVal.Append(this.MarkerShapes[i].Serialize());
            }

            retVal.AppendLine(@"]");

            // The pixel array and pixelWidth are appended only when Pixels is set, each Int32
            // written with ToString; PixelHeight is not written.
            if (this.Pixels != null)
            {
                // The leading comma continues the object after the markerShapes array, which is
                // closed without a trailing comma.
                retVal.AppendLine(@", pixels: [");
                for (int i = 0; i < this.Pixels.Length; i++)
                {
                    if (i != 0) retVal.Append(", ");

                    retVal.Append(this.Pixels[i].ToString());
                }

                retVal.AppendLine(@"], ");

                retVal.AppendLine(@"pixelWidth: " + this.PixelWidth + @", ");
            }

            retVal.AppendLine(@"}");
            return retVal.ToString();
        }

        /// <summary>
        /// Shapes, tooltips and markers are iterated without null checks while CalloutShapes is
        /// checked; the pixel buffer and its size are not touched.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.Viewport = this.Viewport == null ? null : this.Viewport.FromPixelUnits();

            for (int i = 0; i < this.Shapes.Count; i++)
            {
                this.Shapes[i].ScaleFromDevicePixels(options);
            }

            for (int i = 0; i < this.PointerTooltips.Count; i++)
            {
                this.PointerTooltips[i].ScaleFromDevicePixels(options);
            }

            for (int i = 0; i < this.MarkerShapes.Count; i++)
            {
                this.MarkerShapes[i].ScaleFromDevicePixels(options);
            }

            if (this.CalloutShapes != null)
            {
                for (int i = 0; i < this.CalloutShapes.Count; i++)
                {
                    this.CalloutShapes[i].ScaleFromDevicePixels(options);
                }
            }
        }

        #endregion // Methods
    }
}
