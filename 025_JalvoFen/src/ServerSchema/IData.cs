namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Marks the data objects that the server returns.
    /// </summary>
    public interface IData
    {
    }
}
