using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class MarkerVisualDataList : List<MarkerVisualData>
    {
        #region Constructor

        public MarkerVisualDataList() { }

        #endregion // Constructor
    }

    [DontObfuscate]
    public class MarkerVisualData
    {
        #region Properties

        /// <summary>
        /// Gets the horizontal coordinate of the marker.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets the vertical coordinate of the marker.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets the bounds of the element.
        /// </summary>
        public RectData Bounds { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Gets and sets the style of the markers based on index of the marker.
        /// </summary>
        public PrimitiveAppearanceData MarkerAppearance { get; set; }

        /// <summary>
        /// Gets or sets the marker type.
        /// </summary>
        public string MarkerType { get; set; }

        /// <summary>
        /// Gets and sets the template for the markers of the stacked area series based on index of the marker.
        /// </summary>
        public Portable.Components.Data.DataTemplate ContentTemplate { get; set; }

        /// <summary>
        /// Gets or sets whether the marker is visible.
        /// </summary>
        public bool IsVisible { get; set; }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Bounds must be set, because it is serialized without a null check. A null
        /// MarkerAppearance is written as the literal null.
        /// </summary>
        public string Serialize()
        {
            return "{ x: " + this.X.ToString(CultureInfo.InvariantCulture) + ", " +
                "y: " + this.Y.ToString(CultureInfo.InvariantCulture) + ", " +
                "index: "  + this.Index + ", " +
                "markerAppearance: " + (this.MarkerAppearance != null ? this.MarkerAppearance.Serialize() : "null") + ", " +
                "markerType: \"" + this.MarkerType + "\", " +
                "isVisible: " + (this.IsVisible ? "true" : "false") + ", " +
                "bounds: { " +
                "left: " + this.Bounds.Left.ToString(CultureInfo.InvariantCulture) + ", " +
                "top:" + this.Bounds.Top.ToString(CultureInfo.InvariantCulture) + ", " +
                "width:" + this.Bounds.Width.ToString(CultureInfo.InvariantCulture) + ", " +
                "height: " + this.Bounds.Height.ToString(CultureInfo.InvariantCulture) + "} }";
        }

        /// <summary>
        /// Converts X and Y and then Bounds into fractions of the viewport. In Bounds, "bottom"
        /// holds the scaled right edge and "right" holds the scaled bottom edge, so each one is
        /// paired with left or top to get the width and height.
        /// </summary>
        internal void ScaleByViewport(RectData viewport)
        {
            this.X = (this.X - viewport.Left) / viewport.Width;
            this.Y = (this.Y - viewport.Top) / viewport.Height;

            if (this.Bounds != null)
            {
                var left = (this.Bounds.Left - viewport.Left) / viewport.Width;
                var top = (this.Bounds.Top - viewport.Top) / viewport.Height;
                var bottom = (this.Bounds.Left + this.Bounds.Width - viewport.Left) / viewport.Width;
                var right = (this.Bounds.Top + this.Bounds.Height - viewport.Top) / viewport.Height;

                this.Bounds = new RectData(left, top, bottom - left, right - top);
            }
        }

        /// <summary>
        /// Only the appearance is converted. X, Y and Bounds keep their current units.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            if (this.MarkerAppearance != null)
            {
                this.MarkerAppearance.ScaleFromDevicePixels(options);
            }
        }
        #endregion // Methods

    }
}
