/*
 * Declares PowerPoint's TextFrame COM interface, matched by GUID, which leads from a shape to its
 * text and to how that text is anchored vertically.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493484-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface TextFrame
    {
        TextRange TextRange { get; }
        MsoVerticalAnchor VerticalAnchor { get; set; }
    }
}
