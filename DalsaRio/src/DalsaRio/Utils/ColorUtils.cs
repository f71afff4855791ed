using System.Drawing;

namespace DalsaRio.Utils
{
    public static class ColorUtils
    {
        /// <summary>
        /// The colour as "#RRGGBB"; alpha is dropped.
        /// </summary>
        public static string hexConvert(Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}
