/*
 * Declares PowerPoint's ShapeRange COM interface, matched by GUID, which gives access to the
 * shared fill of its shapes.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("9149347A-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface ShapeRange
    {
        FillFormat Fill { get; }
    }
}
