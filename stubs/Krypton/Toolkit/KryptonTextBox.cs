// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonTextBox: a container whose only child is a WinForms TextBox (a nested class, so its type
// name contains "KryptonTextBox"); text and its change event are the inner box's.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTextBox : Control
    {
        /// <summary>The inner WinForms text box.</summary>
        private class InternalTextBox : TextBox
        {
        }

        private readonly InternalTextBox textBox = new InternalTextBox();

        public KryptonTextBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += (sender, e) => OnTextChanged(e);
            Controls.Add(textBox);
        }

        /// <summary>The inner box's text; TextChanged is raised with this control as sender.</summary>
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }
}
