/*
 * Holds the geometry and styling inputs for one radial gauge needle and its pivot cap as plain
 * public fields, with a field-by-field Clone. The preparer in this document fills NaN numeric
 * fields with shape-dependent defaults on a clone and halves the widths before it builds the
 * outline. Callers therefore set full widths and may leave any numeric field NaN to get a default.
 */
using Infragistics.Portable;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Gauges.Implementation
{
	/// <summary>
	/// helper class that contains the parameters for drawing radial gauge needle.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class RadialGaugeNeedleParameters
	{
        #region Members

        /// <summary>
        /// Extents are positions along the needle axis measured from the pivot at 0. MinExtent is
        /// the base end and MaxExtent the tip, and the preparer swaps them when they are given
        /// reversed.
        /// </summary>
        public Double MinExtent;
        public Double MaxExtent;
        public Double MinWidth;
        public Double MaxWidth;
        public Double BaseFeatureWidth;
        public Double BaseFeatureExtent;
        public Double PointFeatureWidth;
        public Double PointFeatureExtent;
        public Double FeaturePointExtent;

        public RadialGaugeNeedleShape NeedleShape;
        public RadialGaugePivotShape CapShape;
        public Double CapWidth;        
        public Infragistics.Portable.Graphics.Media.Brush CapFill;
        public Infragistics.Portable.Graphics.Media.Brush CapOutline;
        public Double CapStrokeThickness;
        public Infragistics.Portable.Graphics.Media.Brush NeedleBrush;
        public Infragistics.Portable.Graphics.Media.Brush NeedleOutline;
        public Double NeedleStrokeThickness;

        /// <summary>
        /// CapInnerWidth is the full width of the hole for cap shapes with a hole. CapPos is always
        /// recomputed by the preparer, so any value set here is overwritten.
        /// </summary>
        public Double CapPos;
        public Double CapInnerWidth;

		#endregion Members

        #region Methods

        /// <summary>
        /// Copies every field into a new instance. The preparer can then normalize and rewrite the
        /// copy while the caller's parameters stay as given.
        /// </summary>
        internal RadialGaugeNeedleParameters Clone()
        {
            var rv = new RadialGaugeNeedleParameters();
            rv.MinExtent = this.MinExtent;
            rv.MaxExtent = this.MaxExtent;
            rv.MinWidth = this.MinWidth;
            rv.MaxWidth = this.MaxWidth;
            rv.BaseFeatureWidth = this.BaseFeatureWidth;
            rv.BaseFeatureExtent = this.BaseFeatureExtent;
            rv.PointFeatureWidth = this.PointFeatureWidth;
            rv.PointFeatureExtent = this.PointFeatureExtent;
            rv.FeaturePointExtent = this.FeaturePointExtent;
            rv.NeedleShape = this.NeedleShape;
            rv.CapShape = this.CapShape;
            rv.CapWidth = this.CapWidth;
            rv.CapFill = this.CapFill;
            rv.CapOutline = this.CapOutline;
            rv.CapStrokeThickness = this.CapStrokeThickness;
            rv.NeedleBrush = this.NeedleBrush;
            rv.NeedleOutline = this.NeedleOutline;
            rv.NeedleStrokeThickness = this.NeedleStrokeThickness;
            rv.CapPos = this.CapPos;
            rv.CapInnerWidth = this.CapInnerWidth;
            return rv;
        }
        #endregion Methods
    }
}
