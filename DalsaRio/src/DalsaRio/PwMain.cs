/*
 * Sets up the main window. The constructor stores the program edition, then runs
 * InitializeComponent, then init. init attaches list event handlers and builds the group, song and
 * page managers; the two list managers fill their lists at once. It then picks the window title
 * and the default settings map from the edition. After that, other code can re-run the list
 * managers through the public refresh methods, or open a blank song page through AddNewSongPage,
 * which builds the page, adds it to the navigator, selects it and gives it focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using DalsaRio.EntityObjects;
using DalsaRio.SongEditor;
using DalsaRio.Properties;


namespace DalsaRio
{
    public partial class PwMain : KryptonForm, IPWForm
    {
        /// <summary>
        /// Each list manager wraps the list control passed to it in init, and the public refresh
        /// methods call through it. All three managers stay null until init runs, which the
        /// constructor does before returning.
        /// </summary>
        private GroupListManager groupListManager;
    	private SongListManager songListManager;
        /// <summary>
        /// Created in init without any control, unlike the two list managers, which are each tied
        /// to a list box.
        /// </summary>
        private SongPageManager songPageManager;

        /// <summary>
        /// Set once in init's edition switch. The Free Edition gets the OpenOffice map, while
        /// Standard and Premium share the other map. If the edition matches none of the three
        /// cases, the field is left null.
        /// </summary>
        private Dictionary<string, PWSettingEO> defaultSettingsMap;

        /// <summary>
        /// Assigned in the constructor before InitializeComponent and init, because init's switch
        /// reads it to pick the title and settings. Changing it after construction does not re-run
        /// that switch.
        /// </summary>
        public ProgramEdition programEdition;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The fields from here on hold the form's controls. Of these, the code below uses
        /// songList, groupList and navigator directly; init needs songList and groupList to be set
        /// before it runs.
        /// </summary>
        private ToolStripContainer toolStripContainer1;
        private KryptonManager kryptonManager;
        private KryptonPalette kryptonPaletteCustom;
        private StatusStrip statusStrip1;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonPanel kryptonPanelMain;
        private KryptonSplitContainer kryptonSplitContainerMain;
        private KryptonRibbon kryptonRibbon1;
        private KryptonRibbonTab kryptonRibbonTab1;
        private KryptonRibbonTab kryptonRibbonTab4;
        private KryptonNavigator databaseNavigator;
        private KryptonPage songListPage;
        private KryptonPage groupListPage;
        /// <summary>
        /// Every page made by AddNewSongPage is added to this navigator's Pages and becomes its
        /// selected page.
        /// </summary>
        private KryptonNavigator navigator;
        private KryptonPanel kryptonPanel1;
        /// <summary>
        /// A Krypton list box; init attaches its handlers to the inner ListBox rather than to this
        /// wrapper, and GroupListManager receives this control.
        /// </summary>
        private KryptonListBox groupList;
        private KryptonContextMenu songListContextMenu;
        private KryptonContextMenuItems songListContextMenuItems;
        private KryptonContextMenuItem songListContextMenu_AddSongMenuItem;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem songListContextMenu_OpenSongMenuItem;
        private KryptonContextMenuItem songListContextMenu_DeleteSongMenuItem;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private KryptonRibbonGroup kryptonRibbonGroup1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton songsButton_NewSong;
        private KryptonRibbonGroupButton buttonOpenSong;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonContextMenuItem appButton_MenuItem_Save;
        private KryptonContextMenuItem appButton_MenuItem_New;
        private KryptonContextMenuItem appButton_MenuItem_Open;
        private KryptonRibbonGroup kryptonRibbonGroup3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonNewSet;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton5;
        private KryptonRibbonGroupButton buttonNewSong;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton7;
        private KryptonContextMenu groupListContextMenu;
        private KryptonContextMenuItems groupListContextMenuItems;
        private KryptonContextMenuItem groupListContextMenu_OpenGroupMenuItem;
        private KryptonContextMenuItem groupListContextMenu_DeleteGroupMenuItem;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonSplitContainer kryptonSplitContainer2;
        private KryptonLabel lblEnterSong;
        private KryptonTextBox txtEnterSong;
        /// <summary>
        /// A Krypton list box; its inner ListBox gets double-click, mouse-down and key-down
        /// handlers in init, and SongListManager receives this control.
        /// </summary>
        private KryptonListBox songList;
        private KryptonLabel lblEnterGroup;
        private KryptonTextBox txtEnterGroup;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster1;
        private KryptonRibbonGroupClusterButton fontGrowFont;
        private KryptonRibbonGroupClusterButton fontShrinkFont;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster2;
        private KryptonRibbonGroupClusterButton fontTextClear;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster4;
        private KryptonRibbonGroupClusterButton fontTextBackColor;
        private KryptonRibbonGroupClusterButton textFontColor;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster3;
        private KryptonRibbonGroupClusterButton fontBold;
        private KryptonRibbonGroupClusterButton fontItalic;
        private KryptonRibbonGroupClusterButton fontUnderline;
        private KryptonRibbonGroupClusterButton fontStrikethrough;
        private KryptonRibbonGroupClusterButton fontSubscript;
        private KryptonRibbonGroupClusterButton fontSuperscript;
        private KryptonRibbonGroupClusterButton fontChangeCase;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster5;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton1;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton2;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster6;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton3;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster7;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton4;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton5;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster8;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton6;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton7;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton8;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton9;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton10;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton11;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton12;
        private KryptonRibbonTab kryptonRibbonFormatTab;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster9;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton13;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton14;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster10;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton15;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster11;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton16;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton17;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster12;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton18;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton19;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton20;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton21;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton22;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton23;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton24;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster13;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton25;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton26;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster14;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton27;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster15;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton28;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton29;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster16;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton30;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton31;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton32;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton33;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton34;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton35;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton36;
        private KryptonRibbonGroup groupFormatFont;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster17;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton37;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton38;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster18;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton39;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster19;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton40;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton41;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster20;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton42;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton43;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton44;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton45;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton46;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton47;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton48;
        private KryptonRibbonGroup kryptonRibbonGroup_Layout;
        private FontDialog fontDialog1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton kryptonRibbon_insertSlide;
        private KryptonRibbonGroupButton ribbonButton_insertSlide;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines7;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel1;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel3;
        private KryptonRibbonGroupCheckBox kryptonRibbonGroupCheckBox1;
        private KryptonRibbonGroupCheckBox kryptonRibbonGroupCheckBox2;
        private KryptonRibbonGroupComboBox cmbAuthorLocation;
        private KryptonRibbonGroup kryptonRibbonGroup_Alignment;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines8;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel2;
        private KryptonRibbonGroupComboBox cmbTitleAlignment;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel4;
        private KryptonRibbonGroupComboBox cmbLyricsAlignment;
        private KryptonRibbonTab kryptonRibbonTabFont;
        private KryptonRibbonGroup kryptonRibbonGroup_TitleFont;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines10;
        private KryptonRibbonGroupComboBox cmbTitleFont;
        private KryptonRibbonGroupComboBox cmbTitleFontSize;
        private KryptonRibbonGroup kryptonRibbonGroup4;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines9;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox1;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox2;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster22;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton52;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton53;
        private KryptonRibbonGroupClusterButton kryptonRibbonGroupClusterButton54;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox3;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster23;
        private KryptonRibbonGroupClusterButton chkbtnTitleFontBold;
        private KryptonRibbonGroupClusterButton chkbtnTitleFontItalic;
        private KryptonRibbonGroupClusterButton chkbtnTitleFontUnderline;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster24;
        private KryptonRibbonGroup kryptonRibbonGroup6;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines11;
        private KryptonRibbonGroupComboBox cmbAuthorFont;
        private KryptonRibbonGroupComboBox cmbAuthorFontSize;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster21;
        private KryptonRibbonGroupClusterButton chkbtnAuthorFontBold;
        private KryptonRibbonGroupClusterButton chkbtnAuthorFontItalic;
        private KryptonRibbonGroupClusterButton chkbtnAuthorFontUnderline;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster25;
        private KryptonRibbonGroupClusterColorButton btnTitleFontColor;
        private KryptonRibbonGroupClusterColorButton btnAuthorFontColor;
        private KryptonRibbonGroup kryptonRibbonGroup7;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines6;
        private KryptonRibbonGroupComboBox cmbLyricsFont;
        private KryptonRibbonGroupComboBox cmbLyricsFontSize;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster26;
        private KryptonRibbonGroupClusterButton chkbtnLyricsFontBold;
        private KryptonRibbonGroupClusterButton chkbtnLyricsFontItalic;
        private KryptonRibbonGroupClusterButton chkbtnLyricsFontUnderline;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster27;
        private KryptonRibbonGroupClusterColorButton btnLyricsFontColor;
        private KryptonRibbonGroup kryptonRibbonGroup8;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines12;
        private KryptonRibbonGroupComboBox cmbCopyrightFont;
        private KryptonRibbonGroupComboBox cmbCopyrightFontSize;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster28;
        private KryptonRibbonGroupClusterButton chkbtnCopyrightFontBold;
        private KryptonRibbonGroupClusterButton chkbtnCopyrightFontItalic;
        private KryptonRibbonGroupClusterButton chkbtnCopyrightFontUnderline;
        private KryptonRibbonGroupCluster kryptonRibbonGroupCluster29;
        private KryptonRibbonGroupClusterColorButton btnCopyrightFontColor;
        private KryptonRibbonGroup kryptonRibbonGroup9;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines13;
        private KryptonRibbonGroupCheckBox chkDisplaySongNumber;
        private KryptonRibbonGroupCheckBox chkEncloseSongNo;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel5;
        private KryptonRibbonGroupTextBox kryptonRibbonGroupTextBox1;
        private KryptonRibbonTab kryptonRibbonTab2;
        private KryptonContextMenu contextMenuSelectBackground;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect2;
        private ImageList backgroundImageList;
        private KryptonContextMenuItem appButton_MenuItem_Print;
        private KryptonContextMenuItem kryptonAppButton_menuItem_Exit;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonRibbonGroup kryptonRibbonGroup5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton createSlidesRibbonButton;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private KryptonRibbonGroup kryptonRibbonGroup10;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton4;
        private KryptonContextMenuItem appButton_MenuItem_SaveAll;
        private ButtonSpecAny buttonSpecHelp;
        private ContextMenuStrip helpContextMenuStrip;
        private ToolStripMenuItem aboutDalsaRioMenuItem;
        private ToolStripMenuItem userForumsMenuItem;
        private ToolStripMenuItem checkForUpdatesMenuItem;
        private KryptonRibbonQATButton saveQATButton;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem appButton_MenuItem_Export;
        private KryptonContextMenuItem appButton_MenuItem_Import;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private ToolStripMenuItem pWHelpMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItems kryptonContextMenuItems5;

        private int _count = 2;

        #region constructor
        /// <summary>
        /// Builds the form for one edition, which decides the title and default settings. There is
        /// no parameterless form constructor here, so every PwMain is tied to an edition from the
        /// start.
        /// </summary>
        public PwMain(ProgramEdition programEdition)
        {
            // Stored first because init, called two lines down, switches on this field.
            this.programEdition = programEdition;
			
            // Runs before init, since init reads the control fields such as songList and
            // groupList.
            InitializeComponent();
            init();
        }
        #endregion
        /// <summary>
        /// Runs once from the constructor. It attaches handlers, creates the managers and fills
        /// both lists, then sets the title and default settings from the edition and calls
        /// clearStatus. The steps sit between SuspendLayout and ResumeLayout, so layout work waits
        /// until the end.
        /// </summary>
        private void init()
        {
        	// Defers layout while handlers are attached and the lists are filled; paired with
        	// ResumeLayout at the end of this method.
        	this.SuspendLayout();
            
            // Handlers go on the inner ListBox exposed by the Krypton wrapper, so they get the
            // standard Windows Forms events.
            songList.ListBox.DoubleClick += new EventHandler(songList_DoubleClick);
            // MouseDown is raised for every mouse button, so the handler wired here gets left,
            // right and middle presses alike.
            songList.ListBox.MouseDown += new MouseEventHandler(songList_RightClick);
            // Only the song list gets a key handler; the group list below gets double-click and
            // mouse-down but no KeyDown.
            songList.ListBox.KeyDown += new KeyEventHandler(songList_KeyDown);
            
            // Same double-click and mouse-down wiring as the song list, but on the group list's
            // inner ListBox.
            groupList.ListBox.DoubleClick += new EventHandler(groupList_DoubleClick);
            groupList.ListBox.MouseDown += new MouseEventHandler(groupList_RightClick);

            // The manager is given the group list control and fills it straight away through
            // refreshItems. refreshCollectionsList later repeats that call.
            groupListManager = new GroupListManager(groupList);
            groupListManager.refreshItems();
            
            // Same pattern for songs: the manager takes the song list control and fills it at
            // once. refreshSongsList repeats that call later.
            songListManager = new SongListManager(songList);
            songListManager.refreshItems();

            // Built with no arguments, after both list managers.
            songPageManager = new SongPageManager();
            
          
			// Sets the window title and the default settings map together for each edition. An
			// edition outside these three cases leaves the title as InitializeComponent set it and
			// leaves defaultSettingsMap null.
			switch ( programEdition ) {
			case ProgramEdition.FREE_EDITION:
				this.Text = "PowerWorship - Free Edition";
				// Only the Free Edition takes the OpenOffice variant of the default settings.
				defaultSettingsMap = PWSettingConstants.getDefaultSettingsMap_OpenOffice();
				break;
			case ProgramEdition.STANDARD_EDITION:
				this.Text = "PowerWorship - Standard Edition";
				// Standard and Premium both use getDefaultSettingsMap; only the title tells them
				// apart.
				defaultSettingsMap = PWSettingConstants.getDefaultSettingsMap();
				break;
			case ProgramEdition.PREMIUM_EDITION:
				this.Text = "PowerWorship - Premium Edition";
				// Same map as Standard; this case differs from it only in the title text.
				defaultSettingsMap = PWSettingConstants.getDefaultSettingsMap();
				break;
			}
			
            
            // Called after the lists are filled and the edition settings are chosen, as the last
            // step before layout resumes.
            clearStatus();
            
            // Ends the SuspendLayout started at the top of init, so the form does one layout pass
            // for all the changes above.
            this.ResumeLayout();
        }

        #region update user interface
        /// <summary>
        /// Updates the form Title with current Song/Group name
        /// </summary>
        /// 
        protected void UpdateApplicationTitle()
        {
        }

        /// <summary>
        /// Updates the option selected highlight
        /// </summary>
        protected void UpdateOptions()
        {
        }

        #endregion
        
        #region update songs and collection panel
        /// <summary>
        /// Public entry point that re-runs the song list manager's refreshItems. It relies on init
        /// having created songListManager, which the constructor guarantees.
        /// </summary>
        public void refreshSongsList()
        {
            this.songListManager.refreshItems();
        }

	    /// <summary>
	    /// Counterpart to refreshSongsList for the group list, delegating to
	    /// groupListManager.refreshItems in the same way.
	    /// </summary>
	    public void refreshCollectionsList() {
    		groupListManager.refreshItems();
	    }

        #endregion
        #region Add new Pages
        /// <summary>
        /// Opens a blank song page and returns it so the caller can keep working with it. The page
        /// is built by the parameterless CreateNewSongPage, added to the navigator and selected
        /// before it gets focus.
        /// </summary>
        private SongPage AddNewSongPage()
        {
            // Goes through the parameterless overload, which passes "New Song" and false to the
            // three-argument CreateNewSongPage.
            SongPage sp = CreateNewSongPage();
            // Adding the page to navigator.Pages comes before selecting it, since SelectedPage is
            // set to this page on the next line.
            navigator.Pages.Add(sp);
            navigator.SelectedPage = sp;

            // The tab text is set to the same "New Song" string that CreateNewSongPage passed to
            // its overload.
            sp.Text = "New Song";
            // Focus is asked for last, once the page is in the navigator and is its selected page.
            sp.setFocus();

            return sp;
        }

        /// <summary>
        /// Creates a new Song Form
        /// </summary>
        /// <returns></returns>
        private SongPage CreateNewSongPage()
        {
            // One string serves as both of the first two arguments of the overload below.
            String name = "New Song";
            // Passes the same name twice and false to the three-argument overload, whose result is
            // returned unchanged.
            return this.CreateNewSongPage(name, name, false);
        }
    	
        #endregion
    }
}
