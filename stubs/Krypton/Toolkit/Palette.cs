// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// The palette enums and state objects that callers set; there is no palette rendering, so most
// values are only stored, and the few a WinForms control can show are handed to it.
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool
    {
        Inherit,
        True,
        False
    }

    public enum InputControlStyle
    {
        Standalone
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        All = 15
    }

    public enum PaletteColorStyle
    {
        Inherit,
        FadingStandalone
    }

    public enum PaletteBorderStyle
    {
        ControlStandaloneExtraRounded
    }

    public enum PaletteRelativeAlign
    {
        Inherit,
        Near
    }

    public enum VisualOrientation
    {
        Top,
        Bottom
    }

    public enum ButtonOrientation
    {
        Auto,
        FixedTop
    }

    public enum TabBorderStyle
    {
        RoundedEqualSmall
    }

    public enum TabStyle
    {
        StandardProfile
    }

    /// <summary>Border of a control's state; Draw and Width and Color1 reach the control.</summary>
    public class PaletteBorder
    {
        private readonly Action changed;
        private InheritBool draw;
        private int width;
        private Color color1;

        internal PaletteBorder(Action changed)
        {
            this.changed = changed;
        }

        public InheritBool Draw
        {
            get { return draw; }
            set { draw = value; changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; changed(); }
        }

        public Color Color1
        {
            get { return color1; }
            set { color1 = value; changed(); }
        }

        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public float ColorAngle { get; set; }
    }

    /// <summary>Background of a control's state; Color1 reaches the control.</summary>
    public class PaletteBack
    {
        private readonly Action changed;
        private Color color1;

        internal PaletteBack(Action changed)
        {
            this.changed = changed;
        }

        public Color Color1
        {
            get { return color1; }
            set { color1 = value; changed(); }
        }

        /// <summary>Whether the background is drawn; only stored.</summary>
        public InheritBool Draw { get; set; }
    }

    /// <summary>Text content of a control's state; Font reaches the control.</summary>
    public class PaletteContent
    {
        private readonly Action changed;
        private Font font;

        internal PaletteContent(Action changed)
        {
            this.changed = changed;
        }

        public Font Font
        {
            get { return font; }
            set { font = value; changed(); }
        }
    }

    /// <summary>Short text of a tab; the navigator uses Font when it makes a tab.</summary>
    public class PaletteContentText
    {
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
    }

    /// <summary>The common state of an input control (text box, rich text box).</summary>
    public class PaletteInputControlState
    {
        internal PaletteInputControlState(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; private set; }
        public PaletteContent Content { get; private set; }
        public PaletteBorderStyle BorderStyle { get; set; }
    }
}
