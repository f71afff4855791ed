using System.Collections.Generic;

namespace DalsaRio.DataObjects
{
    /// <summary>
    /// The content of a .pwx file of songs and collections.
    /// </summary>
    public class PWDataExport
    {
        public List<PWSong> Songs { get; set; }
        public List<PWGroup> Collections { get; set; }

        public PWDataExport()
        {
            Songs = new List<PWSong>();
            Collections = new List<PWGroup>();
        }

        public PWDataExport(List<PWSong> songs, List<PWGroup> collections)
        {
            Songs = songs;
            Collections = collections;
        }
    }
}
