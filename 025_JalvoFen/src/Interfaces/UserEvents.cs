namespace JalvoFen.Interfaces
{
    /// <summary>
    /// User actions logged to the server.
    /// </summary>
    public enum UserEvents
    {
        AlertList,
        OpenAlert,
        AlertNotificationAccessed,
        NewsList,
        OpenNewsItem,
        OpenDashboardItem,
        OpenGraphics,
        OpenCIMV3Content
    }
}
