/*
 * Declares the operations that turn tag data into chart series: lists of TimingSerie for a timing
 * diagram, or one Serie for a Pareto or line chart.
 */
using System;
using System.Collections.Generic;
using JalvoFen.Model;

namespace JalvoFen.Interfaces
{
    public interface IChartSeriesCreator
    {
        List<TimingSerie> CreateTimingDiagramSeries(DateTime contentEndTime, TALDATRAStringTag stringTag);
        List<TimingSerie> CreateTimingDiagramSeries(DateTime contentEndTime, string id, string colorCode, string name, ServerSchema.StateTransitionsSeries timingData);
        Serie CreateParetoSeries(TALDATRAStringTag stringTag);
        Serie CreateLineSerie(TALDATRAAnalogTag analogTag);
    }
}
