namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// How values between two samples of a tag are drawn. A serie that names none (the state
    /// series of a timing diagram) is Discrete: its value at a time is the last sample's.
    /// </summary>
    public enum InterpolationType
    {
        Discrete,
        Linear,
        Step,
        StairStep
    }
}
