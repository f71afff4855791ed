using System;
using System.Data.SqlServerCe;
using System.IO;
using DalsaRio.DataAccess;
using Xunit;

// PWConstants' paths are shared by every test, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalsaRio.Tests
{
    /// <summary>
    /// A fresh database in a temporary folder, as the program creates it at start.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// Points PWConstants' data paths at a new temporary folder, creates the database there
        /// and returns the folder.
        /// </summary>
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DalsaRio.Tests", Guid.NewGuid().ToString());
            PWConstants.DATA_PATH = folder;
            PWConstants.DB_CONNECTION_STRING = Path.Combine(folder, "DalsaRio.sdf");
            PWConstants.PW_PRODUCT_KEY_FILE_PATH = Path.Combine(folder, "product.key");
            SqlCeUpgrade.EnsureVersion40(new SqlCeEngine("Data Source=" + PWConstants.DB_CONNECTION_STRING), PWConstants.DB_CONNECTION_STRING);
            return folder;
        }
    }
}
