/*
 * Builds a tab page that edits one collection: a name box on top and, below it, an ordered list of
 * songs and blank slides edited through a right-click menu. Opening an existing group first turns
 * its member IDs into list entries, then lays out the page and binds the list box to that list
 * through a BindingSource. Edits change the list in place and call ResetBindings, whose
 * ListChanged event, like edits to the name box, puts a trailing asterisk on the tab title. Songs
 * are opened by handing their ID to the owning PwMain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataObjects;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataBeans;
using DalsaRio.Exceptions;

namespace DalsaRio
{
    class GroupPage : KryptonPage
    {
        KryptonListBox listBox = new KryptonListBox();
        List<PWListData> listData = new List<PWListData>();
        BindingSource listDataBindingSource;

        PwMain pwMain;
        KryptonContextMenuItem insertMenuItem;
        KryptonContextMenuItem openMenuItem;

        public TextBox GroupNameTextBox;

        /// <summary>
        /// Set in this class only by initGroupList; the new-collection constructor leaves it unset.
        /// </summary>
        public PWGroup Group { get; set; }

        public GroupPage(PwMain pwMain)
        {
            this.pwMain = pwMain;
            this.initPage("New Collection");
        }

        public GroupPage(PWGroup group, PwMain pwMain)
        {
            this.pwMain = pwMain;
            // Runs before initPage because initPage binds the BindingSource to whatever list the
            // field holds at that moment; replacing the list afterwards would leave the list box
            // showing the earlier empty one.
            this.initGroupList(group);
            this.initPage(group.GroupName);

            GroupNameTextBox.Text = group.GroupName;
            setDirty(false);
        }

        private void initGroupList(PWGroup group)
        {
            this.Group = group;
            IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();

            List<PWListData> listData = new List<PWListData>();

            // Members keep their stored order. Example: members {songA, " BlankSlide ",
            // missingSong} yield a song entry and a blank slide entry; the trim catches the padded
            // blank ID, and the missing song is dropped.
            foreach(string memberID in group.GroupMembers)
            {
                try
                {
                    if (memberID.Trim().Equals("BlankSlide"))
                    {
                        listData.Add(
                            new PWListData { ID = "BlankSlide",
                                ItemType = PWConstants.ListItemType.BLANK_SLIDE,
                                DisplayName = "<Blank Slide>" }
                                );
                    }
                    else
                    {

                        // A member whose song cannot be found raises SongNotFoundException, caught
                        // below, so that member is left out with no message.
                        PWSong song = songDAO.findSongById(memberID);

                        listData.Add(
                            new PWListData { ID = song.GUID, ItemType = PWConstants.ListItemType.SONG, DisplayName = song.Name }
                            );
                    }
                }
                catch (SongNotFoundException)
                {
                }
            }

            this.listData = listData;
        }

        private void initPage(string groupName)
        {
            // Holds off layout passes until all controls have been added at the end of this
            // method.
            this.SuspendLayout();
            // Setting up Context Menu
            ResourceManager resource = new ResourceManager("DalsaRio.Properties.Resources", this.GetType().Assembly);
            // Images are looked up by name in the assembly's resources; a name not found there
            // yields null and that menu item just shows no image.
            Image openMenuImage = (Image)resource.GetObject("OpenFile");
            Image removeMenuImage = (Image)resource.GetObject("DeleteHS");
            Image moveUpMenuImage = (Image)resource.GetObject("FillUp");
            Image moveDownMenuImage = (Image)resource.GetObject("FillDown");
            Image insertImage = (Image)resource.GetObject("Insert");
            Image blankSlideImage = (Image)resource.GetObject("InsertBlankSlide");

            // Resulting menu: Insert (with Before and After blank-slide entries), separator, Open,
            // separator, Move Up, Move Down, separator, Remove.
            KryptonContextMenu containerMenu = new KryptonContextMenu();
            KryptonContextMenuItems containerMenuItems = new KryptonContextMenuItems();

            // First sub-menu group
            insertMenuItem = new KryptonContextMenuItem();
            insertMenuItem.Text = "Insert";
            insertMenuItem.Image = insertImage;

            KryptonContextMenuItems subMenuItems = new KryptonContextMenuItems();
            insertMenuItem.Items.Add(subMenuItems);

            KryptonContextMenuItem insertBlankSlideBeforeItem = new KryptonContextMenuItem();
            insertBlankSlideBeforeItem.Text = "Insert Blank Slide Before";
            insertBlankSlideBeforeItem.Image = blankSlideImage;
            insertBlankSlideBeforeItem.Click += new EventHandler(insertBlankSlideBefore_Click);

            KryptonContextMenuItem insertBlankSlideAfterItem = new KryptonContextMenuItem();
            insertBlankSlideAfterItem.Text = "Insert Blank Slide After";
            insertBlankSlideAfterItem.Image = blankSlideImage;
            insertBlankSlideAfterItem.Click += new EventHandler(insertBlankSlideAfter_Click);


            subMenuItems.Items.Add(insertBlankSlideBeforeItem);
            subMenuItems.Items.Add(insertBlankSlideAfterItem);

            containerMenuItems.Items.Add(insertMenuItem);

            KryptonContextMenuSeparator menuSeparator1 = new KryptonContextMenuSeparator();
            containerMenuItems.Items.Add(menuSeparator1);

            // Kept in a field so the right-click handler can enable or disable it for the selected
            // item.
            openMenuItem = new KryptonContextMenuItem();
            openMenuItem.Click += new EventHandler(openMenuItem_Click);
            openMenuItem.Text = "Open";
            openMenuItem.Image = openMenuImage;

            
            containerMenuItems.Items.Add(openMenuItem);


            KryptonContextMenuSeparator menuSeparator2 = new KryptonContextMenuSeparator();
            containerMenuItems.Items.Add(menuSeparator2);


            KryptonContextMenuItem moveUpMenuItem = new KryptonContextMenuItem();
            moveUpMenuItem.Click += new EventHandler(moveUpMenuItem_Click);
            moveUpMenuItem.Text = "Move Up";
            moveUpMenuItem.Image = moveUpMenuImage;

            containerMenuItems.Items.Add(moveUpMenuItem);

            KryptonContextMenuItem moveDownMenuItem = new KryptonContextMenuItem();
            moveDownMenuItem.Click += new EventHandler(moveDownMenuItem_Click);
            moveDownMenuItem.Text = "Move Down";
            moveDownMenuItem.Image = moveDownMenuImage;

            containerMenuItems.Items.Add(moveDownMenuItem);

            KryptonContextMenuSeparator menuSeparator3 = new KryptonContextMenuSeparator();
            containerMenuItems.Items.Add(menuSeparator3);

            KryptonContextMenuItem removeMenuItem = new KryptonContextMenuItem();
            removeMenuItem.Click += new EventHandler(removeMenuItem_Click);
            removeMenuItem.Text = "Remove";
            removeMenuItem.Image = removeMenuImage;

            containerMenuItems.Items.Add(removeMenuItem);

            containerMenu.Items.Add(containerMenuItems);


            // Setting up Item List
            listBox.ListBox.DoubleClick += new EventHandler(listBox_DoubleClick);
            // Lets a right click change the selection and the Open item's state.
            listBox.ListBox.MouseDown += new MouseEventHandler(listBox_RightClick);
            listDataBindingSource = new BindingSource();

            listDataBindingSource.DataSource = listData;
            listBox.DataSource = listDataBindingSource;
            listBox.DisplayMember = "DisplayName";
            listBox.Dock = DockStyle.Fill;
            listBox.KryptonContextMenu = containerMenu;

            // Setting up Song List Event Handling - if song list changes, then we set page to dirty
            listDataBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(Page_SetDirty_ListChanged);


            this.Text = groupName;
            ImageSmall = Properties.Resources.Collection;

            // Setting up Group Editor Page Layout

            KryptonSplitContainer splitter = new KryptonSplitContainer();
            // Setup splitter orientation to have the collection name on top and the item list on the bottom
            splitter.Orientation = Orientation.Horizontal;
            splitter.SplitterDistance = 62; // Height of text area on top to set Group Name

            splitter.Panel1.Margin = new Padding(3, 3, 3, 3);
            splitter.Panel1.Padding = new Padding(6, 6, 6, 6);

            splitter.Panel2.Margin = new Padding(3, 3, 3, 3);
            splitter.Panel2.Padding = new Padding(6, 6, 6, 6);

            // Only the lower list panel grows or shrinks when the page is resized.
            splitter.FixedPanel = FixedPanel.Panel1;

            splitter.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            splitter.Dock = DockStyle.Fill;

            // Setup Group Name TextBox on top panel
            KryptonLabel groupNameLabel = new KryptonLabel();
            groupNameLabel.Text = "Collection Name";
            groupNameLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            groupNameLabel.AutoSize = true;
            groupNameLabel.Dock = DockStyle.None;
            groupNameLabel.Location = new System.Drawing.Point(2, 10);

            GroupNameTextBox = new TextBox();
            GroupNameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            GroupNameTextBox.Dock = DockStyle.Bottom;
            GroupNameTextBox.Font = PWConstants.DEFAULT_FONT;
            // Setting the name in the constructor fires this too, so the constructor clears the
            // mark again.
            GroupNameTextBox.TextChanged += new EventHandler(Page_SetDirty);

            // Add elements to page
            splitter.Panel1.Controls.Add(groupNameLabel);
            splitter.Panel1.Controls.Add(GroupNameTextBox);

            // Setup page layout
            splitter.Panel2.Controls.Add(listBox);
            this.Controls.Add(splitter);
            this.ResumeLayout();
        }

        /// <summary>
        /// Both handlers ignore their arguments; any name edit or list change marks the page
        /// unsaved.
        /// </summary>
        void Page_SetDirty(object sender, EventArgs e)
        {
            setDirty(true);
        }

        void Page_SetDirty_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            setDirty(true);
        }

        public void setFocus()
        {
            this.GroupNameTextBox.Focus();
        }

        /**
         * Adds an asterisk at the end of the name in the tab to denote that the group has not been saved yet
         */
        public void setDirty(bool dirty)
        {
            // Repeated calls add only one mark. Example: "Hymns" becomes "Hymns *", and clearing
            // cuts the last two characters to give "Hymns" again.
            if (dirty)
            {
                if (!this.Text.EndsWith(" *"))
                    this.Text += " *";
            }
            else
            {
                if (this.Text.EndsWith(" *"))
                    this.Text = this.Text.Substring(0, this.Text.Length - 2);
            }
        }

        public void insertListItem(PWListData listItem, int index)
        {
            // List.Insert accepts any index from 0 to Count; inserting after the last item relies
            // on Count being allowed.
            listData.Insert(index, listItem);
            listDataBindingSource.ResetBindings(false);
        }

        public void insertListItem(PWListData listItem)
        {
            listData.Add(listItem);
            
            listDataBindingSource.ResetBindings(false);
        }

        public void removeListItem(PWListData listItem)
        {
            // Unlike the other mutators this does not call ResetBindings, so neither the list box
            // nor the dirty mark changes until a later reset.
            listData.Remove(listItem);
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection SelectedIndex is -1 and nothing is removed.
            if (listBox.SelectedIndex >= 0)
            {
                listData.RemoveAt(listBox.SelectedIndex);
                listDataBindingSource.ResetBindings(false);
            }
        }

        private void openSelectedSong()
        {
            string songName = null; // to use in catch SongNotFoundException for error message

            try
            {
                if (listBox.SelectedIndex >= 0)
                {
                    PWListData currSongData = listBox.SelectedItem as PWListData;
                    string songId = currSongData.ID;

                    songName = currSongData.DisplayName;

                    // A SongNotFoundException from this call is turned into the error dialog
                    // below, naming the song.
                    pwMain.OpenSong(songId);
                }
            }
            catch (SongNotFoundException)
            {
                MessageBox.Show(
                    "Error opening song: " + songName,
                    "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            
        }


        private void openMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedSong();
        }

        private void listBox_DoubleClick(Object sender, EventArgs e)
        {
            openSelectedSong();
        }

        private void listBox_RightClick(Object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when no item is under the pointer, so a right click on
            // empty space keeps the current selection.
            int index = listBox.IndexFromPoint(e.Location);  

            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking an item that is not yet selected replaces the selection with just
                // that item; right-clicking a selected item keeps the selection.
                if (index >= 0 && !listBox.SelectedIndices.Contains(index))
                {
                    // Saved and restored around the reselection so the visible rows stay where
                    // they were.
                    int originalTopIndex = listBox.TopIndex;

                    listBox.SelectedIndex = -1; // Deselect all
                    if (index != 0)
                    {
                        listBox.SetSelected(0, false); 
                    }
                    listBox.SetSelected(index, true);

                    listBox.TopIndex = originalTopIndex;
                }

                // Blank slides have no song to open, so Open is disabled for them; every other
                // item type turns it back on.
                if (listBox.SelectedItem != null && ((PWListData)listBox.SelectedItem).ItemType.Equals(PWConstants.ListItemType.BLANK_SLIDE))
                {
                    // Ignore all other events for blank slides
                    openMenuItem.Enabled = false;
                }
                else
                {
                    openMenuItem.Enabled = true;
                }
                              
            }
        }

        private void moveUpMenuItem_Click(object sender, EventArgs e)
        {
            PWListData tmp = null;
            PWListData swap = null;

            int originalIndex = listBox.SelectedIndex;
            // Index 0 cannot move up and -1 means no selection. Example: selected index 3 swaps
            // items 3 and 2, and the selection follows the item to index 2, so repeated clicks
            // keep moving it.
            if (originalIndex >= 1)
            {
                int newIndex = originalIndex - 1;

                tmp = listData[originalIndex];
                swap = listData[newIndex];

                listData[originalIndex] = swap;
                listData[newIndex] = tmp;

                // Refreshes the list box and, through ListChanged, marks the page dirty.
                listDataBindingSource.ResetBindings(false);
                listBox.SelectedIndex = newIndex;
            }
        }

        private void moveDownMenuItem_Click(object sender, EventArgs e)
        {
            PWListData tmp = null;
            PWListData swap = null;

            int originalIndex = listBox.SelectedIndex;
            // Skips when nothing is selected or the last item is selected. Example: with 5 items,
            // index 4 is skipped and index 1 swaps with index 2.
            if (originalIndex >= 0 && originalIndex != listBox.Items.Count - 1)
            {
                int newIndex = originalIndex + 1;

                tmp = listData[originalIndex];
                swap = listData[newIndex];

                listData[originalIndex] = swap;
                listData[newIndex] = tmp;

                listDataBindingSource.ResetBindings(false);
                listBox.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// With no selection the index is -1, and the blank slide goes to the top and is selected.
        /// </summary>
        private void insertBlankSlideBefore_Click(Object sender, EventArgs e)
        {
            int selectedIndex = listBox.SelectedIndex;
            insertBlankSlide(Math.Max(selectedIndex, 0));
            // Example: with index 2 selected, the blank slide goes in at 2, the old item moves to
            // 3, and selecting 3 keeps that item selected.
            listBox.SelectedIndex = selectedIndex + 1;
        }

        private void insertBlankSlideAfter_Click(Object sender, EventArgs e)
        {
            // With index 1 selected the slide goes in at 2; with the last item selected it goes in
            // at Count, the end of the list; with no selection (-1) it goes in at 0.
            insertBlankSlide(listBox.SelectedIndex + 1);
        }

        private void insertBlankSlide(int index)
        {
            // Uses the same ID, type and label that initGroupList gives a "BlankSlide" member, so
            // entries made here match those loaded from GroupMembers.
            PWListData blankSlide = new PWListData
            {
                ID = "BlankSlide",
                ItemType = PWConstants.ListItemType.BLANK_SLIDE,
                DisplayName = "<Blank Slide>"
            };

            this.insertListItem(blankSlide, index);
        }

        public List<PWListData> getListData()
        {
            // Returns the live list the list box is bound to, not a copy; callers that change it
            // bypass ResetBindings and the dirty mark.
            return this.listData;
        }





    }
}
