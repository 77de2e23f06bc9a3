// Stand-in for Mono.Data.Sqlite's SqliteConnection: an SQLite database file opened through Microsoft.Data.Sqlite.
namespace Mono.Data.Sqlite
{
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection(string connectionString) : base(connectionString) { }
    }
}
