/*
 * Drives the main window end to end on a fresh database made for each test. Each test seeds songs
 * or collections through the DAOs, then calls Start to build and show PwMain. It then acts through
 * the window's private controls and handlers, reached by reflection, and checks both the visible
 * lists and pages and what the DAOs read back. Get, Handle and Click do the reflection; Names,
 * Members, GroupName and SlideTexts read lists and pages back as plain values. Seeding has to
 * happen before Start, because the lists are filled while the window is built and shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;
using DalsaRio.SongEditor;
using DalsaRio.Utils;
using Xunit;

namespace DalsaRio.Tests
{
    /// <summary>
    /// The main window's jobs, through PwMain's own controls and handlers, on a fresh database.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order, so the folder is made before the DAOs below
        /// are obtained. xUnit makes a new instance for every test, so each test gets its own
        /// folder.
        /// </summary>
        private readonly string folder = TestDatabase.Create();
        private readonly IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
        private readonly IPWGroupDAO groupDAO = PWDAOFactory.getPWGroupDAO();
        /// <summary>
        /// Null until Start runs. Tests that never open the window leave it null, and Dispose
        /// checks for that.
        /// </summary>
        private PwMain main;

        /// <summary>
        /// The window is disposed first, then the folder and everything in it are deleted
        /// recursively.
        /// </summary>
        public void Dispose()
        {
            if (main != null)
                main.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Always opens the free edition, whose name shows in the window title.
        /// </summary>
        private void Start()
        {
            main = new PwMain(ProgramEdition.FREE_EDITION);
            // Shown, as the program runs it: a page's list binds once its controls are made.
            main.Show();
        }

        /// <summary>A private field of the main window (or of a page).</summary>
        private static T Get<T>(object owner, string name)
        {
            // Searches public and non-public instance fields of the runtime type. A wrong name
            // makes GetField return null, which surfaces as a NullReferenceException rather than
            // an assertion failure.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>A private event handler, for items the program only builds as locals.</summary>
        private static void Handle(object owner, string handler)
        {
            // Only non-public instance methods are found. The handler gets a null sender and
            // EventArgs.Empty, so it must not rely on its sender.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a ribbon button, menu item or quick-access button of the main window.</summary>
        private void Click(string field)
        {
            // One helper serves ribbon buttons, menu items and quick-access buttons even though
            // their types differ. Each must have a public parameterless PerformClick.
            object item = Get<object>(main, field);
            item.GetType().GetMethod("PerformClick").Invoke(item, null);
        }

        /// <summary>
        /// The tab strip of open pages; SelectedPage is the page a command has just opened.
        /// </summary>
        private KryptonNavigator Navigator
        {
            get { return Get<KryptonNavigator>(main, "navigator"); }
        }

        private List<string> Names(string list)
        {
            // Reads the list box's current items, not the database, so it reflects what the filter
            // boxes and the last refresh left visible. Every item must be a PWListData or the cast
            // throws.
            return Get<KryptonListBox>(main, list).Items.Cast<PWListData>().Select(d => d.DisplayName).ToList();
        }

        private static List<PWListData> Members(KryptonPage groupPage)
        {
            // The page is only known as a KryptonPage here, so its public getListData is called by
            // reflection.
            return (List<PWListData>)groupPage.GetType().GetMethod("getListData").Invoke(groupPage, null);
        }

        private static TextBox GroupName(KryptonPage groupPage)
        {
            return Get<TextBox>(groupPage, "GroupNameTextBox");
        }

        private static List<string> SlideTexts(SongPage page)
        {
            // Each control in the design panel is one slide, with that slide's text box as its
            // first child. For example, the source text "A\n#\nB\n" gives "A\n" and "B\n".
            return page.LyricsPage.DesignPage.DesignPanel.Controls.Cast<Control>().Select(s => s.Controls[0].Text).ToList();
        }

        [Fact]
        public void StartShowsEditionAndLoadsBothLists()
        {
            // Seeded before Start, so the window finds the rows when it loads its lists.
            songDAO.insertSong("Abide", "", "", "", "", "");
            groupDAO.insertGroup("Sunday", new List<string>());

            Start();

            Assert.Contains("Free Edition", main.Text);
            Assert.Equal(new[] { "Abide" }, Names("songList"));
            Assert.Equal(new[] { "Sunday" }, Names("groupList"));
        }

        [Fact]
        public void StartPathReadsShippedEditionAndFindsNoKey()
        {
            Assert.Equal(ProgramEdition.FREE_EDITION, ProductFileUtils.getProgramEdition(PWConstants.PROGRAM_EDITION_FILE_PATH));
            Assert.Null(ProductKeyUtils.getProductKey(PWConstants.PW_PRODUCT_KEY_FILE_PATH));
        }

        [Fact]
        public void ListsAreSortedAndFilteredByTheBoxAbove()
        {
            songDAO.insertSong("Gamma", "", "", "", "", "");
            songDAO.insertSong("alpha", "", "", "", "", "");
            songDAO.insertSong("Beta", "", "", "", "", "");
            groupDAO.insertGroup("Morning", new List<string>());
            groupDAO.insertGroup("Evening", new List<string>());
            Start();
            // The sort ignores case: "alpha" comes first, where an ordinal sort would put "Beta"
            // and "Gamma" before it.
            Assert.Equal(new[] { "alpha", "Beta", "Gamma" }, Names("songList"));
            Assert.Equal(new[] { "Evening", "Morning" }, Names("groupList"));

            // Setting Text filters at once. "amm" sits inside "Gamma" and "morn" matches "Morning"
            // only without case, so the filter is a case-insensitive substring match rather than a
            // prefix match.
            Get<KryptonTextBox>(main, "txtEnterSong").Text = "amm";
            Get<KryptonTextBox>(main, "txtEnterGroup").Text = "morn";
            Assert.Equal(new[] { "Gamma" }, Names("songList"));
            Assert.Equal(new[] { "Morning" }, Names("groupList"));

            // An empty box brings back the whole sorted list.
            Get<KryptonTextBox>(main, "txtEnterSong").Text = "";
            Assert.Equal(new[] { "alpha", "Beta", "Gamma" }, Names("songList"));
        }

        [Fact]
        public void NewSongPageKeepsDesignAndSourceInStepAndMarksChanges()
        {
            Start();
            Click("buttonNewSong");
            SongPage page = (SongPage)Navigator.SelectedPage;
            Assert.Equal("New Song", page.Text);

            // An edit in a slide box rewrites the source at once, ending each slide with "\n", and
            // appends " *" to the tab title to mark unsaved changes.
            page.LyricsPage.DesignPage.DesignPanel.Controls[0].Controls[0].Text = "Line one";
            Assert.Equal("Line one\n", page.LyricsPage.SourcePage.LyricsTextBox.Text);
            Assert.Equal("New Song *", page.Text);

            // The new empty slide follows the current one. Its separator is "#" plus
            // Environment.NewLine, while slide text keeps "\n", so both line ends appear in the
            // source.
            Click("kryptonRibbon_insertSlide");
            Assert.Equal(new[] { "Line one", "" }, SlideTexts(page));
            Assert.Equal("Line one\n#" + Environment.NewLine + "\n", page.LyricsPage.SourcePage.LyricsTextBox.Text);

            // Delete the first slide from its own menu.
            KryptonRichTextBox first = (KryptonRichTextBox)page.LyricsPage.DesignPage.DesignPanel.Controls[0].Controls[0];
            // The delete command is the first entry of the first item group in the menu of the
            // slide's first button spec.
            KryptonContextMenuItems items = (KryptonContextMenuItems)first.ButtonSpecs[0].KryptonContextMenu.Items[0];
            ((KryptonContextMenuItem)items.Items[0]).PerformClick();
            Assert.Equal(new[] { "" }, SlideTexts(page));
            // Once only the empty slide is left, the source is a single "\n".
            Assert.Equal("\n", page.LyricsPage.SourcePage.LyricsTextBox.Text);

            // A slide typed in the Source view shows in the Designer as soon as its tab is chosen.
            ((KryptonNavigator)page.LyricsPage.Parent.Parent).SelectedPage = page.LyricsPage;
            KryptonNavigator views = (KryptonNavigator)page.LyricsPage.Controls[0];
            views.SelectedPage = page.LyricsPage.SourcePage;
            page.LyricsPage.SourcePage.LyricsTextBox.Focus();
            page.LyricsPage.SourcePage.LyricsTextBox.Text += "#\nLine two\n";
            views.SelectedPage = page.LyricsPage.DesignPage;
            // "\n#\nLine two\n" splits at the "#" line into "\n" and "Line two\n". The Designer
            // shows them once its tab is chosen again.
            Assert.Equal(new[] { "\n", "Line two\n" }, SlideTexts(page));
        }

        [Fact]
        public void SaveInsertsThenUpdatesRefreshesListAndClearsMark()
        {
            Start();
            Click("buttonNewSong");
            SongPage page = (SongPage)Navigator.SelectedPage;
            page.InformationPage.SongNameTextBox.Text = "Abide";
            page.LyricsPage.SourcePage.LyricsTextBox.Text = "Verse\n";

            // The first save of a new song inserts exactly one row, which Single checks. The tab
            // title then drops the " *" mark and takes the song name.
            Click("kryptonRibbonGroupButton5");
            PWSong stored = songDAO.findAll().Single();
            Assert.Equal("Verse\n", stored.Lyrics);
            Assert.Equal(new[] { "Abide" }, Names("songList"));
            Assert.Equal("Abide", page.Text);

            page.InformationPage.SongNameTextBox.Text = "Abide With Me";
            // The second save, from the quick-access button, updates the row found by the GUID
            // kept from the first save instead of adding another row.
            Click("saveQATButton");
            Assert.Equal("Abide With Me", songDAO.findSongById(stored.GUID).Name);
            Assert.Equal(new[] { "Abide With Me" }, Names("songList"));

            page.InformationPage.SongAuthorTextBox.Text = "Lyte";
            // Save All writes the open song too, and the title stays unmarked.
            Click("appButton_MenuItem_SaveAll");
            Assert.Equal("Lyte", songDAO.findSongById(stored.GUID).Author);
            Assert.Equal("Abide With Me", page.Text);
        }

        [Fact]
        public void OpenSongFromTheListMenuFillsThePage()
        {
            songDAO.insertSong("Abide", "Abide With Me", "Lyte", "7", "A\n#\nB\n", "PD");
            Start();
            // The open command acts on the selected item, so one is selected first.
            Get<KryptonListBox>(main, "songList").SetSelected(0, true);

            Click("songListContextMenu_OpenSongMenuItem");

            SongPage page = (SongPage)Navigator.SelectedPage;
            Assert.Equal("Abide", page.Text);
            Assert.Equal("Lyte", page.InformationPage.SongAuthorTextBox.Text);
            // The stored lyrics "A\n#\nB\n" become two slides.
            Assert.Equal(new[] { "A\n", "B\n" }, SlideTexts(page));
        }

        [Fact]
        public void DeleteRemovesSongAndCollection()
        {
            string songId = songDAO.insertSong("Abide", "", "", "", "", "");
            string groupId = groupDAO.insertGroup("Sunday", new List<string> { songId });
            Start();

            Assert.True(main.DeleteSong(songId));
            Assert.True(main.DeleteGroup(groupId));
            // The lists are refreshed explicitly before being read back.
            main.refreshSongsList();
            main.refreshCollectionsList();

            Assert.Empty(songDAO.findAll());
            Assert.Empty(groupDAO.findAll());
            Assert.Empty(Names("songList"));
            Assert.Empty(Names("groupList"));
        }

        [Fact]
        public void CloseFromTheMenuRemovesACleanTab()
        {
            Start();
            Click("buttonNewSong");
            Click("buttonNewSet");
            Assert.Equal(new[] { "New Song", "New Collection" }, Navigator.Pages.Cast<KryptonPage>().Select(p => p.Text));

            // Each click closes the selected tab. Both tabs are unchanged, and two clicks leave no
            // tab open.
            Click("kryptonContextMenuItem8");
            Click("kryptonContextMenuItem8");

            Assert.Equal(0, Navigator.Pages.Count);
        }

        [Fact]
        public void NewCollectionKeepsOrderAndBlankSlidesOnSave()
        {
            string first = songDAO.insertSong("A song", "", "", "", "", "");
            string second = songDAO.insertSong("B song", "", "", "", "", "");
            Start();
            Click("buttonNewSet");
            KryptonPage page = Navigator.SelectedPage;
            GroupName(page).Text = "Sunday";
            KryptonListBox songList = Get<KryptonListBox>(main, "songList");
            songList.SetSelected(0, true);
            songList.SetSelected(1, true);
            // Adds both selected songs to the open collection in list order: "A song", then "B
            // song".
            Click("songListContextMenu_AddSongMenuItem");

            // Put a blank slide before the first song, then move that song down.
            Get<KryptonListBox>(page, "listBox").SelectedIndex = 0;
            // With index 0 selected, the blank goes before "A song", giving blank, A, B. The
            // selection then rests on "A song", which moving down swaps with "B song", giving
            // blank, B, A.
            Handle(page, "insertBlankSlideBefore_Click");
            Handle(page, "moveDownMenuItem_Click");
            Assert.Equal("New Collection *", page.Text);

            Click("appButton_MenuItem_Save");

            // Members are stored as song IDs in their shown order, with the blank slide stored as
            // "BlankSlide".
            Assert.Equal(new[] { "BlankSlide", second, first }, groupDAO.findAll().Single().GroupMembers);
            Assert.Equal(new[] { "Sunday" }, Names("groupList"));
            Assert.Equal("Sunday", page.Text);
        }

        [Fact]
        public void BlankSlideBeforeNothingSelectedGoesToTheTop()
        {
            Start();
            Click("buttonNewSet");
            KryptonPage page = Navigator.SelectedPage;

            // With nothing selected, the blank slide goes to the top of the empty list.
            Handle(page, "insertBlankSlideBefore_Click");

            Assert.Equal(new[] { "<Blank Slide>" }, Members(page).Select(m => m.DisplayName));
        }

        [Fact]
        public void OpenCollectionFromTheListMenu()
        {
            string songId = songDAO.insertSong("A song", "", "", "", "", "");
            // A stored "BlankSlide" member is listed as "<Blank Slide>".
            groupDAO.insertGroup("Sunday", new List<string> { "BlankSlide", songId });
            Start();
            Get<KryptonListBox>(main, "groupList").SetSelected(0, true);

            Click("groupListContextMenu_OpenGroupMenuItem");

            KryptonPage page = Navigator.SelectedPage;
            Assert.Equal("Sunday", GroupName(page).Text);
            Assert.Equal(new[] { "<Blank Slide>", "A song" }, Members(page).Select(m => m.DisplayName));
        }

        [Fact]
        public void SourceAndDesignSplitOnHashLines()
        {
            // Built on its own, with no main window, to exercise the source and design conversions
            // alone.
            SongPage page = new SongPage("Song", "Song");
            LyricsSourcePage source = page.LyricsPage.SourcePage;

            source.LyricsTextBox.Text = "A\n#\nB\n#chorus\nC\n";
            // Any line beginning with "#", such as "#chorus", ends a slide and is dropped.
            source.refreshDesignFromSource();
            Assert.Equal(new[] { "A\n", "B\n", "C\n" }, SlideTexts(page));

            // Writing back joins the slides with "#" and Environment.NewLine, so the "#chorus"
            // label is lost.
            source.refreshSourceFromDesign();
            string separator = "#" + Environment.NewLine;
            Assert.Equal("A\n" + separator + "B\n" + separator + "C\n", source.LyricsTextBox.Text);

            // Slides are numbered from 1, and this call writes its separators as "#\n". Slide 2,
            // "B\n", becomes "X" with a "\n" added.
            source.updateSlideSource(2, "X");
            Assert.Equal("A\n#\nX\n#\nC\n", source.LyricsTextBox.Text);
            // A number past the last slide appends a new slide after an Environment.NewLine
            // separator, with no trailing "\n".
            source.updateSlideSource(9, "Y");
            Assert.Equal("A\n#\nX\n#\nC\n" + separator + "Y", source.LyricsTextBox.Text);

            // A '#' inside a lyric line is text, not a separator.
            source.LyricsTextBox.Text = "Verse #1\n#\nB\n";
            source.refreshDesignFromSource();
            Assert.Equal(new[] { "Verse #1\n", "B\n" }, SlideTexts(page));
            // The same update by number leaves the "#" inside "Verse #1" as text.
            source.updateSlideSource(2, "X");
            Assert.Equal("Verse #1\n#\nX\n", source.LyricsTextBox.Text);
        }
    }
}
