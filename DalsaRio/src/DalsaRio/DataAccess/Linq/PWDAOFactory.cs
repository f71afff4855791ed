using System.Data.SqlServerCe;

namespace DalsaRio.DataAccess.Linq
{
    public static class PWDAOFactory
    {
        public static IPWSongDAO getPWSongDAO()
        {
            return new PWSongDAO();
        }

        public static IPWGroupDAO getPWGroupDAO()
        {
            return new PWGroupDAO();
        }

        public static IPWSettingDAO getPWSettingDAO()
        {
            return new PWSettingDAO();
        }

        public static IPWStyleSettingDAO getPWStyleSettingDAO()
        {
            return new PWStyleSettingDAO();
        }

        /// <summary>
        /// A data context over the database file that PWConstants names at the time of the call.
        /// </summary>
        internal static DataClasses1DataContext createDataContext()
        {
            return new DataClasses1DataContext(new SqlCeConnection("Data Source=" + PWConstants.DB_CONNECTION_STRING));
        }
    }
}
