using System.Data.Linq.Mapping;

namespace DalsaRio.DataAccess.Linq
{
    /// <summary>
    /// One setting of a named style.
    /// </summary>
    [Table(Name = "Setting")]
    public class PWSettingRow
    {
        [Column(IsPrimaryKey = true)]
        public string StyleName { get; set; }
        [Column(IsPrimaryKey = true)]
        public string Name { get; set; }
        [Column]
        public string Value { get; set; }
    }
}
