/*
 * Builds one song's editor tab: a top-tab navigator holding the information page and the lyrics
 * page, each given this SongPage as its parent. Child pages report edits through setDirty, which
 * adds or removes a trailing " *" on this tab's text to flag unsaved changes. setFocus hands focus
 * to the song name field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DalsaRio.DataObjects;
using DalsaRio.SongEditor.Properties;

namespace DalsaRio.SongEditor
{
    /// <summary>
    /// A page in the SongEditor containing the information about the song
    /// to be edited
    /// </summary>
    public class SongPage : KryptonPage
    {
        public SongInformationPage InformationPage { get; set; }
        public SongLyricsPage LyricsPage { get; set; }
        public SongSettingsPage SettingsPage { get; set; }
        public PWSong Song { get; set; }

        /// <summary>
        /// Default constructor for the class
        /// </summary>
        public SongPage()
            : base()
        {
            initPage();
        }

        /// <summary>
        /// Sets the tab text, and uses the description for both the title and the description text,
        /// before initPage builds the child pages.
        /// </summary>
        public SongPage(string text, string description)
        {
            Text = text;
            TextTitle = description;
            TextDescription = description;
            initPage();
        }

        /// <summary>
        /// Initializes the class
        /// </summary>
        private void initPage()
        {
            // Layout is suspended while the navigator and its pages are added, so the page lays
            // out once at ResumeLayout.
            SuspendLayout();

            ImageSmall = Resources.noteDouble16;
            Padding = new Padding(5);
            CreateSongPageElements(this);

            ResumeLayout();
        }

        /// <summary>
        /// Create the elements required to present the song XML in an easily
        /// editable format
        /// </summary>
        /// <param name="page"></param>
        private void CreateSongPageElements(SongPage page)
        {
            //
            // The element that stores all of the pages
            //
            KryptonNavigator navigator = new KryptonNavigator();
            navigator.Dock = DockStyle.Fill;
            navigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            navigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            navigator.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            navigator.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            navigator.Bar.ItemSizing = BarItemSizing.SameHeight;
            navigator.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.RoundedEqualSmall;
            navigator.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            navigator.StateCommon.Panel.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            navigator.StateCommon.Tab.Content.ShortText.Font = System.Drawing.SystemFonts.IconTitleFont;
            navigator.StateCommon.Tab.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;

            //
            // Create the info page
            //
            SongInformationPage informationPage = new SongInformationPage(page);
            // Stored so that setFocus can reach the name box later.
            this.InformationPage = informationPage;
            navigator.Pages.Add(informationPage);

            //
            // Create the lyrics page
            //
            SongLyricsPage lyricsPage = new SongLyricsPage(page);
            this.LyricsPage = lyricsPage;
            navigator.Pages.Add(lyricsPage);

            page.Controls.Add(navigator);
        }

        public void setFocus()
        {
            // Relies on InformationPage, which CreateSongPageElements sets during construction.
            InformationPage.setFocus();
        }

        /// <summary>
        /// setDirty(true) on "Song 3" gives "Song 3 *", and calling it again changes nothing;
        /// setDirty(false) cuts the last two characters, giving "Song 3" back. The EndsWith checks
        /// stop the marker from stacking and stop text from being cut when no marker is present.
        /// </summary>
        public void setDirty(bool dirty)
        {
            if (dirty)
            {
                if (!Text.EndsWith(" *"))
                    Text += " *";
            }
            else
            {
                if (Text.EndsWith(" *"))
                    Text = Text.Substring(0, Text.Length - 2);
            }
        }


    }
}
