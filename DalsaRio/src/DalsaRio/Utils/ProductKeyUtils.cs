using System.IO;

namespace DalsaRio.Utils
{
    public static class ProductKeyUtils
    {
        /// <summary>
        /// The key file's trimmed text, or null when there is no key file.
        /// </summary>
        public static string getProductKey(string path)
        {
            if (!File.Exists(path))
                return null;

            return File.ReadAllText(path).Trim();
        }
    }
}
