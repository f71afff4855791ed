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
        private ListView resultList = new ListView();
        private Label lblFile = new Label();

        public ExportResultsPanel(String panelName) : base(panelName)
        {
            lblFile.Dock = DockStyle.Bottom;
            lblFile.Height = 40;
            resultList.Dock = DockStyle.Fill;
            resultList.View = View.Details;
            resultList.FullRowSelect = true;
            resultList.Columns.Add("Item", 300);
            resultList.Columns.Add("Type", 100);
            resultList.Columns.Add("Result", 100);
            Controls.Add(lblFile);
            Controls.Add(resultList);
            // The last docked control takes the room left between the labels.
            resultList.BringToFront();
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
