/*
 * Holds one snapshot of a radial gauge scale and can blend two snapshots into itself, which lets
 * the scale move smoothly between states. Interpolate takes a progress value p and writes the
 * result into this instance. Scalar sizes, angles and thicknesses are blended linearly. Brushes go
 * through BrushUtil. Numeric arrays go through InterpolateArray and label text through
 * InterpolateStringArray. Ranges go through InterpolationUtil, with a factory for new range
 * frames. Arrays keep their old storage when the length already matches, so a frame reused as the
 * target avoids reallocating on every step.
 */
using System;
using Infragistics.Portable;
using Infragistics.Portable.Biz.Gauges;
using Infragistics.Portable.Controls;
using Infragistics.Portable.DataVisualization;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Controls.Gauges.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
    internal class RadialGaugeScaleFrame
    {
        #region Constructor
        /// <summary>
        /// Every array starts empty rather than null, because Interpolate reads Length on this
        /// frame's arrays and on both source frames' arrays without null checks.
        /// </summary>
        public RadialGaugeScaleFrame()
        {
           
            this.Ranges = new List<RadialGaugeRangeFrame>();

            this.TickAngles = new double[0];
            this.MinorTickAngles = new double[0];
            this.LabelAngles = new double[0];
            this.Labels = new string[0];
            this.LabelWidths = new double[0];
            this.LabelHeights = new double[0];
            this.LabelXOffsets = new double[0];
            this.LabelYOffsets = new double[0];
        } 
#endregion

        #region Public Properties

        public double[] TickAngles{get;set;}
        public double[] MinorTickAngles{get;set;}
        public double[] LabelAngles{get;set;}
        public string[] Labels{get;set;}
        public double[] LabelWidths { get; set; }
        public double[] LabelHeights { get; set; }
        public double[] LabelXOffsets { get; set; }
        public double[] LabelYOffsets { get; set; }

        public double ScaleStartExtent{get;set;}
        public double ScaleEndExtent{get;set;}

        public double LabelExtent{get;set;}

        public double TickStartExtent{get;set;}
        public double TickEndExtent{get;set;}
        public double MinorTickStartExtent { get; set; }
        public double MinorTickEndExtent { get; set; }

        public double ScaleStartAngle{get;set;}
        public double ScaleEndAngle{get;set;}

        public Brush TickBrush{get;set;}

        public double TickStrokeThickness{get;set;}
        public double MinorTickStrokeThickness { get; set; }
        public Brush MinorTickBrush{get;set;}

        public Brush ScaleBrush{get;set;}
        public Brush FontBrush { get; set; }

        public double ScaleOversweep{get;set;}

        /// <summary>
        /// Interpolate fills this list in place rather than replacing it, so it must stay non-null
        /// on the target frame.
        /// </summary>
        public List<RadialGaugeRangeFrame> Ranges{get;set;}

        #endregion

        /// <summary>
        /// Blends two arrays that may differ in length. Entries past the shorter array are blended
        /// against that array's last entry, or against 0 if it is empty. For example, prev
        /// {0,10,20}, next {5,15} and p 0.5 give {2.5, 12.5, 17.5}, where the last value comes from
        /// 20 and 15.
        /// </summary>
        private double[] InterpolateArray(double p, double[] dest, double[] prev, double[] next)
        {
          int min = Math.Min(prev.Length,next.Length);
          int max = Math.Max(prev.Length,next.Length);

          // The passed array is reused only when its length fits; otherwise a new one is returned,
          // so callers must store the return value.
          if (dest.Length != max)
              dest = new double[max];

            double prevLast = 0;
                if (prev.Length > 0)
                    prevLast = prev[prev.Length-1];

                double nextLast = 0;
                if( next.Length > 0)
                    nextLast = next[next.Length-1];

          // When both lengths are equal, min equals max and the second loop does not run.
          bool prevIsLarger = prev.Length > next.Length;

          for (int i = 0; i < min; i ++ )
          {
              dest[i] = ( prev[i] + (next[i] - prev[i]) * p );
          }

          
          for (int i = min; i < max; i ++ )
          {
              double vPrev, vNext;

              if (prevIsLarger)
              {
                  vPrev = prev[i];
                  vNext = nextLast;
              }
              else
              {
                  vPrev = prevLast;
                  vNext = next[i];
              }

              dest[i] = ( vPrev + (vNext - vPrev) * p );
          }

          return dest;
        }

        /// <summary>
        /// Text cannot be blended, so within the shared length each slot takes next's string
        /// whatever p is. Past that length, the next side wins unless it is null. For example, prev
        /// {"a","b","c"} and next {"x"} give {"x","x","x"}, while an empty next gives prev's
        /// strings.
        /// </summary>
        private string[] InterpolateStringArray(double p, string[] dest, string[] prev, string[] next)
        {
          int min = Math.Min(prev.Length,next.Length);
          int max = Math.Max(prev.Length,next.Length);

          if (dest.Length != max)
              dest = new string[max];

          string prevLast = null;
                if (prev.Length > 0)
                    prevLast = prev[prev.Length - 1];

                string nextLast = null;
                if (next.Length > 0)
                    nextLast = next[next.Length - 1];

          bool prevIsLarger = prev.Length > next.Length;

          for (int i = 0; i < min; i ++ )
          {
              dest[i] = next[i];
          }

          for (int i = min; i < max; i ++ )
          {
              string vPrev, vNext;
              
              if (prevIsLarger)
              {
                  vPrev = prev[i];
                  vNext = nextLast;
              }
              else
              {
                  vPrev = prevLast;
                  vNext = next[i];
              }

              // A null next value, such as from an empty next array, falls back to the previous
              // side so the label does not vanish.
              if (vNext != null)
                  dest[i] = vNext;
              else
                  dest[i] = vPrev;
          }

          return dest;
        }

        /// <summary>
        /// Each number uses previous + (next - previous) * p, so p 0 reproduces previous and p 1
        /// reproduces next. For example, ScaleStartAngle going from 0 to 90 with p 0.25 gives 22.5.
        /// p is not clamped here.
        /// </summary>
        public void Interpolate(double p, RadialGaugeScaleFrame previous, RadialGaugeScaleFrame next)
        {
          this.ScaleBrush = BrushUtil.GetInterpolation(previous.ScaleBrush, p, next.ScaleBrush);
          this.TickBrush = BrushUtil.GetInterpolation(previous.TickBrush, p, next.TickBrush);
            this.MinorTickBrush = BrushUtil.GetInterpolation(previous.MinorTickBrush, p, next.MinorTickBrush);
            // When both font brushes are null, the result stays null and BrushUtil is not called.
            if (previous.FontBrush == null && next.FontBrush == null)
                this.FontBrush = null;
            else
                this.FontBrush = BrushUtil.GetInterpolation(previous.FontBrush, p, next.FontBrush);

          this.ScaleStartExtent = ( previous.ScaleStartExtent + (next.ScaleStartExtent - previous.ScaleStartExtent) * p );
          this.ScaleEndExtent = ( previous.ScaleEndExtent + (next.ScaleEndExtent - previous.ScaleEndExtent) * p );

          this.ScaleStartAngle = ( previous.ScaleStartAngle + (next.ScaleStartAngle - previous.ScaleStartAngle) * p );
          this.ScaleEndAngle = ( previous.ScaleEndAngle + (next.ScaleEndAngle - previous.ScaleEndAngle) * p );
          this.ScaleOversweep = ( previous.ScaleOversweep + (next.ScaleOversweep - previous.ScaleOversweep) * p );

          this.LabelExtent = ( previous.LabelExtent + (next.LabelExtent - previous.LabelExtent) * p );

          this.TickStartExtent = ( previous.TickStartExtent + (next.TickStartExtent - previous.TickStartExtent) * p );
          this.TickEndExtent = ( previous.TickEndExtent + (next.TickEndExtent - previous.TickEndExtent) * p );
          this.MinorTickStartExtent = (previous.MinorTickStartExtent + (next.MinorTickStartExtent - previous.MinorTickStartExtent) * p);
          this.MinorTickEndExtent = (previous.MinorTickEndExtent + (next.MinorTickEndExtent - previous.MinorTickEndExtent) * p);

          this.TickStrokeThickness = ( previous.TickStrokeThickness + (next.TickStrokeThickness - previous.TickStrokeThickness) * p );
            this.MinorTickStrokeThickness = (previous.MinorTickStrokeThickness + (next.MinorTickStrokeThickness - previous.MinorTickStrokeThickness) * p);

          // This frame's own arrays are passed as the destination and the result is assigned back,
          // keeping storage whenever lengths match.
          this.TickAngles = this.InterpolateArray(p,this.TickAngles, previous.TickAngles, next.TickAngles);
            this.MinorTickAngles = this.InterpolateArray(p, this.MinorTickAngles, previous.MinorTickAngles, next.MinorTickAngles);

          this.LabelAngles = this.InterpolateArray(p,this.LabelAngles, previous.LabelAngles, next.LabelAngles);
          this.LabelWidths = this.InterpolateArray(p,this.LabelWidths, previous.LabelWidths, next.LabelWidths);
          this.LabelHeights = this.InterpolateArray(p,this.LabelHeights, previous.LabelHeights, next.LabelHeights);
          this.LabelXOffsets = this.InterpolateArray(p,this.LabelXOffsets, previous.LabelXOffsets, next.LabelXOffsets);
          this.LabelYOffsets = this.InterpolateArray(p,this.LabelYOffsets, previous.LabelYOffsets, next.LabelYOffsets);
          this.Labels = this.InterpolateStringArray(p,this.Labels, previous.Labels, next.Labels);

          // Ranges is updated in place instead of being reassigned, unlike the arrays above.
          this.InterpolateRanges(p, this.Ranges, previous.Ranges, next.Ranges);
        }

        /// <summary>
        /// Hands the list blending to InterpolationUtil. It supplies a factory that makes empty
        /// RadialGaugeRangeFrame instances and RadialGaugeRangeFrame.Interpolate as the blend for
        /// each item.
        /// </summary>
        private void InterpolateRanges(double p, List<RadialGaugeRangeFrame> interpolatedRanges, List<RadialGaugeRangeFrame> previousRanges, List<RadialGaugeRangeFrame> nextRanges)
        {
            InterpolationUtil.InterpolateValues<RadialGaugeRangeFrame>(interpolatedRanges, p, previousRanges, nextRanges,
                () => new RadialGaugeRangeFrame(),
                RadialGaugeRangeFrame.Interpolate);
        }
    }
}
