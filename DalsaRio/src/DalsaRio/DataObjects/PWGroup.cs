using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace DalsaRio.DataObjects
{
    /// <summary>
    /// A collection: its members are song ids in show order, "BlankSlide" for a blank slide.
    /// </summary>
    [Table(Name = "SongGroup")]
    public class PWGroup
    {
        [Column(IsPrimaryKey = true)]
        public string GUID { get; set; }
        [Column]
        public string GroupName { get; set; }
        public List<string> GroupMembers { get; set; }

        public PWGroup()
        {
            GroupMembers = new List<string>();
        }

        public PWGroup(string guid, string groupName, List<string> groupMembers)
        {
            GUID = guid;
            GroupName = groupName;
            GroupMembers = groupMembers;
        }
    }
}
