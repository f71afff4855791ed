/*
 * Declares PowerPoint's FillFormat COM interface, matched to PowerPoint's by its GUID, for a
 * solid, coloured and partly transparent fill.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("9149347E-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface FillFormat
    {
        MsoTriState Visible { get; set; }
        ColorFormat ForeColor { get; }
        float Transparency { get; set; }
        void Solid();
    }
}
