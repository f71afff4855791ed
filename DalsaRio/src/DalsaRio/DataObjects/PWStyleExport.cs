/*
 * Pairs a style name with its settings for export. The parameterless constructor starts with an
 * empty list, while the other keeps the caller's list itself rather than a copy.
 */
using System.Collections.Generic;
using DalsaRio.EntityObjects;

namespace DalsaRio.DataObjects
{
    /// <summary>
    /// One named style and its settings, as exported.
    /// </summary>
    public class PWStyleExport
    {
        public string Name { get; set; }
        public List<PWSettingEO> StyleSettings { get; set; }

        public PWStyleExport()
        {
            StyleSettings = new List<PWSettingEO>();
        }

        public PWStyleExport(string name, List<PWSettingEO> styleSettings)
        {
            Name = name;
            StyleSettings = styleSettings;
        }
    }
}
