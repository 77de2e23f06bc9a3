namespace JalvoFen.Services
{
    /// <summary>
    /// The region whose built-in defaults are used until the server's region list is loaded.
    /// </summary>
    public enum ConnectRegion
    {
        DevRegion,
        QARegion,
        IntegrationRegion,
        NorthAmerica,
        Australia,
        Europe
    }
}
