// Stand-in for an Impress document of the office program (replaces the document behind the OpenOffice CLI-UNO
// interfaces): draw pages, shapes made by the document's factory, their positions, sizes, properties and text
// portions, held in memory. Each change is printed to standard output, so the slides show in the terminal.
using System;
using System.Collections.Generic;
using System.Globalization;
using uno;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.text;

namespace unoidl.com.sun.star.presentation
{
    /// <summary>
    /// The document is its own shape factory and its own list of draw pages; a new one holds one empty page.
    /// </summary>
    public class PresentationDocument : XComponent, XMultiServiceFactory, XDrawPagesSupplier, XDrawPages
    {
        public readonly List<DrawPage> Pages = new List<DrawPage>();

        public PresentationDocument()
        {
            Pages.Add(new DrawPage(this));
        }

        /// <summary>
        /// Makes a shape of the named service, e.g. "com.sun.star.presentation.TitleTextShape"; it shows once added
        /// to a page.
        /// </summary>
        public object createInstance(string aServiceSpecifier)
        {
            return new Shape(aServiceSpecifier);
        }

        public XDrawPages getDrawPages()
        {
            return this;
        }

        public XDrawPage insertNewByIndex(int nIndex)
        {
            DrawPage page = new DrawPage(this);
            Pages.Insert(Math.Min(nIndex + 1, Pages.Count), page);
            Console.WriteLine("Impress: page " + (Pages.IndexOf(page) + 1) + " inserted");
            return page;
        }

        public int getCount()
        {
            return Pages.Count;
        }

        public Any getByIndex(int Index)
        {
            return new Any(Pages[Index]);
        }

        public bool hasElements()
        {
            return Pages.Count > 0;
        }
    }
}

namespace unoidl.com.sun.star.drawing
{
    using unoidl.com.sun.star.presentation;

    /// <summary>
    /// One page of 28000 x 21000 (hundredths of a millimetre, 4:3) with the title and the body areas of its layout.
    /// </summary>
    public class DrawPage : XDrawPage
    {
        public readonly PresentationDocument Document;
        public readonly List<Shape> Shapes = new List<Shape>();

        public DrawPage(PresentationDocument document)
        {
            Document = document;
        }

        /// <summary>
        /// A presentation shape that has no size yet takes the area of its kind: the title area for a title, the
        /// body area for the others.
        /// </summary>
        public void add(XShape xShape)
        {
            Shape shape = (Shape)xShape;
            shape.Page = this;
            Shapes.Add(shape);
            if (shape.ServiceName.StartsWith("com.sun.star.presentation.") && shape.Size.Width == 0 && shape.Size.Height == 0)
            {
                bool title = shape.ServiceName.EndsWith(".TitleTextShape");
                shape.Position = new Point(1400, title ? 837 : 4914);
                shape.Size = new Size(25200, title ? 3507 : 13859);
            }
            shape.Print("added at " + shape.Position.X + ", " + shape.Position.Y + ", size " + shape.Size.Width + " x " + shape.Size.Height);
        }

        public void remove(XShape xShape)
        {
            Shape shape = (Shape)xShape;
            shape.Print("removed");
            Shapes.Remove(shape);
            shape.Page = null;
        }

        public int getCount()
        {
            return Shapes.Count;
        }

        public Any getByIndex(int Index)
        {
            return new Any(Shapes[Index]);
        }

        public bool hasElements()
        {
            return Shapes.Count > 0;
        }
    }

    /// <summary>
    /// A shape with its properties and its text as portions, each portion with its own character and paragraph
    /// properties.
    /// </summary>
    public class Shape : XShape, XPropertySet, XText
    {
        public readonly string ServiceName;
        public Point Position = new Point(0, 0);
        public Size Size = new Size(0, 0);
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
        public readonly List<TextPortion> Portions = new List<TextPortion>();
        public DrawPage Page;

        public Shape(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string Text
        {
            get { return string.Concat(Portions.ConvertAll(p => p.Text)); }
        }

        public Point getPosition()
        {
            return Position;
        }

        public void setPosition(Point aPosition)
        {
            Position = aPosition;
            Print("position " + aPosition.X + ", " + aPosition.Y);
        }

        public Size getSize()
        {
            return Size;
        }

        public void setSize(Size aSize)
        {
            Size = aSize;
            Print("size " + aSize.Width + " x " + aSize.Height);
        }

        public void setPropertyValue(string aPropertyName, Any aValue)
        {
            Properties[aPropertyName] = aValue.Value;
            Print(Show(aPropertyName, aValue.Value));
        }

        /// <summary>
        /// The cursor starts at the end of the text, the one place where text is added here.
        /// </summary>
        public XTextCursor createTextCursor()
        {
            return new TextPortion(this);
        }

        public void insertControlCharacter(XTextRange xRange, short nControlCharacter, bool bAbsorb)
        {
            if (nControlCharacter == ControlCharacter.PARAGRAPH_BREAK)
            {
                new TextPortion(this).setString("\n");
            }
        }

        /// <summary>
        /// Writes one change of this shape, with its page number and place on the page, to standard output.
        /// </summary>
        internal void Print(string change)
        {
            string where = Page == null ? "new " : "page " + (Page.Document.Pages.IndexOf(Page) + 1) + ", shape " + (Page.Shapes.IndexOf(this) + 1) + " ";
            Console.WriteLine("Impress: " + where + ServiceName.Substring(ServiceName.LastIndexOf('.') + 1) + ": " + change);
        }

        /// <summary>
        /// Colours (names ending in "Color") show as #RRGGBB.
        /// </summary>
        internal static string Show(string name, object value)
        {
            return name + " = " + (name.EndsWith("Color") ? "#" + Convert.ToUInt32(value).ToString("X6") : Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}

namespace unoidl.com.sun.star.text
{
    using unoidl.com.sun.star.drawing;

    /// <summary>
    /// A text cursor at the end of a shape's text; the text it sets becomes a portion of the shape, and the
    /// properties set through it are that portion's.
    /// </summary>
    public class TextPortion : XTextCursor, XPropertySet
    {
        public readonly Shape Shape;
        public string Text = "";
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public TextPortion(Shape shape)
        {
            Shape = shape;
        }

        /// <summary>
        /// Moving to the end (and selecting up to it) keeps this portion: it is already at the end.
        /// </summary>
        public void gotoEnd(bool bExpand)
        {
        }

        public void setString(string aString)
        {
            if (!Shape.Portions.Contains(this))
            {
                Shape.Portions.Add(this);
            }
            Text = aString;
            Shape.Print("text \"" + aString.Replace("\r\n", "\n").TrimEnd('\n').Replace("\n", " / ") + "\"");
        }

        public void setPropertyValue(string aPropertyName, Any aValue)
        {
            Properties[aPropertyName] = aValue.Value;
            Shape.Print("text " + (Shape.Portions.IndexOf(this) + 1) + ": " + Shape.Show(aPropertyName, aValue.Value));
        }
    }
}
