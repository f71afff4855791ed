using System.Collections.Generic;

namespace DalsaRio.DataObjects
{
    /// <summary>
    /// The content of a .pwx file of style settings.
    /// </summary>
    public class PWStyleDataExport
    {
        public List<PWStyleExport> StyleData { get; set; }

        public PWStyleDataExport()
        {
            StyleData = new List<PWStyleExport>();
        }

        public PWStyleDataExport(List<PWStyleExport> styleData)
        {
            StyleData = styleData;
        }
    }
}
