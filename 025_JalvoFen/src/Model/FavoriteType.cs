namespace JalvoFen.Model
{
    /// <summary>
    /// What a favourite or recent entry points at.
    /// </summary>
    public enum FavoriteType
    {
        Report,
        JalvoFen,
        Asset,
        AssetReport,
        Location,
        Attribute,
        Type,
        PerspectiveReport,
        PerspectiveConfigurationReport
    }
}
