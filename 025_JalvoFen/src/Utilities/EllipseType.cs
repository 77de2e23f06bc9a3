namespace JalvoFen.Utilities
{
    /// <summary>
    /// Where text that does not fit is cut, and the marker a grid cell shows.
    /// </summary>
    public enum EllipseType
    {
        NoEllipse,
        EllipseOnEnd,
        EllipseOnStart,
        MiddleEllipse,
        TruncatedWithEllipse,
        OFF,
        Tag,
        Diamond
    }
}
