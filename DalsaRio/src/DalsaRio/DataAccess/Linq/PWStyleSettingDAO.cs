/*
 * Reads and writes named styles stored as StyleName, Name and Value rows of the Setting table, and
 * converts those rows to and from PWSettingEO. Each method opens and disposes its own data
 * context. saveSettings loads a style's rows once, updates the names it finds, inserts the missing
 * ones, and submits everything in one call.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DalsaRio.EntityObjects;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// Named styles in the Setting table: a style is the rows that carry its name.
    /// </summary>
    public class PWStyleSettingDAO : IPWStyleSettingDAO
    {
        public List<string> getStyleNames()
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return dc.GetTable<PWSettingRow>().Select(r => r.StyleName).Distinct().ToList();
            }
        }

        public List<PWSettingEO> getSettings(string styleName)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                // The first ToList runs the filtered query, and the PWSettingEO objects are built
                // in memory afterwards.
                return dc.GetTable<PWSettingRow>().Where(r => r.StyleName == styleName).ToList()
                    .Select(r => new PWSettingEO(r.Name, r.Value)).ToList();
            }
        }

        public bool styleExists(string styleName)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return dc.GetTable<PWSettingRow>().Any(r => r.StyleName == styleName);
            }
        }

        /// <summary>
        /// Stored rows whose names are absent from settings are left unchanged, so saving never
        /// removes a setting.
        /// </summary>
        public void saveSettings(string styleName, List<PWSettingEO> settings)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                Table<PWSettingRow> rows = dc.GetTable<PWSettingRow>();
                List<PWSettingRow> stored = rows.Where(r => r.StyleName == styleName).ToList();

                foreach (PWSettingEO setting in settings)
                {
                    PWSettingRow row = stored.Find(r => r.Name == setting.Name);
                    if (row == null)
                    {
                        row = new PWSettingRow { StyleName = styleName, Name = setting.Name };
                        rows.InsertOnSubmit(row);
                        // Adding the new row to stored means a later entry with the same Name
                        // finds it, so the key is not inserted twice; with two such entries the
                        // last value wins.
                        stored.Add(row);
                    }
                    row.Value = setting.Value;
                }

                dc.SubmitChanges();
            }
        }
    }
}
