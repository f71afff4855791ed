using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// A step of the import wizard: a label on top of the step's own controls. The wizard tells
    /// the steps apart by PanelName.
    /// </summary>
    public class ImportPanel : UserControl
    {
        protected Label label = new Label();

        public String PanelName { get; private set; }

        public ImportPanel(String panelName)
        {
            PanelName = panelName;
            label.Dock = DockStyle.Top;
            label.Height = 40;
            Controls.Add(label);
        }

        public void setLabelText(String text)
        {
            label.Text = text;
        }
    }
}
