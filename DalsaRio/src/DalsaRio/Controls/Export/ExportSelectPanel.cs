using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataObjects;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// The export step that lists the stored songs, collections or styles, each with a check
    /// box, all checked at first.
    /// </summary>
    public class ExportSelectPanel : ExportPanel
    {
        private CheckedListBox itemList = new CheckedListBox();

        public ExportSelectPanel(String panelName) : base(panelName)
        {
            itemList.CheckOnClick = true;
            addFill(itemList);
        }

        /// <summary>
        /// Lists the stored songs, collections or styles.
        /// </summary>
        public void load(ExportItemType itemType)
        {
            itemList.Items.Clear();
            switch (itemType)
            {
                case ExportItemType.Song:
                    itemList.DisplayMember = "Name";
                    foreach (PWSong song in PWDAOFactory.getPWSongDAO().findAll())
                    {
                        itemList.Items.Add(song, true);
                    }
                    break;
                case ExportItemType.Collection:
                    itemList.DisplayMember = "GroupName";
                    foreach (PWGroup group in PWDAOFactory.getPWGroupDAO().findAll())
                    {
                        itemList.Items.Add(group, true);
                    }
                    break;
                case ExportItemType.Style:
                    itemList.DisplayMember = "Name";
                    IPWStyleSettingDAO styleDAO = PWDAOFactory.getPWStyleSettingDAO();
                    foreach (String styleName in styleDAO.getStyleNames())
                    {
                        itemList.Items.Add(new PWStyleExport(styleName, styleDAO.getSettings(styleName)), true);
                    }
                    break;
            }
        }

        public List<String> getSelectedItemNames()
        {
            return itemList.CheckedItems.Cast<Object>().Select(item => itemList.GetItemText(item)).ToList();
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
