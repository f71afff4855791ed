// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// The items of a ribbon group: a triple of large buttons, each button a flat WinForms Button.
// Arrange sizes and places the controls (a ribbon is laid out by hand, from the group down, each
// time its tab is shown or the ribbon is laid out).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>An entry of a ribbon group or of one of its containers.</summary>
    public abstract class KryptonRibbonGroupItem : Component
    {
        /// <summary>The control that shows the item.</summary>
        internal abstract Control Control { get; }

        /// <summary>Sizes the item's control to its content.</summary>
        internal abstract void Arrange();
    }

    /// <summary>An item of a group that holds other items.</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
    }

    /// <summary>Items side by side, shown large.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        private readonly Panel panel = new Panel();

        public KryptonRibbonGroupTriple()
        {
            Items = new KryptonCollection<KryptonRibbonGroupItem>(item => panel.Controls.Add(item.Control), null);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; private set; }

        internal override Control Control
        {
            get { return panel; }
        }

        internal override void Arrange()
        {
            int x = 0, height = 0;
            foreach (KryptonRibbonGroupItem item in Items)
            {
                item.Arrange();
                item.Control.Location = new Point(x, 0);
                x += item.Control.Width + 2;
                height = Math.Max(height, item.Control.Height);
            }
            panel.Size = new Size(x, height);
        }
    }

    /// <summary>A large button showing its text.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private readonly Button button = new FlatButton();

        public KryptonRibbonGroupButton()
        {
            button.Click += (sender, e) => PerformClick();
        }

        internal override Control Control
        {
            get { return button; }
        }

        public string TextLine1
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        /// <summary>Raised with this item as sender.</summary>
        public event EventHandler Click;

        /// <summary>Raises Click as if the user clicked the button.</summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        internal override void Arrange()
        {
            int width = TextRenderer.MeasureText(button.Text ?? "", button.Font).Width;
            button.Size = new Size(Math.Max(44, width + 12), 68);
        }
    }

    /// <summary>Lines of items in a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupLines : Component
    {
    }

    /// <summary>A cluster of small buttons in a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupCluster : Component
    {
    }

    /// <summary>A small button of a cluster; nothing sets it up.</summary>
    public class KryptonRibbonGroupClusterButton : Component
    {
    }

    /// <summary>A colour button of a cluster; nothing sets it up.</summary>
    public class KryptonRibbonGroupClusterColorButton : Component
    {
    }

    /// <summary>A check box of a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupCheckBox : Component
    {
    }

    /// <summary>A combo box of a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupComboBox : Component
    {
    }

    /// <summary>A label of a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupLabel : Component
    {
    }

    /// <summary>A text box of a group; nothing sets it up.</summary>
    public class KryptonRibbonGroupTextBox : Component
    {
    }
}
