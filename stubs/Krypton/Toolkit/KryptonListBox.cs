// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonListBox: a container whose only child is a WinForms ListBox (a nested class, so its type
// name contains "KryptonListBox"); binding, items and selection are the inner list's, and the
// KryptonContextMenu opens on a right-click of the inner list.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonListBox : Control
    {
        /// <summary>The inner WinForms list box.</summary>
        private class InternalListBox : ListBox
        {
        }

        private readonly InternalListBox listBox = new InternalListBox();

        public KryptonListBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.MouseUp += listBox_MouseUp;
            Controls.Add(listBox);
        }

        /// <summary>The inner list; its Parent is this control.</summary>
        public ListBox ListBox
        {
            get { return listBox; }
        }

        /// <summary>Opens on a right-click of the list, after the list's own MouseDown handlers ran.</summary>
        public KryptonContextMenu KryptonContextMenu { get; set; }

        private void listBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && KryptonContextMenu != null)
                KryptonContextMenu.Show(listBox.PointToScreen(e.Location));
        }

        public object DataSource
        {
            get { return listBox.DataSource; }
            set { listBox.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return listBox.DisplayMember; }
            set { listBox.DisplayMember = value; }
        }

        public SelectionMode SelectionMode
        {
            get { return listBox.SelectionMode; }
            set { listBox.SelectionMode = value; }
        }

        public ListBox.ObjectCollection Items
        {
            get { return listBox.Items; }
        }

        public int SelectedIndex
        {
            get { return listBox.SelectedIndex; }
            set { listBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return listBox.SelectedItem; }
            set { listBox.SelectedItem = value; }
        }

        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return listBox.SelectedItems; }
        }

        public ListBox.SelectedIndexCollection SelectedIndices
        {
            get { return listBox.SelectedIndices; }
        }

        public int TopIndex
        {
            get { return listBox.TopIndex; }
            set { listBox.TopIndex = value; }
        }

        public bool GetSelected(int index)
        {
            return listBox.GetSelected(index);
        }

        public void SetSelected(int index, bool value)
        {
            listBox.SetSelected(index, value);
        }

        public int IndexFromPoint(Point p)
        {
            return listBox.IndexFromPoint(p);
        }
    }
}
