namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Kind of a process tag.
    /// </summary>
    public enum TagType
    {
        Analog,
        Discrete,
        String,
        Unknown,
        NONE,
        TAGTYPE_UNDEFINED
    }
}
