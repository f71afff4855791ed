using System;
using System.Collections.Generic;
using System.Drawing;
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
    public class FontSelectionDialog : Form
    {
        private PWSettingsPanel settingsPanel = new PWSettingsPanel();

        public FontSelectionDialog()
        {
            Text = "Title font";
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(8);

            FontSettingsControl titleFont = new FontSettingsControl();
            titleFont.Name = "TitleFont";
            settingsPanel.Controls.Add(titleFont);
            settingsPanel.AutoSize = true;
            settingsPanel.Dock = DockStyle.Fill;

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(settingsPanel);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // The title font keys are the same in every edition's defaults, so either map fills
            // them in when the stored settings lack them.
            Dictionary<string, PWSettingEO> settingsMap = PWDAOFactory.getPWSettingDAO().getSettingsMap();
            SettingUtils.mergeSettingsWithDefaults(settingsMap, PWSettingConstants.getDefaultSettingsMap());
            settingsPanel.loadSettingsFromMap(settingsMap);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<PWSettingEO> settings = new List<PWSettingEO>();
            settingsPanel.saveSettingsToList(settings);
            PWDAOFactory.getPWSettingDAO().saveSettings(settings);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
