using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Drawing;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;
using System.Windows.Forms;
using DalsaRio.Utils;
using DalsaRio.EntityObjects;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataAccess;
using System.IO;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace DalsaRio
{
    /// <summary>
    /// Keeps per-build state in two fields, so one instance builds slides in order across all the
    /// items in a call.
    /// </summary>
    class PowerPointPresentationBuilder : AbstractPresentationBuilder, IPresentationBuilder
    {
        #region Member Fields
        /// <summary>
        /// Set by formatLyrics and read by addCopyrightInfo; stays black until a LyricsFontColor
        /// value is parsed, and keeps its value across songs.
        /// </summary>
        private Color lyricsColor = Color.Black;
        /// <summary>
        /// One-based insert position for the next slide; each builder adds at this index and then
        /// increments it, which keeps slides in list order.
        /// </summary>
        private int slideIndex = 1;
        #endregion

        #region IPresentationBuilder Members

        /// <summary>
        /// Returns true on success; on any exception it revokes the message filter, shows the error
        /// and rethrows, so it never returns false. A missing settings key throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public bool createSlides(List<PWListData> presentationItems, Dictionary<String, PWSettingEO> settingsMap, IPWForm pwForm)
        {
            try
            {
                // Registered before the first COM call so calls rejected while the presentation
                // program is busy can be retried. It is revoked at the end, or on an error.
                MessageFilter.Register();

                // Later steps use this application both to add the presentation and to show and
                // activate the window.
                PowerPoint.Application app = PowerPointUtils.getPowerPointApp();
                // msoTrue opens the new presentation in a window, which the app.Visible and
                // Activate calls below bring forward.
                PowerPoint.Presentation pptPres = app.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoTrue);

                String slideSize = settingsMap["SlideSize"].Value;
                // Only this exact string selects 16:9; any other value, including an empty one,
                // gives the 4:3 on-screen size.
                if (slideSize.Equals("Widescreen (16:9)"))
                {
                    pptPres.PageSetup.SlideSize = PpSlideSizeType.ppSlideSizeOnScreen16x9;
                }
                else
                {
                    pptPres.PageSetup.SlideSize = PpSlideSizeType.ppSlideSizeOnScreen;
                }

                String templatesDirPath = PWConstants.PW_DEFAULT_TEMPLATES_PATH;
                String backgroundTemplateName = settingsMap["BackgroundTemplate"].Value;
                // The .pot name is tried first and the .potx name only if that file is missing.
                String backgroundTemplate = templatesDirPath + "/" + backgroundTemplateName + ".pot";

                // if the .pot file doesn't exist, try the .potx extension
                if (!File.Exists(backgroundTemplate))
                {
                    backgroundTemplate = templatesDirPath + "/" + backgroundTemplateName + ".potx";

                    if (!File.Exists(backgroundTemplate))
                    {
                        // The build still goes on without a template, so the slides keep the
                        // default design.
                        MessageBox.Show("Template: " + backgroundTemplate + " not found.", "template not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        applyTemplate(pptPres, backgroundTemplate);
                    }
                }
                else
                {
                    applyTemplate(pptPres, backgroundTemplate);
                }

                // Items are handled in list order, and each builder advances slideIndex, so the
                // deck follows the list.
                foreach (PWListData pwListData in presentationItems)
                {
                    // This display name marks a blank slide; any other item is looked up by ID as
                    // a song.
                    if (pwListData.DisplayName.Equals("<Blank Slide>"))
                    {
                        pwForm.setStatus(String.Format("Creating blank slide..."));
                        insertBlankSlide(pptPres);
                    }
                    else
                    {
                        pwForm.setStatus(String.Format("Creating slides for song: {0}", pwListData.DisplayName));
                        createSlides(pptPres, pwListData, settingsMap);
                    }
                }

                // With an empty list no slides are made and no final status is shown, but
                // PowerPoint is still displayed with an empty presentation.
                if (presentationItems.Count > 0)
                {
                    pwForm.setStatus("Finished creating slides.");
                }


                //show the PowerPoint instance
                    app.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                    // Restores a minimised or maximised window to normal before Activate brings it
                    // to the front.
                    if (app.WindowState != PpWindowState.ppWindowNormal)
                    {
                        app.WindowState = PpWindowState.ppWindowNormal;
                    }
                    app.Activate();


                // Trigger garbage collection to attempt to cleanup any wayward COM references.  
                app = null;
                // Dropping the local reference and collecting lets the runtime release COM
                // wrappers it no longer holds.
                GC.Collect();

                MessageFilter.Revoke();
                return true;
            }
            catch (Exception e)
            {
                // Revoked before the modal message box so the filter is not left registered while
                // the error is shown.
                MessageFilter.Revoke();
                MessageBox.Show("Error creating PowerPoint slides. " + e.Message, "Error creating slides", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw e;
            }
        }

        private void createSlides(PowerPoint.Presentation pptPres, PWListData pwListData, Dictionary<String, PWSettingEO> settingsMap)
        {
            try
            {
                IPWSongDAO songDao = PWDAOFactory.getPWSongDAO();

                PWSong song = songDao.findSongById(pwListData.ID);
                String ccliNumber = settingsMap["CCLINumber"].Value;
                String tempHeader = settingsMap["HeaderHorizontalRule"].Value;
                // An empty or null value counts as false; any other value must parse as true or
                // false (case is ignored), or Boolean.Parse throws.
                Boolean insertHeaderHorizontalRule = ((tempHeader != null && tempHeader.Length > 0) ? Boolean.Parse(tempHeader) : false);
                String tempFooter = settingsMap["FooterHorizontalRule"].Value;
                Boolean insertFooterHorizontalRule = ((tempFooter != null && tempFooter.Length > 0) ? Boolean.Parse(tempFooter) : false);

                // Sections are split on a '#' at the end of a line, and empty pieces are dropped;
                // for example "A\r\nB#\r\n#\nC" gives two sections, "A\r\nB" and "C".
                String[] lyricsArray = song.Lyrics.Split(new string[] { "#\r\n", "#\n\r", "#\n" }, StringSplitOptions.RemoveEmptyEntries);

                Boolean isFirstSlide = true;
                // The text layout gives this slide a title placeholder and a body placeholder; the
                // body is Placeholders[2].
                Slide copyrightSlide = pptPres.Slides.Add(slideIndex, PpSlideLayout.ppLayoutText);
                // Parsed directly, unlike the rule flags, so an empty value here throws a
                // FormatException.
                Boolean displayAuthor = Boolean.Parse(settingsMap["DisplaySongAuthor"].Value);

                Boolean displaySongTitle = Boolean.Parse(settingsMap["DisplaySongTitle"].Value);
                if (displaySongTitle)
                {
                    addSongTitle(settingsMap, song, copyrightSlide);
                }
                // The title bounds are read after the title is set and are used both for the
                // header rule and to place the lyrics on later slides.
                Single top = copyrightSlide.Shapes.Title.Top;
                Single left = copyrightSlide.Shapes.Title.Left;
                Single height = copyrightSlide.Shapes.Title.Height;
                Single width = copyrightSlide.Shapes.Title.Width;
                // Set before the loop so that, when a song has no sections, the footer is placed
                // under this slide's empty body and slideIndex is not advanced for it.
                Microsoft.Office.Interop.PowerPoint.Shape lyricsArea = copyrightSlide.Shapes.Placeholders[2];

                foreach (String section in lyricsArray)
                {
                    if (isFirstSlide)
                    {
                        // The first section goes into the body of the slide that already holds the
                        // title, so no new slide is added for it.
                        lyricsArea = copyrightSlide.Shapes.Placeholders[2];
                        if (insertHeaderHorizontalRule)
                        {
                            //insert a horizontal line
                            float shapeYPosition = top + height;
                            // The rule runs along the bottom edge of the title placeholder across
                            // its full width, and appears only on the first slide of a song.
                            Microsoft.Office.Interop.PowerPoint.Shape line = copyrightSlide.Shapes.AddLine(left, shapeYPosition, left + width, shapeYPosition);
                            line.Line.Weight = 3.0f;
                            // add the color, if none is specified then use black.
                            String lyricsFontColor = settingsMap["LyricsFontColor"].Value;
                            if (lyricsFontColor != null && lyricsFontColor.Length > 0)
                            {
                                // The setting holds a packed ARGB integer; for example "-16776961"
                                // is 0xFF0000FF, which is blue, and ToOle turns it into the BGR
                                // value 16711680 that PowerPoint expects.
                                Int32 colorInt = Convert.ToInt32(lyricsFontColor);
                                Color color = Color.FromArgb(colorInt);
                                line.Line.ForeColor.RGB = ColorTranslator.ToOle(color);
                            }
                            else
                            {
                                line.Line.ForeColor.RGB = ColorTranslator.ToOle(Color.Black);
                            }
                        }
                        isFirstSlide = false;
                    }
                    else
                    {
                        copyrightSlide = pptPres.Slides.Add(slideIndex, PpSlideLayout.ppLayoutText);
                        // Once the title is deleted, the body placeholder becomes Placeholders[1],
                        // which is why the next line reads index 1.
                        copyrightSlide.Shapes.Placeholders[1].Delete();
                        lyricsArea = copyrightSlide.Shapes.Placeholders[1];
                        // Moves the body up to just below where the title began and grows it; with
                        // a title at top 20 and height 100, the body starts at 50 and grows by 90.
                        lyricsArea.Top = top + 30f;
                        lyricsArea.Height = lyricsArea.Height + height - 10f;
                    }
                    lyricsArea.TextFrame.TextRange.Text = section;
                    // Formatting runs after the text is set so that it applies to the whole text
                    // range, and it also updates lyricsColor for the footer.
                    formatLyrics(settingsMap, lyricsArea);
                    // Advanced only once a section is placed, so the next slide, whether of this
                    // song or the next item, goes after this one.
                    slideIndex++;
                }
                {
                    // lyricsArea is now the body of the last slide made; for a body at top 150
                    // with height 300, the footer box starts at 430, and any footer rule sits at
                    // 425.
                    float shapeYPosition = lyricsArea.Top + lyricsArea.Height - 20f;
                    addCopyrightInfo(settingsMap, copyrightSlide, song, ccliNumber, shapeYPosition, insertFooterHorizontalRule, displayAuthor);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Adds a slide with no master graphics and a solid black background at slideIndex, then
        /// advances the index.
        /// </summary>
        private void insertBlankSlide(PowerPoint.Presentation pptPres)
        {
            Slide blankSlide = pptPres.Slides.Add(slideIndex, PpSlideLayout.ppLayoutBlank);
            // Without these two steps the master's background and shapes would still show behind
            // the black fill.
            blankSlide.FollowMasterBackground = MsoTriState.msoFalse;
            blankSlide.DisplayMasterShapes = MsoTriState.msoFalse;
            blankSlide.Background.Fill.Visible = MsoTriState.msoTrue;
            blankSlide.Background.Fill.ForeColor.RGB = ColorTranslator.ToOle(Color.Black);
            blankSlide.Background.Fill.Transparency = 0.0f;
            blankSlide.Background.Fill.Solid();
            slideIndex++;
        }


        /// <summary>
        /// Applies the lyrics alignment, vertical anchor, font and colour settings to the text of
        /// one shape, and records the colour in lyricsColor.
        /// </summary>
        private void formatLyrics(Dictionary<String, PWSettingEO> settingsMap, Microsoft.Office.Interop.PowerPoint.Shape lyricsTextArea)
        {
            System.Drawing.Font font = null;

            String alignment = settingsMap["SongLyricsAlignment"].Value;
            PpParagraphAlignment paragraphAlignment;
            // Matching is exact and case-sensitive; a null or unknown value falls back to centred
            // text.
            if (alignment != null && alignment.Equals("Left"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignLeft;
            }
            else if (alignment != null && alignment.Equals("Right"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignRight;
            }
            else if (alignment != null && alignment.Equals("Center"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignCenter;
            }
            else if (alignment != null && alignment.Equals("Justify"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignJustify;
            }
            else
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignCenter;
            }
            lyricsTextArea.TextFrame.TextRange.ParagraphFormat.Alignment = paragraphAlignment;

            String verticalAlignment = settingsMap["SongLyricsVerticalAlignment"].Value;
            MsoVerticalAnchor vertAlignment;
            if (verticalAlignment != null && verticalAlignment.Equals("Top"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorTop;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Bottom"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorBottom;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Center"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            else
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            lyricsTextArea.TextFrame.VerticalAnchor = vertAlignment;

            String fontName = settingsMap["LyricsFont"].Value;
            if (fontName != null && fontName.Length > 0)
            {
                // Only the name, size, italic and bold of the parsed font are copied onto the
                // text; other font attributes are not set here.
                font = FontUtils.convertStringToFont(fontName);

                lyricsTextArea.TextFrame.TextRange.Font.Name = font.Name;
                lyricsTextArea.TextFrame.TextRange.Font.Size = font.Size;
                lyricsTextArea.TextFrame.TextRange.Font.Italic = font.Italic ? MsoTriState.msoTrue : MsoTriState.msoFalse;
                lyricsTextArea.TextFrame.TextRange.Font.Bold = font.Bold ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            }

            String colorString = settingsMap["LyricsFontColor"].Value;
            if (colorString != null && colorString.Length > 0)
            {
                // Convert.ToInt32 throws on a value that is not a whole number; when the setting
                // is empty the text keeps its existing colour and lyricsColor keeps its last
                // value.
                Int32 intColor = Convert.ToInt32(colorString);
                lyricsColor = Color.FromArgb(intColor);
                lyricsTextArea.TextFrame.TextRange.Font.Color.RGB = ColorTranslator.ToOle(lyricsColor);
            }
        }

        /// <summary>
        /// Writes the song title text into the slide's title placeholder, then applies the title
        /// alignment, anchor, font and colour settings in the same way as formatLyrics, except that
        /// it does not touch lyricsColor.
        /// </summary>
        private void addSongTitle(Dictionary<String, PWSettingEO> settingsMap, PWSong song, Slide slide)
        {
            System.Drawing.Font font = null;
            Color color = Color.Black;
            // The title text is built by the base class from the song and the settings.
            String titleText = getSongTitleText(song, settingsMap);
            slide.Shapes.Title.TextFrame.TextRange.Text = titleText;

            String alignment = settingsMap["SongTitleAlignment"].Value;
            PpParagraphAlignment paragraphAlignment;
            if (alignment != null && alignment.Equals("Left"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignLeft;
            }
            else if (alignment != null && alignment.Equals("Right"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignRight;
            }
            else if (alignment != null && alignment.Equals("Center"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignCenter;
            }
            else if (alignment != null && alignment.Equals("Justify"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignJustify;
            }
            else
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignCenter;
            }
            slide.Shapes.Title.TextFrame.TextRange.ParagraphFormat.Alignment = paragraphAlignment;

            String verticalAlignment = settingsMap["SongTitleVerticalAlignment"].Value;
            MsoVerticalAnchor vertAlignment;
            if (verticalAlignment != null && verticalAlignment.Equals("Top"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorTop;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Bottom"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorBottom;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Center"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            else
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            slide.Shapes.Title.TextFrame.VerticalAnchor = vertAlignment;

            String fontName = settingsMap["TitleFont"].Value;
            if (fontName != null && fontName.Length > 0)
            {
                font = FontUtils.convertStringToFont(fontName);

                slide.Shapes.Title.TextFrame.TextRange.Font.Name = font.Name;
                slide.Shapes.Title.TextFrame.TextRange.Font.Size = font.Size;
                slide.Shapes.Title.TextFrame.TextRange.Font.Italic = font.Italic ? MsoTriState.msoTrue : MsoTriState.msoFalse;
                slide.Shapes.Title.TextFrame.TextRange.Font.Bold = font.Bold ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            }

            // This colour is used only for the title; the footer colour comes from lyricsColor
            // instead.
            String colorString = settingsMap["TitleFontColor"].Value;
            if (colorString != null && colorString.Length > 0)
            {
                Int32 intColor = Convert.ToInt32(colorString);
                color = Color.FromArgb(intColor);
                slide.Shapes.Title.TextFrame.TextRange.Font.Color.RGB = ColorTranslator.ToOle(color);
            }
        }

        private void createSlide(PowerPoint.Slide slide, String content)
        {
            slide.Shapes.Placeholders[1].TextFrame.TextRange.InsertAfter(content).IndentLevel = 1;
        }

        private void addAuthor(PowerPoint.Slide slide, String authorInfo, float top)
        {
            float left = slide.Shapes.Placeholders[1].Left;
            float width = slide.Shapes.Placeholders[1].Width;
            float height = 100;
            Microsoft.Office.Interop.PowerPoint.Shape authorTextbox = slide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, left, top, width, height);
            authorTextbox.TextFrame.TextRange.Text = authorInfo;
        }

        private void addCopyrightInfo(Dictionary<String, PWSettingEO> settingsMap, PowerPoint.Slide slide, PWSong song, String ccliNumber, float top, Boolean insertFooterHorizontalRule, Boolean displayAuthor)
        {
            float left = slide.Shapes.Placeholders[1].Left;
            float width = slide.Shapes.Placeholders[1].Width;
            float height = 100;

            if (insertFooterHorizontalRule)
            {
                // The rule sits 5 points above the text box and uses the lyrics colour setting, or
                // black when it is empty.
                float shapeYPosition = top - 5;

                //insert a horizontal line
                Microsoft.Office.Interop.PowerPoint.Shape line = slide.Shapes.AddLine(left, shapeYPosition, left + width, shapeYPosition);
                line.Line.Weight = 3.0f;
                // add the color, if none is specified then use black.
                String lyricsFontColor = settingsMap["LyricsFontColor"].Value;
                if (lyricsFontColor != null && lyricsFontColor.Length > 0)
                {
                    Int32 colorInt = Convert.ToInt32(lyricsFontColor);
                    Color color = Color.FromArgb(colorInt);
                    line.Line.ForeColor.RGB = ColorTranslator.ToOle(color);
                }
                else
                {
                    line.Line.ForeColor.RGB = ColorTranslator.ToOle(Color.Black);
                }
            }

            Microsoft.Office.Interop.PowerPoint.Shape copyrightTextbox = slide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, left, top, width, height);
            String author = song.Author;
            String copyright = song.Copyright;
            if((ccliNumber != null && ccliNumber.Length > 0) || (author != null && author.Length > 0))
            {
                copyright = copyright + System.Environment.NewLine;
                if (displayAuthor && author != null && author.Length > 0)
                {
                    copyright = copyright + "Words By: " + author + "    ";
                }
                if(ccliNumber != null && ccliNumber.Length > 0)
                {
                    copyright = copyright + "CCLI Number: " + ccliNumber;
                }
            }
            copyrightTextbox.TextFrame.TextRange.Text = copyright;
            // Uses the colour recorded by the last formatLyrics call, or black when none was
            // parsed.
            copyrightTextbox.TextFrame.TextRange.Font.Color.RGB = ColorTranslator.ToOle(lyricsColor);
            
            String alignment = settingsMap["CopyrightAlignment"].Value;
            PpParagraphAlignment paragraphAlignment;
            if (alignment != null && alignment.Equals("Left"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignLeft;
            }
            else if (alignment != null && alignment.Equals("Right"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignRight;
            }
            else if (alignment != null && alignment.Equals("Center"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignCenter;
            }
            else if (alignment != null && alignment.Equals("Justify"))
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignJustify;
            }
            else
            {
                paragraphAlignment = PpParagraphAlignment.ppAlignLeft;
            }
            copyrightTextbox.TextFrame.TextRange.ParagraphFormat.Alignment = paragraphAlignment;

            String verticalAlignment = settingsMap["CopyrightVerticalAlignment"].Value;
            MsoVerticalAnchor vertAlignment;
            if (verticalAlignment != null && verticalAlignment.Equals("Top"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorTop;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Bottom"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorBottom;
            }
            else if (verticalAlignment != null && verticalAlignment.Equals("Center"))
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            else
            {
                vertAlignment = MsoVerticalAnchor.msoAnchorMiddle;
            }
            copyrightTextbox.TextFrame.VerticalAnchor = vertAlignment;
        }

        /// <summary>
        /// Applies the design template file at the given path to the whole presentation.
        /// </summary>
        private void applyTemplate(PowerPoint.Presentation pptPres, String templatePath)
        {
            pptPres.ApplyTemplate(templatePath);
        }
        #endregion
    }
}
