using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace DalsaRio.SongEditor
{
    /// <summary>
    /// A page displaying the song lyrics sources
    /// </summary>
    public class LyricsSourcePage : KryptonPage
    {
        public KryptonRichTextBox LyricsTextBox { get; set; }

        /// <summary>
        /// A reference to the sister design page
        /// </summary>
        private LyricsDesignPage designPage;

        /// <summary>
        /// A flag indicating whether the lyric source has changed without updating the design
        /// </summary>
        private bool sourceChanged;
        private SongPage parentPage;

        /// <summary>
        /// Constructor
        /// </summary>
        public LyricsSourcePage(SongPage parentPage)
        {
            this.parentPage = parentPage;
            initPage();
        }

        /// <summary>
        /// Initializes the class
        /// </summary>
        private void initPage()
        {
        
            Text = "Source";
            ImageSmall = null;

            LyricsTextBox = new KryptonRichTextBox();
            LyricsTextBox.StateCommon.Border.Draw = InheritBool.False;
            LyricsTextBox.Dock = DockStyle.Fill;

            LyricsTextBox.StateCommon.Content.Font = Constants.DEFAULT_FONT;

            LyricsTextBox.Text = "";
            LyricsTextBox.TextChanged += new EventHandler(LyricsTextBox_TextChanged);
            LyricsTextBox.LostFocus+=new EventHandler(LyricsTextBox_LostFocus);
            LyricsTextBox.Tag = this;

            this.Controls.Add(LyricsTextBox);

        }

        //
        // Called when the requirement for a design refresh occurs
        //
        private void LyricsTextBox_LostFocus(object sender, EventArgs e)
        {
            // The design is rebuilt only when focus leaves the box after a change, not on each
            // keystroke; designPage must already be set.
            if (sourceChanged)
            {
                designPage.refreshDesignFromSource();
                sourceChanged = false;
            }
        }

        private void LyricsTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text set from code also raises TextChanged, so refreshSourceFromDesign and
            // updateSlideSource set this flag too.
            sourceChanged = true;
        }

        public void setDirty(bool dirty)
        {
            parentPage.setDirty(dirty);
        }

        /// <summary>
        /// Refreshes the design from the source
        /// </summary>
        public void refreshDesignFromSource()
        {
            designPage.refreshDesignFromSource();
        }


        /// <summary>
        /// Refreshes the source from the design elements
        /// </summary>
        public void refreshSourceFromDesign()
        {
            StringBuilder updatedLyrics = new StringBuilder();

            string line = null;

            // Slides are read in panel order, and every child must be a Slide or the loop cast
            // throws. An empty panel gives empty text.
            foreach (Slide item in designPage.DesignPanel.Controls)
            {
                // A separator goes before every slide but the first. Slides "A" and "B" give
                // "A\n#\r\nB\n", because AppendLine adds Environment.NewLine.
                if (line != null)
                {
                    updatedLyrics.AppendLine("#");
                }

                line = ((KryptonRichTextBox)item.Controls[0]).Text;

                // Pad the end of the last line with a carriage return so that
                // the next slide starts on a new line
                if (!line.EndsWith("\n"))
                    line += "\n";

                updatedLyrics.Append(line);
            }

            LyricsTextBox.Text = updatedLyrics.ToString();
        }

        /// <summary>
        /// Sets a reference to the design page
        /// </summary>
        /// <param name="designPage">The design page</param>
        public void setDesignPage(LyricsDesignPage designPage)
        {
            this.designPage = designPage;
        }

        /// <summary>
        /// Called by the design page when the design has been modified
        /// </summary>
        /// <param name="slideNo"></param>
        /// <param name="text"></param>
        public void updateSlideSource(int slideNo, string text)
        {
            // we have to update
            //
            // (1) The XML lyrics source
            string currentText = this.LyricsTextBox.Text;
            // A match runs from a '#' that starts a line to the end of that line, so both "#\n" and
            // "#\r\n" separators split, and a '#' inside a lyric line does not. "A\n#\r\nB\n" splits
            // into "A\n" and "B\n".
            string regEx = "(?m)^#.*\n";
            string[] splitLyrics = System.Text.RegularExpressions.Regex.Split(currentText, regEx);
            try
            {
                // slideNo counts from 1, and any number past the last slide appends one new slide
                // at the end.
                if (slideNo > splitLyrics.Length)
                {
                    // Pad the end of the last line with a carriage return so that
                    // the next slide starts on a new line
                    if (!currentText.EndsWith("\n"))
                        currentText += "\n";

                    currentText += "#" + Environment.NewLine + text;
                }
                else
                {
                    if (!text.EndsWith("\n"))
                        text += "\n";

                    // A slideNo of zero or less throws here, and the catch leaves the text as it
                    // was.
                    splitLyrics[slideNo-1] = text;

                    // Every separator is rewritten as "#\n". With "A\n#\r\nB\n", slideNo 2 and
                    // text "C", the result is "A\n#\nC\n".
                    string splitChar = "#\n";
                    currentText = String.Join(splitChar, splitLyrics);
                }
            }
            catch (IndexOutOfRangeException)
            {
                // do nothing
            }

            this.LyricsTextBox.Text = currentText;
        }
    }


}
