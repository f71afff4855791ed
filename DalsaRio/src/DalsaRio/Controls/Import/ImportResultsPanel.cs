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
        private ListView resultList;

        public ImportResultsPanel(String panelName) : base(panelName)
        {
            resultList = addResultList();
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
