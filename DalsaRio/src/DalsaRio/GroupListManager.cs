/*
 * Keeps a Krypton list box of groups in step with a sorted in-memory list, through a BindingSource
 * bound once in the constructor. Items come either from the group DAO's full listing or, for a
 * non-blank filter, from its partial-name search; both paths clear and refill the same list
 * instance. The list box only redraws after ResetBindings; loadItems alone skips it, which is why
 * refreshItems wraps loadItems with that call.
 */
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
    class GroupListManager
    {
        private KryptonListBox groupList;

        /// <summary>
        /// Bound once and never replaced, so every refill must change this instance in place or the
        /// list box would keep showing the old list.
        /// </summary>
        private List<PWListData> listData = new List<PWListData>();
        private BindingSource listDataBindingSource = new BindingSource();
        private IPWGroupDAO groupDAO;

        public GroupListManager(KryptonListBox listBox)
        {
            this.groupList = listBox;
            this.groupDAO = PWDAOFactory.getPWGroupDAO();

            // Binding Data
            listDataBindingSource.DataSource = listData;
            groupList.DataSource = listDataBindingSource;
            groupList.DisplayMember = "DisplayName";
        }

        public void loadItems()
        {

            List<PWGroup> groups = groupDAO.findAll();
            listData.Clear();

            foreach (PWGroup group in groups)
            {
                listData.Add(
                    new PWListData { ID = group.GUID, DisplayName = group.GroupName }
                    );
            }

            listData.Sort();
        }

        public void refreshItems()
        {
            loadItems();
            listDataBindingSource.ResetBindings(false);
        }

        public void filterItems(string filter)
        {
            listData.Clear();

            if (filter != null && filter.Trim().Length > 0)
            {
                List<PWListData> filteredList = groupDAO.findGroupsByPartialName(filter);

                foreach (PWListData filteredGroup in filteredList)
                {
                    listData.Add(
                        new PWListData { ID = filteredGroup.ID, DisplayName = filteredGroup.DisplayName }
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

        public void removeAt(int index)
        {
            // The index must lie within the list, or List.RemoveAt throws
            // ArgumentOutOfRangeException.
            listData.RemoveAt(index);
            listDataBindingSource.ResetBindings(false);
        }
    }
}
