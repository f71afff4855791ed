using System.Drawing;
using System.Globalization;

namespace DalsaRio.Utils
{
    /// <summary>
    /// Fonts as stored in the settings, in the form "Arial, 36pt, style=Bold".
    /// </summary>
    public static class FontUtils
    {
        private static readonly FontConverter converter = new FontConverter();

        public static string convertFontToString(Font font)
        {
            return converter.ConvertToString(null, CultureInfo.InvariantCulture, font);
        }

        public static Font convertStringToFont(string fontString)
        {
            return (Font)converter.ConvertFromString(null, CultureInfo.InvariantCulture, fontString);
        }
    }
}
