namespace JalvoFen.Services
{
    /// <summary>
    /// The environment the app connects to.
    /// </summary>
    public enum ConnectEnviroment
    {
        prod,
        dev,
        qa
    }
}
