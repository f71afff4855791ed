using System.Collections.Generic;
using DalsaRio.EntityObjects;

namespace DalsaRio.Utils
{
    public static class SettingUtils
    {
        /// <summary>
        /// Adds to settings each default key it lacks; stored values stay. A null defaults map
        /// (an edition without defaults) adds nothing.
        /// </summary>
        public static void mergeSettingsWithDefaults(Dictionary<string, PWSettingEO> settings, Dictionary<string, PWSettingEO> defaults)
        {
            if (defaults == null)
                return;

            foreach (KeyValuePair<string, PWSettingEO> entry in defaults)
            {
                if (!settings.ContainsKey(entry.Key))
                    settings.Add(entry.Key, entry.Value);
            }
        }
    }
}
