namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The tabs of the content details screen.
    /// </summary>
    public enum ReportDetailsDisplayType
    {
        ChartView,
        QuickView,
        MapView
    }
}
