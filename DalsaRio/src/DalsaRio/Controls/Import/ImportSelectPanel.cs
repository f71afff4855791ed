using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalsaRio.DataObjects;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// The import step that lists the songs, collections or styles read for import, each with a
    /// check box, all checked at first.
    /// </summary>
    public class ImportSelectPanel : ImportPanel
    {
        private CheckedListBox itemList = new CheckedListBox();

        public ImportSelectPanel(String panelName) : base(panelName)
        {
            itemList.CheckOnClick = true;
            addFill(itemList);
        }

        private void load(IEnumerable items, String displayMember)
        {
            itemList.Items.Clear();
            itemList.DisplayMember = displayMember;
            foreach (Object item in items)
            {
                itemList.Items.Add(item, true);
            }
        }

        public void loadSongs(List<PWSong> songs)
        {
            load(songs, "Name");
        }

        /// <summary>
        /// Songs read from .txt files; they are listed as the songs of a .pwx file are.
        /// </summary>
        public void loadExternalSongs(List<PWSong> songs)
        {
            load(songs, "Name");
        }

        public void loadCollections(List<PWGroup> groups)
        {
            load(groups, "GroupName");
        }

        public void loadStyles(List<PWStyleExport> styles)
        {
            load(styles, "Name");
        }

        public List<PWSong> getSelectedSongs()
        {
            return itemList.CheckedItems.OfType<PWSong>().ToList();
        }

        public List<PWGroup> getSelectedGroups()
        {
            return itemList.CheckedItems.OfType<PWGroup>().ToList();
        }

        public List<PWStyleExport> getSelectedStyles()
        {
            return itemList.CheckedItems.OfType<PWStyleExport>().ToList();
        }
    }
}
