// Replacement of the UNO type declarations of the OpenOffice CLI-UNO assemblies (unoidl.com.sun.star.*): the
// interfaces, enums, constants and structs that the Impress slide builder calls, with their UNO names.
using uno;

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext
    {
        unoidl.com.sun.star.lang.XMultiServiceFactory getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XComponent
    {
    }

    public interface XMultiServiceFactory
    {
        object createInstance(string aServiceSpecifier);
    }
}

namespace unoidl.com.sun.star.frame
{
    public interface XComponentLoader
    {
        unoidl.com.sun.star.lang.XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, unoidl.com.sun.star.beans.PropertyValue[] Arguments);
    }
}

namespace unoidl.com.sun.star.beans
{
    public class PropertyValue
    {
        public string Name;
        public Any Value;
    }

    public interface XPropertySet
    {
        void setPropertyValue(string aPropertyName, Any aValue);
    }
}

namespace unoidl.com.sun.star.container
{
    public interface XElementAccess
    {
        bool hasElements();
    }

    public interface XIndexAccess : XElementAccess
    {
        int getCount();
        Any getByIndex(int Index);
    }
}

namespace unoidl.com.sun.star.drawing
{
    using unoidl.com.sun.star.container;

    public interface XDrawPagesSupplier
    {
        XDrawPages getDrawPages();
    }

    public interface XDrawPages : XIndexAccess
    {
        /// <summary>
        /// Inserts a new page after the page at nIndex (at the end when nIndex is past it).
        /// </summary>
        XDrawPage insertNewByIndex(int nIndex);
    }

    public interface XShapes : XIndexAccess
    {
        void add(XShape xShape);
        void remove(XShape xShape);
    }

    public interface XDrawPage : XShapes
    {
    }

    public interface XShape
    {
        unoidl.com.sun.star.awt.Point getPosition();
        void setPosition(unoidl.com.sun.star.awt.Point aPosition);
        unoidl.com.sun.star.awt.Size getSize();
        void setSize(unoidl.com.sun.star.awt.Size aSize);
    }

    public enum LineStyle { NONE, SOLID, DASH }

    public enum TextVerticalAdjust { TOP, CENTER, BOTTOM, BLOCK }
}

namespace unoidl.com.sun.star.text
{
    public interface XTextRange
    {
        void setString(string aString);
    }

    public interface XTextCursor : XTextRange
    {
        void gotoEnd(bool bExpand);
    }

    public interface XText
    {
        XTextCursor createTextCursor();
        void insertControlCharacter(XTextRange xRange, short nControlCharacter, bool bAbsorb);
    }

    public class ControlCharacter
    {
        public const short PARAGRAPH_BREAK = 0;
    }
}

namespace unoidl.com.sun.star.style
{
    public enum ParagraphAdjust { LEFT, RIGHT, BLOCK, CENTER, STRETCH }
}

namespace unoidl.com.sun.star.awt
{
    /// <summary>
    /// Positions and sizes are in hundredths of a millimetre.
    /// </summary>
    public class Point
    {
        public int X;
        public int Y;

        public Point(int X, int Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }

    public class Size
    {
        public int Width;
        public int Height;

        public Size(int Width, int Height)
        {
            this.Width = Width;
            this.Height = Height;
        }
    }
}

namespace unoidl.com.sun.star.util
{
    /// <summary>
    /// The builder names this namespace in a using line but calls nothing from it; this type makes the
    /// namespace exist.
    /// </summary>
    public interface XCloseable
    {
    }
}
