/*
 * Checks the settings dialogs and the helpers behind them on a fresh database made for each test.
 * OpenSettings builds a SettingsForm as the main window does, from the stored settings merged with
 * the edition's defaults, so one dialog's saved values show up in the next one opened. Find
 * reaches a control by name at any depth in a form. The remaining tests call the merge, the
 * settings panel and the font and colour converters directly, without a form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.Controls;
using DalsaRio.DataAccess.Linq;
using DalsaRio.EntityObjects;
using DalsaRio.Utils;
using Xunit;

namespace DalsaRio.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Made for each test instance and deleted by Dispose, so stored settings never carry over
        /// from one test to the next.
        /// </summary>
        private readonly string folder = TestDatabase.Create();

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SettingsDialogSavesChangesAndReopensWithThem()
        {
            Font font = new Font(FontFamily.GenericSerif, 28f, FontStyle.Italic);
            // The premium edition shows the presentation program choice, which the standard
            // edition lacks.
            SettingsForm form = OpenSettings(ProgramEdition.PREMIUM_EDITION);
            Find<KryptonCheckBox>(form, "DisplaySongNumber").Checked = true;
            Find<KryptonTextBox>(form, "CCLINumber").Text = "12345";
            Find<KryptonComboBox>(form, "SongLyricsAlignment").Text = "Left";
            Find<FontSettingsControl>(form, "LyricsFont").setFont(font);
            Find<FontSettingsControl>(form, "LyricsFont").setFontColor(Color.Red);
            // After reopening, PowerPoint is checked to be off.
            Find<KryptonRadioButton>(form, "PresentationSoftware_OpenOffice").Checked = true;
            // Closing a form opened with Show disposes it, so IsDisposed shows that OK closed the
            // dialog.
            Find<Button>(form, "btnOK").PerformClick();
            Assert.True(form.IsDisposed);

            // Reopening reads everything back from the database, so each value has gone through
            // storage.
            form = OpenSettings(ProgramEdition.PREMIUM_EDITION);
            Assert.True(Find<KryptonCheckBox>(form, "DisplaySongNumber").Checked);
            Assert.Equal("12345", Find<KryptonTextBox>(form, "CCLINumber").Text);
            Assert.Equal("Left", Find<KryptonComboBox>(form, "SongLyricsAlignment").Text);
            // Font equality compares the font's values, so the family, size and style must all
            // come back.
            Assert.Equal(font, Find<FontSettingsControl>(form, "LyricsFont").getFont());
            // Colours are compared as ARGB, because Color equality also compares whether the
            // colour is named.
            Assert.Equal(Color.Red.ToArgb(), Find<FontSettingsControl>(form, "LyricsFont").getFontColor().ToArgb());
            Assert.False(Find<KryptonRadioButton>(form, "PresentationSoftware_PowerPoint").Checked);
            form.Close();
        }

        [Fact]
        public void SettingsDialogCancelStoresNothing()
        {
            SettingsForm form = OpenSettings(ProgramEdition.FREE_EDITION);
            Find<KryptonTextBox>(form, "CCLINumber").Text = "12345";
            Find<Button>(form, "btnCancel").PerformClick();

            Assert.True(form.IsDisposed);
            // The store stays empty: the merged defaults lived only in the map the dialog was
            // given.
            Assert.Empty(PWDAOFactory.getPWSettingDAO().getSettingsMap());
        }

        [Fact]
        public void TitleFontDialogSavesFontAndColour()
        {
            Font font = new Font(FontFamily.GenericMonospace, 40f, FontStyle.Bold);
            // The title font dialog stands apart from the settings form and stores its own values
            // on OK.
            FontSelectionDialog dialog = new FontSelectionDialog();
            dialog.Show();
            Find<FontSettingsControl>(dialog, "TitleFont").setFont(font);
            Find<FontSettingsControl>(dialog, "TitleFont").setFontColor(Color.Blue);
            Find<Button>(dialog, "btnOK").PerformClick();

            // The standard edition's dialog has no presentation program choice and still saves.
            SettingsForm form = OpenSettings(ProgramEdition.STANDARD_EDITION);
            // Searching all children finds nothing, so the choice is absent at every depth, not
            // merely hidden.
            Assert.Empty(form.Controls.Find("PresentationSoftware_PowerPoint", true));
            Assert.Equal(font, Find<FontSettingsControl>(form, "TitleFont").getFont());
            Assert.Equal(Color.Blue.ToArgb(), Find<FontSettingsControl>(form, "TitleFont").getFontColor().ToArgb());
            Find<Button>(form, "btnOK").PerformClick();
            // The stored value is the font's string form, as convertFontToString writes it.
            Assert.Equal(FontUtils.convertFontToString(font), PWDAOFactory.getPWSettingDAO().getSettingsMap()["TitleFont"].Value);
        }

        [Fact]
        public void AboutOpensAndCloses()
        {
            AboutForm form = new AboutForm();
            form.Show();
            // Checks only that the label holds "Version", not any particular number.
            Assert.Contains("Version", Find<Label>(form, "lblVersion").Text);
            Find<Button>(form, "btnClose").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MergeKeepsStoredValuesAndAddsMissingKeys()
        {
            Dictionary<string, PWSettingEO> defaults = PWSettingConstants.getDefaultSettingsMap_OpenOffice();
            Dictionary<string, PWSettingEO> settings = new Dictionary<string, PWSettingEO>();
            settings.Add("CCLINumber", new PWSettingEO("CCLINumber", "999"));

            // Merges in place into the first map. A key already present keeps its stored value,
            // and each missing default key is added, so both maps end with the same keys.
            SettingUtils.mergeSettingsWithDefaults(settings, defaults);

            Assert.Equal("999", settings["CCLINumber"].Value);
            Assert.Equal(defaults.Keys.OrderBy(k => k), settings.Keys.OrderBy(k => k));
            // An added key carries its value exactly as the defaults map gives it.
            Assert.Equal("Arial, 36pt, style=Bold", settings["TitleFont"].Value);
        }

        [Fact]
        public void SettingsPanelSavesAndLoadsEveryControlKindUnderItsName()
        {
            // Taken from the system's sans-serif family, so the stored string names a font that
            // exists where the test runs.
            string fontName = new Font(FontFamily.GenericSansSerif, 20f).Name;
            Dictionary<string, PWSettingEO> map = new Dictionary<string, PWSettingEO>();
            // Each value is one the matching control can hold, such as "two" in the list box and
            // "Right" in the combo box, so loading then saving returns the same strings.
            foreach (string[] pair in new[] {
                new[] { "Check", "True" }, new[] { "Text", "abc" }, new[] { "Combo", "Right" }, new[] { "List", "two" },
                new[] { "Radio", "True" }, new[] { "Font", fontName + ", 20pt, style=Italic" }, new[] { "FontColor", Color.Green.ToArgb().ToString() } })
                map.Add(pair[0], new PWSettingEO(pair[0], pair[1]));

            // DropDownList limits the combo to its items, so "Right" selects the second item
            // rather than being typed text.
            KryptonComboBox combo = new KryptonComboBox { Name = "Combo", DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(new object[] { "Left", "Right" });
            KryptonListBox list = new KryptonListBox { Name = "List" };
            // Items go on the inner ListBox that the Krypton list box wraps.
            list.ListBox.Items.AddRange(new object[] { "one", "two" });
            // Nested in a group box: the panel walks the controls recursively.
            GroupBox group = new GroupBox();
            group.Controls.Add(new KryptonTextBox { Name = "Text" });
            group.Controls.Add(combo);
            PWSettingsPanel panel = new PWSettingsPanel();
            panel.Controls.AddRange(new Control[] { new KryptonCheckBox { Name = "Check" }, group, list,
                new KryptonRadioButton { Name = "Radio" }, new FontSettingsControl { Name = "Font" } });

            // Six controls meet seven entries: the font control named "Font" also loads and saves
            // "FontColor", its name with "Color" added.
            panel.loadSettingsFromMap(map);
            List<PWSettingEO> saved = new List<PWSettingEO>();
            panel.saveSettingsToList(saved);

            // Compared as sorted "name=value" strings, so the order of saving does not matter.
            Assert.Equal(map.Values.Select(s => s.Name + "=" + s.Value).OrderBy(s => s), saved.Select(s => s.Name + "=" + s.Value).OrderBy(s => s));
        }

        [Fact]
        public void FontAndColourStringsConvertBothWays()
        {
            string name = new Font(FontFamily.GenericSansSerif, 10f).Name;
            // The string form is "name, sizept, style=Style".
            Font bold = FontUtils.convertStringToFont(name + ", 36pt, style=Bold");
            Assert.Equal(new Font(name, 36f, FontStyle.Bold), bold);
            Assert.Equal(name + ", 36pt, style=Bold", FontUtils.convertFontToString(bold));
            // A fractional size keeps its decimal, and a regular style writes no style part.
            Assert.Equal(name + ", 32.5pt", FontUtils.convertFontToString(FontUtils.convertStringToFont(name + ", 32.5pt")));

            // Alpha is dropped and each colour channel is written as two upper-case hex digits
            // after "#".
            string hex = ColorUtils.hexConvert(Color.FromArgb(255, 0x12, 0xAB, 0xEF));
            Assert.Equal("#12ABEF", hex);
            // The OpenOffice builder reads the hex string back as an RGB number.
            Assert.Equal(0x12ABEFu, Convert.ToUInt32(hex.Substring(1), 16));
        }

        /// <summary>
        /// Opens the settings dialog as PwMain does: the stored map merged with the edition's
        /// defaults (OpenOffice for the free edition).
        /// </summary>
        private static SettingsForm OpenSettings(ProgramEdition edition)
        {
            // Read from the database on every call, so a second dialog sees what the first one
            // saved.
            Dictionary<string, PWSettingEO> settingsMap = PWDAOFactory.getPWSettingDAO().getSettingsMap();
            // Keys missing from the store are filled from the edition's defaults before the form
            // gets the map.
            SettingUtils.mergeSettingsWithDefaults(settingsMap, edition == ProgramEdition.FREE_EDITION
                ? PWSettingConstants.getDefaultSettingsMap_OpenOffice() : PWSettingConstants.getDefaultSettingsMap());
            SettingsForm form = new SettingsForm(settingsMap, edition);
            form.Show();
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws if the name is missing or matches more than one control in the form.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
