namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Event kinds; the server's type text is matched to these names without its dots.
    /// </summary>
    public enum EventType
    {
        Unknown,
        AlarmSet,
        AlarmClear,
        AlarmAck,
        AlarmAcknowledged,
        AlarmClearing,
        AlarmOn,
        ApplicationWrite,
        Replace,
        UserWrite,
        UserWriteSecured,
        UserWriteVerified,
        ZoneGreen,
        ZoneRed
    }
}
