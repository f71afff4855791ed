/*
 * Reads and writes songs in the Song table through LINQ to SQL. Each public method opens its own
 * data context from PWDAOFactory and disposes it before returning, so the songs it returns are not
 * held by any open context. Lookups by id go through find, which throws SongNotFoundException when
 * no row matches. Update and delete load the stored row in the same context they submit with.
 * importSong chooses update or insert by whether the song's GUID is already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalsaRio.DataObjects;
using DalsaRio.Exceptions;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// Songs in the Song table. Queries end in ToList: First, Single and Take are not used,
    /// since the TOP they are written with is not understood by the database here.
    /// </summary>
    public class PWSongDAO : IPWSongDAO
    {
        public List<PWSong> findAll()
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return dc.GetTable<PWSong>().ToList();
            }
        }

        /// <summary>
        /// Throws SongNotFoundException through find when no row has this id.
        /// </summary>
        public PWSong findSongById(string songId)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return find(dc, songId);
            }
        }

        public List<PWSong> findSongsByPartialName(string partialName)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                // The Contains filter is part of the query sent to the database, so only matching
                // rows are loaded.
                return dc.GetTable<PWSong>().Where(s => s.Name.Contains(partialName)).ToList();
            }
        }

        /// <summary>
        /// A new Guid string becomes the primary key and is returned, so the caller can look the
        /// song up afterwards.
        /// </summary>
        public string insertSong(string name, string title, string author, string songNo, string lyrics, string copyright)
        {
            string songId = Guid.NewGuid().ToString();
            insert(new PWSong(songId, name, title, author, songNo, lyrics, copyright));
            return songId;
        }

        /// <summary>
        /// Every field but GUID is copied onto the row loaded in this context, and SubmitChanges
        /// writes those changes. An id that is not stored throws SongNotFoundException before
        /// anything is written.
        /// </summary>
        public void updateSong(PWSong song)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                PWSong stored = find(dc, song.GUID);
                stored.Name = song.Name;
                stored.Title = song.Title;
                stored.Author = song.Author;
                stored.SongNo = song.SongNo;
                stored.Lyrics = song.Lyrics;
                stored.Copyright = song.Copyright;
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Returns true once the delete is submitted; a missing id throws SongNotFoundException
        /// rather than returning false.
        /// </summary>
        public bool deleteSong(string songId)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                dc.GetTable<PWSong>().DeleteOnSubmit(find(dc, songId));
                dc.SubmitChanges();
                return true;
            }
        }

        public bool songExists(PWSong song)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                // Only the GUID is compared; the other fields may differ.
                return dc.GetTable<PWSong>().Any(s => s.GUID == song.GUID);
            }
        }

        public void importSong(PWSong song)
        {
            // The check and the write each open their own context. For example, an imported song
            // whose GUID is stored overwrites the stored fields; any other song is inserted with
            // its own GUID kept.
            if (songExists(song))
                updateSong(song);
            else
                insert(song);
        }

        private static void insert(PWSong song)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                dc.GetTable<PWSong>().InsertOnSubmit(song);
                dc.SubmitChanges();
            }
        }

        private static PWSong find(DataClasses1DataContext dc, string songId)
        {
            List<PWSong> songs = dc.GetTable<PWSong>().Where(s => s.GUID == songId).ToList();
            if (songs.Count == 0)
                throw new SongNotFoundException("Song not found: " + songId);
            // GUID is the primary key, so at most one row can match.
            return songs[0];
        }
    }
}
