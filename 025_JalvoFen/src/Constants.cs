namespace JalvoFen
{
    public enum ReportType
    {
        Table,
        Tag,
        StringTag,
        List,
        PARM,
        // The classic reports' type names (ReportInfo.ReportType) for the same kinds.
        TABLE = Table,
        TAG = Tag,
        STRINGTAG = StringTag
    }

    public static class NavigationKeys
    {
        public const string ReportListKey = "ReportList";
        public const string TALDATRAReportDetailKey = "TALDATRAReportDetail";
        public const string DashBoardDetailKey = "DashBoardDetail";
        public const string AlertConfigurationKey = "AlertConfiguration";
        public const string CommentKey = "Comments";
        public const string InformationKey = "Information";

        /// <summary>
        /// Lander page after clicking the notification settings on login page
        /// </summary>
        public const string NotificationConfigurationKey = "NotificationConfigurationKey";

        /// <summary>
        /// Notification Settings Page For each day
        /// </summary>
        public const string NotificationDayConfigurationKey = "NotificationDayConfigurationKey";
        public const string GraphicChartKey = "GraphicChart";
        public const string AddContentKey = "AddContent";
        public const string SaveContentKey = "SaveContent";
        public const string FrameworkContentKey = "FrameworkContent";
    }

    public enum ChartStyle
    {
        None,
        Line,
        Column,
        Pareto,
        TimingDiagram,
        AnalogAndStateTransitions,
        // The chart screens' names (Droid fragments, classic and current) for the same styles.
        Trend = Line,
        History = Line,
        Histogram = Column,
        ParetoCoAnalysis = Pareto,
        GanttChart = TimingDiagram,
        Timing = TimingDiagram,
        TimingAndAnalogOverlay = AnalogAndStateTransitions
    }

    public enum AuthenticationResult
    { 
        Success,
        AuthenticationFailed,
        EmailNotVerified
    }

    /// <summary>
    /// Compile-time switch; false turns off the asset feature.
    /// </summary>
    public static class FeatureFlags
    {
        public const bool AssetFeature = false;
    }
}
