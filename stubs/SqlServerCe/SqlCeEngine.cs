// Replacement of SQL Server Compact's SqlCeEngine (System.Data.SqlServerCe), handing on to SQLite
// through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Creates and upgrades the database file named by a "Data Source=path" connection string.
    /// </summary>
    public class SqlCeEngine : IDisposable
    {
        public string LocalConnectionString { get; set; }

        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        /// <summary>
        /// Creates the empty database file: SQLite makes it when it is first opened.
        /// </summary>
        public void CreateDatabase()
        {
            using (SqliteConnection connection = new SqliteConnection(LocalConnectionString))
            {
                connection.Open();
            }
        }

        /// <summary>
        /// There is one file format here, so there is nothing to convert.
        /// </summary>
        public void Upgrade()
        {
        }

        /// <summary>
        /// Each call opens and closes its own connection, so there is nothing held to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
