/*
 * Builds the default setting maps for the two presentation programs. getSharedDefaults fills the
 * keys common to both, and each public method then adds the same six alignment keys, turning that
 * program's alignment constants into the names the dialogs use. Every call returns a new
 * dictionary, so a caller can change it without affecting later calls. All values are kept as
 * strings.
 */
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.style;
using DalsaRio.EntityObjects;
using DalsaRio.OOO;

namespace DalsaRio
{
    /// <summary>
    /// The default settings of the editions: every key that the slide builders and the settings
    /// dialogs read. Stored settings are merged over them.
    /// </summary>
    public static class PWSettingConstants
    {
        /// <summary>
        /// Defaults of the standard and premium editions: PowerPoint is the chosen program.
        /// </summary>
        public static Dictionary<string, PWSettingEO> getDefaultSettingsMap()
        {
            // true makes PresentationSoftware_PowerPoint "True" and
            // PresentationSoftware_OpenOffice "False".
            Dictionary<string, PWSettingEO> map = getSharedDefaults(true);
            // These six keys are the same as in the OpenOffice map, so both maps hold the same set
            // of keys and differ only in values.
            add(map, "SongTitleAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_TITLE_ALIGNMENT));
            add(map, "SongLyricsAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_LYRICS_ALIGNMENT));
            add(map, "CopyrightAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_COPYRIGHT_ALIGNMENT));
            add(map, "SongTitleVerticalAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_TITLE_VERTICAL_ALIGNMENT));
            add(map, "SongLyricsVerticalAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_LYRICS_VERTICAL_ALIGNMENT));
            add(map, "CopyrightVerticalAlignment", toText(PWPowerPointConstants.DEFAULT_SETTING_PPT_COPYRIGHT_VERTICAL_ALIGNMENT));
            return map;
        }

        /// <summary>
        /// Defaults of the free edition: OpenOffice is the chosen program.
        /// </summary>
        public static Dictionary<string, PWSettingEO> getDefaultSettingsMap_OpenOffice()
        {
            // false reverses the two PresentationSoftware flags.
            Dictionary<string, PWSettingEO> map = getSharedDefaults(false);
            // These values come from UNO constants and are converted by the ParagraphAdjust and
            // TextVerticalAdjust overloads of toText.
            add(map, "SongTitleAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_TITLE_ALIGNMENT));
            add(map, "SongLyricsAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_LYRICS_ALIGNMENT));
            add(map, "CopyrightAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_COPYRIGHT_ALIGNMENT));
            add(map, "SongTitleVerticalAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_TITLE_VERTICAL_ALIGNMENT));
            add(map, "SongLyricsVerticalAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_LYRICS_VERTICAL_ALIGNMENT));
            add(map, "CopyrightVerticalAlignment", toText(PWOpenOfficeConstants.DEFAULT_SETTING_OOO_COPYRIGHT_VERTICAL_ALIGNMENT));
            return map;
        }

        /// <summary>
        /// The keys both maps share; booleans as "True"/"False", colours as signed ARGB integers.
        /// </summary>
        private static Dictionary<string, PWSettingEO> getSharedDefaults(bool powerPoint)
        {
            Dictionary<string, PWSettingEO> map = new Dictionary<string, PWSettingEO>();
            add(map, "DisplaySongTitle", "True");
            add(map, "DisplaySongNumber", "False");
            add(map, "SongNumberPrefix", "#");
            add(map, "SongNumberEncloseInParenthesis", "True");
            add(map, "DisplaySongAuthor", "True");
            add(map, "CCLINumber", "");
            add(map, "HeaderHorizontalRule", "False");
            add(map, "FooterHorizontalRule", "False");
            add(map, "TitleFont", "Arial, 36pt, style=Bold");
            // Color.Black.ToArgb() is 0xFF000000, which as a signed int is -16777216, so that text
            // is stored.
            add(map, "TitleFontColor", Color.Black.ToArgb().ToString());
            add(map, "LyricsFont", "Arial, 32pt");
            add(map, "LyricsFontColor", Color.Black.ToArgb().ToString());
            add(map, "SlideSize", "Standard (4:3)");
            add(map, "BackgroundTemplate", "Default");
            // bool.ToString gives "True" or "False", the same spelling as the literal defaults
            // above.
            add(map, "PresentationSoftware_PowerPoint", powerPoint.ToString());
            add(map, "PresentationSoftware_OpenOffice", (!powerPoint).ToString());
            return map;
        }

        private static void add(Dictionary<string, PWSettingEO> map, string name, string value)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so each name can be
            // added only once per map; the entry repeats the key as its Name.
            map.Add(name, new PWSettingEO(name, value));
        }

        // The alignments as the settings dialog's combo boxes and the builders name them.

        private static string toText(PpParagraphAlignment alignment)
        {
            // Any value other than the three listed, such as ppAlignCenter, maps to "Center".
            switch (alignment)
            {
                case PpParagraphAlignment.ppAlignLeft: return "Left";
                case PpParagraphAlignment.ppAlignRight: return "Right";
                case PpParagraphAlignment.ppAlignJustify: return "Justify";
                default: return "Center";
            }
        }

        private static string toText(MsoVerticalAnchor anchor)
        {
            // Only top and bottom are named; middle and any other anchor map to "Center".
            switch (anchor)
            {
                case MsoVerticalAnchor.msoAnchorTop: return "Top";
                case MsoVerticalAnchor.msoAnchorBottom: return "Bottom";
                default: return "Center";
            }
        }

        private static string toText(ParagraphAdjust adjust)
        {
            // BLOCK is UNO's justified alignment, so it is named "Justify", like ppAlignJustify in
            // the PowerPoint overload.
            switch (adjust)
            {
                case ParagraphAdjust.LEFT: return "Left";
                case ParagraphAdjust.RIGHT: return "Right";
                case ParagraphAdjust.BLOCK: return "Justify";
                default: return "Center";
            }
        }

        private static string toText(TextVerticalAdjust adjust)
        {
            // Uses the same three names as the MsoVerticalAnchor overload, so both maps store
            // matching text.
            switch (adjust)
            {
                case TextVerticalAdjust.TOP: return "Top";
                case TextVerticalAdjust.BOTTOM: return "Bottom";
                default: return "Center";
            }
        }
    }
}
