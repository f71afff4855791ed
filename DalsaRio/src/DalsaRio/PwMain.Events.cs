using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalsaRio.Exceptions;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataBeans;

namespace DalsaRio
{
	public partial class PwMain : KryptonForm, IPWForm
    {
        private void appButton_MenuItem_Import_Click(object sender, EventArgs e)
        {
            using (ImportForm frm = new ImportForm(this))
                frm.ShowDialog(this);
        }

        #region event handlers
        
		/// <summary>
		/// Before closing the app (exiting) this event handler is called. 
		/// If there are unsaved documents, it gives the  user a chance to save them.
		/// </summary>
		private void PwMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (closeAllPages())
			{
				// user hit 'cancel' to not close current document window...
				e.Cancel = true;
			}
		}

        /// <summary>
        /// Opens every selected song in the song list.
        /// </summary>
        private void openSelectedSongs()
        {
            string songName = null;
            string songID = null;
            try
            {
                // SelectedIndex is -1 when nothing is selected, and then nothing opens.
                if (songList.SelectedIndex >= 0)
                {
                    PWListData listData;
                    foreach(Object o in songList.SelectedItems)
                    {
                       // Every item must be a PWListData; any other type throws
                       // InvalidCastException, which is not caught here.
                       listData = (PWListData)o;
                       songID = listData.ID;
                       // The name is stored before OpenSong so the error message names the song
                       // that failed.
                       songName = listData.DisplayName;

                       // The first SongNotFoundException ends the loop, so songs before it stay
                       // open and the later ones are not opened.
                       OpenSong(songID);
                    }
                }
            }
            catch (SongNotFoundException ex)
            {
                MessageBox.Show(
                    "Error opening song: " + songName,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }

		/// <summary>
		/// Listens for when the user double clicks a song name in the song list.
		/// </summary>
		private void songList_DoubleClick(object sender, EventArgs e)
		{
            openSelectedSongs();
		}

        /// <summary>
        /// If the user hits the enter key on the song list this method is invoked.
        /// It adds the selected songs to the selected group.
        /// </summary>
        private void songList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the songs to the group; opening them is done by double-click.
            if (e.KeyCode == Keys.Return)
            {
                addSelectedSongsToSelectedGroup();
            }
        }

        private void pWHelpMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is expected in the application folder under APP_PATH.
            Help.ShowHelp(this, "file://" + PWConstants.APP_PATH + @"\help.chm");
        }

        /// <summary>
        /// Listens for the user to right click on the song list.
        /// </summary>
        private void songList_RightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // IndexFromPoint returns -1 when the pointer is below the last item, so the check
                // below skips empty space.
                int index = songList.IndexFromPoint(e.Location);
                // Only reselect when the clicked item is not already selected, so right-clicking
                // inside a multi-selection keeps the whole selection for the context menu.
                if ((songList.Items.Count > 0) &&
                    (index >= 0) &&
                    (!songList.SelectedIndices.Contains(index)))
                {
                    // Changing the selection can scroll the list; the top row is saved here and
                    // restored below so the view does not jump.
                    int topIndex = songList.TopIndex;

                    // Deselect all other items.
                    songList.SelectedIndex = -1;

                    // Set the selected index when not at first item.
                    if (index != 0)
                        songList.SetSelected(0, false);

                    // Move selection to the new item.
                    songList.SetSelected(index, true);

                    // Restore top index
                    songList.TopIndex = topIndex;
                }
            }
        }

        /// <summary>
        /// Listens for the user to right click the group list.
        /// Added this bc you needed to be able to select the group
        /// that you right clicked on in order for the context menus
        /// to work properly
        /// </summary>
        private void groupList_RightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int index = groupList.IndexFromPoint(e.Location);
                // Same rule as the song list: a right-click inside the current selection leaves it
                // unchanged.
                if( (groupList.Items.Count > 0) && (index >= 0) &&
                    (!groupList.SelectedIndices.Contains(index)))
                {
                            int topIndex = groupList.TopIndex;

                            // Deselect all other items.
                            groupList.SelectedIndex = -1;

                            // Set the selected index when not at first item.
                            if (index != 0)
                                groupList.SetSelected(0, false);

                            // Move selection to the new item.
                            groupList.SetSelected(index, true);

                            // Restore top index
                            groupList.TopIndex = topIndex;
                }
            }
        }

        #endregion


        #region Windows Forms Designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
