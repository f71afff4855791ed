using System.Collections.Generic;
using System.Linq;
using DalsaRio.EntityObjects;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// The settings of the style named "Default", the one the settings dialog edits and the slides use.
    /// </summary>
    public class PWSettingDAO : IPWSettingDAO
    {
        private const string STYLE_NAME = "Default";

        private readonly IPWStyleSettingDAO styleDAO = new PWStyleSettingDAO();

        public Dictionary<string, PWSettingEO> getSettingsMap()
        {
            return styleDAO.getSettings(STYLE_NAME).ToDictionary(s => s.Name);
        }

        public void saveSettings(List<PWSettingEO> settings)
        {
            styleDAO.saveSettings(STYLE_NAME, settings);
        }
    }
}
