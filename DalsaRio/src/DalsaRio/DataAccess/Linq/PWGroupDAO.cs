using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;
using DalsaRio.Exceptions;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// Collections in the SongGroup table, their members in the GroupMember table by position.
    /// Queries end in ToList (see PWSongDAO).
    /// </summary>
    public class PWGroupDAO : IPWGroupDAO
    {
        public List<PWGroup> findAll()
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                List<PWGroup> groups = dc.GetTable<PWGroup>().ToList();
                List<PWGroupMemberRow> members = dc.GetTable<PWGroupMemberRow>().OrderBy(m => m.Position).ToList();

                foreach (PWGroup group in groups)
                    group.GroupMembers = members.Where(m => m.GroupGUID == group.GUID).Select(m => m.MemberID).ToList();

                return groups;
            }
        }

        public PWGroup findGroup(string groupId)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                PWGroup group = find(dc, groupId);
                group.GroupMembers = dc.GetTable<PWGroupMemberRow>().Where(m => m.GroupGUID == groupId)
                    .OrderBy(m => m.Position).Select(m => m.MemberID).ToList();
                return group;
            }
        }

        public List<PWListData> findGroupsByPartialName(string partialName)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return dc.GetTable<PWGroup>().Where(g => g.GroupName.Contains(partialName)).ToList()
                    .Select(g => new PWListData { ID = g.GUID, DisplayName = g.GroupName, ItemType = PWConstants.ListItemType.SONG })
                    .ToList();
            }
        }

        public string insertGroup(string groupName, List<string> groupMembers)
        {
            string groupId = Guid.NewGuid().ToString();
            insert(new PWGroup(groupId, groupName, groupMembers));
            return groupId;
        }

        /// <summary>
        /// Renames the collection and replaces its members with the given ones, in their order.
        /// </summary>
        public void updateGroup(PWGroup group)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                find(dc, group.GUID).GroupName = group.GroupName;
                Table<PWGroupMemberRow> members = dc.GetTable<PWGroupMemberRow>();
                members.DeleteAllOnSubmit(members.Where(m => m.GroupGUID == group.GUID).ToList());
                members.InsertAllOnSubmit(memberRows(group));
                dc.SubmitChanges();
            }
        }

        public bool deleteGroup(string groupId)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                dc.GetTable<PWGroup>().DeleteOnSubmit(find(dc, groupId));
                Table<PWGroupMemberRow> members = dc.GetTable<PWGroupMemberRow>();
                members.DeleteAllOnSubmit(members.Where(m => m.GroupGUID == groupId).ToList());
                dc.SubmitChanges();
                return true;
            }
        }

        public bool groupExists(PWGroup group)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                return dc.GetTable<PWGroup>().Any(g => g.GUID == group.GUID);
            }
        }

        public void importGroup(PWGroup group)
        {
            if (groupExists(group))
                updateGroup(group);
            else
                insert(group);
        }

        private static void insert(PWGroup group)
        {
            using (DataClasses1DataContext dc = PWDAOFactory.createDataContext())
            {
                dc.GetTable<PWGroup>().InsertOnSubmit(group);
                dc.GetTable<PWGroupMemberRow>().InsertAllOnSubmit(memberRows(group));
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// One row a member, each with its position in the list.
        /// </summary>
        private static List<PWGroupMemberRow> memberRows(PWGroup group)
        {
            return group.GroupMembers.Select((memberId, position) => new PWGroupMemberRow
                { ID = Guid.NewGuid().ToString(), GroupGUID = group.GUID, Position = position, MemberID = memberId })
                .ToList();
        }

        private static PWGroup find(DataClasses1DataContext dc, string groupId)
        {
            List<PWGroup> groups = dc.GetTable<PWGroup>().Where(g => g.GUID == groupId).ToList();
            if (groups.Count == 0)
                throw new CollectionNotFoundException("Collection not found: " + groupId);
            return groups[0];
        }
    }
}
