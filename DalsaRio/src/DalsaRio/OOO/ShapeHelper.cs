/*
 * Creates shapes in a UNO drawing or presentation document through the document's own service
 * factory, and appends text to shapes. createAndInsertShape calls createShape, which asks the
 * document for an instance of the named shape service and sets its position and size. It then adds
 * the shape to the given shapes collection and returns it as a property set for styling.
 * addPortion appends a string to a shape's text, optionally after a paragraph break, and returns
 * the new range as a property set so the caller can format only that portion.
 */
using System;

namespace DalsaRio.OOO
{
    public class ShapeHelper
    {
        public static unoidl.com.sun.star.beans.XPropertySet createAndInsertShape(unoidl.com.sun.star.lang.XComponent xDrawDoc, unoidl.com.sun.star.drawing.XShapes xShapes, unoidl.com.sun.star.awt.Point aPos, unoidl.com.sun.star.awt.Size aSize, String sShapeType)
        {
            unoidl.com.sun.star.drawing.XShape xShape = createShape(xDrawDoc, aPos, aSize, sShapeType);

            // add the shape to the shapes collection (draw page of impress document)
            xShapes.add(xShape);

            unoidl.com.sun.star.beans.XPropertySet psShape =
                (unoidl.com.sun.star.beans.XPropertySet)xShape;

            return psShape;
        }

        public static unoidl.com.sun.star.drawing.XShape createShape(unoidl.com.sun.star.lang.XComponent xDrawDoc, unoidl.com.sun.star.awt.Point aPos, unoidl.com.sun.star.awt.Size aSize, String sShapeType)
        {
            unoidl.com.sun.star.drawing.XShape xShape = null;
            // The document object itself acts as the factory, so shapes must come from the
            // document they will be placed in.
            unoidl.com.sun.star.lang.XMultiServiceFactory msfDocument =
                (unoidl.com.sun.star.lang.XMultiServiceFactory)xDrawDoc;

            // create the shape of the given service type
            Object oShape = msfDocument.createInstance(sShapeType);

            xShape = (unoidl.com.sun.star.drawing.XShape)oShape;
            xShape.setPosition(aPos);
            xShape.setSize(aSize);
            return xShape;
        }

        public static unoidl.com.sun.star.beans.XPropertySet addPortion(unoidl.com.sun.star.drawing.XShape xShape, String sText, bool bNewParagraph)
        {

            unoidl.com.sun.star.text.XText xShapeText = (unoidl.com.sun.star.text.XText)xShape;
            unoidl.com.sun.star.text.XTextCursor xShapeCursor = xShapeText.createTextCursor();
            // Collapses the cursor to the end so the new text is appended after any existing
            // content instead of replacing it.
            xShapeCursor.gotoEnd(false);

            //set new paragraph
            if (bNewParagraph)
            {
                xShapeText.insertControlCharacter(xShapeCursor, unoidl.com.sun.star.text.ControlCharacter.PARAGRAPH_BREAK, false);
                xShapeCursor.gotoEnd(false);
            }

            unoidl.com.sun.star.text.XTextRange xNewStringPortion = xShapeCursor;
            xNewStringPortion.setString(sText);
            // Extends the selection to the end of the text, so the returned range covers the
            // inserted portion.
            xShapeCursor.gotoEnd(true);
            unoidl.com.sun.star.beans.XPropertySet psStringPortion =
                (unoidl.com.sun.star.beans.XPropertySet)xNewStringPortion;

            return psStringPortion;
        }
    }
}
