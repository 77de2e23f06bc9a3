namespace JalvoFen.Model
{
    /// <summary>
    /// Whether a closed banner shows again.
    /// </summary>
    public enum BannerShowType
    {
        Always,
        Once
    }
}
