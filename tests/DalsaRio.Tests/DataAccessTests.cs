/*
 * Tests the DAOs from PWDAOFactory against a new database for every test. It covers round trips of
 * songs and collections through insert, update and delete, search by part of a name, settings kept
 * per style name, and that the version upgrade leaves stored data alone. xUnit builds a new
 * instance of the class for each test, so the field initializer makes a fresh database folder each
 * time, and Dispose deletes that folder with everything in it. Reads after each write go through a
 * new find call, so the assertions check stored values and not the objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataObjects;
using DalsaRio.EntityObjects;
using DalsaRio.Exceptions;
using Xunit;

namespace DalsaRio.Tests
{
    public class DataAccessTests : IDisposable
    {
        /// <summary>
        /// Runs once per test because xUnit creates a new instance for each one, so no test sees
        /// another test's rows.
        /// </summary>
        private readonly string folder = TestDatabase.Create();

        public void Dispose()
        {
            // Deleting recursively removes the database files along with the folder. If a file is
            // still open, this throws and the test fails.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartKeepsAnExistingDatabase()
        {
            string songId = PWDAOFactory.getPWSongDAO().insertSong("Kept", "", "", "", "", "");

            // The engine gets the constant with a "Data Source=" prefix, while the second argument
            // gets the bare constant. The song inserted just before must still be there
            // afterwards, which shows the upgrade did not recreate the database.
            SqlCeUpgrade.EnsureVersion40(new SqlCeEngine("Data Source=" + PWConstants.DB_CONNECTION_STRING), PWConstants.DB_CONNECTION_STRING);

            Assert.Equal("Kept", PWDAOFactory.getPWSongDAO().findSongById(songId).Name);
        }

        [Fact]
        public void SongInsertUpdateDeleteRoundTrip()
        {
            IPWSongDAO dao = PWDAOFactory.getPWSongDAO();
            string songId = dao.insertSong("Grace", "Amazing Grace", "Newton", "12", "Verse one\n#\nVerse two", "PD");

            PWSong song = dao.findSongById(songId);
            song.Title = "Grace Again";
            dao.updateSong(song);
            Assert.Equal("Grace Again", dao.findSongById(songId).Title);
            Assert.Equal("Verse one\n#\nVerse two", dao.findSongById(songId).Lyrics);

            // The first delete returns true. After it, both a lookup and a second delete throw
            // SongNotFoundException instead of returning false.
            Assert.True(dao.deleteSong(songId));
            Assert.Throws<SongNotFoundException>(() => dao.findSongById(songId));
            Assert.Throws<SongNotFoundException>(() => dao.deleteSong(songId));
        }

        [Fact]
        public void CollectionKeepsMemberOrderAndBlankSlides()
        {
            IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
            IPWGroupDAO dao = PWDAOFactory.getPWGroupDAO();
            string first = songDAO.insertSong("B song", "", "", "", "", "");
            string second = songDAO.insertSong("A song", "", "", "", "", "");
            // "B song" is inserted before "A song" and BlankSlide appears twice. Getting this
            // exact list back shows that members keep their order and their duplicates, and are
            // not sorted or merged.
            List<string> members = new List<string> { first, "BlankSlide", second, "BlankSlide" };
            string groupId = dao.insertGroup("Sunday", members);
            Assert.Equal(members, dao.findGroup(groupId).GroupMembers);

            PWGroup group = dao.findGroup(groupId);
            // Four members become three in a new order, so the update has to replace the whole
            // stored list, not merge into it.
            group.GroupMembers = new List<string> { "BlankSlide", second, first };
            dao.updateGroup(group);
            Assert.Equal(group.GroupMembers, dao.findGroup(groupId).GroupMembers);

            Assert.True(dao.deleteGroup(groupId));
            Assert.Throws<CollectionNotFoundException>(() => dao.findGroup(groupId));
            Assert.Throws<CollectionNotFoundException>(() => dao.deleteGroup(groupId));
        }

        [Fact]
        public void PartialNameSearchFindsSongsAndCollections()
        {
            IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
            songDAO.insertSong("Amazing Grace", "", "", "", "", "");
            songDAO.insertSong("How Great Thou Art", "", "", "", "", "");
            IPWGroupDAO groupDAO = PWDAOFactory.getPWGroupDAO();
            string groupId = groupDAO.insertGroup("Sunday Morning", new List<string>());
            groupDAO.insertGroup("Evening", new List<string>());

            // "grace" in lower case finds "Amazing Grace" and not "How Great Thou Art", so the
            // search matches part of a name without regard to case.
            Assert.Equal(new[] { "Amazing Grace" }, songDAO.findSongsByPartialName("grace").Select(s => s.Name));
            // "morn" matches only "Sunday Morning". IDs are compared here because the new ID is
            // the only thing that tells the two collections apart.
            Assert.Equal(new[] { groupId }, groupDAO.findGroupsByPartialName("morn").Select(g => g.ID));
        }

        [Fact]
        public void SettingsAreStoredByStyleName()
        {
            IPWSettingDAO settingDAO = PWDAOFactory.getPWSettingDAO();
            IPWStyleSettingDAO styleDAO = PWDAOFactory.getPWStyleSettingDAO();
            settingDAO.saveSettings(new List<PWSettingEO> { new PWSettingEO("TitleFontColor", "#FFFFFF") });
            // Saving the same setting name a second time overwrites the first value, so the map
            // holds #000000 and not a duplicate entry.
            settingDAO.saveSettings(new List<PWSettingEO> { new PWSettingEO("TitleFontColor", "#000000") });
            styleDAO.saveSettings("Dark", new List<PWSettingEO> { new PWSettingEO("TitleFontColor", "#111111") });

            Assert.Equal("#000000", settingDAO.getSettingsMap()["TitleFontColor"].Value);
            // The style DAO keeps its own copy of TitleFontColor under Dark, apart from the plain
            // setting saved above.
            Assert.Equal("#111111", styleDAO.getSettings("Dark").Single().Value);
            // Default is listed although only Dark went through the style DAO. The names are
            // sorted because their order is not relied on.
            Assert.Equal(new[] { "Dark", "Default" }, styleDAO.getStyleNames().OrderBy(n => n));
            // A style that was never saved is reported as not existing.
            Assert.False(styleDAO.styleExists("Light"));
        }
    }
}
