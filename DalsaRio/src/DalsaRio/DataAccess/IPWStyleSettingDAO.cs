using System.Collections.Generic;
using DalsaRio.EntityObjects;

namespace DalsaRio.DataAccess
{
    /// <summary>
    /// Named styles, each a set of settings.
    /// </summary>
    public interface IPWStyleSettingDAO
    {
        List<string> getStyleNames();

        List<PWSettingEO> getSettings(string styleName);

        bool styleExists(string styleName);

        /// <summary>
        /// Stores each setting under the style, replacing a stored value of the same name.
        /// </summary>
        void saveSettings(string styleName, List<PWSettingEO> settings);
    }
}
