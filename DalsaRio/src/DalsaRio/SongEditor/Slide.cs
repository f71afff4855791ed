/*
 * Builds one lyric slide as a two-row panel, with a bordered rich text box on top and a
 * slide-number label below. The text box has a context menu whose Delete item points back to this
 * slide. On Delete, the slide removes itself from the LyricsDesignPage stored in its own Tag, asks
 * that page to reindex and refresh the source, then disposes itself. Tag must hold a
 * LyricsDesignPage before Delete is used, or the casts in DeleteSlide fail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalsaRio.SongEditor
{
    /// <summary>
    /// A single part of a song.
    /// </summary>
    class Slide : TableLayoutPanel
    {

        /// <summary>
        /// The index of the slide
        /// </summary>
        Label slideNo_Label;

        /// <summary>
        /// Constructor
        /// </summary>
        public Slide()
        {
            init();
        }

        /// <summary>
        /// Initializes the class
        /// </summary>
        private void init()
        {

            // The 175 px text row plus the 20 px label row fit inside the 200 px height, and the
            // single 300 px column matches the text box width.
            RowCount = 2;
            ColumnCount = 1;

            Height = 200;
            Width = 300;

            CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            BackColor = System.Drawing.SystemColors.Control;
            Padding = new Padding(0, 0, 0, 0);

            ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));

            RowStyles.Add(new RowStyle(SizeType.Absolute, 175f));
            RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));

            Dock = DockStyle.None;

            // The text box is not docked; it keeps its own 300 by 175 size, matching the fixed top
            // cell.
            KryptonRichTextBox textBox = new KryptonRichTextBox();
            textBox.StateCommon.Border.Draw = InheritBool.True;
            textBox.Dock = DockStyle.None;

            textBox.StateCommon.Content.Font = Constants.DEFAULT_FONT;
            textBox.InputControlStyle = InputControlStyle.Standalone;
            textBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            textBox.StateCommon.Border.Rounding = 11;
            textBox.StateCommon.Border.Width = 2;
            textBox.StateCommon.Border.Color1 = Color.Gray;
            textBox.StateCommon.Border.Color2 = Color.LightGray;
            textBox.StateCommon.Border.ColorStyle = PaletteColorStyle.FadingStandalone;
            textBox.StateCommon.Border.ColorAngle = 45;
            textBox.Text = "";
            textBox.Height = 175;
            textBox.Width = 300;
            textBox.StateCommon.BorderStyle = PaletteBorderStyle.ControlStandaloneExtraRounded;
            textBox.StateCommon.Back.Color1 = Color.GhostWhite;

            //
            // Build the context menu
            //
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("DalsaRio.SongEditor.Properties.Resources", this.GetType().Assembly);
            // If no resource has this name, GetObject returns null and the Delete item shows no
            // icon.
            Image image = (System.Drawing.Image)resources.GetObject("DeleteHS");

            KryptonContextMenu menu = new KryptonContextMenu();
            KryptonContextMenuItems items = new KryptonContextMenuItems();
            KryptonContextMenuItem deleteSlideMenuItem = new KryptonContextMenuItem();
            deleteSlideMenuItem.Click += new EventHandler(this.deleteSlideMenuItem_Click);
            deleteSlideMenuItem.Text = "Delete";
            deleteSlideMenuItem.Image = image;
            // The item's Tag points back to this slide so the click handler knows which slide to
            // delete.
            deleteSlideMenuItem.Tag = this;

            items.Items.Add(deleteSlideMenuItem);
            menu.Items.Add(items);

            // This context button on the text box's far top edge is what opens the Delete menu.
            ButtonSpecAny menuButtonSpec = new ButtonSpecAny();
            menuButtonSpec.Type = PaletteButtonSpecStyle.Context;
            menuButtonSpec.Edge = PaletteRelativeEdgeAlign.Far;
            menuButtonSpec.Orientation = PaletteButtonOrientation.FixedTop;
            menuButtonSpec.KryptonContextMenu = menu;
            textBox.ButtonSpecs.Add(menuButtonSpec);
            //
            // End of menu
            //

            // enable drag n  drop
            textBox.RichTextBox.AllowDrop = true;

            // The text box is added first so that it is Controls[0];
            // LyricsSourcePage.refreshSourceFromDesign reads each slide's text by casting
            // Controls[0] to KryptonRichTextBox.
            this.Controls.Add(textBox, 0, 0);

            // add the slide number
            slideNo_Label = new Label();
            // Every new slide starts labelled as Slide 1.
            slideNo_Label.Text = "Slide 1  ";
            slideNo_Label.AutoSize = false;
            slideNo_Label.Dock = DockStyle.Fill;
            slideNo_Label.TextAlign = ContentAlignment.TopCenter;
            this.Controls.Add(slideNo_Label, 0, 1);
            textBox.Tag = slideNo_Label;
        }

        private void deleteSlideMenuItem_Click(object sender, EventArgs e)
        {
            KryptonContextMenuItem item = (KryptonContextMenuItem)sender;
            DeleteSlide((TableLayoutPanel)item.Tag);
        }

        /// <summary>
        /// Delete a slide
        /// </summary>
        /// <param name="panel">The slide to delete</param>
        /// <returns></returns>
        private bool DeleteSlide(TableLayoutPanel panel)
        {
            // The slide leaves DesignPanel before reindexSlides and refreshSourceFromDesign run,
            // so both see only the remaining slides. It is disposed only after they finish.
            if (panel != null)
            {
                ((LyricsDesignPage)Tag).DesignPanel.Controls.Remove(panel);
                ((LyricsDesignPage)Tag).reindexSlides();
                ((LyricsDesignPage)Tag).refreshSourceFromDesign();
                panel.Dispose();
            }
            else
                return false;

            // Returns false only for a null panel; the menu path passes the item's Tag, which is
            // this slide, so it returns true there.
            return true;
        }
    }
}
