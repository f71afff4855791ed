using System;
using DalsaRio.Controls.Import;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// A step of the export wizard, laid out as the import wizard's steps are. The wizard tells
    /// the steps apart by PanelName.
    /// </summary>
    public class ExportPanel : ImportPanel
    {
        public ExportPanel(String panelName) : base(panelName)
        {
        }
    }
}
