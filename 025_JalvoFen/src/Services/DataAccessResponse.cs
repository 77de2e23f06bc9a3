namespace JalvoFen.Services
{
    /// <summary>
    /// Pairs loaded data with the DataAccessState reported for that load. The constructor sets
    /// both, and they are read-only afterwards.
    /// </summary>
    public class DataAccessResponse<T>
    {
        public DataAccessResponse(T data, DataAccessState accessState)
        {
            Data = data;
            DataAccessState = accessState;
        }

        public T Data { get; private set; }
        public DataAccessState DataAccessState { get; private set; }
    }
}
