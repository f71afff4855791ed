/*
 * Declares PowerPoint's Application COM interface, which the runtime treats as the same type as
 * PowerPoint's own because the GUIDs match.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface Application
    {
        Presentations Presentations { get; }
        MsoTriState Visible { get; set; }
        PpWindowState WindowState { get; set; }
        void Activate();
    }
}
