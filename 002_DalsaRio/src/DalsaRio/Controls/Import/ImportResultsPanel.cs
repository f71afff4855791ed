using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The last import step: a headline and one row for each item with its result.
    /// </summary>
    public class ImportResultsPanel : ImportPanel
    {
        private ListView resultList = new ListView();

        public ImportResultsPanel(String panelName) : base(panelName)
        {
            resultList.Dock = DockStyle.Fill;
            resultList.View = View.Details;
            resultList.FullRowSelect = true;
            resultList.Columns.Add("Item", 300);
            resultList.Columns.Add("Type", 100);
            resultList.Columns.Add("Result", 100);
            Controls.Add(resultList);
            // The last docked control takes the room left under the headline.
            resultList.BringToFront();
        }

        public void setResultsHeadline(String headline, bool success)
        {
            setLabelText(headline);
            label.ForeColor = success ? Color.DarkGreen : Color.DarkRed;
        }

        public void loadResults(List<ImportItemResult> results)
        {
            resultList.Items.Clear();
            foreach (ImportItemResult result in results)
            {
                resultList.Items.Add(new ListViewItem(new String[] { result.Name, result.ItemType.ToString(), result.Result.ToString() }));
            }
        }
    }
}
