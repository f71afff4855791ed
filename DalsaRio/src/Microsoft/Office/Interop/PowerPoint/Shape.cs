/*
 * Declares PowerPoint's Shape COM interface, matched by GUID. It gives a shape's position and size
 * in points, its text and outline, and a way to delete it from its slide.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493479-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Shape
    {
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        TextFrame TextFrame { get; }
        LineFormat Line { get; }
        void Delete();
    }
}
