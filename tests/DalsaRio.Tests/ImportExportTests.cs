/*
 * Drives the import and export wizards as a user would, then checks both the rows on their results
 * pages and what ends up in the database or in the exported XML file. The forms' private fields
 * are reached by reflection: Get reads a field by name, Click presses a button, and Active reads
 * the step name of the active panel. Find walks the control tree so that Choose, SetPath and Rows
 * can pick a radio button, the path box and the results list inside a panel. The constructor gives
 * every test a database folder, and NewProfile makes more of them, which the DAOs are then relied
 * on to use. That lets an import be tested against an empty profile while the exported file stays
 * in the first folder. Dispose deletes every folder that was made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataObjects;
using DalsaRio.EntityObjects;
using DalsaRio.Utils;
using Xunit;

namespace DalsaRio.Tests
{
    /// <summary>
    /// The import and export wizards, driven through their Next and Back buttons on fresh
    /// databases, and the song file readers.
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// Every profile folder made during one test, so that Dispose can delete them all.
        /// </summary>
        private readonly List<string> folders = new List<string>();
        private readonly string folder;
        /// <summary>
        /// Set by Seed. The import tests use these IDs to check that songs and collection members
        /// keep their original GUIDs.
        /// </summary>
        private string graceId;
        private string stillId;

        public ImportExportTests()
        {
            // xUnit calls this once per test, so each test begins on an empty profile of its own.
            folder = NewProfile();
        }

        public void Dispose()
        {
            foreach (string f in folders)
                Directory.Delete(f, true);
        }

        private string NewProfile()
        {
            string f = TestDatabase.Create();
            folders.Add(f);
            return f;
        }

        /// <summary>Two songs, a collection of them around a blank slide, and two styles.</summary>
        private void Seed()
        {
            IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
            stillId = songDAO.insertSong("Be Still", "Be Still", "D. Evans", "12", "Be still" + Environment.NewLine + "#" + Environment.NewLine + "and know", "(c) 1986");
            graceId = songDAO.insertSong("Amazing Grace", "Amazing Grace", "J. Newton", "22025", "Amazing grace", "Public Domain");
            // The blank slide sits between the two songs, so both exports and imports must carry
            // the BlankSlide entry in its place.
            PWDAOFactory.getPWGroupDAO().insertGroup("Sunday", new List<string> { stillId, "BlankSlide", graceId });
            IPWStyleSettingDAO styleDAO = PWDAOFactory.getPWStyleSettingDAO();
            // Default gets two settings and Evening gets one. The style tests later look for
            // Evening's single value and for Default's values in the plain settings.
            styleDAO.saveSettings("Default", new List<PWSettingEO> { new PWSettingEO("TitleFont", "Arial, 36pt"), new PWSettingEO("BackgroundColor", "#000080") });
            styleDAO.saveSettings("Evening", new List<PWSettingEO> { new PWSettingEO("TitleFont", "Georgia, 40pt") });
        }

        private static T Get<T>(object owner, string name)
        {
            // Reads a private instance field by its exact name. If a form's field is renamed,
            // GetField returns null and GetValue throws, and a field of another type fails the
            // cast.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(Form wizard, string button)
        {
            // PerformClick raises Click only on a button that can be selected, meaning visible and
            // enabled. This is why every wizard is shown first, and why a disabled button would
            // make a click do nothing without any error.
            Get<Button>(wizard, button).PerformClick();
        }

        private static string Active(Form wizard)
        {
            // activePanel is read as an object, and its PanelName property is read by reflection.
            // The step names compared in the tests, such as "ExportLocation", come from here.
            object panel = Get<object>(wizard, "activePanel");
            return (string)panel.GetType().GetProperty("PanelName").GetValue(panel);
        }

        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            // Walks depth-first: each control is yielded before its children, in Controls order.
            // This lets controls nested inside group boxes or panels be found.
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in Find<T>(c))
                    yield return inner;
            }
        }

        private static void Choose(Form wizard, string panel, string option)
        {
            // Picks the first radio button whose text starts with the option, so the label may
            // carry more text after it. First throws if there is no match.
            Find<RadioButton>(Get<Control>(wizard, panel)).First(r => r.Text.StartsWith(option)).Checked = true;
        }

        private static void SetPath(Form wizard, string panel, string path)
        {
            // The path box must be the first TextBox in the panel's control order, or the path
            // goes into the wrong field.
            Find<TextBox>(Get<Control>(wizard, panel)).First().Text = path;
        }

        /// <summary>The results page's rows: name, type, result.</summary>
        private static List<string> Rows(Form wizard, string panel)
        {
            // Joins name, type and result with single spaces. For example, "Amazing Grace", "Song"
            // and "Success" become "Amazing Grace Song Success", which is the form the assertions
            // use.
            return Find<ListView>(Get<Control>(wizard, panel)).First().Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToList();
        }

        /// <summary>Exports everything of one option with the wizard, as the buttons drive it.</summary>
        private List<string> Export(string option, string file)
        {
            // Uses the premium edition, which offers every export option.
            using (PwMain main = new PwMain(ProgramEdition.PREMIUM_EDITION))
            using (ExportForm wizard = new ExportForm(main))
            {
                wizard.Show();
                Choose(wizard, "exportOptionsPanel", option);
                Click(wizard, "btnNext");
                if (Active(wizard) == "ExportSongs")
                    Click(wizard, "btnNext");
                Click(wizard, "btnNext");
                Assert.Equal("ExportLocation", Active(wizard));
                SetPath(wizard, "exportLocationPanel", file);
                // Next on the location step writes the file and shows the results page. The rows
                // are read before the last Next, because that click closes the wizard.
                Click(wizard, "btnNext");
                Assert.Equal("ExportResults", Active(wizard));
                List<string> rows = Rows(wizard, "exportResultsPanel");
                Click(wizard, "btnNext");
                // Closing a form that was shown modelessly disposes it, so IsDisposed shows that
                // the last Next closed the wizard. The using block's own Dispose is then harmless.
                Assert.True(wizard.IsDisposed);
                return rows;
            }
        }

        /// <summary>Imports with the wizard from a file or folder, through every step to the results.</summary>
        private List<string> Import(ProgramEdition edition, string option, string path)
        {
            using (PwMain main = new PwMain(edition))
            using (ImportForm wizard = new ImportForm(main))
            {
                wizard.Show();
                Choose(wizard, "importOptionsPanel", option);
                Click(wizard, "btnNext");
                // Folder options lead to the folder step and file options lead to the location
                // step, and each has its own panel holding the path box.
                SetPath(wizard, Active(wizard) == "ImportFolder" ? "importFolderPanel" : "importLocationPanel", path);
                // The number of steps after the path depends on the option, for example Songs and
                // Collections for a file of both. Up to four clicks stop as soon as results
                // appear, and the limit keeps a step that never advances from looping forever.
                for (int i = 0; (i < 4) && (Active(wizard) != "ImportResults"); i++)
                    Click(wizard, "btnNext");
                // The rows are read while the wizard is still open. The using block then disposes
                // the wizard without clicking through the results page.
                return Rows(wizard, "importResultsPanel");
            }
        }

        [Fact]
        public void ExportSongsAndCollectionsWritesThePwxFile()
        {
            Seed();
            string file = Path.Combine(folder, "songs.pwx");

            // Be Still was inserted first, yet Amazing Grace is listed first, so the export shows
            // songs ordered by name, then the collection.
            Assert.Equal(new[] { "Amazing Grace Song Success", "Be Still Song Success", "Sunday Collection Success" }, Export("Songs and collections", file));
            PWDataExport data;
            using (FileStream stream = File.OpenRead(file))
                data = (PWDataExport)new XmlSerializer(typeof(PWDataExport)).Deserialize(stream);
            // Sorted because the test does not depend on the order of songs in the file.
            Assert.Equal(new[] { "Amazing Grace", "Be Still" }, data.Songs.Select(s => s.Name).OrderBy(n => n));
            Assert.Equal("Sunday", data.Collections.Single().GroupName);
        }

        [Fact]
        public void ExportStyleSettingsWritesThePwxFile()
        {
            Seed();
            string file = Path.Combine(folder, "styles.pwx");

            Assert.Equal(new[] { "Default Style Success", "Evening Style Success" }, Export("Style settings", file));
            PWStyleDataExport data;
            using (FileStream stream = File.OpenRead(file))
                data = (PWStyleDataExport)new XmlSerializer(typeof(PWStyleDataExport)).Deserialize(stream);
            Assert.Equal("Georgia, 40pt", data.StyleData.Single(s => s.Name == "Evening").StyleSettings.Single().Value);
        }

        [Fact]
        public void ImportSongsAndCollectionsIntoAnotherProfileGivesTheSameOnes()
        {
            Seed();
            string file = Path.Combine(folder, "songs.pwx");
            Export("Songs and collections", file);
            // Taken from the first profile before switching, so the later comparison has the
            // original field values and GUIDs.
            List<PWSong> songs = PWDAOFactory.getPWSongDAO().findAll();
            // The DAOs now use an empty database. The field folder still names the first profile,
            // so the exported file stays where it was written.
            NewProfile();

            // An empty profile holds none of them, so no replace question is asked.
            Assert.Equal(new[] { "Be Still Song Success", "Amazing Grace Song Success", "Sunday Collection Success" }.OrderBy(r => r),
                Import(ProgramEdition.PREMIUM_EDITION, "Songs and collections", file).OrderBy(r => r));
            foreach (PWSong song in songs)
            {
                // Looking songs up by their old GUIDs only works because the import keeps each
                // song's GUID.
                PWSong stored = PWDAOFactory.getPWSongDAO().findSongById(song.GUID);
                Assert.Equal(new[] { song.Name, song.Title, song.Author, song.SongNo, song.Lyrics, song.Copyright },
                    new[] { stored.Name, stored.Title, stored.Author, stored.SongNo, stored.Lyrics, stored.Copyright });
            }
            // The collection's member IDs, including BlankSlide, still match only because the
            // songs kept their GUIDs.
            Assert.Equal(new[] { stillId, "BlankSlide", graceId }, PWDAOFactory.getPWGroupDAO().findAll().Single().GroupMembers);
        }

        [Fact]
        public void ImportStyleSettingsGivesTheSameStylesAndTheSettingsDialogShowsThem()
        {
            Seed();
            string file = Path.Combine(folder, "styles.pwx");
            Export("Style settings", file);
            NewProfile();

            Assert.Equal(new[] { "Default Style Success", "Evening Style Success" },
                Import(ProgramEdition.STANDARD_EDITION, "Style settings", file).OrderBy(r => r));
            Assert.Equal("Georgia, 40pt", PWDAOFactory.getPWStyleSettingDAO().getSettings("Evening").Single().Value);
            // After the import, the plain settings hold Default's values, so importing the Default
            // style also sets the current settings.
            Dictionary<string, PWSettingEO> shown = PWDAOFactory.getPWSettingDAO().getSettingsMap();
            Assert.Equal("Arial, 36pt", shown["TitleFont"].Value);
            Assert.Equal("#000080", shown["BackgroundColor"].Value);
        }

        [Fact]
        public void ImportSongFoldersStoresTheSelectedSongsAndSongSelectOnlyInPremium()
        {
            string pw3 = Directory.CreateDirectory(Path.Combine(folder, "pw3")).FullName;
            // A version 3 file: the first line is the name, and the rest is the lyrics with "#"
            // between slides.
            File.WriteAllText(Path.Combine(pw3, "a.txt"), "Be Still\nBe still\n#\nand know\n");
            string songSelect = Directory.CreateDirectory(Path.Combine(folder, "songselect")).FullName;
            // A SongSelect file: the title, a blank line, labelled sections, then a footer with
            // the CCLI song number, the author and a line starting with ©.
            File.WriteAllText(Path.Combine(songSelect, "b.txt"), "Amazing Grace\n\nVerse 1\nAmazing grace\n\nCCLI Song # 22025\nJohn Newton\n© Public Domain\n");

            Assert.Equal(new[] { "Be Still Song Success" }, Import(ProgramEdition.STANDARD_EDITION, "Songs from version 3", pw3));
            Assert.Equal(new[] { "Amazing Grace Song Success" }, Import(ProgramEdition.PREMIUM_EDITION, "Songs downloaded from SongSelect", songSelect));
            Assert.Equal(new[] { "Amazing Grace", "Be Still" }, PWDAOFactory.getPWSongDAO().findAll().Select(s => s.Name).OrderBy(n => n));

            using (PwMain main = new PwMain(ProgramEdition.STANDARD_EDITION))
            using (ImportForm wizard = new ImportForm(main))
            {
                wizard.Show();
                // Visible is also false when a parent is hidden, which is why the form is shown
                // first. The options panel is the active step right after Show.
                Assert.False(Find<RadioButton>(wizard).Single(r => r.Text.StartsWith("Songs downloaded from SongSelect")).Visible);
            }
        }

        [Fact]
        public void BackWalksBackThroughTheStepsAndCancelCloses()
        {
            Seed();
            string file = Path.Combine(folder, "songs.pwx");
            Export("Songs and collections", file);

            using (PwMain main = new PwMain(ProgramEdition.PREMIUM_EDITION))
            {
                ImportForm import = new ImportForm(main);
                import.Show();
                // The default option leads through Location, Songs and Collections, so two more
                // Next clicks after the path stop at ImportCollections.
                Click(import, "btnNext");
                SetPath(import, "importLocationPanel", file);
                Click(import, "btnNext");
                Click(import, "btnNext");
                List<string> steps = new List<string> { Active(import) };
                for (int i = 0; i < 3; i++)
                {
                    Click(import, "btnBack");
                    steps.Add(Active(import));
                }
                Assert.Equal(new[] { "ImportCollections", "ImportSongs", "ImportLocation", "ImportOptions" }, steps);
                Click(import, "btnCancel");
                Assert.True(import.IsDisposed);

                ExportForm export = new ExportForm(main);
                export.Show();
                // Three clicks from Options with the default option reach ExportLocation. Next is
                // never pressed there, so no file is written.
                for (int i = 0; i < 3; i++)
                    Click(export, "btnNext");
                steps = new List<string> { Active(export) };
                for (int i = 0; i < 3; i++)
                {
                    Click(export, "btnBack");
                    steps.Add(Active(export));
                }
                Assert.Equal(new[] { "ExportLocation", "ExportCollections", "ExportSongs", "ExportOptions" }, steps);
                Click(export, "btnCancel");
                Assert.True(export.IsDisposed);
            }
        }

        [Fact]
        public void PW3FileGivesNameTitleAndLyricsAsTheyStand()
        {
            string file = Path.Combine(folder, "song.txt");
            File.WriteAllText(file, "Be Still\nBe still\n#\nand know\n");

            // The first line becomes both Name and Title. The remaining lines are joined with
            // Environment.NewLine, and the trailing newline is dropped.
            PWSong song = ImportUtils.ImportFromPW3(file);

            Assert.Equal(new[] { "Be Still", "Be Still" }, new[] { song.Name, song.Title });
            Assert.Equal("Be still" + Environment.NewLine + "#" + Environment.NewLine + "and know", song.Lyrics);
            // Every call makes a new GUID, so reading the same file twice gives two separate
            // songs.
            Assert.NotEqual(song.GUID, ImportUtils.ImportFromPW3(file).GUID);
        }

        [Fact]
        public void SongSelectFileGivesSlidesWithoutLabelsAndTheFooter()
        {
            string file = Path.Combine(folder, "song.txt");
            File.WriteAllText(file, "Amazing Grace\n\nVerse 1\nAmazing grace\nHow sweet the sound\n\nChorus\nMy chains are gone\n\n" +
                "CCLI Song # 4768151\nChris Tomlin | John Newton\n© 2006 sixsteps Music\n" +
                "For use solely with the SongSelect Terms of Use. All rights reserved. www.ccli.com\nCCLI License # 12345\n");

            PWSong song = ImportUtils.ImportFromSongSelect(file);

            Assert.Equal(new[] { "Amazing Grace", "Amazing Grace", "4768151", "Chris Tomlin | John Newton", "© 2006 sixsteps Music" },
                new[] { song.Name, song.Title, song.SongNo, song.Author, song.Copyright });
            Assert.Equal(string.Join(Environment.NewLine, "Amazing grace", "How sweet the sound", "#", "My chains are gone"), song.Lyrics);
        }

        [Fact]
        public void EmptyOrMissingSongFileFails()
        {
            string empty = Path.Combine(folder, "empty.txt");
            File.WriteAllText(empty, "");

            // ThrowsAny is used because the test does not pin down the exception type for an empty
            // or missing file.
            Assert.ThrowsAny<Exception>(() => ImportUtils.ImportFromPW3(empty));
            Assert.ThrowsAny<Exception>(() => ImportUtils.ImportFromSongSelect(empty));
            Assert.ThrowsAny<Exception>(() => ImportUtils.ImportFromPW3(Path.Combine(folder, "missing.txt")));
        }

        [Fact]
        public void ImportingAStoredSongOrCollectionReplacesIt()
        {
            Seed();
            IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
            IPWGroupDAO groupDAO = PWDAOFactory.getPWGroupDAO();
            PWSong song = songDAO.findSongById(stillId);
            PWGroup group = groupDAO.findAll().Single();
            Assert.True(songDAO.songExists(song));
            Assert.True(groupDAO.groupExists(group));
            // A new GUID with an existing name is reported as not existing, so existence is judged
            // by GUID and not by name.
            Assert.False(songDAO.songExists(new PWSong { GUID = Guid.NewGuid().ToString(), Name = "Be Still" }));

            song.Lyrics = "Be still, my soul";
            // Importing a song whose GUID is already stored replaces it. The count staying at 2
            // shows that no copy was added.
            songDAO.importSong(song);
            group.GroupMembers = new List<string> { graceId, stillId };
            // Importing a stored collection replaces its member list: the BlankSlide entry
            // disappears and the order changes.
            groupDAO.importGroup(group);

            Assert.Equal(2, songDAO.findAll().Count);
            Assert.Equal("Be still, my soul", songDAO.findSongById(stillId).Lyrics);
            Assert.Equal(new[] { graceId, stillId }, groupDAO.findAll().Single().GroupMembers);
        }
    }
}
