/*
 * Declares PowerPoint's Presentation COM interface, matched by GUID. ApplyTemplate hands the
 * template's file path to PowerPoint as a BSTR.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("9149349D-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Presentation
    {
        PageSetup PageSetup { get; }
        Slides Slides { get; }
        void ApplyTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
