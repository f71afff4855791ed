using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// A step of the import wizard, and the base of the export wizard's steps: a label on top of
    /// the step's own controls. A wizard tells its steps apart by PanelName.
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

        /// <summary>
        /// Adds the step's main control, which takes the room left by the controls docked before it.
        /// </summary>
        protected void addFill(Control control)
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            // The last docked control takes the room left over.
            control.BringToFront();
        }

        /// <summary>
        /// Adds a row under the label: the text box and a Browse button that runs browseClick.
        /// </summary>
        protected void addBrowseRow(TextBox textBox, EventHandler browseClick)
        {
            Button btnBrowse = new Button();
            btnBrowse.Text = "Browse...";
            btnBrowse.Dock = DockStyle.Right;
            btnBrowse.Click += browseClick;
            textBox.Dock = DockStyle.Fill;

            Panel row = new Panel();
            row.Dock = DockStyle.Top;
            row.Height = 25;
            row.Controls.Add(textBox);
            row.Controls.Add(btnBrowse);
            Controls.Add(row);
            // Docked last, so the row goes under the label.
            row.BringToFront();
        }

        /// <summary>
        /// Adds the list of a results step: one row for each item, with its type and result.
        /// </summary>
        protected ListView addResultList()
        {
            ListView resultList = new ListView();
            resultList.View = View.Details;
            resultList.FullRowSelect = true;
            resultList.Columns.Add("Item", 300);
            resultList.Columns.Add("Type", 100);
            resultList.Columns.Add("Result", 100);
            addFill(resultList);
            return resultList;
        }
    }
}
