/*
 * Animates chart highlights by moving each HighlightingInfo's Progress between 0 and 1.
 * StartHighlight adds an entry or turns it back to state In, and EndHighlight turns it to Out or
 * drops it if it has barely started. Tick is called with a progress value that wraps around. It
 * raises the progress of In entries and lowers Out entries, scaling the drop so fades out do not
 * outpace fades in, then removes Out entries that reach 0. Series call GetHighlightingInfo to find
 * the entry covering their index range, and read the Max/Sum aggregates and DirtySeries that Tick
 * rebuilds.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Implementation;




using Infragistics.Collections;
using Infragistics.Core.FastData;





namespace Infragistics.Controls.Charts.Implementation
{
    [WidgetIgnoreDependsAttribute("CategoryAxisBase")]
	[WidgetIgnoreDependsAttribute("CategoryDateTimeXAxis")]
    internal class HighlightingManager : IHighlightingManager
    {
        /// <summary>
        /// Used only as a set for fast membership checks. Every add and remove is mirrored in
        /// _allHighlights, which keeps insertion order for lookups and ticks.
        /// </summary>
        private Dictionary<HighlightingInfo, HighlightingInfo> _activeHighlights = new Dictionary<HighlightingInfo, HighlightingInfo>();
        private List<HighlightingInfo> _allHighlights = new List<HighlightingInfo>();
        /// <summary>
        /// Progress of line highlights that EndHighlight dropped early. The next Tick adds it to
        /// the outgoing flow and then resets it.
        /// </summary>
        private double _extraFlow;
        private double _extraMarkerFlow;
        /// <summary>
        /// The progress value from the previous Tick, needed to measure the step when the cyclic
        /// value wraps past 1.
        /// </summary>
        private double _lastProgress;
		/// <summary>
		/// Ensures each series is listed in DirtySeries only once per Tick.
		/// </summary>
		private Dictionary<Series, bool> _dirtySeriesMap = new Dictionary<Series, bool>();
		
        public HighlightingManager()
        {
			// Tick clears and appends to this list, so it must be non-null before the first Tick.
			this.DirtySeries = new List<Series>();
        }
		public void StartHighlight(HighlightingInfo info)
        {
            if (info == null)
            {
                return;
            }


            // Set even when the entry is already tracked, so restarting a highlight wakes the
            // animation.
            this.InProgress = true;


            // Progress is not reset, so a new entry animates from whatever Progress it already
            // carries. A Static entry is left unchanged.
            if (!this._activeHighlights.ContainsKey(info))
            {
                info.State = HighlightingState.In;
                this._activeHighlights[info] = info;
                this._allHighlights.Add(info);
            }
            // Reverses a fading entry from its current progress rather than restarting it from 0.
            if (info.State == HighlightingState.Out)
            {
                info.State = HighlightingState.In;
            }
        }
        public void EndHighlight(HighlightingInfo info)
        {
            if (info == null)
            {
                return;
            }
            if (!this._activeHighlights.ContainsKey(info))
            {
                return;
            }
            if (info.State == HighlightingState.In)
            {
                // An entry ended below 0.05 is removed at once instead of fading. Its progress is
                // credited to the extra flow so that the next Tick still counts it as outgoing.
                // For example, a line entry ended at 0.03 adds 0.03 to _extraFlow.
                if (info.Progress < .05)
                {
                    if (info.IsMarker)
                    {
                        this._extraMarkerFlow += info.Progress;
                    }
                    else
                    {
                        this._extraFlow += info.Progress;
                    }
                    this._activeHighlights.Remove(info);
                    this._allHighlights.Remove(info);
                    return;
                }
                info.State = HighlightingState.Out;
            }
            // A fully shown entry starts fading with progress pinned at 1.
            if (info.State == HighlightingState.Static)
            {
                info.State = HighlightingState.Out;
                info.Progress = 1;
            }
        }
        /// <summary>
        /// Leaves the extra flow, _lastProgress, InProgress and the aggregates untouched.
        /// </summary>
        public void Clear()
        {
            this._allHighlights.Clear();
            this._activeHighlights.Clear();
        }
        /// <summary>
        /// Two passes over the entries, matching series, marker kind and a stored range that
        /// contains [startIndex, endIndex]. The first pass accepts only In or Static entries. An
        /// Out entry is returned only when no showing entry matches.
        /// </summary>
        public HighlightingInfo GetHighlightingInfo(Series owner, IFastItemsSource itemsSource, Axis indexAxis, int startIndex, int endIndex, bool isMarker)
        {


            for (var i = 0; i < this._allHighlights.Count; i++)
            {
                var info = this._allHighlights[i];
                int slicedStartIndex = info.StartIndex;
                int slicedEndIndex = info.EndIndex;

                if (startIndex >= slicedStartIndex && endIndex <= slicedEndIndex && info.IsMarker == isMarker && owner == info.Series)
                {
                    if (info.State == HighlightingState.In || info.State == HighlightingState.Static)
                        return info;
                }
            }
            for (var i = 0; i < this._allHighlights.Count; i++)
            {
                var info = this._allHighlights[i];
                int slicedStartIndex1 = info.StartIndex;
                int slicedEndIndex1 = info.EndIndex;

                if (startIndex >= slicedStartIndex1 && endIndex <= slicedEndIndex1 && info.IsMarker == isMarker && owner == info.Series && info.State == HighlightingState.Out)
                {
                    return info;
                }
            }
            return null;
        }
		/// <summary>
		/// Rebuilt on every Tick with the series of every entry ticked in that call.
		/// </summary>
		public List<Series> DirtySeries { get; set; }
		public bool Tick(double progress)
        {
			this._dirtySeriesMap.Clear();
			this.DirtySeries.Clear();
            double delta = 0;
            // A progress value lower than the last one is treated as a wrap past 1. For example,
            // last 0.9 and now 0.1 give delta = 1 - 0.9 + 0.1 = 0.2.
            if (this._lastProgress > progress)
            {
                delta = 1 - this._lastProgress + progress;
            }
            else
            {
                delta = progress - this._lastProgress;
            }
            this._lastProgress = progress;
            bool anyInProgress = false;
            var handled = new List<HighlightingInfo>();
            this.MaxHighlightingProgress = 0;
            this.SumHighlightingProgress = 0;
            this.MaxMarkerHighlightingProgress = 0;
            this.SumMarkerHighlightingProgress = 0;

            bool flowInLines = false;
            bool flowInMarkers = false;
            double flownInLines = 0;
            double flowOutLines = 0;
            double flownInMarkers = 0;
            double flowOutMarkers = 0;
            int outLineCount = 0;
            int outMarkerCount = 0;
            // This first pass totals how much In entries can still gain (capped at 1 - Progress)
            // and how much Out entries can lose (capped at Progress). Lines and markers are
            // totalled separately.
            for (var i = 0; i < this._allHighlights.Count; i++)
            {
                HighlightingInfo Info = this._allHighlights[i];
                if (Info.State == HighlightingState.In)
                {
                    if (Info.IsMarker)
                    {
                        flowInMarkers = true;
                        flownInMarkers += Math.Min(1 - Info.Progress, delta);
                    }
                    else
                    {
                        flowInLines = true;
                        flownInLines += Math.Min(1 - Info.Progress, delta);
                    }
                }
                if (Info.State == HighlightingState.Out)
                {
                    if (Info.IsMarker)
                    {
                        flowOutMarkers += Math.Min(Info.Progress, delta);
                        outMarkerCount++;
                    }
                    else
                    {
                        flowOutLines += Math.Min(Info.Progress, delta);
                        outLineCount++;
                    }
                }
            }

            flowOutLines = (flowOutLines + this._extraFlow);
            this._extraFlow = 0;
            flowOutMarkers = (flowOutMarkers + this._extraMarkerFlow);
            this._extraMarkerFlow = 0;

            double lineRatio = 1;
            double markerRatio = 1;
            // When outgoing flow exceeds incoming flow, each Out step is scaled so the total
            // fade-out equals the fade-in. For example, an In line at 0.5 with delta 0.2 gives
            // flownInLines 0.2. Two Out lines at 0.8 give 0.4, so lineRatio is 0.5 and each Out
            // line drops by 0.1. With nothing fading in, the ratio stays 1.
            if (flowInLines && flowOutLines > flownInLines)
            {
                lineRatio = flownInLines / flowOutLines;
            }
            if (flowInMarkers && flowOutMarkers > flownInMarkers)
            {
                markerRatio = flownInMarkers / flowOutMarkers;
            }

            for (var i = 0; i < this._allHighlights.Count; i++)
            {
                HighlightingInfo info = this._allHighlights[i];
				
                // In and Static entries get the full unscaled delta. Static entries are then
                // forced back to 1 below.
                double tickDelta = delta;
                if (info.State == HighlightingState.Out)
                {
                    tickDelta = Math.Min(tickDelta, info.Progress);
                    if (info.IsMarker)
                    {
                        tickDelta *= markerRatio;
                    }
                    else
                    {
                        tickDelta *= lineRatio;
                    }
                    info.Progress -= tickDelta;
                }
                else
                {
                    info.Progress += tickDelta;
                }

                if (info.State == HighlightingState.Static)
                {
                    info.Progress = 1;
                }

                // Clamps after the step, so an In entry never overshoots 1.
                if (info.Progress > 1)
                {
                    info.Progress = 1;
                }
                if (info.Progress < 0)
                {
                    info.Progress = 0;
                }

                if (info.IsMarker)
                {
                    this.MaxMarkerHighlightingProgress = Math.Max(info.Progress, this.MaxMarkerHighlightingProgress);
                    this.SumMarkerHighlightingProgress += info.Progress;
                }
                else
                {
                    this.MaxHighlightingProgress = Math.Max(info.Progress, this.MaxHighlightingProgress);
                    this.SumHighlightingProgress += info.Progress;
                }

                // The result stays true while any entry has not reached its end value, which is 1
                // when showing and 0 when fading.
                if (info.State != HighlightingState.Out && info.Progress != 1)
                {
                    anyInProgress = true;
                }
                if (info.State == HighlightingState.Out && info.Progress != 0)
                {
                    anyInProgress = true;
                }

                // An In entry that reaches 1 settles as Static. Out entries at 0 are collected and
                // removed after the loop, so the list is not changed while it is being iterated.
                if (info.Progress == 1 && info.State == HighlightingState.In)
                {
                    info.State = HighlightingState.Static;
                }
                if (info.Progress == 0 && info.State == HighlightingState.Out)
                {
                    handled.Add(info);
                }
				
				// Entries about to be removed are still listed, so their series redraw in the
				// final, unhighlighted state.
				if (false == this._dirtySeriesMap.ContainsKey(info.Series))
				{
					this._dirtySeriesMap.Add(info.Series, true);
					this.DirtySeries.Add(info.Series);
				}
            }
            foreach (HighlightingInfo info in handled)
            {
                this._activeHighlights.Remove(info);
                this._allHighlights.Remove(info);
            }
            // With no entries left, the animation stops and the aggregates are zeroed.
            if (this._activeHighlights.Count == 0)
            {
                this.InProgress = false;
                this.MaxHighlightingProgress = 0;
                this.SumHighlightingProgress = 0;
                this.MaxMarkerHighlightingProgress = 0;
                this.SumMarkerHighlightingProgress = 0;
            }
            if (anyInProgress == false)
            {
                // Resets the baseline so the next animation measures its first step from 0.
                this._lastProgress = 0;
            }
            return anyInProgress;
        }
        public bool InProgress { get; set; }
        public double MaxHighlightingProgress { get; set; }
        public double SumHighlightingProgress { get; set; }
        public double MaxMarkerHighlightingProgress { get; set; }
        public double SumMarkerHighlightingProgress { get; set; }
    }
}
