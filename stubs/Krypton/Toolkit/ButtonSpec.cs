// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// Button specs: small extra buttons a control shows (a page's close button, a text box's context
// button, the ribbon's help button), each drawn here as a small flat WinForms Button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteButtonSpecStyle
    {
        Generic,
        Close,
        Context
    }

    public enum PaletteRelativeEdgeAlign
    {
        Inherit,
        Far
    }

    public enum PaletteButtonOrientation
    {
        Inherit,
        FixedTop
    }

    /// <summary>
    /// An extra button of a control. A click opens its KryptonContextMenu or ContextMenuStrip
    /// under the button, then raises Click with the spec as sender.
    /// </summary>
    public abstract class ButtonSpec : Component
    {
        public PaletteButtonSpecStyle Type { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public PaletteButtonOrientation Orientation { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public event EventHandler Click;

        /// <summary>Makes the button that shows this spec.</summary>
        internal Button CreateButton()
        {
            Button button = new FlatButton();
            button.Margin = new Padding(1);
            button.Text = Text ?? (Type == PaletteButtonSpecStyle.Close ? "\u00d7" : Type == PaletteButtonSpecStyle.Context ? "\u25be" : "");
            button.Size = new Size(Math.Max(22, TextRenderer.MeasureText(button.Text, button.Font).Width + 10), 22);
            button.Click += (sender, e) => ButtonClicked(button);
            return button;
        }

        private void ButtonClicked(Control source)
        {
            Point below = source.PointToScreen(new Point(0, source.Height));
            if (KryptonContextMenu != null)
                KryptonContextMenu.Show(below);
            else if (ContextMenuStrip != null)
                ContextMenuStrip.Show(below);
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A flat button that does not take the focus when clicked, as the toolkit's own buttons
    /// (tabs, button specs, ribbon items) leave it where the user was typing.
    /// </summary>
    internal class FlatButton : Button
    {
        public FlatButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }

    /// <summary>A button spec of any style.</summary>
    public class ButtonSpecAny : ButtonSpec
    {
    }
}
