/*
 * Shows a song's lyrics as a scrolling sequence of slide editors and keeps them in step with a
 * separate source text page. Slides are added one at a time by insertSlide, or all rebuilt from
 * the source by refreshDesignFromSource, which splits the text on header lines beginning with '#'.
 * Each slide's inner RichTextBox carries its 1-based slide number in Tag, and edits are pushed to
 * the source page under that number. Ctrl plus left-drag on a slide's text starts a move drag;
 * hovering over another slide moves the dragged slide there, renumbers every slide and regenerates
 * the source. setSourcePage must be called before inserting, editing or refreshing, because those
 * paths use sourcePage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;

namespace DalsaRio.SongEditor
{
    public class LyricsDesignPage : KryptonPage
    {
        /// <summary>
        /// Drag threshold box centred on the last mouse-down point; Rectangle.Empty means no press
        /// is active, so MouseMove will not start a drag.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        private Point screenOffset;

        /// <summary>
        /// Stays null until setSourcePage is called.
        /// </summary>
        private LyricsSourcePage sourcePage;
        private SongPage parentPage;

        public Panel DesignPanel { get; set; }


        public LyricsDesignPage(SongPage parentPage)
        {
            this.parentPage = parentPage;
            initPage();
        }

        #region Event Handlers

        private void designPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            DesignPanel.Focus();
        }


        #endregion

        #region Initialization

        private void initPage()
        {
            // Slide numbers come from each slide's position in this panel's Controls, so the order
            // of that collection is the order of the slides; AutoScroll lets long lyrics scroll.
            DesignPanel = new FlowLayoutPanel();
            DesignPanel.Dock = DockStyle.Fill;
            DesignPanel.AutoScroll = true;
            this.Controls.Add(DesignPanel);
            DesignPanel.MouseWheel += designPanel_MouseWheel;

            Text = "Designer";
            ImageSmall = null;
        }

        #endregion

        #region Updating

        public void setSourcePage(LyricsSourcePage sourcePage)
        {
            this.sourcePage = sourcePage;
        }

        public void refreshSourceFromDesign()
        {
            sourcePage.refreshSourceFromDesign();
        }

        /// <summary>
        /// Appends an empty slide at the end and gives it focus; Controls[0] is used as the slide's
        /// KryptonRichTextBox and Controls[1] as its caption Label.
        /// </summary>
        public void insertSlide()
        {
            Slide slide = new Slide();
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseDown += 
                new MouseEventHandler(lyricsSlide_MouseDown);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseUp += 
                new MouseEventHandler(lyricsSlide_MouseUp);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseMove += 
                new MouseEventHandler(lyricsSlide_MouseMove);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.DragEnter += 
                new DragEventHandler(lyricsSlide_DragEnter);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.DragOver += 
                new DragEventHandler(lyricsSlide_DragOver);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.GiveFeedback += 
                new GiveFeedbackEventHandler(slideDragSource_GiveFeedback);
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.TextChanged += 
                new EventHandler(lyricsSlide_TextChanged);

            slide.Tag = this;
            DesignPanel.Controls.Add(slide);
            // The number is the position plus one, e.g. adding to a panel that already holds two
            // slides gives IndexOf 2, so Tag 3 and the caption "Slide 3".
            int slideIndex = DesignPanel.Controls.IndexOf(slide) + 1;
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.Tag = slideIndex;
            (slide.Controls[1] as Label).Text = "Slide " + slideIndex;
            // Registers the new slide in the source with a lone newline as its empty content.
            sourcePage.updateSlideSource(slideIndex, "\n");
            (slide.Controls[0] as KryptonRichTextBox).Focus();
        }

        /// <summary>
        /// Wires a slide the same way as insertSlide but fills it with the given text, without
        /// calling updateSlideSource itself; the text is assigned after the handlers are attached.
        /// </summary>
        public void reinsertSlide(string slideText)
        {
            Slide slide = new Slide();
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseDown += 
               new MouseEventHandler(lyricsSlide_MouseDown);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseUp += 
               new MouseEventHandler(lyricsSlide_MouseUp);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.MouseMove += 
               new MouseEventHandler(lyricsSlide_MouseMove);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.DragEnter += 
               new DragEventHandler(lyricsSlide_DragEnter);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.DragOver += 
               new DragEventHandler(lyricsSlide_DragOver);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.GiveFeedback += 
               new GiveFeedbackEventHandler(slideDragSource_GiveFeedback);
           (slide.Controls[0] as KryptonRichTextBox).RichTextBox.TextChanged += 
               new EventHandler(lyricsSlide_TextChanged);

            slide.Tag = this;
            DesignPanel.Controls.Add(slide);
            int slideIndex = DesignPanel.Controls.IndexOf(slide) + 1;
            (slide.Controls[0] as KryptonRichTextBox).RichTextBox.Tag = slideIndex;
            (slide.Controls[1] as Label).Text = "Slide " + slideIndex;
            (slide.Controls[0] as KryptonRichTextBox).Text = slideText;
        }

        /// <summary>
        /// Relies on Tag holding the slide's current number, which reindexSlides refreshes after
        /// every move.
        /// </summary>
        private void lyricsSlide_TextChanged(object sender, EventArgs e)
        {
            RichTextBox textBox = (RichTextBox)sender;
            int slideIndex = (int)textBox.Tag;
            sourcePage.updateSlideSource(slideIndex, textBox.Text);
        }

        /// <summary>
        /// Disposes all current slides and builds one slide per piece of the split source text.
        /// </summary>
        public void refreshDesignFromSource()
        {
            string source = sourcePage.LyricsTextBox.Text;
            // Multiline pattern matching a whole line that starts with '#', including its newline;
            // e.g. "#1\nA\n#2\nB\n" splits into "", "A\n" and "B\n", and each piece, even the
            // empty one before the first header, becomes a slide. A '#' line with no trailing
            // newline is not matched.
            string regexp = @"(?m)^#.*\n";

            string[] split = System.Text.RegularExpressions.Regex.Split(source, regexp);
            // Copies the slides to a list before clearing the panel so they can still be disposed
            // once removed.
            List<Control> slides = DesignPanel.Controls.Cast<Control>().ToList();
            DesignPanel.Controls.Clear();

            foreach (Control control in slides)
            {
                control.Dispose();
            }
            
            foreach (string slide in split)
            {
                reinsertSlide(slide);
            }
        }


        /// <summary>
        /// Accepts only data stored under the RichTextBox type name, which is the format MouseMove
        /// uses when it starts the drag.
        /// </summary>
        private void lyricsSlide_DragEnter(object sender, DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetDataPresent(typeof(RichTextBox)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Reorders live while the pointer hovers: walks up from each RichTextBox to its
        /// KryptonRichTextBox, then its slide, then the panel, and moves the dragged slide to the
        /// hovered slide's position. E.g. dragging slide 1 over slide 3 puts it at index 2 and
        /// shifts the others up. This runs on every DragOver, so the source is regenerated many
        /// times during one drag.
        /// </summary>
        private void lyricsSlide_DragOver(object sender, DragEventArgs e)
        {
            base.OnDragOver(e);
            if (e.Data.GetData(typeof(RichTextBox)) != null)
            {
                RichTextBox from = (RichTextBox)e.Data.GetData(typeof(RichTextBox));
                KryptonRichTextBox fromContainer = (KryptonRichTextBox)from.Parent;
                TableLayoutPanel fromSlide = (TableLayoutPanel)fromContainer.Parent;
                FlowLayoutPanel slidePanel = (FlowLayoutPanel)fromSlide.Parent;
                int fromIndex = slidePanel.Controls.GetChildIndex(fromSlide);

                RichTextBox to = (RichTextBox)sender;
                KryptonRichTextBox toContainer = (KryptonRichTextBox)to.Parent;
                TableLayoutPanel toSlide = (TableLayoutPanel)toContainer.Parent;
                int toIndex = slidePanel.Controls.GetChildIndex(toSlide);

                slidePanel.Controls.SetChildIndex(fromSlide, toIndex);

                // Renumbers first so the Tags and captions match the new order before the source
                // is rebuilt from the design.
                reindexSlides();
                sourcePage.refreshSourceFromDesign();
            }
        }

        public void reindexSlides()
        {
            // Every control in the panel is cast to Slide here.
            foreach (Slide slide in DesignPanel.Controls)
            {

                int slideIndex = DesignPanel.Controls.IndexOf(slide) + 1;
                (slide.Controls[0] as KryptonRichTextBox).RichTextBox.Tag = slideIndex;
                (slide.Controls[1] as Label).Text = "Slide " + slideIndex;
            }
        }

        private void lyricsSlide_MouseDown(object sender, MouseEventArgs e)
        {
            // E.g. a 4x4 DragSize with a press at (10,10) gives the box (8,8,4,4); moves that stay
            // inside it do not count as a drag.
            Size dragSize = SystemInformation.DragSize;
            dragBoxFromMouseDown = new Rectangle(
                new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)),
                dragSize);
        }

        private void lyricsSlide_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void lyricsSlide_MouseMove(object sender, MouseEventArgs e)
        {
            bool ctrlDown = ((ModifierKeys & Keys.Control) == Keys.Control);
            // A drag needs the left button, Ctrl held, an active press and a pointer outside the
            // threshold box, so a plain drag still selects text.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (ctrlDown && dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    screenOffset = SystemInformation.WorkingArea.Location;
                    RichTextBox textBox = (RichTextBox)sender;
                    // Passes the text box itself as the drag data; DragOver finds the slide being
                    // moved from it.
                    textBox.DoDragDrop(
                       new DataObject("System.Windows.Forms.RichTextBox", textBox),
                       DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Draws its own cursor: the default arrow while a move is allowed over the target,
        /// NoMove2D otherwise.
        /// </summary>
        private void slideDragSource_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
                Cursor.Current = Cursors.Default;
            else
                Cursor.Current = Cursors.NoMove2D;
        }


        #endregion
    }
}
