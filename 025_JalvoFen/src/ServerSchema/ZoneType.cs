namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Where a chart zone lies relative to its limits.
    /// </summary>
    public enum ZoneType
    {
        Normal,
        Above,
        Below,
        Between,
        Outside,
        High,
        Low,
        Both
    }
}
