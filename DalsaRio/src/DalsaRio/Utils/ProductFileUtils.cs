using System;
using System.IO;

namespace DalsaRio.Utils
{
    public static class ProductFileUtils
    {
        /// <summary>
        /// Reads the edition's name from the edition file; a missing file or an unknown name throws.
        /// </summary>
        public static ProgramEdition getProgramEdition(string path)
        {
            string name = File.ReadAllText(path).Trim();
            return (ProgramEdition)Enum.Parse(typeof(ProgramEdition), name);
        }
    }
}
