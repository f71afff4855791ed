using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// The last export step: a headline, one row for each item with its result, and the file.
    /// </summary>
    public class ExportResultsPanel : ExportPanel
    {
        private ListView resultList;
        private Label lblFile = new Label();

        public ExportResultsPanel(String panelName) : base(panelName)
        {
            lblFile.Dock = DockStyle.Bottom;
            lblFile.Height = 40;
            Controls.Add(lblFile);
            resultList = addResultList();
        }

        public void setResultsHeadline(String headline, bool success)
        {
            setLabelText(headline);
            label.ForeColor = success ? Color.DarkGreen : Color.DarkRed;
        }

        public void loadResults(List<ExportItemResult> results, String filePath)
        {
            resultList.Items.Clear();
            foreach (ExportItemResult result in results)
            {
                resultList.Items.Add(new ListViewItem(new String[] { result.Name, result.ItemType.ToString(), result.Result.ToString() }));
            }
            lblFile.Text = "File: " + filePath;
        }
    }
}
