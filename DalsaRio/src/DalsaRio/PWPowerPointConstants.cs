using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace DalsaRio
{
    class PWPowerPointConstants
    {
        public const PpParagraphAlignment DEFAULT_SETTING_PPT_TITLE_ALIGNMENT = PpParagraphAlignment.ppAlignCenter;
        public const PpParagraphAlignment DEFAULT_SETTING_PPT_LYRICS_ALIGNMENT = PpParagraphAlignment.ppAlignCenter;
        public const PpParagraphAlignment DEFAULT_SETTING_PPT_COPYRIGHT_ALIGNMENT = PpParagraphAlignment.ppAlignLeft;

        public const MsoVerticalAnchor DEFAULT_SETTING_PPT_TITLE_VERTICAL_ALIGNMENT = MsoVerticalAnchor.msoAnchorMiddle;
        public const MsoVerticalAnchor DEFAULT_SETTING_PPT_LYRICS_VERTICAL_ALIGNMENT = MsoVerticalAnchor.msoAnchorMiddle;
        public const MsoVerticalAnchor DEFAULT_SETTING_PPT_COPYRIGHT_VERTICAL_ALIGNMENT = MsoVerticalAnchor.msoAnchorMiddle;
    }
}
