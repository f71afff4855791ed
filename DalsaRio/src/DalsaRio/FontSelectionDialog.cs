using System.Collections.Generic;
using System.Windows.Forms;
using DalsaRio.Controls;
using DalsaRio.DataAccess.Linq;
using DalsaRio.EntityObjects;
using DalsaRio.Utils;

namespace DalsaRio
{
    /// <summary>
    /// Edits the title font and its colour (TitleFont and TitleFontColor); OK saves them through
    /// the settings DAO, Cancel stores nothing.
    /// </summary>
    public class FontSelectionDialog : SettingsForm
    {
        public FontSelectionDialog()
            : base("Title font")
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(8);

            FontSettingsControl titleFont = new FontSettingsControl();
            titleFont.Name = "TitleFont";
            settingsPanel.Controls.Add(titleFont);
            settingsPanel.AutoSize = true;

            // The title font keys are the same in every edition's defaults, so either map fills
            // them in when the stored settings lack them.
            Dictionary<string, PWSettingEO> settingsMap = PWDAOFactory.getPWSettingDAO().getSettingsMap();
            SettingUtils.mergeSettingsWithDefaults(settingsMap, PWSettingConstants.getDefaultSettingsMap());
            settingsPanel.loadSettingsFromMap(settingsMap);
        }
    }
}
