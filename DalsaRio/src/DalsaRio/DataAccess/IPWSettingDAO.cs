using System.Collections.Generic;
using DalsaRio.EntityObjects;

namespace DalsaRio.DataAccess
{
    /// <summary>
    /// The settings of the style in use.
    /// </summary>
    public interface IPWSettingDAO
    {
        Dictionary<string, PWSettingEO> getSettingsMap();

        void saveSettings(List<PWSettingEO> settings);
    }
}
