using System.Collections.Generic;
using DalsaRio.DataObjects;

namespace DalsaRio.DataAccess
{
    public interface IPWSongDAO
    {
        List<PWSong> findAll();

        /// <summary>
        /// Throws SongNotFoundException when no song has this id.
        /// </summary>
        PWSong findSongById(string songId);

        List<PWSong> findSongsByPartialName(string partialName);

        /// <summary>
        /// Stores a new song and returns its new id.
        /// </summary>
        string insertSong(string name, string title, string author, string songNo, string lyrics, string copyright);

        void updateSong(PWSong song);

        /// <summary>
        /// Throws SongNotFoundException when no song has this id.
        /// </summary>
        bool deleteSong(string songId);

        /// <summary>
        /// True when a song with the same id is stored.
        /// </summary>
        bool songExists(PWSong song);

        /// <summary>
        /// Stores the song under its own id, replacing a stored one.
        /// </summary>
        void importSong(PWSong song);
    }
}
