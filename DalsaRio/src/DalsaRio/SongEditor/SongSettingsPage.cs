/*
 * Provides a settings tab for a song with a single labelled Tags text box, laid out in a one-row,
 * two-column table. Each change to the tags text marks the parent song page as dirty through
 * setDirty(true), so the change can be noticed by the owning page.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace DalsaRio.SongEditor
{
    public class SongSettingsPage : KryptonPage
    {
        private SongPage parentPage;

        public System.Windows.Forms.TextBox TagsTextBox { get; set; }
        
        public SongSettingsPage(SongPage parentPage)
        {
            this.parentPage = parentPage;
            initPage();
        }

        #region Initialization

        private void initPage()
        {
            Label label;

            Text = "Song Settings";
            ImageSmall = null;

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.RowCount = 1;
            layout.ColumnCount = 2;
            layout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            layout.BackColor = System.Drawing.SystemColors.Control;
            layout.Padding = new Padding(3, 20, 10, 20);
            // The label column is a fixed 70 pixels and the text box column sizes itself; the
            // single row is a fixed 50 pixels.
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 100f));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));


            label = new Label();
            label.Text = "Tags";
            label.AutoSize = false;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout.Controls.Add(label, 0, 0);

            TagsTextBox = new TextBox();
            TagsTextBox.Dock = DockStyle.Fill;
            TagsTextBox.TabIndex = 0;
            TagsTextBox.Font = Constants.DEFAULT_FONT;
            // Every keystroke or programmatic change to the text, not only a finished edit, marks
            // the song dirty.
            TagsTextBox.TextChanged += new EventHandler(Page_SetDirty);
            layout.Controls.Add(TagsTextBox, 1, 0);


            layout.Dock = DockStyle.Fill;
            this.Controls.Add(layout);
        }

        /// <summary>
        /// Flags the owning SongPage as having unsaved changes; it never clears the flag.
        /// </summary>
        private void Page_SetDirty(object sender, EventArgs e)
        {
            parentPage.setDirty(true);
        }

        #endregion Initialization

    }
}
