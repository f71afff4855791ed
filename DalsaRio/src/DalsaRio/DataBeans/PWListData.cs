using System;

namespace DalsaRio.DataBeans
{
    /// <summary>
    /// One row of a song or collection list; rows sort by their display name.
    /// </summary>
    public class PWListData : IComparable<PWListData>
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }
        public PWConstants.ListItemType ItemType { get; set; }

        public int CompareTo(PWListData other)
        {
            return String.Compare(DisplayName, other.DisplayName, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
