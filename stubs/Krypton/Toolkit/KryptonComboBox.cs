// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonComboBox: a container holding a panel that holds a WinForms ComboBox (a nested class, so
// its type name contains "KryptonComboBox"); items, text and style are the inner box's.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonComboBox : Control
    {
        /// <summary>The inner WinForms combo box.</summary>
        private class InternalComboBox : ComboBox
        {
        }

        private readonly InternalComboBox comboBox = new InternalComboBox();

        public KryptonComboBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            comboBox.Dock = DockStyle.Fill;
            panel.Controls.Add(comboBox);
            Controls.Add(panel);
        }

        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return comboBox.Items; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return comboBox.DropDownStyle; }
            set { comboBox.DropDownStyle = value; }
        }
    }
}
