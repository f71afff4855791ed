using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("9149346A-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Slide
    {
        Shapes Shapes { get; }
        MsoTriState FollowMasterBackground { get; set; }
        MsoTriState DisplayMasterShapes { get; set; }

        /// <summary>
        /// The slide's background as a shape range; its Fill paints the slide.
        /// </summary>
        ShapeRange Background { get; }
    }
}
