using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493476-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Placeholders
    {
        /// <summary>
        /// Counts from 1 in the order of the layout; after a Delete the next placeholder takes the number.
        /// </summary>
        Shape this[[In] int Index] { [DispId(0)] get; }
    }
}
