using SQLite;

namespace RALTEVO
{
    /// <summary>
    /// Platform hook that opens the fault-code database (dtc.db) shipped with the app.
    /// </summary>
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }

    /// <summary>
    /// Platform hook that ends the program.
    /// </summary>
    public interface ICloseApplication
    {
        void closeApplication();
    }
}
