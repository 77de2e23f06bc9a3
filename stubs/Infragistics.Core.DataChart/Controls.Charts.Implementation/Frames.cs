// Stand-in: the engine's animation frames: what a series or layer prepares for one state of its drawing, and the
// interpolation between two such states that a transition shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract class Frame
    {
        /// <summary>Makes this frame the state at fraction p of the way from min to max.</summary>
        public virtual void Interpolate(float p, Frame min, Frame max) { }

        internal static void Lerp(List<double> target, float p, List<double> min, List<double> max)
        {
            target.Clear();
            for (int i = 0; i < max.Count; i++)
                target.Add(i < min.Count && !double.IsNaN(min[i]) ? min[i] + p * (max[i] - min[i]) : max[i]);
        }

        internal static void Take<T>(List<T> target, List<T> max)
        {
            target.Clear();
            target.AddRange(max);
        }
    }

    /// <summary>The buckets (x and y values per pixel column) of a category series.</summary>
    internal class CategoryFrame : Frame
    {
        public CategoryFrame() : this(2) { }
        public CategoryFrame(int count) { this.BucketSize = count; }

        public int BucketSize { get; private set; }
        public List<double[]> Buckets { get; } = new List<double[]>();
        public List<Point> Markers { get; } = new List<Point>();
        public List<Point> Trend { get; } = new List<Point>();
        public int FrameVersion { get; set; }

        public override void Interpolate(float p, Frame min, Frame max)
        {
            var a = (CategoryFrame)min;
            var b = (CategoryFrame)max;
            this.Buckets.Clear();
            for (int i = 0; i < b.Buckets.Count; i++)
            {
                var to = b.Buckets[i];
                var from = i < a.Buckets.Count ? a.Buckets[i] : to;
                this.Buckets.Add(to.Select((v, k) => k < from.Length ? from[k] + p * (v - from[k]) : v).ToArray());
            }
            Take(this.Markers, b.Markers);
            Take(this.Trend, b.Trend);
            this.FrameVersion = b.FrameVersion;
        }
    }

    internal class ScatterFrameBase<T> : Frame where T : ScatterFrameBase<T>
    {
        public List<Point> Points { get; } = new List<Point>();

        public override void Interpolate(float p, Frame min, Frame max) { this.InterpolateOverride(p, min, max); }

        protected virtual void InterpolateOverride(float p, Frame minFrame, Frame maxFrame)
        {
            var b = maxFrame as ScatterFrameBase<T>;
            if (b != null)
                Take(this.Points, b.Points);
        }
    }

    /// <summary>A point that belongs to one data item, so that frames can be matched item by item.</summary>
    internal class OwnedPoint
    {
        public object OwnerItem { get; set; }
        public Point Point { get; set; }
    }

    internal static class OwnedPointDictInterpolator
    {
        public static void Interpolate(Dictionary<object, OwnedPoint> target, float p, Dictionary<object, OwnedPoint> min, Dictionary<object, OwnedPoint> max, Frame minFrame, Frame maxFrame)
        {
            target.Clear();
            foreach (var kv in max)
            {
                OwnedPoint from;
                var to = kv.Value.Point;
                var point = min.TryGetValue(kv.Key, out from) ? new Point(from.Point.X + p * (to.X - from.Point.X), from.Point.Y + p * (to.Y - from.Point.Y)) : to;
                target[kv.Key] = new OwnedPoint { OwnerItem = kv.Value.OwnerItem, Point = point };
            }
        }
    }

    /// <summary>Interpolates two dictionaries of frame items key by key with the given item rule.</summary>
    internal class DictInterpolator<TKey, TValue, TFrame> where TValue : class
    {
        private readonly Action<TValue, float, TValue, TValue, TFrame, TFrame> _interpolate;
        private readonly Func<TValue, TKey> _key;
        private readonly Func<TValue, bool> _include;
        private readonly Func<TValue> _create;

        public DictInterpolator(Action<TValue, float, TValue, TValue, TFrame, TFrame> interpolate, Func<TValue, TKey> key, Func<TValue, bool> include, Func<TValue> create)
        {
            _interpolate = interpolate;
            _key = key;
            _include = include;
            _create = create;
        }

        public void Interpolate(Dictionary<TKey, TValue> target, float p, Dictionary<TKey, TValue> min, Dictionary<TKey, TValue> max, TFrame minFrame, TFrame maxFrame)
        {
            var keys = min.Keys.Union(max.Keys).ToList();
            foreach (var stale in target.Keys.Except(keys).ToList())
                target.Remove(stale);
            foreach (var key in keys)
            {
                TValue a, b, t;
                min.TryGetValue(key, out a);
                max.TryGetValue(key, out b);
                if ((a != null && !_include(a)) && (b != null && !_include(b)))
                    continue;
                if (!target.TryGetValue(key, out t))
                    target[key] = t = _create();
                _interpolate(t, p, a, b, minFrame, maxFrame);
            }
        }
    }

    internal class CrosshairLayerFrame : AxisAnnotationFrame
    {
        public List<double> LineWidths { get; } = new List<double>();
        public List<double> LineHeights { get; } = new List<double>();
        public List<Brush> HorizontalLineBrushes { get; } = new List<Brush>();
        public List<Brush> VerticalLineBrushes { get; } = new List<Brush>();

        public override void Interpolate(float p, Frame min, Frame max)
        {
            base.Interpolate(p, min, max);
            var a = (CrosshairLayerFrame)min;
            var b = (CrosshairLayerFrame)max;
            Lerp(this.LineWidths, p, a.LineWidths, b.LineWidths);
            Lerp(this.LineHeights, p, a.LineHeights, b.LineHeights);
            Take(this.HorizontalLineBrushes, b.HorizontalLineBrushes);
            Take(this.VerticalLineBrushes, b.VerticalLineBrushes);
        }
    }

    internal class CalloutAnnotationWrapper
    {
        public CalloutAnnotation Callout { get; set; }
        public LabelCollisionInfo Label { get; set; }
    }

    internal class CalloutLayerFrame : Frame
    {
        public List<CalloutAnnotationWrapper> Callouts { get; } = new List<CalloutAnnotationWrapper>();
        public List<Brush> CalloutBackgrounds { get; } = new List<Brush>();
        public List<Brush> CalloutOutlines { get; } = new List<Brush>();
        public List<Brush> CalloutLeaderBrushes { get; } = new List<Brush>();
        public List<Brush> CalloutTextColors { get; } = new List<Brush>();
        public List<double> CalloutPaddingsLeft { get; } = new List<double>();
        public List<double> CalloutPaddingsTop { get; } = new List<double>();
        public List<double> CalloutPaddingsRight { get; } = new List<double>();
        public List<double> CalloutPaddingsBottom { get; } = new List<double>();
        public List<double> CalloutStrokeThicknesses { get; } = new List<double>();
        public List<string> Contents { get; } = new List<string>();
        public List<object> Contexts { get; } = new List<object>();
        public List<double> TargetXPositions { get; } = new List<double>();
        public List<double> TargetYPositions { get; } = new List<double>();
        public List<double> LabelXPositions { get; } = new List<double>();
        public List<double> LabelYPositions { get; } = new List<double>();

        public override void Interpolate(float p, Frame min, Frame max)
        {
            var a = (CalloutLayerFrame)min;
            var b = (CalloutLayerFrame)max;
            Take(this.Callouts, b.Callouts);
            Take(this.CalloutBackgrounds, b.CalloutBackgrounds);
            Take(this.CalloutOutlines, b.CalloutOutlines);
            Take(this.CalloutLeaderBrushes, b.CalloutLeaderBrushes);
            Take(this.CalloutTextColors, b.CalloutTextColors);
            Take(this.CalloutPaddingsLeft, b.CalloutPaddingsLeft);
            Take(this.CalloutPaddingsTop, b.CalloutPaddingsTop);
            Take(this.CalloutPaddingsRight, b.CalloutPaddingsRight);
            Take(this.CalloutPaddingsBottom, b.CalloutPaddingsBottom);
            Take(this.CalloutStrokeThicknesses, b.CalloutStrokeThicknesses);
            Take(this.Contents, b.Contents);
            Take(this.Contexts, b.Contexts);
            Lerp(this.TargetXPositions, p, a.TargetXPositions, b.TargetXPositions);
            Lerp(this.TargetYPositions, p, a.TargetYPositions, b.TargetYPositions);
            Lerp(this.LabelXPositions, p, a.LabelXPositions, b.LabelXPositions);
            Lerp(this.LabelYPositions, p, a.LabelYPositions, b.LabelYPositions);
        }
    }

    internal class AxisAnnotationFrame : Frame
    {
        public List<Axis> XAxes { get; } = new List<Axis>();
        public List<double> XAxisValues { get; } = new List<double>();
        public List<double> XAxisValuePositions { get; } = new List<double>();
        public List<Brush> XAxisAnnotationBackgrounds { get; } = new List<Brush>();
        public List<Brush> XAxisAnnotationOutlines { get; } = new List<Brush>();
        public List<Brush> XAxisAnnotationTextColors { get; } = new List<Brush>();
        public List<double> XAxisAnnotationPaddingsLeft { get; } = new List<double>();
        public List<double> XAxisAnnotationPaddingsTop { get; } = new List<double>();
        public List<double> XAxisAnnotationPaddingsRight { get; } = new List<double>();
        public List<double> XAxisAnnotationPaddingsBottom { get; } = new List<double>();
        public List<double> XAxisAnnotationStrokeThicknesses { get; } = new List<double>();
        public List<Axis> YAxes { get; } = new List<Axis>();
        public List<double> YAxisValues { get; } = new List<double>();
        public List<double> YAxisValuePositions { get; } = new List<double>();
        public List<Brush> YAxisAnnotationBackgrounds { get; } = new List<Brush>();
        public List<Brush> YAxisAnnotationOutlines { get; } = new List<Brush>();
        public List<Brush> YAxisAnnotationTextColors { get; } = new List<Brush>();
        public List<double> YAxisAnnotationPaddingsLeft { get; } = new List<double>();
        public List<double> YAxisAnnotationPaddingsTop { get; } = new List<double>();
        public List<double> YAxisAnnotationPaddingsRight { get; } = new List<double>();
        public List<double> YAxisAnnotationPaddingsBottom { get; } = new List<double>();
        public List<double> YAxisAnnotationStrokeThicknesses { get; } = new List<double>();

        public override void Interpolate(float p, Frame min, Frame max)
        {
            var a = (AxisAnnotationFrame)min;
            var b = (AxisAnnotationFrame)max;
            Take(this.XAxes, b.XAxes);
            Take(this.XAxisValues, b.XAxisValues);
            Lerp(this.XAxisValuePositions, p, a.XAxisValuePositions, b.XAxisValuePositions);
            Take(this.XAxisAnnotationBackgrounds, b.XAxisAnnotationBackgrounds);
            Take(this.XAxisAnnotationOutlines, b.XAxisAnnotationOutlines);
            Take(this.XAxisAnnotationTextColors, b.XAxisAnnotationTextColors);
            Take(this.XAxisAnnotationPaddingsLeft, b.XAxisAnnotationPaddingsLeft);
            Take(this.XAxisAnnotationPaddingsTop, b.XAxisAnnotationPaddingsTop);
            Take(this.XAxisAnnotationPaddingsRight, b.XAxisAnnotationPaddingsRight);
            Take(this.XAxisAnnotationPaddingsBottom, b.XAxisAnnotationPaddingsBottom);
            Take(this.XAxisAnnotationStrokeThicknesses, b.XAxisAnnotationStrokeThicknesses);
            Take(this.YAxes, b.YAxes);
            Take(this.YAxisValues, b.YAxisValues);
            Lerp(this.YAxisValuePositions, p, a.YAxisValuePositions, b.YAxisValuePositions);
            Take(this.YAxisAnnotationBackgrounds, b.YAxisAnnotationBackgrounds);
            Take(this.YAxisAnnotationOutlines, b.YAxisAnnotationOutlines);
            Take(this.YAxisAnnotationTextColors, b.YAxisAnnotationTextColors);
            Take(this.YAxisAnnotationPaddingsLeft, b.YAxisAnnotationPaddingsLeft);
            Take(this.YAxisAnnotationPaddingsTop, b.YAxisAnnotationPaddingsTop);
            Take(this.YAxisAnnotationPaddingsRight, b.YAxisAnnotationPaddingsRight);
            Take(this.YAxisAnnotationPaddingsBottom, b.YAxisAnnotationPaddingsBottom);
            Take(this.YAxisAnnotationStrokeThicknesses, b.YAxisAnnotationStrokeThicknesses);
        }
    }

    internal class CategoryHighlightFrameRect
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double StrokeThickness { get; set; }
        public long TimeStamp { get; set; }
    }

    internal class ItemHighlightFrameRect
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double StrokeThickness { get; set; }
        public long TimeStamp { get; set; }
        public DataContext DataItem { get; set; }
        public Infragistics.Portable.Components.Data.DataTemplate MarkerTemplate { get; set; }
    }

    internal class CategoryItemHighlightLayerFrame : Frame
    {
        public Dictionary<long, ItemHighlightFrameRect> Rects { get; } = new Dictionary<long, ItemHighlightFrameRect>();

        public override void Interpolate(float p, Frame min, Frame max)
        {
            var b = (CategoryItemHighlightLayerFrame)max;
            this.Rects.Clear();
            foreach (var kv in b.Rects)
                this.Rects[kv.Key] = kv.Value;
        }
    }
}
