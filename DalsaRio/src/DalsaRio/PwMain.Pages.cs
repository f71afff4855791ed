/*
 * Runs the main window's tabbed pages for songs and collections: it creates, opens, saves, closes
 * and deletes them, and holds the ribbon, menu and list handlers that start those actions. Each
 * song or collection tab gets a close button whose Tag points back to its page, so one shared
 * handler per page type can find which page to close. Closing goes through CloseSongPage or
 * CloseGroupPage. These prompt when the caption ends in an asterisk and call savePage on Yes, and
 * they return true to mean the close was cancelled; closeAllPages, closeAllSongPages and
 * closeSelectedPage pass that result up. savePage either updates the entity held by the page or
 * inserts a new one through its DAO, then reloads the side list when a name changed or an item is
 * new. Slide creation loads the stored settings and merges in the defaults, then picks a
 * PowerPoint or OpenOffice builder; for OpenOffice it first closes every open song page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;
using DalsaRio.Exceptions;
using DalsaRio.Utils;
using DalsaRio.EntityObjects;
using DalsaRio.SongEditor;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using DalsaRio.Controls;

namespace DalsaRio
{
    public partial class PwMain : KryptonForm, IPWForm
    {
        /// <summary>
        /// Helper method. Create and return a new Song Page instance.
        /// </summary>
        private SongPage CreateNewSongPage(string text, string description, bool loaded)
        {
            // The loaded flag travels in the page's Tag as a boxed bool.
            SongPage page = new SongPage(text, description);
            page.Tag = loaded;

            // The close button holds its page in Tag, so OnCloseSongPage can cast it back and one
            // handler serves every song page built here.
            ButtonSpecAny buttonSpec = new ButtonSpecAny();
            buttonSpec.Tag = page;
            buttonSpec.Type = PaletteButtonSpecStyle.Close;
            buttonSpec.Click += new EventHandler(OnCloseSongPage);
            page.ButtonSpecs.Add(buttonSpec);

            // Track when the lyrics change (instead of asking)
            page.LyricsPage.SourcePage.LyricsTextBox.TextChanged += new EventHandler(songLyricsTextBox_TextChanged);

            return page;
        }

        /// <summary>
        /// At the time that some text is changed in the Lyrics textbox, mark song as dirty. No need to ask to save later.
        /// </summary>
        void songLyricsTextBox_TextChanged(object sender, EventArgs e)
        {
            // The handler expects the sender to be the lyrics rich text box and its Tag to hold
            // the owning LyricsSourcePage; any other sender or Tag makes these casts throw
            // InvalidCastException.
            KryptonRichTextBox textbox = (KryptonRichTextBox)sender;
            LyricsSourcePage page = (LyricsSourcePage)textbox.Tag;
            // Any text change marks the source page dirty; the new text is not compared with the
            // saved lyrics.
            page.setDirty(true);
        }

        /// <summary>
        /// Open group page
        /// </summary>
        public void OpenGroup(string groupId)
        {
            try
            {
                // The group is looked up by id and handed to OpenGroupPage, which adds and selects
                // a new tab; a CollectionNotFoundException from the lookup reaches the caller, and
                // openSelectedGroup reports it.
                IPWGroupDAO dao = PWDAOFactory.getPWGroupDAO();
                PWGroup group = dao.findGroup(groupId);
                OpenGroupPage(group);
            }
            catch (CollectionNotFoundException ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Delete group
        /// Return true, if successful delete
        /// </summary>
        public bool DeleteGroup(string groupId)
        {
            // The result is whatever the DAO reports. A missing collection shows a warning and
            // leaves the result false, so the delete menu handler keeps the list entry. Other
            // exceptions reach the caller.
            IPWGroupDAO dao = PWDAOFactory.getPWGroupDAO();
            bool result = false;
            try
            {
                result = dao.deleteGroup(groupId);
            }
            catch (CollectionNotFoundException ex)
            {
                MessageBox.Show("Collection not found: " + groupId, "Collection not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            return result;
        }

        /// <summary>
        /// Delete song
        /// Return true, if successful deleted
        /// </summary>
        public bool DeleteSong(string songId)
        {
            // Same pattern as DeleteGroup. A SongNotFoundException shows a warning and gives
            // false, so the single-delete path keeps the list entry.
            IPWSongDAO dao = PWDAOFactory.getPWSongDAO();
            bool result = false;
            try
            {
                result = dao.deleteSong(songId);
            }
            catch (SongNotFoundException ex)
            {
                MessageBox.Show("Song not found: " + songId, "Song not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            return result;
        }

        /// <summary>
        /// Open song page
        /// </summary>
        public void OpenSong(String songId)
        {
            try
            {
                // Add song tab/page page
                SongPage songPage = CreateNewSongPage();
                // The page is registered with songPageManager, added as a tab and selected before
                // the song is fetched from the DAO.
                songPageManager.addPage(songPage);

                // Add tab
                navigator.Pages.Add(songPage);

                // Focus on the added tab
                navigator.SelectedPage = songPage;

                // Get the song info to populate the entries
                IPWSongDAO dao = PWDAOFactory.getPWSongDAO();
                // The PWSong returned for this id fills every information field and the lyrics
                // source text below.
                PWSong song = dao.findSongById(songId);

                // Set the values of the entries
                songPage.InformationPage.SongNameTextBox.Text = song.Name;
                songPage.InformationPage.SongTitleTextBox.Text = song.Title;
                songPage.InformationPage.SongNoTextBox.Text = song.SongNo;
                songPage.InformationPage.SongAuthorTextBox.Text = song.Author;
                songPage.InformationPage.CopyrightTextBox.Text = song.Copyright;
                // Lyrics go into the source text box first, because the next call rebuilds the
                // design view from that text.
                songPage.LyricsPage.SourcePage.LyricsTextBox.Text = song.Lyrics;

                // Ensure the lyrics are refreshed from source text, when first loaded
                songPage.LyricsPage.SourcePage.refreshDesignFromSource();

                // Change title in caption
                songPage.Text = song.Name;

                // Remember song to see if it was updated
                songPage.Song = song;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CloseSelectedPage(object sender, EventArgs e)
        {
            closeSelectedPage();
        }

        /// <summary>
        /// Button X on tab clicked
        /// </summary>
        void OnCloseSongPage(object sender, EventArgs e)
        {
            // Tag was set to the owning page when the button was built in CreateNewSongPage, so
            // the cast recovers the page to close.
            ButtonSpecAny button = (ButtonSpecAny)sender;
            CloseSongPage((SongPage)button.Tag);
        }
        void OnCloseGroupPage(object sender, EventArgs e)
        {
            // Tag was set to the owning GroupPage in InsertNewGroupPage or OpenGroupPage.
            ButtonSpecAny button = (ButtonSpecAny)sender;
            CloseGroupPage((GroupPage)button.Tag);
        }

        /// <summary>
        /// Close song page
        /// return true, if cancelled close
        /// </summary>
        private bool CloseSongPage(SongPage page)
        {
            // Return value: true when the user chose Cancel or the save failed. A null page does
            // nothing and returns false.
            if (page != null)
            {
                // dirty songs end in an asterisk
                if (page.Text.EndsWith("*"))
                {
                    // TrimEnd removes every trailing asterisk for the prompt; for example a
                    // caption 'Hymn 12*' is shown as 'Hymn 12'.
                    DialogResult dialogResult = MessageBox.Show("Do you want to save changes to '" + page.Text.TrimEnd('*') + "' ?", "Save Changes", MessageBoxButtons.YesNoCancel);
                    switch (dialogResult)
                    {
                        // do not save
                        case DialogResult.No:
                            break;

                        // cancel close
                        case DialogResult.Cancel:
                            // Cancel returns before removal, so the page stays open, and callers
                            // such as closeAllPages stop their loops.
                            return true;

                        // save then close
                        case DialogResult.Yes:
                            // If saving fails, for example because the name is blank, the page
                            // stays open and the close counts as cancelled.
                            bool result = savePage(page);
                            if (!result)
                                return true;
                            break;
                    }
                }

                // remove page
                songPageManager.removePage(page);
                // songPageManager drops the page before it is taken out of the navigator and
                // disposed.
                navigator.Pages.Remove(page);
                page.Dispose();
            }

            return false;
        }

        /// <summary>
        /// Uses the same prompt and return rules as CloseSongPage: true only on Cancel or a failed
        /// save. Group pages are not added to songPageManager where they are created, so only the
        /// navigator removal and Dispose are needed.
        /// </summary>
        private bool CloseGroupPage(GroupPage page)
        {
            if (page != null)
            {
                // dirty songs end in an asterisk
                if (page.Text.EndsWith("*"))
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to save changes to '" + page.Text.TrimEnd('*') + "' ?", "Save Changes", MessageBoxButtons.YesNoCancel);
                    switch (dialogResult)
                    {
                        // do not save
                        case DialogResult.No:
                            break;

                        // cancel close
                        case DialogResult.Cancel:
                            return true;

                        // save then close
                        case DialogResult.Yes:
                            bool result = savePage(page);
                            if (!result)
                                return true;
                            break;
                    }
                }

                // remove page
                navigator.Pages.Remove(page);
                page.Dispose();
            }

            return false;
        }

        private bool closeAllPages()
        {
            int pageTotal = navigator.Pages.Count;
            for (int i = 0; i < pageTotal; i++)
            {
                // Each successful close removes the page from the navigator and shifts the rest
                // down, so the first page is always the next one to close. The count is taken
                // once, before the loop. A true result means the user cancelled a save prompt or
                // the save failed, and the remaining pages are left open.
                KryptonPage page = navigator.Pages[0];
                // GetType() equality matches the exact class only; a page whose type derives from
                // SongPage or GroupPage takes neither branch.
                if (page.GetType() == typeof(SongPage))
                {
                    SongPage songPage = (SongPage)page;
                    if (CloseSongPage(songPage)) return true;
                }
                else if (page.GetType() == typeof(GroupPage))
                {
                    GroupPage groupPage = (GroupPage)page;
                    if (CloseGroupPage(groupPage)) return true;
                }
            }

            return false;
        }
        private bool closeAllSongPages()
        {
            // Returns true when the user cancels the warning, or when a song page close is
            // cancelled or its save fails. Only song pages are closed; collection pages stay open.
            int pageTotal = navigator.Pages.Count;
            bool showPrompt = false;

            // close in reverse order (not sure if Songs are before Collections).
            for (int i = pageTotal-1; i >= 0; i--)
            {
                // Walking from the last index down means removing page i does not shift the lower
                // indexes still to be visited.
                KryptonPage page = navigator.Pages[i];
                if (page.GetType() == typeof(SongPage))
                {
                    // showPrompt makes the warning appear once, before the first song page found
                    // is closed, and not at all if no song page is open.
                    if (!showPrompt)
                    {
                        DialogResult result = MessageBox.Show("DalsaRio will now close the open song(s).\n\n" +
                            "This is required to address a current limitation in Apache OpenOffice, when slides are created.\n\n" +
                            "Click OK to continue, or click Cancel to abort creating slides using Apache OpenOffice.", "OpenOffice Requirement", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Cancel)
                            return true;
                        showPrompt = true;
                    }
                    SongPage songPage = (SongPage)page;
                    if (CloseSongPage(songPage)) return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Utility method to call the appropriate method to close type of the selected page.
        /// </summary>
        private bool closeSelectedPage()
        {
            // Returns false when nothing is selected or the page is neither type; returns true
            // only when the chosen close was cancelled or its save failed.
            KryptonPage page = navigator.SelectedPage;
            if (page == null)
                return false;
            if (page.GetType() == typeof(SongPage))
            {
                SongPage songPage = (SongPage)page;
                if (CloseSongPage(songPage)) return true;
            }
            else if (page.GetType() == typeof(GroupPage))
            {
                GroupPage groupPage = (GroupPage)page;
                if (CloseGroupPage(groupPage)) return true;
            }

            return false;
        }

        private void kryptonPaletteCustom_PalettePaint(object sender, PaletteLayoutEventArgs e)
        {
            
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Switching to BarRibbonTabGroup and straight back leaves the navigator in BarTabGroup
            // mode.
            navigator.NavigatorMode = NavigatorMode.BarRibbonTabGroup;
            navigator.NavigatorMode = NavigatorMode.BarTabGroup;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        private void kryptonAddPage_Click(object sender, EventArgs e)
        {
        }

        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {

        }

        private void kryptonNavigator1_CloseAction(object sender, CloseActionEventArgs e)
        {
            // The page is closed here, or kept when the user cancels, so the navigator does nothing.
            e.Action = CloseButtonAction.None;
            // Any item that is not a SongPage is cast to GroupPage. The close result is not needed
            // here, because a cancelled close just leaves the page where it is.
            if (e.Item is SongPage) 
            {
                CloseSongPage((SongPage)e.Item);
            }
            else
            {
                CloseGroupPage((GroupPage)e.Item);
            }
        }

        private void kryptonNavigator1_ContextAction(object sender, ContextActionEventArgs e)
        {
              KryptonContextMenuItems menu1 = (KryptonContextMenuItems) e.KryptonContextMenu.Items[0];
             KryptonContextMenuItem menuItem1 = (KryptonContextMenuItem) menu1.Items[menu1.Items.Count - 1];
            
        }
        

        private void songListContextMenu_AddSongMenuItem_Click(object sender, EventArgs e)
        {
            addSelectedSongsToSelectedGroup();
        }
        private void addSelectedSongsToSelectedGroup()
        {
            // Only a selected collection page can receive songs; with a song page or no page
            // selected, a message explains what to do and nothing is added.
            if (navigator.SelectedPage is GroupPage)
            {
                GroupPage page = (GroupPage)navigator.SelectedPage;
                foreach (Object selectedItem in songList.SelectedItems)
                {
                    // Every songList entry is expected to be PWListData; each one is passed as is
                    // to the collection page, in the order SelectedItems yields them.
                    PWListData item = (PWListData) selectedItem;

                    // Insert items
                    page.insertListItem(item);
                }
            }
            else
            {
                MessageBox.Show("Open a collection or create a new collection, and make sure the collection is selected before attempting to add a song.",
                    "No collection selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void songList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void groupList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonNewSong_Click(object sender, EventArgs e)
        {
            // AddNewSongPage supplies the page, which is then registered with songPageManager, as
            // OpenSong does for loaded songs.
            SongPage songPage = AddNewSongPage();
            songPageManager.addPage(songPage);
        }

        private void buttonOpenSong_Click(object sender, EventArgs e)
        {
            OpenSongForm form = new OpenSongForm();
            form.ShowDialog(this);
        }

        private void kryptonRibbon_insertSlide_Click(object sender, EventArgs e)
        {
            // Slides are inserted into the design view of the selected song only; with any other
            // selection a message explains what to do.
            if (navigator.SelectedPage is SongPage)
            {
                SongPage page = (SongPage)navigator.SelectedPage;
                page.LyricsPage.DesignPage.insertSlide();
            }
            else
            {
                MessageBox.Show("Open a song or create a new song, and make sure the song is selected before attempting to add a new slide.",
                    "No song selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void InsertNewGroupPage()
        {
            // Built from this form alone, without a PWGroup, in contrast to OpenGroupPage.
            GroupPage page = new GroupPage(this);

            // Add tab
            navigator.Pages.Add(page);

            // Focus on the added tab
            navigator.SelectedPage = page;

            // Same close button wiring as song pages: Tag holds the page for OnCloseGroupPage.
            ButtonSpecAny buttonSpec = new ButtonSpecAny();
            buttonSpec.Tag = page;
            buttonSpec.Type = PaletteButtonSpecStyle.Close;
            buttonSpec.Click += new EventHandler(OnCloseGroupPage);
            page.ButtonSpecs.Add(buttonSpec);

            page.setFocus();
        }
        private void OpenGroupPage(PWGroup group)
        {
            // Same construction as InsertNewGroupPage, but the page is built from the loaded
            // PWGroup, and its caption is set to the group's name.
            GroupPage page = new GroupPage(group, this);

            // Add tab
            navigator.Pages.Add(page);

            // Focus on the added tab
            navigator.SelectedPage = page;

            ButtonSpecAny buttonSpec = new ButtonSpecAny();
            buttonSpec.Tag = page;
            buttonSpec.Type = PaletteButtonSpecStyle.Close;
            buttonSpec.Click += new EventHandler(OnCloseGroupPage);
            page.ButtonSpecs.Add(buttonSpec);

            // Change title in caption
            page.Text = group.GroupName;
        }
        private void buttonNewSet_Click(object sender, EventArgs e)
        {
            InsertNewGroupPage();
        }

        private void groupList_DoubleClick(object sender, EventArgs e)
        {
            openSelectedGroup();
        }

        private void groupListContextMenu_OpenGroupMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedGroup();
        }
        private void openSelectedGroup()
        {
            // A SelectedIndex of -1 means nothing is selected, and the method returns silently.
            if (groupList.SelectedIndex >= 0)
            {
                // DisplayName is captured before OpenGroup, so the error message can name the
                // collection that failed.
                string DisplayName = null;
                try
                {
                    PWListData item = groupList.SelectedItem as PWListData;
                    string groupId = item.ID;
                    DisplayName = item.DisplayName;
                    OpenGroup(groupId);
                }
                catch (CollectionNotFoundException ex)
                {
                    MessageBox.Show("Error opening collection: " + DisplayName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void songListContextMenu_OpenSongMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedSongs();
        }

        private void txtEnterSong_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke filters the song list again with the full current search text; the
            // collection search box below works the same way.
            songListManager.filterItems(txtEnterSong.Text);
        }

        private void txtEnterGroup_TextChanged(object sender, EventArgs e)
        {
            groupListManager.filterItems(txtEnterGroup.Text);
        }

        private void kryptonRibbonGroup_TitleFont_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            FontSelectionDialog form = new FontSelectionDialog();
            form.ShowDialog(this);
        }

        private void kryptonRibbonGroupButton8_DropDown(object sender, ContextMenuArgs e)
        {

        }

        private void kryptonAppButton_menuItem_Exit_Click(object sender, EventArgs e)
        {
            // The application exits only when every page closed; a cancelled prompt or failed save
            // keeps the window open, and later pages stay open too.
            if (!closeAllPages())
                System.Windows.Forms.Application.Exit();
        }

        private void createSlidesRibbonButton_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonPage page = navigator.SelectedPage;
                // Slides come from the selected collection only, matched by exact type; for a song
                // page or no selection the message below is shown.
                if (page != null && page.GetType() == typeof(GroupPage))
                {
                    GroupPage groupPage = (GroupPage)page;
                    List<PWListData> songList = groupPage.getListData();
                    // A null song list skips slide creation without a message.
                    if (songList != null)
                    {
                        // The stored settings are fetched fresh on each click and then merged with
                        // defaultSettingsMap before use.
                        Dictionary<string, PWSettingEO> settingsMap = PWDAOFactory.getPWSettingDAO().getSettingsMap();

                        // Merge with current settings if it changes to add a new setting
                        SettingUtils.mergeSettingsWithDefaults(settingsMap, defaultSettingsMap);

                            // Generate slides
                            IPresentationBuilder presentationBuilder = null;
                            String presentationTitle = groupPage.GroupNameTextBox.Text;
                            setStatus("Preparing slides for collection: " + presentationTitle + " ...");

                            // Get the option if to create powerpoint slides instead of ooo slides
                            bool isPowerpoint = false;
                            // The standard edition always uses OpenOffice. Other editions read the
                            // PresentationSoftware_PowerPoint setting, and Convert.ToBoolean turns
                            // its value into a bool; a missing key throws KeyNotFoundException
                            // into the catch below.
                            if (programEdition == ProgramEdition.STANDARD_EDITION)
                            {
                                isPowerpoint = false;
                            }
                            else
                            {
                                isPowerpoint = Convert.ToBoolean(settingsMap["PresentationSoftware_PowerPoint"].Value);
                            }
                            if (isPowerpoint)
                            {
                                presentationBuilder = new PowerPointPresentationBuilder();
                            }
                            else
                            {
                                // In OpenOffice, slides and songs are combined, and can not have a web page open at the same time.
                                bool cancel = closeAllSongPages();
                                // If the user cancels the warning or a song page close, no slides
                                // are made, and the preparing status set above stays on screen.
                                if (cancel)
                                    return;

                                presentationBuilder = new DalsaRio.OOO.OpenOfficePresentationBuilder();
                            }
                            // The builder gets the collection's entries, the merged settings and
                            // this form, which implements IPWForm.
                            presentationBuilder.createSlides(songList, settingsMap, this);
                    }
                }
                else
                {
                    MessageBox.Show("Open a collection or create a new collection, and make sure the collection is selected before attempting to create slides.",
                        "No collection selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Displays the error in a messagebox too
                setStatus(@"Error creating slides");
                // Exceptions from the settings lookup, from closing song pages or from either
                // builder all end here.
                MessageBox.Show("Error creating slides: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Set status string
        /// </summary>
        public void setStatus(string status)
        {
            // Refresh repaints the status strip at once, so the text shows before a long call such
            // as slide creation blocks the UI thread.
            toolStripStatusLabel1.Text = status;
            statusStrip1.Refresh();
        }
        public void clearStatus()
        {
            toolStripStatusLabel1.Text = "";
            statusStrip1.Refresh();
        }

        private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
        {
            // As in slide creation, the stored settings are merged with the defaults before the
            // settings form gets them, so the form sees every default key.
            IPWSettingDAO dao = PWDAOFactory.getPWSettingDAO();
            Dictionary<string, PWSettingEO> settingsMap = dao.getSettingsMap();

            // Merge with current settings if it changes
            SettingUtils.mergeSettingsWithDefaults(settingsMap, defaultSettingsMap);

            SettingsForm form = new SettingsForm(settingsMap, programEdition);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Save the specified page.
        /// Currently only supports SongPage and GroupPage Types.
        /// Return true, if song saved successfully.
        /// </summary>
        private bool savePage(KryptonPage page)
        {
            // Returns false for a null page, a blank name, or a type other than SongPage or
            // GroupPage. CloseSongPage and CloseGroupPage treat false as a cancelled close.
            if (page == null)
                return false;

            if (page.GetType() == typeof(SongPage))
            {
                SongPage songPage = (SongPage)page;

                string songName = songPage.InformationPage.SongNameTextBox.Text;

                // Require non-blank value
                if (songName == null || songName.Trim().Length <= 0)
                {
                    MessageBox.Show("Song Name is required to save a song.", "Required field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string songTitle = songPage.InformationPage.SongTitleTextBox.Text;
                string songNo = songPage.InformationPage.SongNoTextBox.Text;
                string songAuthor = songPage.InformationPage.SongAuthorTextBox.Text;
                string copyright = songPage.InformationPage.CopyrightTextBox.Text;
                string lyrics = songPage.LyricsPage.SourcePage.LyricsTextBox.Text;

                IPWSongDAO dao = PWDAOFactory.getPWSongDAO();
                PWSong song = songPage.Song;

                if (song != null)
                {
                    // String.Equals is ordinal and case-sensitive, so renaming 'abc' to 'Abc' also
                    // reloads the song list.
                    bool nameChanged = !song.Name.Equals(songName);

                    song.Name = songName;
                    song.Title = songTitle;
                    song.SongNo = songNo;
                    song.Author = songAuthor;
                    song.Copyright = copyright;
                    song.Lyrics = lyrics;
                    dao.updateSong(song);

                    // The side list shows names, so an update without a name change leaves it as
                    // is.
                    if (nameChanged)
                        songListManager.refreshItems();
                }
                else
                {
                    // Insert new song
                    String songId = dao.insertSong(songName, songTitle, songAuthor, songNo, lyrics, copyright);

                    // The new PWSong is attached to the page, so the next save takes the update
                    // branch instead of inserting again.
                    song = new PWSong(songId, songName, songTitle, songAuthor, songNo, lyrics, copyright);
                    songPage.Song = song;

                    songListManager.refreshItems();
                }
                
                // Set title in caption
                songPage.Text = songName;
                return true;
            }
            else if (page.GetType() == typeof(GroupPage))
            {
                GroupPage groupPage = (GroupPage)page;
                IPWGroupDAO dao = PWDAOFactory.getPWGroupDAO();
                string groupName = groupPage.GroupNameTextBox.Text;
                
                // Check for null
                if (groupName == null || groupName.Trim().Length <= 0)
                {
                    MessageBox.Show("Collection Name is required to save a collection.", "Required field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Convert to string ids
                List<string> groupMemberIds = new List<string>();
                foreach (PWListData item in groupPage.getListData())
                {
                    groupMemberIds.Add(item.ID);
                }

                PWGroup group = groupPage.Group;
                {
                    if (group != null)
                    {
                        // Same ordinal, case-sensitive comparison as for songs; only a changed
                        // name reloads the collection list.
                        bool nameChanged = !group.GroupName.Equals(groupName);

                        group.GroupMembers = groupMemberIds;
                        group.GroupName = groupName;
                        dao.updateGroup(group);

                        if (nameChanged)
                            groupListManager.refreshItems();
                    }
                    else
                    {
                        // Insert new group
                        String groupId = dao.insertGroup(groupName, groupMemberIds);

                        // Attaching the new PWGroup to the page makes the next save an update
                        // rather than a second insert.
                        group = new PWGroup(groupId, groupName, groupMemberIds);
                        groupPage.Group = group;
                        groupPage.Text = groupName;

                        groupListManager.refreshItems();
                    }

                    // Set title in caption
                    page.Text = groupName;
                    return true;
                }
            }

            return false;
        }

        private void kryptonRibbon_File_Save_Click(object sender, EventArgs e)
        {
            saveSelectedPage();
        }

        private void kryptonRibbon_File_SaveAll_Click(object sender, EventArgs e)
        {
            saveAllPages();
        }

        private void saveAllPages()
        {
            // Each open page is saved in turn, and its result is not checked, so a failure on one
            // page (a blank name shows its own message) does not stop the rest.
            foreach (KryptonPage page in navigator.Pages)
            {
                savePage(page);
            }
        }

        private void songListContextMenu_DeleteSongMenuItem_Click(object sender, EventArgs e)
        {
            bool result = false;
            // index is the first selected position; for a single selection it is used to remove
            // that entry directly after a successful delete, without reloading the list.
            int index = songList.SelectedIndex;

            // inform of single song deletion
            if (index >= 0 && songList.SelectedItems.Count == 1)
            {
                string songName = (songList.SelectedItem as PWListData).DisplayName;
                string songId = (songList.SelectedItem as PWListData).ID;
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete '" + songName + "'?", "Confirm delete", MessageBoxButtons.YesNo);

                switch (dialogResult)
                {
                    case DialogResult.No:
                        break;

                    case DialogResult.Yes:
                        // Delete song
                        result = DeleteSong(songId);

                        // Update song list
                        if (result)
                        {
                            songListManager.removeAt(index);
                        }
                        break;
                }
            }
            // inform of multiple song deletion
            else if (index >= 0 && songList.SelectedItems.Count > 1)
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete the " + songList.SelectedItems.Count + " selected songs?", "Confirm delete", MessageBoxButtons.YesNo);
                
                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        String songId = null;
                        // Each list position is checked and every selected song is deleted; a song
                        // that is not found shows its own message while the rest continue, and the
                        // list is then reloaded once from the data.
                        for (int i = 0; i < songList.Items.Count; i++)
                        {
                            if (songList.GetSelected(i))
                            {
                                songId = (songList.Items[i] as PWListData).ID;

                                // Delete song
                                result = DeleteSong(songId);
                            }
                        }

                        // Update song list
                        songListManager.refreshItems();
                        break;
                    case DialogResult.No:
                        break;
                }
            }
        }

        private void groupListContextMenu_DeleteGroupMenuItem_Click(object sender, EventArgs e)
        {
            bool result = false;
            // Mirrors the song delete handler: a single selection removes one entry by position,
            // and a multiple selection deletes each one and then reloads the list.
            int index = groupList.SelectedIndex;

            // inform of single group deletion
            if (index >= 0 && groupList.SelectedItems.Count == 1)
            {
                string groupName = (groupList.SelectedItem as PWListData).DisplayName;
                string groupId = (groupList.SelectedItem as PWListData).ID;
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete '" + groupName + "'?", "Confirm delete", MessageBoxButtons.YesNo);

                switch (dialogResult)
                {
                    case DialogResult.No:
                        break;

                    case DialogResult.Yes:
                        // Delete group
                        result = DeleteGroup(groupId);

                        // Update group list
                        if (result)
                        {
                            groupListManager.removeAt(index);
                        }
                        break;
                }
            }
            // inform of multiple group deletion
            else if (index >= 0 && groupList.SelectedItems.Count > 1)
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete the " + groupList.SelectedItems.Count + " selected collections?", "Confirm delete", MessageBoxButtons.YesNo);
                
                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        String groupId = null;
                        // Each selected collection is deleted by scanning every position; a
                        // missing one shows a warning, and the whole list is reloaded afterwards.
                        for (int i = 0; i < groupList.Items.Count; i++)
                        {
                            if (groupList.GetSelected(i))
                            {
                                groupId = (groupList.Items[i] as PWListData).ID;

                                // Delete group
                                result = DeleteGroup(groupId);
                            }
                        }

                        // Update group list
                        groupListManager.refreshItems();
                        break;
                    case DialogResult.No:
                        break;
                }
            }
        }

        private void appButton_MenuItem_Save_Click(object sender, EventArgs e)
        {
            saveSelectedPage();
        }
        private void saveSelectedPage()
        {
            // With no page selected, savePage gets null and returns false, so nothing happens.
            savePage(navigator.SelectedPage);
        }

        private void appButton_MenuItem_SaveAll_Click(object sender, EventArgs e)
        {
            saveAllPages();
        }

        private void userForumsMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.songslides.example/forum/");
        }

        private void checkForUpdatesMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.songslides.example/downloads.html");
        }

        private void aboutDalsaRioMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog(this);
        }

        private void saveQATButton_Click(object sender, EventArgs e)
        {
            saveSelectedPage();
        }

        private void appButton_MenuItem_Export_Click(object sender, EventArgs e)
        {
            // The export dialog is modal and receives this form both as its constructor argument
            // and as its owner.
            ExportForm form = new ExportForm(this);
            form.ShowDialog(this);
        }
    }
}
