using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The import step that names the .pwx file to read.
    /// </summary>
    public class ImportLocationPanel : ImportPanel
    {
        private TextBox txtLocation = new TextBox();

        public ImportLocationPanel(String panelName) : base(panelName)
        {
            addBrowseRow(txtLocation, new EventHandler(btnBrowse_Click));
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Export files (*.pwx)|*.pwx|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtLocation.Text = dialog.FileName;
                }
            }
        }

        public String getLocation()
        {
            return txtLocation.Text.Trim();
        }

        public void clearLocation()
        {
            txtLocation.Text = "";
        }
    }
}
