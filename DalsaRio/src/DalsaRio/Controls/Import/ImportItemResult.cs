using System;

namespace DalsaRio.Controls.Import
{
    /// <summary>
    /// Holds the outcome of importing one item, pairing its type and name with the result so each
    /// item can be reported separately.
    /// </summary>
    public class ImportItemResult
    {
        public ImportItemType ItemType { get; set; }  //specifies the file type in import
        public String Name { get; set; }              //specifies the file name in import
        public ImportResult Result { get; set; }      //result of the import operation

        public ImportItemResult(ImportItemType itemType, String name, ImportResult result)
        {
            this.Name = name;
            this.ItemType = itemType;
            this.Result = result;
        }
    }
}
