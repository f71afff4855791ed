/*
 * Holds the single shared font that the song editor's text boxes all use.
 */
using System.Drawing;

namespace DalsaRio.SongEditor
{
    class Constants
    {
        public static Font DEFAULT_FONT = new Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Regular);
    }

    
}
