/*
 * Runs the two slide builders, OpenOffice Impress and PowerPoint, on lists of songs and blank
 * slides and checks what they produced. Results are read back through Desktop.LastLoaded and
 * PowerPointApplication.Last. Each test stores songs with Song and builds a settings map with
 * Settings. Build then creates the internal builder by type name and calls createSlides with the
 * items, the settings and a StatusLog. Pages are compared as "kind: text" strings through the two
 * Texts overloads, and the status lines are compared in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataBeans;
using DalsaRio.EntityObjects;
using DalsaRio.Utils;
using PowerPointStandIn;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.style;
using Xunit;

namespace DalsaRio.Tests
{
    /// <summary>
    /// The two slide builders as the "Create Slides" button calls them, read back from the office stand-ins.
    /// </summary>
    public class SlidesTests : IDisposable
    {
        /// <summary>
        /// Full type names, looked up by Build in the program's assembly.
        /// </summary>
        private const string IMPRESS = "DalsaRio.OOO.OpenOfficePresentationBuilder";
        private const string POWERPOINT = "DalsaRio.PowerPointPresentationBuilder";

        private readonly string folder = TestDatabase.Create();
        /// <summary>
        /// One log per test collects every status the builder reports, in order.
        /// </summary>
        private readonly StatusLog log = new StatusLog();

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ImpressShowsACollectionOfTwoSongsAndABlankSlide()
        {
            // Both songs are stored first, so their IDs are real database IDs; the blank item uses
            // the fixed "BlankSlide" ID.
            List<PWListData> items = new List<PWListData> { Song("Grace", "Amazing Grace", "John Newton", "12", "Verse one\n#\nVerse two\n", "Public Domain"), Blank(), Song("Holy", "Holy Holy Holy", "", "", "Only verse\n", "") };

            Build(IMPRESS, items, Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice()));

            List<DrawPage> pages = Desktop.LastLoaded.Pages;
            // Four pages: two for the two-verse song, one for the blank and one for the
            // single-verse song.
            Assert.Equal(4, pages.Count);
            // The title appears only on a song's first page and the footer only on its last. On
            // the one-page song both share a page.
            Assert.Equal(new[] { "TitleTextShape: Amazing Grace", "SubtitleShape: Verse one\n" }, Texts(pages[0]));
            Assert.Equal(new[] { "SubtitleShape: Verse two\n", "FooterShape: © Public Domain" + Environment.NewLine + "Words By: John Newton    " }, Texts(pages[1]));
            // A blank item adds a page with no shapes.
            Assert.Empty(pages[2].Shapes);
            Assert.Equal(new[] { "TitleTextShape: Holy Holy Holy", "SubtitleShape: Only verse\n", "FooterShape: " }, Texts(pages[3]));
            // The lyrics and the footer on that page share a font name in their first text
            // portions.
            Assert.Equal(pages[1].Shapes[0].Portions[0].Properties["CharFontName"], pages[1].Shapes[1].Portions[0].Properties["CharFontName"]);
            // Impress reports a finish line after every item, the blank slide included.
            Assert.Equal(new[] { "Creating slides for song: Grace", "Finished creating slides.", "Creating blank slide...", "Finished creating slides.", "Creating slides for song: Holy", "Finished creating slides." }, log.Statuses);
        }

        [Fact]
        public void PowerPointShowsACollectionOfTwoSongsAndABlankSlide()
        {
            List<PWListData> items = new List<PWListData> { Song("Grace", "Amazing Grace", "John Newton", "12", "Verse one\n#\nVerse two\n", "Public Domain"), Blank(), Song("Holy", "Holy Holy Holy", "", "", "Only verse\n", "") };

            Build(POWERPOINT, items, Settings(PWSettingConstants.getDefaultSettingsMap()));

            // The first presentation of the last application the builder created.
            PowerPointPresentation presentation = PowerPointApplication.Last.PresentationList.Items[0];
            List<PowerPointSlide> slides = presentation.SlideList.Items;
            // The default template ships in the program folder's Templates.
            Assert.Equal(Path.Combine(PWConstants.APP_PATH, "Templates") + "/Default.potx", presentation.TemplatePath);
            // Read gives the enum value's name, such as "msoTrue".
            Assert.Equal("msoTrue", Read(PowerPointApplication.Last, "Visible"));
            Assert.Equal(4, slides.Count);
            Assert.Equal(new[] { "Title: Amazing Grace", "Body: Verse one\n" }, Texts(slides[0]));
            Assert.Equal(new[] { "Body: Verse two\n", "Textbox: Public Domain" + Environment.NewLine + "Words By: John Newton    " }, Texts(slides[1]));
            // The blank slide uses the blank layout and a solid black background, compared in OLE
            // colour form.
            Assert.Equal("ppLayoutBlank", Read(slides[2], "Layout"));
            Assert.Empty(slides[2].ShapeList.Items);
            Assert.True(slides[2].SlideBackground.IsSolid);
            Assert.Equal(ColorTranslator.ToOle(Color.Black), slides[2].SlideBackground.Color.RGB);
            Assert.Equal(new[] { "Title: Holy Holy Holy", "Body: Only verse\n", "Textbox: " }, Texts(slides[3]));
            // PowerPoint reports a single finish line after all the items.
            Assert.Equal(new[] { "Creating slides for song: Grace", "Creating blank slide...", "Creating slides for song: Holy", "Finished creating slides." }, log.Statuses);
        }

        [Fact]
        public void LyricsSplitAtLinesHoldingOnlyAHash()
        {
            // Separators appear with mixed line ends: "#" lines between "\r\n" and "\n" text all
            // split. The "\r" left at the start of "\rThree" is gone from the result, and the
            // trailing "#\n" adds no empty page, giving four pages.
            Build(IMPRESS, new List<PWListData> { Song("Split", "Split", "", "", "One\r\n#\r\nTwo\n#\n\rThree\n#\nFour\n#\n", "") }, Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice()));

            List<DrawPage> pages = Desktop.LastLoaded.Pages;
            // Only each page's subtitle shape is compared.
            Assert.Equal(new[] { "One\r\n", "Two\n", "Three\n", "Four\n" }, pages.ConvertAll(p => p.Shapes.Find(s => s.ServiceName.EndsWith("SubtitleShape")).Text));
        }

        [Fact]
        public void ImpressUsesTheDefaultLyricsFontWhenNoneIsSet()
        {
            // An empty LyricsFont value makes Impress fall back to a 32 point lyrics font.
            Build(IMPRESS, new List<PWListData> { Song("Grace", "Amazing Grace", "", "", "Verse\n", "") }, Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice(), "LyricsFont", ""));

            // Shapes[1] is the lyrics shape; its first portion's CharHeight holds the size.
            Assert.Equal(32f, Desktop.LastLoaded.Pages[0].Shapes[1].Portions[0].Properties["CharHeight"]);
        }

        /// <summary>
        /// With numbering on, the number follows the title after two spaces, as "( #n )" with
        /// parentheses on and as "#n" with them off. An empty song number leaves the title bare
        /// even with numbering on.
        /// </summary>
        [Theory]
        [InlineData("False", "True", "12", "Amazing Grace")]
        [InlineData("True", "True", "12", "Amazing Grace  ( #12 )")]
        [InlineData("True", "False", "12", "Amazing Grace  #12")]
        [InlineData("True", "True", "", "Amazing Grace")]
        public void TitleTakesTheSongNumberWhenEnabled(string displayNumber, string parentheses, string songNo, string title)
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice(), "DisplaySongNumber", displayNumber, "SongNumberEncloseInParenthesis", parentheses);

            Build(IMPRESS, new List<PWListData> { Song("Grace", "Amazing Grace", "", songNo, "Verse\n", "") }, settings);

            Assert.Equal("TitleTextShape: " + title, Texts(Desktop.LastLoaded.Pages[0])[0]);
        }

        /// <summary>
        /// Left, Right, Justify and Center map to LEFT, RIGHT, BLOCK and CENTER. Top and Bottom map
        /// directly, and both Center and Middle give vertical CENTER. Empty values centre the text
        /// both ways.
        /// </summary>
        [Theory]
        [InlineData("Left", "Top", ParagraphAdjust.LEFT, TextVerticalAdjust.TOP)]
        [InlineData("Right", "Bottom", ParagraphAdjust.RIGHT, TextVerticalAdjust.BOTTOM)]
        [InlineData("Justify", "Center", ParagraphAdjust.BLOCK, TextVerticalAdjust.CENTER)]
        [InlineData("Center", "Middle", ParagraphAdjust.CENTER, TextVerticalAdjust.CENTER)]
        [InlineData("", "", ParagraphAdjust.CENTER, TextVerticalAdjust.CENTER)]
        public void ImpressMapsTheAlignments(string alignment, string verticalAlignment, ParagraphAdjust adjust, TextVerticalAdjust verticalAdjust)
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice(), "SongTitleAlignment", alignment, "SongLyricsAlignment", alignment,
                "SongTitleVerticalAlignment", verticalAlignment, "SongLyricsVerticalAlignment", verticalAlignment);

            Build(IMPRESS, new List<PWListData> { Song("Grace", "Amazing Grace", "", "", "Verse\n", "") }, settings);

            List<Shape> shapes = Desktop.LastLoaded.Pages[0].Shapes;
            // Title and lyrics follow the settings. The footer, whose own settings keep their
            // defaults, stays left aligned and vertically centred.
            foreach (Shape shape in shapes.GetRange(0, 2))
            {
                Assert.Equal(adjust, shape.Portions[0].Properties["ParaAdjust"]);
                Assert.Equal(verticalAdjust, shape.Properties["TextVerticalAdjust"]);
            }
            Assert.Equal(ParagraphAdjust.LEFT, shapes[2].Portions[0].Properties["ParaAdjust"]);
            Assert.Equal(TextVerticalAdjust.CENTER, shapes[2].Properties["TextVerticalAdjust"]);
        }

        [Theory]
        [InlineData("Left", "Top", "ppAlignLeft", "ppAlignLeft", "msoAnchorTop")]
        [InlineData("Right", "Bottom", "ppAlignRight", "ppAlignRight", "msoAnchorBottom")]
        [InlineData("Justify", "Center", "ppAlignJustify", "ppAlignJustify", "msoAnchorMiddle")]
        [InlineData("Center", "Middle", "ppAlignCenter", "ppAlignCenter", "msoAnchorMiddle")]
        [InlineData("", "", "ppAlignCenter", "ppAlignLeft", "msoAnchorMiddle")]
        public void PowerPointMapsTheAlignments(string alignment, string verticalAlignment, string textAlignment, string footerAlignment, string anchor)
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap(), "SongTitleAlignment", alignment, "SongLyricsAlignment", alignment, "CopyrightAlignment", alignment,
                "SongTitleVerticalAlignment", verticalAlignment, "SongLyricsVerticalAlignment", verticalAlignment, "CopyrightVerticalAlignment", verticalAlignment);

            Build(POWERPOINT, new List<PWListData> { Song("Grace", "Amazing Grace", "", "", "Verse\n", "") }, settings);

            List<PowerPointShape> shapes = PowerPointApplication.Last.PresentationList.Items[0].SlideList.Items[0].ShapeList.Items;
            Assert.Equal(new[] { textAlignment, textAlignment, footerAlignment }, shapes.ConvertAll(s => Read(s.TextBody, "Alignment")));
            Assert.Equal(new[] { anchor, anchor, anchor }, shapes.ConvertAll(s => Read(s.TextBody, "VerticalAnchor")));
        }

        [Theory]
        [InlineData("Public Domain", "John Newton", "True", "12345", "© Public Domain|Words By: John Newton    CCLI Number: 12345")]
        [InlineData("Public Domain", "John Newton", "False", "", "© Public Domain|")]
        [InlineData("", "John Newton", "True", "", "Words By: John Newton    ")]
        public void ImpressFooterHoldsCopyrightAuthorAndLicence(string copyright, string author, string displayAuthor, string ccliNumber, string footer)
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice(), "DisplaySongAuthor", displayAuthor, "CCLINumber", ccliNumber);

            Build(IMPRESS, new List<PWListData> { Song("Grace", "Amazing Grace", author, "", "Verse\n", copyright) }, settings);

            Assert.Equal("FooterShape: " + footer.Replace("|", Environment.NewLine), Texts(Desktop.LastLoaded.Pages[0])[2]);
        }

        [Theory]
        [InlineData("Public Domain", "John Newton", "True", "12345", "Public Domain|Words By: John Newton    CCLI Number: 12345")]
        [InlineData("Public Domain", "John Newton", "False", "", "Public Domain|")]
        [InlineData("Public Domain", "", "True", "", "Public Domain")]
        public void PowerPointFooterHoldsCopyrightAuthorAndLicence(string copyright, string author, string displayAuthor, string ccliNumber, string footer)
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap(), "DisplaySongAuthor", displayAuthor, "CCLINumber", ccliNumber);

            Build(POWERPOINT, new List<PWListData> { Song("Grace", "Amazing Grace", author, "", "Verse\n", copyright) }, settings);

            Assert.Equal("Textbox: " + footer.Replace("|", Environment.NewLine), Texts(PowerPointApplication.Last.PresentationList.Items[0].SlideList.Items[0])[2]);
        }

        [Fact]
        public void ImpressDrawsTheEnabledRules()
        {
            // Both rules are on, and the two-verse song puts the header rule on its first page and
            // the footer rule on its last.
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap_OpenOffice(), "HeaderHorizontalRule", "True", "FooterHorizontalRule", "True");

            Build(IMPRESS, new List<PWListData> { Song("Grace", "Amazing Grace", "", "", "Verse one\n#\nVerse two\n", "") }, settings);

            Shape lyrics = Desktop.LastLoaded.Pages[0].Shapes[1], header = Desktop.LastLoaded.Pages[0].Shapes[2];
            Shape footer = Desktop.LastLoaded.Pages[1].Shapes[1], footerRule = Desktop.LastLoaded.Pages[1].Shapes[2];
            // The header rule is a zero-height line as wide as the lyrics shape, 400 above its
            // top. The footer rule sits 700 above the footer. In Impress each rule is added after
            // the shape it belongs to.
            Assert.Equal(new[] { lyrics.Position.X, lyrics.Position.Y - 400, lyrics.Size.Width, 0 }, new[] { header.Position.X, header.Position.Y, header.Size.Width, header.Size.Height });
            Assert.Equal(new[] { footer.Position.X, footer.Position.Y - 700, footer.Size.Width, 0 }, new[] { footerRule.Position.X, footerRule.Position.Y, footerRule.Size.Width, footerRule.Size.Height });
            Assert.EndsWith("LineShape", header.ServiceName);
            Assert.Equal(LineStyle.SOLID, footerRule.Properties["LineStyle"]);
        }

        [Fact]
        public void PowerPointDrawsTheEnabledRules()
        {
            Dictionary<string, PWSettingEO> settings = Settings(PWSettingConstants.getDefaultSettingsMap(), "HeaderHorizontalRule", "True", "FooterHorizontalRule", "True", "LyricsFontColor", Color.Red.ToArgb().ToString());

            Build(POWERPOINT, new List<PWListData> { Song("Grace", "Amazing Grace", "", "", "Verse one\n#\nVerse two\n", "") }, settings);

            List<PowerPointSlide> slides = PowerPointApplication.Last.PresentationList.Items[0].SlideList.Items;
            PowerPointShape title = slides[0].ShapeList.Items[0], header = slides[0].ShapeList.Items[2];
            PowerPointShape footerRule = slides[1].ShapeList.Items[1], footer = slides[1].ShapeList.Items[2];
            // In PowerPoint the header rule lies along the title's bottom edge and is as wide as
            // the title, while the footer rule is added before the footer, 5 above it. The rule
            // takes LyricsFontColor, compared in OLE form.
            Assert.Equal(new[] { title.Left, title.Top + title.Height, title.Width, 0f }, new[] { header.Left, header.Top, header.Width, header.Height });
            Assert.Equal(new[] { footer.Left, footer.Top - 5f, footer.Width, 0f }, new[] { footerRule.Left, footerRule.Top, footerRule.Width, footerRule.Height });
            Assert.Equal(ColorTranslator.ToOle(Color.Red), header.LineColor.RGB);
        }

        /// <summary>
        /// The defaults merged into the stored settings as the button does, then the given name and value pairs.
        /// </summary>
        private static Dictionary<string, PWSettingEO> Settings(Dictionary<string, PWSettingEO> defaults, params string[] namesAndValues)
        {
            // On a fresh database the store is empty, so the defaults supply every key before the
            // overrides are applied.
            Dictionary<string, PWSettingEO> settings = PWDAOFactory.getPWSettingDAO().getSettingsMap();
            SettingUtils.mergeSettingsWithDefaults(settings, defaults);
            // Arguments are taken two at a time, so they must come in name and value pairs. A pair
            // replaces any earlier value of that name.
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                settings[namesAndValues[i]] = new PWSettingEO(namesAndValues[i], namesAndValues[i + 1]);
            }
            return settings;
        }

        private static PWListData Song(string name, string title, string author, string songNo, string lyrics, string copyright)
        {
            // The list item carries only the ID, name and type, so the title, lyrics and footer on
            // the slides come from the stored row.
            string id = PWDAOFactory.getPWSongDAO().insertSong(name, title, author, songNo, lyrics, copyright);
            return new PWListData { ID = id, DisplayName = name, ItemType = PWConstants.ListItemType.SONG };
        }

        private static PWListData Blank()
        {
            // A blank item needs no database row; its fixed ID and type mark it.
            return new PWListData { ID = "BlankSlide", DisplayName = "<Blank Slide>", ItemType = PWConstants.ListItemType.BLANK_SLIDE };
        }

        /// <summary>
        /// The builders are internal to the program: made and called by name.
        /// </summary>
        private void Build(string builderName, List<PWListData> items, Dictionary<string, PWSettingEO> settings)
        {
            // Passing true lets CreateInstance use a non-public constructor. The type is looked up
            // in the assembly that defines IPWForm.
            object builder = Activator.CreateInstance(typeof(IPWForm).Assembly.GetType(builderName), true);
            // Arguments are the items, the settings map and the IPWForm that receives status
            // lines. An exception thrown by the builder arrives wrapped in a
            // TargetInvocationException.
            builder.GetType().GetMethod("createSlides").Invoke(builder, new object[] { items, settings, log });
        }

        private static List<string> Texts(DrawPage page)
        {
            // Keeps the service name after its last dot, such as "TitleTextShape", then the
            // shape's text.
            return page.Shapes.ConvertAll(s => s.ServiceName.Substring(s.ServiceName.LastIndexOf('.') + 1) + ": " + s.Text);
        }

        private static List<string> Texts(PowerPointSlide slide)
        {
            // Kind is "Title", "Body" or "Textbox" in these tests.
            return slide.ShapeList.Items.ConvertAll(s => s.Kind + ": " + s.TextBody.Text);
        }

        /// <summary>
        /// A property of the PowerPoint stand-in typed by the program's interop enums, which this assembly cannot
        /// name (the compiler hides them), as text.
        /// </summary>
        private static string Read(object standIn, string property)
        {
            // Reached by reflection and turned into text with ToString, so an enum value shows as
            // its name.
            return standIn.GetType().GetProperty(property).GetValue(standIn).ToString();
        }

        /// <summary>
        /// Records every status in the order the builder reports it.
        /// </summary>
        private class StatusLog : IPWForm
        {
            public readonly List<string> Statuses = new List<string>();

            public void setStatus(string status)
            {
                Statuses.Add(status);
            }
        }
    }
}
