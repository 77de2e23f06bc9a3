// Stand-in: the visual data the gauge views export (their paths, labels, tick marks and ranges), for tests and serialization.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Gauges.VisualData
{
    public class ScaleLabelVisualData
    {
        public string LabelValue { get; set; }
        public PointData LabelPosition { get; set; }
        public SizeData LabelSize { get; set; }
        public LabelAppearanceData Appearance { get; set; }

        public string Serialize()
        {
            return "{ labelValue: \"" + this.LabelValue + "\", labelPosition: " + (this.LabelPosition == null ? "null" : this.LabelPosition.Serialize()) + ", labelSize: " + (this.LabelSize == null ? "null" : this.LabelSize.Serialize()) + ", appearance: " + (this.Appearance == null ? "null" : this.Appearance.Serialize()) + " }";
        }
    }

    public class ScaleTickmarkVisualData
    {
        public PathVisualData TickPath { get; set; }
        public string Serialize() { return "{ tickPath: " + GaugeSerializer.Of(this.TickPath) + " }"; }
    }

    public class RangeVisualData
    {
        public PathVisualData RangePath { get; set; }
        public string Serialize() { return "{ rangePath: " + GaugeSerializer.Of(this.RangePath) + " }"; }
    }

    public class LinearGraphScaleLabelVisualData : ScaleLabelVisualData { }
    public class LinearGraphScaleTickmarkVisualData : ScaleTickmarkVisualData { }
    public class LinearGraphRangeVisualData : RangeVisualData { }

    public class NeedleVisualData
    {
        public double Angle { get; set; }
    }

    /// <summary>A radial gauge's shapes.</summary>
    public class GaugeVisualData
    {
        public PathVisualData ScalePath { get; set; }
        public PathVisualData NeedlePath { get; set; }
        public PathVisualData BackingPath { get; set; }
        public PathVisualData OverlayPath { get; set; }
        public PathVisualData UnderlayPath { get; set; }
        public NeedleVisualData Needle { get; } = new NeedleVisualData();
        public List<ScaleLabelVisualData> ScaleLabels { get; } = new List<ScaleLabelVisualData>();
        public List<ScaleTickmarkVisualData> ScaleTickmarks { get; } = new List<ScaleTickmarkVisualData>();
        public List<RangeVisualData> Ranges { get; } = new List<RangeVisualData>();

        public string Serialize()
        {
            return "{ scalePath: " + GaugeSerializer.Of(this.ScalePath) + ", needlePath: " + GaugeSerializer.Of(this.NeedlePath) + ", needleAngle: " + PointData.Num(this.Needle.Angle)
                + ", backingPath: " + GaugeSerializer.Of(this.BackingPath) + ", scaleLabels: " + GaugeSerializer.List(this.ScaleLabels.Select(l => l.Serialize()))
                + ", scaleTickmarks: " + GaugeSerializer.List(this.ScaleTickmarks.Select(t => t.Serialize())) + ", ranges: " + GaugeSerializer.List(this.Ranges.Select(r => r.Serialize())) + " }";
        }
    }

    /// <summary>A linear gauge's shapes.</summary>
    public class LinearGaugeVisualData
    {
        public PathVisualData ScalePath { get; set; }
        public PathVisualData NeedlePath { get; set; }
        public PathVisualData BackingPath { get; set; }
        public List<LinearGraphScaleLabelVisualData> ScaleLabels { get; } = new List<LinearGraphScaleLabelVisualData>();
        public List<LinearGraphScaleTickmarkVisualData> ScaleTickmarks { get; } = new List<LinearGraphScaleTickmarkVisualData>();
        public List<LinearGraphRangeVisualData> Ranges { get; } = new List<LinearGraphRangeVisualData>();

        public string Serialize()
        {
            return "{ scalePath: " + GaugeSerializer.Of(this.ScalePath) + ", needlePath: " + GaugeSerializer.Of(this.NeedlePath) + ", backingPath: " + GaugeSerializer.Of(this.BackingPath)
                + ", scaleLabels: " + GaugeSerializer.List(this.ScaleLabels.Select(l => l.Serialize())) + ", scaleTickmarks: " + GaugeSerializer.List(this.ScaleTickmarks.Select(t => t.Serialize()))
                + ", ranges: " + GaugeSerializer.List(this.Ranges.Select(r => r.Serialize())) + " }";
        }
    }

    internal static class GaugeSerializer
    {
        public static string Of(PathVisualData path) { return path == null ? "null" : path.Serialize(); }
        public static string List(IEnumerable<string> items) { return "[" + string.Join(", ", items) + "]"; }
    }
}

namespace Infragistics.Controls.Gauges.VisualData
{
    using Infragistics.Portable.Gauges.VisualData;

    /// <summary>A bullet graph's shapes.</summary>
    public class BulletGraphVisualData
    {
        public PathVisualData ScalePath { get; set; }
        public PathVisualData TargetValuePath { get; set; }
        public PathVisualData ValuePath { get; set; }
        public PathVisualData BackingPath { get; set; }
        public PathVisualData ScaleBackgroundPath { get; set; }
        public List<LinearGraphScaleLabelVisualData> ScaleLabels { get; } = new List<LinearGraphScaleLabelVisualData>();
        public List<LinearGraphScaleTickmarkVisualData> ScaleTickmarks { get; } = new List<LinearGraphScaleTickmarkVisualData>();
        public List<LinearGraphRangeVisualData> Ranges { get; } = new List<LinearGraphRangeVisualData>();

        public string Serialize()
        {
            return "{ scalePath: " + GaugeSerializer.Of(this.ScalePath) + ", valuePath: " + GaugeSerializer.Of(this.ValuePath) + ", targetValuePath: " + GaugeSerializer.Of(this.TargetValuePath)
                + ", scaleLabels: " + GaugeSerializer.List(this.ScaleLabels.Select(l => l.Serialize())) + ", scaleTickmarks: " + GaugeSerializer.List(this.ScaleTickmarks.Select(t => t.Serialize()))
                + ", ranges: " + GaugeSerializer.List(this.Ranges.Select(r => r.Serialize())) + " }";
        }
    }
}
