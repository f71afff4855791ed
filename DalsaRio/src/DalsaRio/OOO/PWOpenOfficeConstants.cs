using unoidl.com.sun.star.style;
using unoidl.com.sun.star.drawing;

namespace DalsaRio.OOO
{
    class PWOpenOfficeConstants
    {
        public const ParagraphAdjust DEFAULT_SETTING_OOO_TITLE_ALIGNMENT = ParagraphAdjust.CENTER;
        public const ParagraphAdjust DEFAULT_SETTING_OOO_LYRICS_ALIGNMENT = ParagraphAdjust.CENTER;
        public const ParagraphAdjust DEFAULT_SETTING_OOO_COPYRIGHT_ALIGNMENT = ParagraphAdjust.LEFT;

        public const TextVerticalAdjust DEFAULT_SETTING_OOO_TITLE_VERTICAL_ALIGNMENT = TextVerticalAdjust.CENTER;
        public const TextVerticalAdjust DEFAULT_SETTING_OOO_LYRICS_VERTICAL_ALIGNMENT = TextVerticalAdjust.CENTER;
        public const TextVerticalAdjust DEFAULT_SETTING_OOO_COPYRIGHT_VERTICAL_ALIGNMENT = TextVerticalAdjust.CENTER;
    }
}
