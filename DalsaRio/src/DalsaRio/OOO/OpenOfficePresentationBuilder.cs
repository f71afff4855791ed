/*
 * Turns a list of presentation items into slides in a new OpenOffice Impress document through the
 * UNO API. createSlides opens the document via getImpressComponent. For each item it then either
 * empties a slide or loads the song and lays out its title, lyric pages and footer in processSong.
 * The pageCount field is shared by insertBlankSlide and processSong: the first slide reuses the
 * document's existing page 0, and each later slide is inserted at index pageCount, so slides
 * follow list order. Fonts, colours, alignments and flags come from the settings map by key, and a
 * missing key throws.
 */
using System;
using System.Collections.Generic;
using uno;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.presentation;
using unoidl.com.sun.star.style;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;
using DalsaRio.DataAccess.Linq;
using DalsaRio.EntityObjects;
using DalsaRio.DataBeans;
using DalsaRio.DataAccess;
using DalsaRio.DataObjects;
using System.Windows.Forms;
using DalsaRio.Exceptions;

namespace DalsaRio.OOO
{
    class OpenOfficePresentationBuilder : AbstractPresentationBuilder, IPresentationBuilder
    {
        /// <summary>
        /// Count of slides filled by this instance; it is not reset between createSlides calls, and
        /// it also decides where the next page is inserted.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// The open Impress document; createSlides sets it, and processSong then uses it as the
        /// factory for every new shape, so processSong must only run after it is set.
        /// </summary>
        XComponent xImpressComponent;
        /// <summary>
        /// Returns true once every item has its slides; any error shows a message box and is thrown
        /// again, so the method either returns true or throws.
        /// </summary>
        public bool createSlides(List<PWListData> presentationItems, Dictionary<String, PWSettingEO> settingsMap, IPWForm pwForm)
        {                                
            bool bResult = false;
            try
            {
                xImpressComponent = getImpressComponent();
                XDrawPagesSupplier xDrawPagesSupplier = (XDrawPagesSupplier) xImpressComponent;
                XDrawPages xDrawPages = xDrawPagesSupplier.getDrawPages();
                foreach (PWListData data in presentationItems)
                {
                    // The display name "<Blank Slide>" marks an item that becomes an empty slide
                    // instead of a song; the comparison is case-sensitive.
                    if (data.DisplayName.Equals("<Blank Slide>"))
                    {
                        pwForm.setStatus(String.Format("Creating blank slide..."));
                        insertBlankSlide(xDrawPages, xImpressComponent);
                    }
                    else
                    {
                        pwForm.setStatus(String.Format("Creating slides for song: {0}", data.DisplayName));
                        IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
                        // The ID is the song's string id, passed to the DAO as it stands.
                        PWSong song = songDAO.findSongById(data.ID);
                        processSong(song, xDrawPages, settingsMap);
                    }
                    // This status is set after each item, so it shows between items until the next
                    // item's status replaces it.
                    pwForm.setStatus("Finished creating slides.");
                }
                bResult = true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Error creating slides for OpenOffice Impress. " + e.Message, "Error creating slides", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw e;
            }
            return bResult;
        }

        /// <summary>
        /// Bootstraps a UNO connection to an office process and asks its Desktop service to create
        /// a new, empty Impress document.
        /// </summary>
        private XComponent getImpressComponent()
        {
            XComponent xImpressComponent = null;
            try
            {
                PropertyValue[] ppropValue = new PropertyValue[1];
                ppropValue[0] = new PropertyValue();
                // The Silent load property asks the office to load without showing dialogs.
                ppropValue[0].Name = "Silent";
                ppropValue[0].Value = new Any(true);
            
                XComponentContext xContext = uno.util.Bootstrap.bootstrap();
                XMultiServiceFactory xDocumentFactory = (XMultiServiceFactory) xContext.getServiceManager();
            
                XComponentLoader xDocumentLoader = (XComponentLoader) xDocumentFactory.createInstance("com.sun.star.frame.Desktop");
                // "private:factory/simpress" creates a new Impress document rather than opening a
                // file, and "_blank" puts it in a new frame.
                xImpressComponent = xDocumentLoader.loadComponentFromURL("private:factory/simpress", "_blank", 0, ppropValue);
                // While loading returns no document, it is tried again every three seconds, ten
                // times at most.
                int attempts = 0;
                while (xImpressComponent == null)
                {
                    // The counter is raised before it is checked, so up to ten reloads with three
                    // seconds of waiting each (about thirty seconds) happen before the exception.
                    if (++attempts > 10)
                        throw new System.Exception("OpenOffice Impress did not open a new document.");
                    System.Threading.Thread.Sleep(3000);
                    xImpressComponent = xDocumentLoader.loadComponentFromURL("private:factory/simpress", "_blank", 0, ppropValue);
                }
            }
            catch (System.Exception e)
            {
                // Errors are written to the console and passed on, so the caller reports the cause.
                Console.WriteLine(e.Message);
                throw;
            }
            return xImpressComponent;
        }

        /// <summary>
        /// Maps the setting strings Left, Right, Center and Justify to ParaAdjust, with Justify
        /// becoming BLOCK; null or any other text, including a different letter case, uses the
        /// given default.
        /// </summary>
        private void setTextHorizontalAlignment(XPropertySet xPropSet, string alignment, ParagraphAdjust defaultParaAdjust)
        {
            ParagraphAdjust paraAdjust;
            if (alignment != null && alignment.Equals("Left"))
            {
                paraAdjust = ParagraphAdjust.LEFT;                
            }
            else if (alignment != null && alignment.Equals("Right"))
            {
                paraAdjust = ParagraphAdjust.RIGHT;                
            }
            else if (alignment != null && alignment.Equals("Center"))
            {
                paraAdjust = ParagraphAdjust.CENTER;
            }
            else if (alignment != null && alignment.Equals("Justify"))
            {
                paraAdjust = ParagraphAdjust.BLOCK;
            }
            else
            {
                paraAdjust = defaultParaAdjust;
            }
            // The enum is wrapped in an Any together with its type so that UNO receives a
            // ParagraphAdjust value.
            xPropSet.setPropertyValue("ParaAdjust", new Any(typeof(ParagraphAdjust), paraAdjust));
        }

        /// <summary>
        /// Same pattern for vertical placement: Top, Bottom and Center are mapped, and null or
        /// anything else uses the given default.
        /// </summary>
        private void setTextVerticalAlignment(XPropertySet xPropSet, string alignment, TextVerticalAdjust defaultAdjust)
        {
            TextVerticalAdjust verticalAdjust;
            if (alignment != null && alignment.Equals("Top"))
            {                
                verticalAdjust = TextVerticalAdjust.TOP;
            }
            else if (alignment != null && alignment.Equals("Bottom"))
            {                
                verticalAdjust = TextVerticalAdjust.BOTTOM;
            }
            else if (alignment != null && alignment.Equals("Center"))
            {                
                verticalAdjust = TextVerticalAdjust.CENTER;
            }
            else
            {
                verticalAdjust = defaultAdjust;
            }
            xPropSet.setPropertyValue("TextVerticalAdjust", new Any(typeof(TextVerticalAdjust), verticalAdjust));
        }

        /// <summary>
        /// Bold and italic are applied each on its own, so a Bold and Italic style sets both.
        /// </summary>
        private void setFont(XPropertySet xTextPropSet, System.Drawing.Font font, System.Drawing.Color color)
        {
            // The System.Drawing size is passed straight on as CharHeight, which Impress reads in
            // points.
            xTextPropSet.setPropertyValue("CharHeight", new Any(font.Size));
            xTextPropSet.setPropertyValue("CharFontName", new Any(font.Name));
            xTextPropSet.setPropertyValue("CharFontFamily", new Any(font.FontFamily.ToString()));
            if (font.Bold)
            {
                // In the UNO scales, weight 150 is bold (100 is normal) and posture 2 is italic; a
                // font that is neither bold nor italic leaves both properties as the shape already
                // had them.
                xTextPropSet.setPropertyValue("CharWeight", new Any(150f));
            }
            if (font.Italic)
            {
                xTextPropSet.setPropertyValue("CharPosture", new Any(2));
            }
            string hex = Utils.ColorUtils.hexConvert(color);
            // The text from hexConvert is parsed as base 16 after its first character; for
            // example, "#FF0000" would give 0xFF0000, which is 16711680.
            xTextPropSet.setPropertyValue("CharColor", new Any(Convert.ToUInt32(hex.Substring(1), 16)));

        }

        /// <summary>
        /// Footer text always uses 14 pt and normal weight (100), taking only the family name from
        /// the given font and ignoring its size and style.
        /// </summary>
        private void setFooterFont(XPropertySet xTextPropSet, System.Drawing.Font font, System.Drawing.Color color)
        {
            xTextPropSet.setPropertyValue("CharHeight", new Any(14));            
            xTextPropSet.setPropertyValue("CharFontName", new Any(font.FontFamily.Name));            
            xTextPropSet.setPropertyValue("CharWeight", new Any(100f));

            string hex = Utils.ColorUtils.hexConvert(color);
            xTextPropSet.setPropertyValue("CharColor", new Any(Convert.ToUInt32(hex.Substring(1), 16)));           
        }

        /// <summary>
        /// Reuses page 0 for the very first slide and otherwise inserts a page at index pageCount.
        /// For example, the first call takes page 0 and sets pageCount to 1, and the next call
        /// inserts at index 1. Every shape on the chosen page is then removed.
        /// </summary>
        private void insertBlankSlide(XDrawPages xDrawPages, XComponent xImpressComponent)
        {
            Object oDrawPage = null;
            XDrawPage xDrawPage = null;                        

            if (pageCount <= 0)
            {
                oDrawPage = xDrawPages.getByIndex(0).Value;
            }
            else
            {
                oDrawPage = xDrawPages.insertNewByIndex(pageCount);
            }
            pageCount++;
                        
            xDrawPage = (XDrawPage)oDrawPage;

            // clear lyrics boxes, and add new blank slide
            while (xDrawPage.hasElements())
            {
                // Shapes are always taken from index 0, because each removal shifts the remaining
                // shapes down.
                Any xShapeAny = xDrawPage.getByIndex(0);
                XShape xShape = (XShape)xShapeAny.Value;
                xDrawPage.remove(xShape);
            }
        }

        /// <summary>
        /// Lays out one song over one or more slides. The first slide gets the optional title, the
        /// optional header rule and the first lyric block. Each further block gets a new page with
        /// its own lyrics shape. The footer and optional footer rule go only on the song's last
        /// slide, since xDrawPage then points at the page made for the final block.
        /// </summary>
        private void processSong(PWSong song, XDrawPages xDrawPages, Dictionary<String, PWSettingEO> settingsMap)
        {            
            Object oDrawPage = null;            
            XPropertySet xRun, xTextPropSet;
            XDrawPage xDrawPage = null;
            XMultiServiceFactory xDocumentFactory = null;
            Object oInstance = null;
            XShape xShape = null;
            System.Drawing.Font font = null;
            System.Drawing.Color fontColor = System.Drawing.Color.White;
            string ccliNumber = settingsMap["CCLINumber"].Value;
            string headerHorizontalRuleStr = settingsMap["HeaderHorizontalRule"].Value;
            // A null or empty flag counts as false; any other text must parse as a boolean or
            // bool.Parse throws.
            bool bHeaderHorizontalRule = (headerHorizontalRuleStr != null && headerHorizontalRuleStr.Length > 0) ? bool.Parse(headerHorizontalRuleStr) : false;
            string footerHorizontalRuleStr = settingsMap["FooterHorizontalRule"].Value;
            bool bFooterHorizontalRule = (footerHorizontalRuleStr != null && footerHorizontalRuleStr.Length > 0) ? bool.Parse(footerHorizontalRuleStr) : false;
            // Blocks are separated by a "#" at a line end, followed by \r\n, \n\r or \n. Empty
            // pieces are dropped, so "A#\nB" yields "A" and "B", and lyrics with no separator stay
            // as a single block.
            string[] lyricBlocks = song.Lyrics.Split(new string[] { "#\r\n", "#\n\r", "#\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Page choice matches insertBlankSlide: page 0 for the very first slide overall,
            // otherwise a new page at index pageCount.
            if (pageCount <= 0)
            {                
                oDrawPage = xDrawPages.getByIndex(0).Value;
            }
            else
            {
                oDrawPage = xDrawPages.insertNewByIndex(pageCount);
            }
            pageCount++;
            
            xDrawPage = (XDrawPage) oDrawPage;
            // clear lyrics boxes
            while (xDrawPage.hasElements())
            {
                Any xShapeAny = xDrawPage.getByIndex(0);
                XShape xlyricsshape = (XShape)xShapeAny.Value;
                xDrawPage.remove(xlyricsshape);
            }
            
            // The document itself acts as the service factory for the shapes placed on its pages.
            xDocumentFactory = (XMultiServiceFactory) xImpressComponent;            
            
            bool bDisplaySongAuthor = bool.Parse(settingsMap["DisplaySongAuthor"].Value);
            bool bDisplaySongTitle = bool.Parse(settingsMap["DisplaySongTitle"].Value);

            if (bDisplaySongTitle)
            {
                addSongTitle(song, settingsMap, xDrawPage, xDocumentFactory);
            }

            // The first lyric block goes into the shape created just below on the title page. This
            // shape gets no explicit position or size, unlike the lyrics shapes on later pages.
            bool isFirstPage = true;
            oInstance = xDocumentFactory.createInstance("com.sun.star.presentation.SubtitleShape");                                        
            xShape = (XShape) oInstance;                        
            xDrawPage.add(xShape);            
            xTextPropSet = (XPropertySet)xShape;
            string fontAlignment = settingsMap["SongLyricsVerticalAlignment"].Value;
            setTextVerticalAlignment(xTextPropSet, fontAlignment, TextVerticalAdjust.CENTER);

            string lyricsFont = settingsMap["LyricsFont"].Value;

            if (lyricsFont != null && lyricsFont.Length > 0)
            {
                font = Utils.FontUtils.convertStringToFont(lyricsFont);
            }
            else
            {
                // When no lyrics font is set, the default lyrics font is used.
                font = Utils.FontUtils.convertStringToFont(PWSettingConstants.getDefaultSettingsMap_OpenOffice()["LyricsFont"].Value);
            }

            string lyricsColor = settingsMap["LyricsFontColor"].Value;
            if (lyricsColor != null && lyricsColor.Length > 0)
            {
                // The colour setting is a signed 32-bit ARGB value for Color.FromArgb, where -1 is
                // opaque white; with no setting the lyrics stay white.
                int intValue = Convert.ToInt32(lyricsColor);
                fontColor = System.Drawing.Color.FromArgb(intValue);
            }
            
            foreach (String lyricBlock in lyricBlocks)
            {
                if (isFirstPage)
                {
                    if (bHeaderHorizontalRule)
                    {
                        // The header rule is drawn 400 units (1/100 mm, so 4 mm) above the first
                        // lyrics shape and is as wide as it.
                        xDrawPage.add(createHorizontalLine(xDocumentFactory, xShape, 400));
                    }
                    isFirstPage = false;
                }
                else
                {
                //insert a new page
                    oDrawPage = xDrawPages.insertNewByIndex(pageCount);
                    // Raising pageCount here keeps the next song's or blank slide's page after
                    // this one.
                    pageCount++;                    

                //insert textbox
                    xDrawPage = (XDrawPage) oDrawPage;                
                    oInstance = xDocumentFactory.createInstance("com.sun.star.presentation.SubtitleShape");                        
                
                    xShape = (XShape) oInstance;                            
                    xDrawPage.add(xShape);                
                
                    // Later lyric shapes get a fixed frame from y 1375 to 1375 + 17500 = 18875,
                    // which ends above the footer that starts at y 19000.
                    xShape.setPosition(new unoidl.com.sun.star.awt.Point(1200, 1375));
                    xShape.setSize(new unoidl.com.sun.star.awt.Size(25600, 17500));
                    
                    xTextPropSet = (XPropertySet)xShape;
                    fontAlignment = settingsMap["SongLyricsVerticalAlignment"].Value;
                    setTextVerticalAlignment(xTextPropSet, fontAlignment, TextVerticalAdjust.CENTER);
                }
                // Each block becomes one text portion, and alignment and font are applied to the
                // properties returned for that portion.
                xRun = ShapeHelper.addPortion(xShape, lyricBlock, false);
                string horizontalAlignment = settingsMap["SongLyricsAlignment"].Value;
                setTextHorizontalAlignment(xRun, horizontalAlignment, ParagraphAdjust.CENTER);
                setFont(xRun, font, fontColor);                
            }

            oInstance = xDocumentFactory.createInstance("com.sun.star.presentation.FooterShape");            
            xShape = (XShape) oInstance;                        
            xDrawPage.add(xShape);
            xShape.setPosition(new unoidl.com.sun.star.awt.Point(1200, 19000));
            xShape.setSize(new unoidl.com.sun.star.awt.Size(25600, 1500));

            XPropertySet xFooterPropSet = (XPropertySet) xShape;
            setTextVerticalAlignment(xFooterPropSet, null, TextVerticalAdjust.CENTER);

            String text = "";
            String copyright = song.Copyright;    
            if (copyright != null && copyright.Length > 0)
            {
                text += "© " + copyright + Environment.NewLine;
            }

            if (bDisplaySongAuthor)
            {
                String author = song.Author;
                if (author != null && author.Length > 0)
                {
                    text += "Words By: " + author + "    ";
                }
            }

            // The CCLI number comes from the settings, so it is the same on every song's footer.
            if (ccliNumber != null && ccliNumber.Length > 0)
            {
                text += "CCLI Number: " + ccliNumber;
            }

            xRun = ShapeHelper.addPortion(xShape, text, false);
            setFooterFont(xRun, font, fontColor);
            // Passing null makes the footer always left-aligned.
            setTextHorizontalAlignment(xRun, null, ParagraphAdjust.LEFT);

            if (bFooterHorizontalRule)
            {
                // The footer rule lies at y 19000 − 700 = 18300 and spans the footer's width.
                xDrawPage.add(createHorizontalLine(xDocumentFactory, xShape, 700));
            }
        }

        /// <summary>
        /// Adds a title shape to the song's first slide using getSongTitleText. The font comes from
        /// TitleFont or falls back to Arial 36 pt bold. The colour comes from TitleFontColor or
        /// falls back to -16777216, which is 0xFF000000, opaque black.
        /// </summary>
        private void addSongTitle(PWSong song, Dictionary<String, PWSettingEO> settingsMap, XDrawPage xDrawPage, XMultiServiceFactory xDocumentFactory)
        {
            Object oInstance = xDocumentFactory.createInstance("com.sun.star.presentation.TitleTextShape");
            XShape xTitleShape = (XShape)oInstance;
            
            xDrawPage.add(xTitleShape);
            
            XPropertySet xTitlePropSet = (XPropertySet)xTitleShape;                        
            string titleVerticalAlignment = settingsMap["SongTitleVerticalAlignment"].Value;
            setTextVerticalAlignment(xTitlePropSet, titleVerticalAlignment, TextVerticalAdjust.CENTER);

            string songTitleText = getSongTitleText(song, settingsMap);
            // The text is added first, and font and alignment are then set on the returned
            // portion.
            XPropertySet xRun = ShapeHelper.addPortion(xTitleShape, songTitleText, false);                        

            string titleFont = settingsMap["TitleFont"].Value;
            if (titleFont == null || titleFont.Length == 0)
            {
                titleFont = "Arial, 36pt, style=Bold";
            }

            System.Drawing.Font titleFontObj = Utils.FontUtils.convertStringToFont(titleFont);
            int titleColor;
            string tc = settingsMap["TitleFontColor"].Value;
            if (tc != null && tc.Length > 0)
            {
                titleColor = Convert.ToInt32(tc);
            }
            else
            {
                titleColor = -16777216;
            }
            System.Drawing.Color titleFontColor = System.Drawing.Color.FromArgb(titleColor);

            setFont(xRun, titleFontObj, titleFontColor);
            
            string titleHorizontalAlignment = settingsMap["SongTitleAlignment"].Value;
            setTextHorizontalAlignment(xRun, titleHorizontalAlignment, ParagraphAdjust.CENTER);
        }

        private XShape createHorizontalLine(XMultiServiceFactory xFactory, XShape adjacentShape, int verticalOffSet)
        {
            Object oInstance = xFactory.createInstance("com.sun.star.drawing.LineShape");
            XShape horizontalLine = (XShape)oInstance;
            XPropertySet xPropertySet = (XPropertySet)horizontalLine;
            xPropertySet.setPropertyValue("LineStyle", new Any(typeof(LineStyle), LineStyle.SOLID));
            xPropertySet.setPropertyValue("LineWidth", new Any(100));
            string hex = Utils.ColorUtils.hexConvert(System.Drawing.Color.Black);
            xPropertySet.setPropertyValue("LineColor", new Any(Convert.ToUInt32(hex.Substring(1), 16)));

            horizontalLine.setPosition(new unoidl.com.sun.star.awt.Point(adjacentShape.getPosition().X, adjacentShape.getPosition().Y - verticalOffSet));
            horizontalLine.setSize(new unoidl.com.sun.star.awt.Size(adjacentShape.getSize().Width, 0));
            return horizontalLine;
        }

        private XShape createHorizontalLine(XMultiServiceFactory xFactory, XShape adjacentShape)
        {
            // An offset of 0 puts the line on the adjacent shape's top edge.
            return createHorizontalLine(xFactory, adjacentShape, 0);
        }

    }
}
