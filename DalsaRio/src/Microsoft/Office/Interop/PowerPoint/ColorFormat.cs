/*
 * COM interface for a PowerPoint color format; RGB is its default member, read and written as an
 * int.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, DefaultMember("RGB"), Guid("91493452-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface ColorFormat
    {
        int RGB { [DispId(0)] get; [param: In] [DispId(0)] set; }
    }
}
