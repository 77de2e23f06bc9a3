namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// The display a content opens with.
    /// </summary>
    public enum DisplayType
    {
        None,
        CompositeChart,
        QuickView,
        TrendChart,
        LineChart,
        ParetoChart,
        GanttChart,
        MapChart,
        IndustrialGraphicChart,
        NotSupported
    }
}
