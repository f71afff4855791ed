// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonRichTextBox: a container holding a WinForms RichTextBox (a nested class) and a strip for
// its button specs. Text, TextChanged and LostFocus come from the inner box with this control as
// sender; the state's font, background colour and border reach the inner box and the container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonRichTextBox : Control
    {
        /// <summary>The inner WinForms rich text box.</summary>
        private class InternalRichTextBox : RichTextBox
        {
        }

        private readonly InternalRichTextBox richTextBox = new InternalRichTextBox();
        private readonly FlowLayoutPanel buttonStrip = new FlowLayoutPanel();

        public KryptonRichTextBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            StateCommon = new PaletteInputControlState(ApplyState);
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>(
                spec => { buttonStrip.Controls.Add(spec.CreateButton()); PerformLayout(); },
                null);
            richTextBox.BorderStyle = BorderStyle.None;
            richTextBox.TextChanged += (sender, e) => OnTextChanged(e);
            richTextBox.LostFocus += (sender, e) => OnLostFocus(e);
            buttonStrip.FlowDirection = FlowDirection.TopDown;
            buttonStrip.BackColor = SystemColors.Window;
            Controls.Add(richTextBox);
            Controls.Add(buttonStrip);
            ApplyState();
        }

        /// <summary>The inner box; its Parent is this control.</summary>
        public RichTextBox RichTextBox
        {
            get { return richTextBox; }
        }

        public override string Text
        {
            get { return richTextBox.Text; }
            set { richTextBox.Text = value; }
        }

        /// <summary>Focuses the inner box.</summary>
        public new bool Focus()
        {
            return richTextBox.Focus();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaletteInputControlState StateCommon { get; private set; }

        public InputControlStyle InputControlStyle { get; set; }

        /// <summary>Extra buttons shown down the right edge.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }

        /// <summary>The inner box fills the space inside the border, left of the button strip.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle inside = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            int stripWidth = ButtonSpecs.Count > 0 ? buttonStrip.GetPreferredSize(Size.Empty).Width : 0;
            buttonStrip.Bounds = new Rectangle(inside.Right - stripWidth, inside.Top, stripWidth, inside.Height);
            richTextBox.Bounds = new Rectangle(inside.Left, inside.Top, inside.Width - stripWidth, inside.Height);
        }

        /// <summary>The border is this control's colour showing around the inner box.</summary>
        private void ApplyState()
        {
            if (StateCommon.Content.Font != null)
                richTextBox.Font = StateCommon.Content.Font;
            Color back = StateCommon.Back.Color1.IsEmpty ? SystemColors.Window : StateCommon.Back.Color1;
            richTextBox.BackColor = back;
            buttonStrip.BackColor = back;
            PaletteBorder border = StateCommon.Border;
            Padding = new Padding(border.Draw == InheritBool.False ? 0 : Math.Max(1, border.Width));
            BackColor = border.Color1.IsEmpty ? SystemColors.ControlDark : border.Color1;
            PerformLayout();
        }
    }
}
