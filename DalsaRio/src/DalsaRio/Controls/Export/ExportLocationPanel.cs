using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// The export step that names the .pwx file to write.
    /// </summary>
    public class ExportLocationPanel : ExportPanel
    {
        private TextBox txtLocation = new TextBox();
        private String exportType;

        public ExportLocationPanel(String panelName) : base(panelName)
        {
            addBrowseRow(txtLocation, new EventHandler(btnBrowse_Click));
        }

        /// <summary>
        /// The kind of export ("SongsAndCollections", "StyleSettings"): the file name offered by
        /// the save dialog.
        /// </summary>
        public void setExportType(String exportType)
        {
            this.exportType = exportType;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Export files (*.pwx)|*.pwx";
                dialog.DefaultExt = "pwx";
                dialog.FileName = exportType + ".pwx";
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
