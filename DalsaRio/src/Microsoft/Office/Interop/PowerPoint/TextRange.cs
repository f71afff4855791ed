using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("9149348F-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
    public interface TextRange
    {
        string Text { get; set; }
        ParagraphFormat ParagraphFormat { get; }
        Font Font { get; }
        int IndentLevel { get; set; }

        /// <summary>
        /// Appends the text and returns the range of the appended text.
        /// </summary>
        TextRange InsertAfter([In, MarshalAs(UnmanagedType.BStr)] string NewText = "");
    }
}
