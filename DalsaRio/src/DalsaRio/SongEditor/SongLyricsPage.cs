/*
 * Holds a song's lyrics as two tabs on a bottom-tab navigator: a design page and a source page.
 * Both pages receive the owning SongPage rather than this page, so their dirty marking reaches the
 * song tab. The two pages are linked to each other before the first slide is inserted.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataObjects;

namespace DalsaRio.SongEditor
{
    /// <summary>
    /// A page in the song editor defining a holder for the lyrics
    /// </summary>
	public class SongLyricsPage : KryptonPage
	{
        public LyricsDesignPage DesignPage { get; set; }
        public LyricsSourcePage SourcePage { get; set; }

        private SongPage parentPage;

		public SongLyricsPage(SongPage page)
		{
            this.parentPage = page;
            initPage();
		}

        /// <summary>
        /// Initializes the page
        /// </summary>
        private void initPage()
        {
            Text = "Song Lyrics";
            ImageSmall = null;

            CreateNewEmbeddedLyricsPage(this);
        }

        private void CreateNewEmbeddedLyricsPage(SongLyricsPage page)
        {
            KryptonNavigator navigator = new KryptonNavigator();
            navigator.Dock = DockStyle.Fill;
            navigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            navigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            // The tabs sit at the bottom here, unlike the top tabs of SongPage's navigator, which
            // keeps the two nested tab bars apart.
            navigator.Bar.BarOrientation = VisualOrientation.Bottom;
            navigator.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            navigator.Bar.ItemSizing = BarItemSizing.SameHeight;
            navigator.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.RoundedEqualSmall;
            navigator.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            navigator.StateCommon.Panel.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            navigator.StateCommon.Tab.Content.ShortText.Font = System.Drawing.SystemFonts.IconTitleFont;
            navigator.StateCommon.Tab.Content.ShortText.TextH = PaletteRelativeAlign.Near;

            //
            // Create the lyrics pages
            //
            LyricsDesignPage designPage = new LyricsDesignPage(parentPage);
            navigator.Pages.Add(designPage);
            // Kept as properties so other code can reach both views of the same lyrics.
            this.DesignPage = designPage;

            LyricsSourcePage sourcePage = new LyricsSourcePage(parentPage);
            navigator.Pages.Add(sourcePage);
            this.SourcePage = sourcePage;

            // Linked both ways before any user input, because the source page's LostFocus handler
            // calls its design page without a null check.
            designPage.setSourcePage(sourcePage);
            sourcePage.setDesignPage(designPage);

            // Starts the design with one slide.
            designPage.insertSlide();

            page.Controls.Add(navigator);
        }

    }


}
