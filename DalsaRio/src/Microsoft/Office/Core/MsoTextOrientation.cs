/*
 * Office text orientation values for COM interop; TypeIdentifier matches this local enum to the
 * Office type library entry so its values pass straight through.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextOrientation")]
    public enum MsoTextOrientation
    {
        msoTextOrientationMixed = -2,
        msoTextOrientationHorizontal = 1,
        msoTextOrientationUpward = 2,
        msoTextOrientationDownward = 3,
        msoTextOrientationVerticalFarEast = 4,
        msoTextOrientationVertical = 5,
        msoTextOrientationHorizontalRotatedFarEast = 6,
    }
}
