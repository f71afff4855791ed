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
            addBrowseRow(txtFolder, new EventHandler(btnBrowse_Click));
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
