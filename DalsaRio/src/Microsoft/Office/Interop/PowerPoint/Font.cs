/*
 * Declares PowerPoint's Font COM interface, matched to PowerPoint's by GUID, for the typeface,
 * size, style and colour of text.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493495-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Font
    {
        string Name { get; set; }
        float Size { get; set; }
        MsoTriState Bold { get; set; }
        MsoTriState Italic { get; set; }
        ColorFormat Color { get; }
    }
}
