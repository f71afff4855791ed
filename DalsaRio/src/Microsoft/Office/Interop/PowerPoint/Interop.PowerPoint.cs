/*
 * Declares a small subset of the PowerPoint COM type library for late-bound use: a window-state
 * enum plus the Presentations and Slides collection interfaces. The TypeIdentifier attributes let
 * the runtime treat these local types as equivalent to the library's own types, matched by scope
 * and identifier or by GUID.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	using Microsoft.Office.Core;

    [TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpWindowState")]
    public enum PpWindowState
    {
       /// <summary>
       /// The values must equal the library's constants; numbering starts at 1, so
       /// default(PpWindowState), which is 0, is not a named member.
       /// </summary>
       ppWindowNormal = 1,
       ppWindowMinimized = 2,
       ppWindowMaximized = 3,
    }
    #region ///EXPORTED COM INTERFACE: Presentations DECLARATION///

    // This interface is exported from PowerPoint 

    [ComImport()]
    [TypeIdentifier()]
    [Guid("91493462-5A91-11CF-8700-00AA0060263B")]
    [DefaultMember("Item")]
    public interface Presentations : Collection, IEnumerable
    {
        /// <summary>
        /// With the default argument, Add() creates the presentation with a window.
        /// </summary>
        [DispId(2003)]
        [return:MarshalAs(UnmanagedType.Interface)]
        Presentation Add([In] MsoTriState WithWindow = MsoTriState.msoTrue);

        /// <summary>
        /// By default the file opens editable, keeps its title and gets a window.
        /// </summary>
        [DispId(2005)]
        [return:MarshalAs(UnmanagedType.Interface)]
        Presentation Open(
            [In, MarshalAs(UnmanagedType.BStr)] string FileName,
            [In] MsoTriState ReadOnly = MsoTriState.msoFalse,
            [In] MsoTriState Untitled = MsoTriState.msoFalse,
            [In] MsoTriState WithWindow = MsoTriState.msoTrue
            );
    }

    #endregion ///EXPORTED COM INTERFACE: Presentations DECLARATION///



    #region ///EXPORTED COM INTERFACE: Slides DECLARATION///
    //This interface is exported from PowerPoint 

    [ComImport()]
    [TypeIdentifier()]
    [Guid("91493469-5A91-11CF-8700-00AA0060263B")]
    public interface Slides : Collection, IEnumerable
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so any boxed value can be passed.
        /// </summary>
        Slide this[
            [In, MarshalAs(UnmanagedType.Struct)] object Index
            ]
        {
            // Dispatch ID 0 makes this the collection's default member.
            [DispId(0)]
            [return:MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2004)]
        [return:MarshalAs(UnmanagedType.Interface)]
        Slide Add(
            [In] int Index,
            [In] PpSlideLayout Layout
            );
    }

    #endregion ///EXPORTED COM INTERFACE: Slides DECLARATION///
}
