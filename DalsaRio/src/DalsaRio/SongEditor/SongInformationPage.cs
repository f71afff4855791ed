using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataObjects;

namespace DalsaRio.SongEditor
{
    /// <summary>
    /// A page in the song editor defining all information
    /// regarding this song other than the lyrics
    /// </summary>
    public class SongInformationPage : KryptonPage
    {

        //
        // The song information items
        //
        public TextBox SongNameTextBox;
        public TextBox SongTitleTextBox;
        public TextBox SongAuthorTextBox;
        public TextBox SongNoTextBox;
        public TextBox CopyrightTextBox;

        /// <summary>
        /// A reference to the parentPage holding this page
        /// </summary>
        private SongPage parentPage;

        /// <summary>
        /// Constructor
        /// </summary>
        public SongInformationPage(SongPage page)
        {
            // This must be set before initPage, because the TextChanged handlers wired there call
            // parentPage.setDirty.
            parentPage = page;
            initPage();
        }

        /// <summary>
        /// Initializes the page
        /// </summary>
        private void initPage()
        {

            Label label = null;

            Text = "Song Information";
            ImageSmall = null;

            TableLayoutPanel infoTable = new TableLayoutPanel();
            // Five 50 px rows plus 20 px top and bottom padding take 290 px in all; the first
            // column gives the labels 70 px.
            infoTable.RowCount = 5;
            infoTable.ColumnCount = 2;
            infoTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            infoTable.BackColor = System.Drawing.SystemColors.Control;
            infoTable.Padding = new Padding(3, 20, 10, 20);

            infoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            infoTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 100f));


            infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));

            label = new Label();
            label.Text = "Song Name";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            // Each label goes in column 0 and its text box in column 1 of the same row index.
            infoTable.Controls.Add(label, 0, 0);

            SongNameTextBox = new TextBox();
            SongNameTextBox.Dock = DockStyle.Fill;
            SongNameTextBox.TabIndex = 0;
            SongNameTextBox.Font = Constants.DEFAULT_FONT;
            // Only the name box gets a LostFocus handler, which supplies the default title below.
            SongNameTextBox.LostFocus += new EventHandler(this.SongNameTextBox_LostFocus);
            SongNameTextBox.TextChanged += new EventHandler(Page_SetDirty);

            infoTable.Controls.Add(SongNameTextBox, 1, 0);

            label = new Label();
            label.Text = "Song Title";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            infoTable.Controls.Add(label, 0, 1);

            SongTitleTextBox = new TextBox();
            SongTitleTextBox.Dock = DockStyle.Fill;
            SongTitleTextBox.TabIndex = 1;
            SongTitleTextBox.Font = Constants.DEFAULT_FONT;
            SongTitleTextBox.TextChanged += new EventHandler(Page_SetDirty);
            infoTable.Controls.Add(SongTitleTextBox, 1, 1);

            label = new Label();
            label.Text = "Author";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            infoTable.Controls.Add(label, 0, 2);

            SongAuthorTextBox = new TextBox();
            SongAuthorTextBox.Dock = DockStyle.Fill;
            SongAuthorTextBox.TabIndex = 2;
            SongAuthorTextBox.Font = Constants.DEFAULT_FONT;
            SongAuthorTextBox.TextChanged += new EventHandler(Page_SetDirty);
            infoTable.Controls.Add(SongAuthorTextBox, 1, 2);

            label = new Label();
            label.Text = "Song No";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            infoTable.Controls.Add(label, 0, 3);

            SongNoTextBox = new TextBox();
            SongNoTextBox.Dock = DockStyle.Fill;
            SongNoTextBox.TabIndex = 3;
            SongNoTextBox.Font = Constants.DEFAULT_FONT;
            SongNoTextBox.TextChanged += new EventHandler(Page_SetDirty);
            infoTable.Controls.Add(SongNoTextBox, 1, 3);

            label = new Label();
            label.Text = "Copyright";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            infoTable.Controls.Add(label, 0, 4);

            CopyrightTextBox = new TextBox();
            CopyrightTextBox.Dock = DockStyle.Fill;
            CopyrightTextBox.TabIndex = 4;
            CopyrightTextBox.Font = Constants.DEFAULT_FONT;
            CopyrightTextBox.TextChanged += new EventHandler(Page_SetDirty);
            infoTable.Controls.Add(CopyrightTextBox, 1, 4);

            infoTable.Dock = DockStyle.Fill;

            this.Controls.Add(infoTable);

        }

        /// <summary>
        /// Called when the user wants to give focus to the first control
        /// </summary>
        public void setFocus()
        {
            // SongPage.setFocus calls this to put the cursor in the first field.
            SongNameTextBox.Focus();
        }

        private void SongNameTextBox_LostFocus(object sender, EventArgs e)
        {
            // Whitespace counts as empty: with a title of "   " and a name of "Hymn One", the
            // title becomes "Hymn One". Any real title is left alone.
            if (SongTitleTextBox.Text.Trim().Length <= 0)
            {
                // When the value changes, this assignment fires the title box's TextChanged, so
                // the page is marked dirty even though the user typed only in the name.
                SongTitleTextBox.Text = SongNameTextBox.Text;
            }
        }

        /// <summary>
        /// Called by any event handler that has been modified
        /// </summary>
        /// <param name="sender">The control that was modified</param>
        /// <param name="e">The modification</param>
        private void Page_SetDirty(object sender, EventArgs e)
        {
            // Always passes true; nothing on this page clears the flag.
            parentPage.setDirty(true);
        }
    }


}
