/*
 * Declares PowerPoint's PageSetup COM interface, matched by its GUID, for setting a presentation's
 * slide size.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493466-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface PageSetup
    {
        PpSlideSizeType SlideSize { get; set; }
    }
}
