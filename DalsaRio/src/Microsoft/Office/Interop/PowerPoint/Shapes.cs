/*
 * Declares PowerPoint's Shapes COM interface, matched by GUID, for reaching a slide's title and
 * placeholders and for adding lines and text boxes. All coordinates are in points.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493475-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Shapes
    {
        /// <summary>
        /// The title placeholder of the slide.
        /// </summary>
        Shape Title { get; }
        Placeholders Placeholders { get; }
        /// <summary>
        /// AddLine takes a start point and an end point, while AddTextbox takes a top-left corner
        /// and a size.
        /// </summary>
        Shape AddLine([In] float BeginX, [In] float BeginY, [In] float EndX, [In] float EndY);
        Shape AddTextbox([In] MsoTextOrientation Orientation, [In] float Left, [In] float Top, [In] float Width, [In] float Height);
    }
}
