using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// The first export step: what to export, 0 for songs and collections, 2 for style settings.
    /// </summary>
    public class ExportOptionsPanel : ExportPanel
    {
        private RadioButton rbSongsAndCollections = new RadioButton();
        private RadioButton rbStyles = new RadioButton();

        public ExportOptionsPanel(String panelName) : base(panelName)
        {
            setLabelText("Choose what to export.");
            FlowLayoutPanel choices = new FlowLayoutPanel();
            choices.FlowDirection = FlowDirection.TopDown;
            rbSongsAndCollections.Text = "Songs and collections";
            rbSongsAndCollections.AutoSize = true;
            rbSongsAndCollections.Checked = true;
            rbStyles.Text = "Style settings";
            rbStyles.AutoSize = true;
            choices.Controls.Add(rbSongsAndCollections);
            choices.Controls.Add(rbStyles);
            addFill(choices);
        }

        public int getSelectedExportOption()
        {
            return rbStyles.Checked ? 2 : 0;
        }
    }
}
