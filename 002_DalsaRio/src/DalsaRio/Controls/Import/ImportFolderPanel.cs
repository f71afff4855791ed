using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The import step that names the folder of song .txt files to read.
    /// </summary>
    public class ImportFolderPanel : ImportPanel
    {
        private TextBox txtFolder = new TextBox();

        public ImportFolderPanel(String panelName) : base(panelName)
        {
            Button btnBrowse = new Button();
            btnBrowse.Text = "Browse...";
            btnBrowse.Dock = DockStyle.Right;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            txtFolder.Dock = DockStyle.Fill;

            Panel row = new Panel();
            row.Dock = DockStyle.Top;
            row.Height = 25;
            row.Controls.Add(txtFolder);
            row.Controls.Add(btnBrowse);
            Controls.Add(row);
            // Docked last, so the row goes under the label.
            row.BringToFront();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                }
            }
        }

        public String getFolderPath()
        {
            return txtFolder.Text.Trim();
        }

        public void clearLocation()
        {
            txtFolder.Text = "";
        }
    }
}
