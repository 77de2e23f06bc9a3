namespace JalvoFen.Services
{
    /// <summary>
    /// How a data access call got its result: from the server, from the offline cache, or not at all.
    /// </summary>
    public enum DataAccessState
    {
        Success,
        LoadedOnlineData,
        LoadedCachedData,
        UnableToLoadData,
        Unauthorized
    }
}
