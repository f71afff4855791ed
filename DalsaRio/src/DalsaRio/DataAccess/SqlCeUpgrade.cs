using System.Data.SqlServerCe;
using System.IO;

namespace DalsaRio.DataAccess
{
    /// <summary>
    /// Brings the database file to the current format before anything reads it.
    /// </summary>
    public static class SqlCeUpgrade
    {
        /// <summary>
        /// A missing file is created, with its folder, from the schema file that ships with the
        /// program; an existing one is upgraded in place.
        /// </summary>
        public static void EnsureVersion40(SqlCeEngine engine, string dbFilePath)
        {
            if (File.Exists(dbFilePath))
            {
                engine.Upgrade();
                return;
            }

            // The schema is read first, so a missing schema file leaves no empty database behind.
            string schema = File.ReadAllText(PWConstants.DB_SCHEMA_FILE_PATH);
            Directory.CreateDirectory(Path.GetDirectoryName(dbFilePath));
            engine.CreateDatabase();

            using (SqlCeConnection connection = new SqlCeConnection(engine.LocalConnectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = schema;
                command.ExecuteNonQuery();
            }
        }
    }
}
