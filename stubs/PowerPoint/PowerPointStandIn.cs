// Stand-in for the PowerPoint program: found by CreateObject("PowerPoint.Application") in the program's folder, it
// implements the program's own PowerPoint interop interfaces and keeps presentations, slides, shapes and text in
// memory. Slides of the text layout get a title and a body placeholder placed on the slide size; slides of the blank
// layout get none. Setting Visible prints every slide's shapes and text to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointStandIn
{
    [ComVisible(true), ProgId("PowerPoint.Application")]
    public class PowerPointApplication : Application
    {
        /// <summary>
        /// The application last started, so that a test can read its slides back.
        /// </summary>
        public static PowerPointApplication Last;

        public readonly PresentationList PresentationList = new PresentationList();
        private MsoTriState visible = MsoTriState.msoFalse;

        public PowerPointApplication()
        {
            Last = this;
        }

        public Presentations Presentations
        {
            get { return PresentationList; }
        }

        public MsoTriState Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value == MsoTriState.msoTrue || value == MsoTriState.msoCTrue)
                {
                    foreach (PowerPointPresentation presentation in PresentationList.Items)
                    {
                        presentation.Print();
                    }
                }
            }
        }

        public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;

        /// <summary>
        /// There is no window to bring to the front.
        /// </summary>
        public void Activate()
        {
        }
    }

    public class PresentationList : Presentations
    {
        public readonly List<PowerPointPresentation> Items = new List<PowerPointPresentation>();

        public Presentation Add(MsoTriState WithWindow)
        {
            PowerPointPresentation presentation = new PowerPointPresentation();
            Items.Add(presentation);
            return presentation;
        }

        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            throw new NotSupportedException("The PowerPoint stand-in reads no presentation files: " + FileName);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    /// <summary>
    /// A presentation with its page setup: on-screen slides are 720 points wide, 540 high at 4:3 and 405 at 16:9.
    /// </summary>
    public class PowerPointPresentation : Presentation, PageSetup
    {
        public readonly SlideList SlideList;
        public string TemplatePath;

        public PowerPointPresentation()
        {
            SlideList = new SlideList(this);
        }

        public PageSetup PageSetup
        {
            get { return this; }
        }

        public Slides Slides
        {
            get { return SlideList; }
        }

        public PpSlideSizeType SlideSize { get; set; } = PpSlideSizeType.ppSlideSizeOnScreen;

        public float SlideWidth
        {
            get { return 720f; }
        }

        public float SlideHeight
        {
            get { return SlideSize == PpSlideSizeType.ppSlideSizeOnScreen16x9 ? 405f : 540f; }
        }

        public void ApplyTemplate(string FileName)
        {
            TemplatePath = FileName;
        }

        internal void Print()
        {
            Console.WriteLine("PowerPoint: presentation of " + SlideList.Items.Count + " slides, " + SlideSize + ", template " + (TemplatePath ?? "none"));
            for (int i = 0; i < SlideList.Items.Count; i++)
            {
                SlideList.Items[i].Print(i + 1);
            }
        }
    }

    public class SlideList : Slides
    {
        public readonly List<PowerPointSlide> Items = new List<PowerPointSlide>();
        private readonly PowerPointPresentation presentation;

        public SlideList(PowerPointPresentation presentation)
        {
            this.presentation = presentation;
        }

        /// <summary>
        /// Slides count from 1.
        /// </summary>
        public Slide this[object Index]
        {
            get { return Items[Convert.ToInt32(Index) - 1]; }
        }

        /// <summary>
        /// Inserts the new slide at the position Index (from 1; at most one past the last slide).
        /// </summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            PowerPointSlide slide = new PowerPointSlide(Layout, presentation.SlideWidth, presentation.SlideHeight);
            Items.Insert(Index - 1, slide);
            return slide;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class PowerPointSlide : Slide
    {
        public PpSlideLayout Layout { get; }
        public readonly ShapeList ShapeList = new ShapeList();
        public readonly SlideBackground SlideBackground = new SlideBackground();

        /// <summary>
        /// The text layout holds the title placeholder across the top and the body placeholder below it.
        /// </summary>
        public PowerPointSlide(PpSlideLayout layout, float width, float height)
        {
            Layout = layout;
            if (layout == PpSlideLayout.ppLayoutText)
            {
                ShapeList.Add(new PowerPointShape(ShapeList, "Title", true, width * 0.05f, height * 0.04f, width * 0.9f, height / 6f));
                ShapeList.Add(new PowerPointShape(ShapeList, "Body", true, width * 0.05f, height * 7f / 30f, width * 0.9f, height * 0.66f));
            }
        }

        public Shapes Shapes
        {
            get { return ShapeList; }
        }

        public MsoTriState FollowMasterBackground { get; set; } = MsoTriState.msoTrue;
        public MsoTriState DisplayMasterShapes { get; set; } = MsoTriState.msoTrue;

        public ShapeRange Background
        {
            get { return SlideBackground; }
        }

        internal void Print(int number)
        {
            Console.WriteLine("PowerPoint: slide " + number + " (" + Layout + ")" + (SlideBackground.IsSolid ? ", background " + ColorText(SlideBackground.Color.RGB) : ""));
            foreach (PowerPointShape shape in ShapeList.Items)
            {
                shape.Print();
            }
        }

        /// <summary>
        /// An RGB value of COM (red in the low byte) as #RRGGBB.
        /// </summary>
        internal static string ColorText(int rgb)
        {
            return String.Format("#{0:X2}{1:X2}{2:X2}", rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
        }
    }

    /// <summary>
    /// The shapes of a slide; its placeholders are those of them that the layout made, counted from 1 in order.
    /// </summary>
    public class ShapeList : Shapes, Placeholders
    {
        public readonly List<PowerPointShape> Items = new List<PowerPointShape>();

        internal void Add(PowerPointShape shape)
        {
            Items.Add(shape);
        }

        public Shape Title
        {
            get
            {
                PowerPointShape title = Items.Find(s => s.Kind == "Title");
                if (title == null)
                {
                    throw new COMException("Shapes.Title: this slide has no title.");
                }
                return title;
            }
        }

        public Placeholders Placeholders
        {
            get { return this; }
        }

        Shape Placeholders.this[int Index]
        {
            get { return Items.FindAll(s => s.Placeholder)[Index - 1]; }
        }

        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            PowerPointShape line = new PowerPointShape(this, "Line", false, Math.Min(BeginX, EndX), Math.Min(BeginY, EndY), Math.Abs(EndX - BeginX), Math.Abs(EndY - BeginY));
            Items.Add(line);
            return line;
        }

        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            PowerPointShape textbox = new PowerPointShape(this, "Textbox", false, Left, Top, Width, Height);
            Items.Add(textbox);
            return textbox;
        }
    }

    /// <summary>
    /// A shape with its outline (Line) and its text (TextFrame); positions and sizes are in points.
    /// </summary>
    public class PowerPointShape : Shape, LineFormat
    {
        public readonly string Kind;
        public readonly bool Placeholder;
        public readonly TextBody TextBody = new TextBody();
        public readonly PowerPointColor LineColor = new PowerPointColor();
        private readonly ShapeList owner;

        public PowerPointShape(ShapeList owner, string kind, bool placeholder, float left, float top, float width, float height)
        {
            this.owner = owner;
            Kind = kind;
            Placeholder = placeholder;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public TextFrame TextFrame
        {
            get { return TextBody; }
        }

        public LineFormat Line
        {
            get { return this; }
        }

        public float Weight { get; set; }

        public ColorFormat ForeColor
        {
            get { return LineColor; }
        }

        public void Delete()
        {
            owner.Items.Remove(this);
        }

        internal void Print()
        {
            string text = String.Format(CultureInfo.InvariantCulture, "  {0} at {1}, {2}, size {3} x {4}", Kind, Left, Top, Width, Height);
            if (Kind == "Line")
            {
                text += String.Format(CultureInfo.InvariantCulture, ", weight {0}, colour {1}", Weight, PowerPointSlide.ColorText(LineColor.RGB));
            }
            else
            {
                TextBody t = TextBody;
                text += String.Format(CultureInfo.InvariantCulture, ": \"{0}\" {1} {2}pt{3}{4}, colour {5}, {6}, {7}",
                    t.Text.Replace("\r\n", "\n").TrimEnd('\n').Replace("\n", " / "), t.Name, t.Size,
                    t.Bold == MsoTriState.msoTrue ? " bold" : "", t.Italic == MsoTriState.msoTrue ? " italic" : "",
                    PowerPointSlide.ColorText(t.FontColor.RGB), t.Alignment, t.VerticalAnchor);
            }
            Console.WriteLine("PowerPoint:" + text);
        }
    }

    /// <summary>
    /// A shape's text with its paragraph format and font: the text frame, its text range, the range's paragraph
    /// format and font are this one object.
    /// </summary>
    public class TextBody : TextFrame, TextRange, ParagraphFormat, Font
    {
        public readonly PowerPointColor FontColor = new PowerPointColor();

        public TextRange TextRange
        {
            get { return this; }
        }

        public MsoVerticalAnchor VerticalAnchor { get; set; } = MsoVerticalAnchor.msoAnchorTop;
        public string Text { get; set; } = "";
        public int IndentLevel { get; set; } = 1;

        public ParagraphFormat ParagraphFormat
        {
            get { return this; }
        }

        public Font Font
        {
            get { return this; }
        }

        /// <summary>
        /// Appends the text; the range handed back is the whole text, so IndentLevel set on it applies to all.
        /// </summary>
        public TextRange InsertAfter(string NewText)
        {
            Text += NewText;
            return this;
        }

        public PpParagraphAlignment Alignment { get; set; } = PpParagraphAlignment.ppAlignLeft;
        public string Name { get; set; } = "Calibri";
        public float Size { get; set; } = 18f;
        public MsoTriState Bold { get; set; } = MsoTriState.msoFalse;
        public MsoTriState Italic { get; set; } = MsoTriState.msoFalse;

        public ColorFormat Color
        {
            get { return FontColor; }
        }
    }

    /// <summary>
    /// A slide's background, a shape range whose fill is this same object.
    /// </summary>
    public class SlideBackground : ShapeRange, FillFormat
    {
        public readonly PowerPointColor Color = new PowerPointColor();
        public bool IsSolid;

        public FillFormat Fill
        {
            get { return this; }
        }

        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

        public ColorFormat ForeColor
        {
            get { return Color; }
        }

        public float Transparency { get; set; }

        void FillFormat.Solid()
        {
            IsSolid = true;
        }
    }

    public class PowerPointColor : ColorFormat
    {
        public int RGB { get; set; }
    }
}
