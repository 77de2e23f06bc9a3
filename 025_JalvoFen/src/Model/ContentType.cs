namespace JalvoFen.Model
{
    /// <summary>
    /// Kind of content that is opened; the number is the one the server sends in ContentType.
    /// </summary>
    public enum ContentType
    {
        Default,
        Chart,
        Dashboard,
        News,
        Alert,
        Tag,
        Normal,
        Assets,
        MyWorkspace
    }
}
