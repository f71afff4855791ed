/*
 * Appends the song number to a song's title when the settings ask for it. The number is shown only
 * when DisplaySongNumber parses as true and the song has a non-empty number. The number carries
 * the configured prefix and is either put in parentheses or set after two spaces.
 */
using System;
using System.Collections.Generic;
using DalsaRio.DataObjects;
using DalsaRio.EntityObjects;
using DalsaRio.Exceptions;

namespace DalsaRio
{
    abstract class AbstractPresentationBuilder
    {        
        protected string getSongTitleText(PWSong song, Dictionary<String, PWSettingEO> settingsMap)
        {
            string songTitleText = song.Title;
            bool bDisplaySongNumber = Boolean.Parse(settingsMap["DisplaySongNumber"].Value);
            string songNo = song.SongNo;
            if (bDisplaySongNumber && songNo != null && songNo.Length > 0)
            {
                String numberPrefix = settingsMap["SongNumberPrefix"].Value;
                bool bEncloseInParenthesis = Boolean.Parse(settingsMap["SongNumberEncloseInParenthesis"].Value);
                if (bEncloseInParenthesis)
                {
                    // With title "Grace", prefix "No." and number "12", this gives "Grace  ( No.12
                    // )".
                    songTitleText = songTitleText + "  ( " + numberPrefix + songNo + " )";
                }
                else
                {
                    songTitleText = songTitleText + "  " + numberPrefix + songNo;
                }
            }
            return songTitleText;
        }
    }
}
