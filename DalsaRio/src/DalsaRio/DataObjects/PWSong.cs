/*
 * Maps one row of the Song table: each Column property is a column, and GUID is the primary key.
 * PWSongDAO uses GUID for every lookup, update, delete and existence check. The parameterless
 * constructor leaves every field null.
 */
using System.Data.Linq.Mapping;

namespace DalsaRio.DataObjects
{
    /// <summary>
    /// A song of the library; its lyrics hold the slides, split by lines holding "#".
    /// </summary>
    [Table(Name = "Song")]
    public class PWSong
    {
        [Column(IsPrimaryKey = true)]
        public string GUID { get; set; }
        [Column]
        public string Name { get; set; }
        [Column]
        public string Title { get; set; }
        [Column]
        public string Author { get; set; }
        [Column]
        public string SongNo { get; set; }
        [Column]
        public string Lyrics { get; set; }
        [Column]
        public string Copyright { get; set; }

        public PWSong()
        {
        }

        /// <summary>
        /// The caller supplies the GUID; insertSong passes a fresh Guid string.
        /// </summary>
        public PWSong(string guid, string name, string title, string author, string songNo, string lyrics, string copyright)
        {
            GUID = guid;
            Name = name;
            Title = title;
            Author = author;
            SongNo = songNo;
            Lyrics = lyrics;
            Copyright = copyright;
        }
    }
}
