namespace DalsaRio.DataObjects
{
    /// <summary>
    /// A song of the library; its lyrics hold the slides, split by lines holding "#".
    /// </summary>
    public class PWSong
    {
        public string GUID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string SongNo { get; set; }
        public string Lyrics { get; set; }
        public string Copyright { get; set; }

        public PWSong()
        {
        }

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
