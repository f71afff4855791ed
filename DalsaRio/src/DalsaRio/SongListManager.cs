using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;
using ComponentFactory.Krypton.Toolkit;

namespace DalsaRio
{
    /// <summary>
    /// Keeps a sorted, bound list of songs in a list box, either all of them or those whose name
    /// matches a partial filter.
    /// </summary>
    class SongListManager
    {
        private KryptonListBox songList;

        /// <summary>
        /// The list box is bound to this same instance, so it is only ever cleared and refilled.
        /// </summary>
        private List<PWListData> listData = new List<PWListData>();
        private BindingSource listDataBindingSource = new BindingSource();
        private IPWSongDAO songDAO;

        public SongListManager(KryptonListBox listBox)
        {
            this.songList = listBox;
            this.songDAO = PWDAOFactory.getPWSongDAO();

            // Binding Data
            listDataBindingSource.DataSource = listData;
            songList.DataSource = listDataBindingSource;
            songList.DisplayMember = "DisplayName";
        }

        /// <summary>
        /// Reloads every song from the data store and sorts the result, without refreshing the
        /// binding.
        /// </summary>
        public void loadItems()
        {
            List<PWSong> songs = songDAO.findAll();
            listData.Clear();

            foreach (PWSong song in songs)
            {
                listData.Add(
                    new PWListData { ID = song.GUID, DisplayName = song.Name, ItemType = PWConstants.ListItemType.SONG }
                    );
            }

            listData.Sort();
        }

        public void refreshItems()
        {
            loadItems();
            listDataBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// A null, empty or whitespace-only filter shows all songs.
        /// </summary>
        public void filterItems(string filter)
        {
            listData.Clear();

            if (filter != null && filter.Trim().Length > 0)
            {
                List<PWSong> filteredList = songDAO.findSongsByPartialName(filter);

                foreach (PWSong filteredSong in filteredList)
                {
                    listData.Add(
                        new PWListData { ID = filteredSong.GUID, DisplayName = filteredSong.Name, ItemType = PWConstants.ListItemType.SONG }
                        );
                }

                listData.Sort();
            }
            else
            {
                loadItems();
            }

            listDataBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Removes only the displayed entry; the song stays in the data store.
        /// </summary>
        public void removeAt(int index)
        {
            listData.RemoveAt(index);
            listDataBindingSource.ResetBindings(false);
        }
    }
}
