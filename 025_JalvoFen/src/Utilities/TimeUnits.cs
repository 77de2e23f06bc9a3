namespace JalvoFen.Utilities
{
    /// <summary>
    /// Units a duration is shown in.
    /// </summary>
    public enum TimeUnits
    {
        MiliSeconds,
        Seconds,
        Minutes,
        Hours,
        Days,
        Weeks,
        Months,
        Years
    }
}
