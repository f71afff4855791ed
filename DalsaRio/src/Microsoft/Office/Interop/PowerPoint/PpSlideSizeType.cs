/*
 * Mirrors PowerPoint's slide size enum through TypeIdentifier, holding only the two on-screen
 * sizes with PowerPoint's numbers.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideSizeType")]
    public enum PpSlideSizeType
    {
        ppSlideSizeOnScreen = 1,
        ppSlideSizeOnScreen16x9 = 15,
    }
}
