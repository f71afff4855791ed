using System;
using System.Windows.Forms;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The first import step: what to import. Each choice carries the value that
    /// getSelectedImportOption returns, as ImportForm's import type constants.
    /// </summary>
    public class ImportOptionsPanel : ImportPanel
    {
        private FlowLayoutPanel choices = new FlowLayoutPanel();
        private RadioButton rbSongSelect;
        private RadioButton rbPW3;

        public ImportOptionsPanel(String panelName) : base(panelName)
        {
            setLabelText("Choose what to import.");
            choices.FlowDirection = FlowDirection.TopDown;
            choices.WrapContents = false;
            addChoice("Songs and collections from a .pwx file", 0).Checked = true;
            addChoice("Style settings from a .pwx file", 2);
            rbSongSelect = addChoice("Songs downloaded from SongSelect (a folder of .txt files)", 3);
            rbPW3 = addChoice("Songs from version 3.x (a folder of .txt files)", 4);
            addFill(choices);
        }

        private RadioButton addChoice(String text, int option)
        {
            RadioButton rb = new RadioButton();
            rb.Text = text;
            rb.Tag = option;
            rb.AutoSize = true;
            choices.Controls.Add(rb);
            return rb;
        }

        public int getSelectedImportOption()
        {
            foreach (RadioButton rb in choices.Controls)
            {
                if (rb.Checked)
                {
                    return (int)rb.Tag;
                }
            }
            return 0;
        }

        public void hideSongSelectImportOption()
        {
            rbSongSelect.Hide();
        }

        public void hidePW3ImportOption()
        {
            rbPW3.Hide();
        }
    }
}
