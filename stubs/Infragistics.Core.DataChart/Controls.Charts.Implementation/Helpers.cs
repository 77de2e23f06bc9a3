// Stand-in: small helpers of the chart engine: array look-ups, and the proxy through which a domain chart sets up the
// annotation layers it adds (crosshair, callouts, highlights) without knowing their types.
using System;
using System.Collections.Generic;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Controls.Charts.Implementation
{
    internal static class ArrayUtil
    {
        /// <summary>The item at index, wrapping round the end of the list (the palette rule: series 11 of 10 colours gets colour 1).</summary>
        public static T GetModulus<T>(IList<T> list, int index)
        {
            return list == null || list.Count == 0 ? default(T) : list[((index % list.Count) + list.Count) % list.Count];
        }

        /// <summary>Binary search with a comparison of the target against an item (negative: the target lies before it); as List.BinarySearch, the index or the complement of the insertion point.</summary>
        public static int BinarySearch<T>(IList<T> list, Func<T, int> compareTargetTo)
        {
            int lo = 0, hi = list.Count - 1;
            while (lo <= hi)
            {
                int mid = lo + (hi - lo) / 2;
                int c = compareTargetTo(list[mid]);
                if (c == 0) return mid;
                if (c > 0) lo = mid + 1; else hi = mid - 1;
            }
            return ~lo;
        }
    }

    internal class AnnotationLayerProxy : IAnnotationLayerProxy
    {
        public bool MatchesType(Series series) { return series is AnnotationLayer; }
        public bool IsCalloutLayer(Series series) { return series is CalloutLayer; }

        public void SetUseInterpolation(Series series, bool value)
        {
            if (series is CrosshairLayer c) c.UseInterpolation = value;
            else if (series is CategoryHighlightLayer h) h.UseInterpolation = value;
            else if (series is CategoryItemHighlightLayer i) i.UseInterpolation = value;
        }

        public void SetHorizontalLineVisibility(Series series, Visibility value) { if (series is CrosshairLayer c) c.HorizontalLineVisibility = value; }
        public void SetVerticalLineVisibility(Series series, Visibility value) { if (series is CrosshairLayer c) c.VerticalLineVisibility = value; }
        public void SetIsAxisAnnotationEnabled(Series series, bool value) { if (series is CrosshairLayer c) c.IsAxisAnnotationEnabled = value; }
        public void SetXMemberPath(Series series, string value) { if (series is CalloutLayer c) c.XMemberPath = value; }
        public void SetYMemberPath(Series series, string value) { if (series is CalloutLayer c) c.YMemberPath = value; }
        public void SetLabelMemberPath(Series series, string value) { if (series is CalloutLayer c) c.LabelMemberPath = value; }
        public void SetContentMemberPath(Series series, string value) { if (series is CalloutLayer c) c.ContentMemberPath = value; }
        public void SetCollisionChannel(Series series, string value) { if (series is CalloutLayer c) c.CollisionChannel = value; }

        public void SetTargetSeries(Series series, Series value)
        {
            if (series is CrosshairLayer c) c.TargetSeries = value;
            else if (series is CalloutLayer o) o.TargetSeries = value;
            else if (series is CategoryItemHighlightLayer i) i.TargetSeries = value;
        }

        public void AddCalloutStyleUpdating(Series series, CalloutStyleUpdatingEventHandler handler) { if (series is CalloutLayer c) c.CalloutStyleUpdating += handler; }
        public void RemoveCalloutStyleUpdating(Series series, CalloutStyleUpdatingEventHandler handler) { if (series is CalloutLayer c) c.CalloutStyleUpdating -= handler; }
        // A callout layer raises its style event whenever a handler is attached, so there is no switch to set.
        public void SetCalloutStyleUpdatingEventEnabled(Series series, bool enabled) { }
        public string ResolveLabelValue() { return null; }
    }
}
