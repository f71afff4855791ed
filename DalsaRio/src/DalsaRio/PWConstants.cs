using System;
using System.Drawing;
using System.IO;

namespace DalsaRio
{
    /// <summary>
    /// Paths and shared values of the program. The paths are fields, not constants, so that a
    /// test can point them at a folder of its own.
    /// </summary>
    public static class PWConstants
    {
        public enum ListItemType { SONG, BLANK_SLIDE }

        /// <summary>
        /// The program's folder: the edition file, the schema, the help file and the templates.
        /// </summary>
        public static string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The user's data folder: the database and the product key.
        /// </summary>
        public static string DATA_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalsaRio");

        public static string DB_CONNECTION_STRING = Path.Combine(DATA_PATH, "DalsaRio.sdf");
        public static string DB_SCHEMA_FILE_PATH = Path.Combine(APP_PATH, "schema.sql");
        public static string PROGRAM_EDITION_FILE_PATH = Path.Combine(APP_PATH, "edition.txt");
        public static string PW_PRODUCT_KEY_FILE_PATH = Path.Combine(DATA_PATH, "product.key");
        public static string PW_DEFAULT_TEMPLATES_PATH = Path.Combine(APP_PATH, "Templates");

        public static Font DEFAULT_FONT = new Font("Microsoft Sans Serif", 10.0F, FontStyle.Regular);
    }
}
