/*
 * Builds a scrollable dialog of style settings entirely in code. The protected constructor lays
 * out the frame: a settings panel filling the form above a right-aligned OK and Cancel bar. The
 * public constructor chains to it, then fills a two-column table with one label and one control
 * per setting, grouped under bold headings. Only after every control sits in the table does the
 * panel load values from the map. OK reads the values back into a list for a single save call
 * before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.Controls;
using DalsaRio.DataAccess.Linq;
using DalsaRio.EntityObjects;

namespace DalsaRio
{
    /// <summary>
    /// Edits the settings of the style in use. Each setting control is named after its key, so
    /// the settings panel loads them from the map given and OK saves them through the settings
    /// DAO; Cancel stores nothing.
    /// </summary>
    public class SettingsForm : KryptonForm
    {
        /// <summary>
        /// Shared by several combo boxes; AddRange copies the entries into each box's own item
        /// list, and nothing here changes the arrays.
        /// </summary>
        private static readonly string[] HORIZONTAL_ALIGNMENTS = { "Left", "Center", "Right", "Justify" };
        private static readonly string[] VERTICAL_ALIGNMENTS = { "Top", "Center", "Bottom" };
        private static readonly string[] SLIDE_SIZES = { "Standard (4:3)", "Widescreen (16:9)" };

        /// <summary>
        /// Protected, so subclasses built on the frame constructor reach the panel that OK saves
        /// from.
        /// </summary>
        protected PWSettingsPanel settingsPanel = new PWSettingsPanel();
        /// <summary>
        /// Grows one row per pair; with AutoSize it takes its full height, and the panel's
        /// AutoScroll scrolls it when it is taller than the form.
        /// </summary>
        private TableLayoutPanel table = new TableLayoutPanel();

        /// <summary>
        /// The map must hold the key of every control (PwMain merges it with the edition's
        /// defaults). The standard edition always builds OpenOffice slides, so it gets no choice
        /// of presentation program and those settings are left as stored.
        /// </summary>
        public SettingsForm(Dictionary<string, PWSettingEO> settingsMap, ProgramEdition programEdition)
            : this("Settings")
        {
            // Set after the frame constructor has run, so this size applies only to this dialog
            // and not to subclasses using the frame alone.
            ClientSize = new Size(660, 680);

            // With two columns, addRow's label and control land side by side: cells fill left to
            // right, so each pair completes one row and the next addition starts a fresh one.
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Padding = new Padding(8);

            addHeading("Song title");
            addRow("Show the title", checkBox("DisplaySongTitle"));
            addRow("Show the song number", checkBox("DisplaySongNumber"));
            addRow("Song number prefix", textBox("SongNumberPrefix"));
            addRow("Song number in parentheses", checkBox("SongNumberEncloseInParenthesis"));
            addRow("Font", fontControl("TitleFont"));
            addRow("Alignment", comboBox("SongTitleAlignment", HORIZONTAL_ALIGNMENTS));
            addRow("Vertical alignment", comboBox("SongTitleVerticalAlignment", VERTICAL_ALIGNMENTS));
            addRow("Rule below the title", checkBox("HeaderHorizontalRule"));

            addHeading("Lyrics");
            addRow("Font", fontControl("LyricsFont"));
            addRow("Alignment", comboBox("SongLyricsAlignment", HORIZONTAL_ALIGNMENTS));
            addRow("Vertical alignment", comboBox("SongLyricsVerticalAlignment", VERTICAL_ALIGNMENTS));

            addHeading("Footer");
            addRow("Show the author", checkBox("DisplaySongAuthor"));
            addRow("CCLI number", textBox("CCLINumber"));
            addRow("Alignment", comboBox("CopyrightAlignment", HORIZONTAL_ALIGNMENTS));
            addRow("Vertical alignment", comboBox("CopyrightVerticalAlignment", VERTICAL_ALIGNMENTS));
            addRow("Rule above the footer", checkBox("FooterHorizontalRule"));

            addHeading("Presentation");
            addRow("Slide size", comboBox("SlideSize", SLIDE_SIZES));
            addRow("Background template", textBox("BackgroundTemplate"));
            if (programEdition != ProgramEdition.STANDARD_EDITION)
            {
                // Both radio buttons share one flow panel, so together they fill the single
                // control cell of their row.
                FlowLayoutPanel programs = new FlowLayoutPanel();
                programs.AutoSize = true;
                programs.Controls.Add(radioButton("PresentationSoftware_OpenOffice", "OpenOffice Impress"));
                programs.Controls.Add(radioButton("PresentationSoftware_PowerPoint", "PowerPoint"));
                addRow("Presentation program", programs);
            }

            settingsPanel.AutoScroll = true;
            settingsPanel.Controls.Add(table);
            // Must run last: values can reach only controls that have already been created, named
            // and added by the calls above.
            settingsPanel.loadSettingsFromMap(settingsMap);
        }

        /// <summary>
        /// The frame of a settings dialog: the settings panel above an OK and Cancel bar.
        /// </summary>
        protected SettingsForm(string text)
        {
            Text = text;
            StartPosition = FormStartPosition.CenterParent;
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
            // Right to left puts the first button added, Cancel, at the right edge with OK to its
            // left.
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            // The panel is added first so that the button bar docks at the bottom before it fills.
            Controls.Add(settingsPanel);
            Controls.Add(buttons);
            // Enter clicks OK and Escape clicks Cancel, so keyboard closes go through the same
            // handlers as the buttons.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starts empty, so the DAO receives only what the panel writes into it now.
            List<PWSettingEO> settings = new List<PWSettingEO>();
            settingsPanel.saveSettingsToList(settings);
            PWDAOFactory.getPWSettingDAO().saveSettings(settings);
            // Close runs only after the save returns; if saveSettings throws, the dialog stays
            // open.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void addHeading(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            // A bold copy of the form's font as it is at the time of the call; the 12-pixel top
            // margin opens a gap before each section.
            label.Font = new Font(Font, FontStyle.Bold);
            label.Margin = new Padding(3, 12, 3, 3);
            table.Controls.Add(label);
            // Every row adds exactly two cells, so a heading always starts at column 0, and
            // spanning both columns keeps the following rows aligned.
            table.SetColumnSpan(label, 2);
        }

        private void addRow(string text, Control control)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            // Anchored only to the left, the label centres vertically beside a taller control such
            // as the font control.
            label.Anchor = AnchorStyles.Left;
            table.Controls.Add(label);
            table.Controls.Add(control);
        }

        private static KryptonCheckBox checkBox(string name)
        {
            KryptonCheckBox checkBox = new KryptonCheckBox();
            checkBox.Name = name;
            checkBox.AutoSize = true;
            return checkBox;
        }

        private static KryptonTextBox textBox(string name)
        {
            KryptonTextBox textBox = new KryptonTextBox();
            textBox.Name = name;
            textBox.Size = new Size(200, 20);
            return textBox;
        }

        private static KryptonComboBox comboBox(string name, string[] items)
        {
            KryptonComboBox comboBox = new KryptonComboBox();
            comboBox.Name = name;
            // DropDownList allows only the listed items, with no typed text.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            comboBox.Size = new Size(160, 21);
            return comboBox;
        }

        private static KryptonRadioButton radioButton(string name, string text)
        {
            KryptonRadioButton radioButton = new KryptonRadioButton();
            radioButton.Name = name;
            radioButton.Text = text;
            radioButton.AutoSize = true;
            return radioButton;
        }

        private static FontSettingsControl fontControl(string name)
        {
            FontSettingsControl fontControl = new FontSettingsControl();
            fontControl.Name = name;
            return fontControl;
        }
    }
}
