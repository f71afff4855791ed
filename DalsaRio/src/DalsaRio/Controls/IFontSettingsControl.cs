using System.Drawing;

namespace DalsaRio.Controls
{
    /// <summary>
    /// Getters return what the control currently shows, which need not be the last value passed to
    /// a setter.
    /// </summary>
    internal interface IFontSettingsControl
    {
        /// <summary>
        /// Sets the desktop font.
        /// </summary>
        void setFont(Font font);

        /// <summary>
        /// Returns the currently selected desktop font.
        /// </summary>
        Font getFont();

        /// <summary>
        /// Sets the color of the font in the desktop.
        /// </summary>
        void setFontColor(Color color);

        /// <summary>
        /// Returns the currently selected desktop font color.
        /// </summary>
        Color getFontColor();
    }
}
