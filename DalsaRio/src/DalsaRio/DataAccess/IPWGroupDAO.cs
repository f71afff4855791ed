using System.Collections.Generic;
using DalsaRio.DataBeans;
using DalsaRio.DataObjects;

namespace DalsaRio.DataAccess
{
    public interface IPWGroupDAO
    {
        List<PWGroup> findAll();

        /// <summary>
        /// Throws CollectionNotFoundException when no collection has this id.
        /// </summary>
        PWGroup findGroup(string groupId);

        List<PWListData> findGroupsByPartialName(string partialName);

        /// <summary>
        /// Stores a new collection with its members in order and returns its new id.
        /// </summary>
        string insertGroup(string groupName, List<string> groupMembers);

        void updateGroup(PWGroup group);

        /// <summary>
        /// Throws CollectionNotFoundException when no collection has this id.
        /// </summary>
        bool deleteGroup(string groupId);

        bool groupExists(PWGroup group);

        /// <summary>
        /// Stores the collection under its own id, replacing a stored one.
        /// </summary>
        void importGroup(PWGroup group);
    }
}
