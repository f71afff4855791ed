using System;

namespace DalsaRio.Controls.Export
{
    /// <summary>
    /// Holds the outcome of exporting one item, pairing its type and name with the result for
    /// per-item reporting.
    /// </summary>
    public class ExportItemResult
    {
        public ExportItemType ItemType { get; set; }//specifies the file type in export
        public String Name { get; set; }            //specifies the file name in export
        public ExportResult Result { get; set; }    //result of the export operation

        public ExportItemResult(ExportItemType itemType, String name, ExportResult result)
        {
            this.Name = name;
            this.ItemType = itemType;
            this.Result = result;
        }

    }
}
