namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// How values between two samples of a tag are drawn.
    /// </summary>
    public enum InterpolationType
    {
        Linear,
        Step,
        StairStep,
        Discrete
    }
}
