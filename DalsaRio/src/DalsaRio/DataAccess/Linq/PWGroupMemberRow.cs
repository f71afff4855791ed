using System.Data.Linq.Mapping;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// One member of a collection at its position: a song id or "BlankSlide".
    /// </summary>
    [Table(Name = "GroupMember")]
    public class PWGroupMemberRow
    {
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; }
        [Column]
        public string GroupGUID { get; set; }
        [Column]
        public int Position { get; set; }
        [Column]
        public string MemberID { get; set; }
    }
}
