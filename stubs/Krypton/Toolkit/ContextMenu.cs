// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// Context menus: a KryptonContextMenu is built into a WinForms ContextMenuStrip each time it is
// shown, so items changed in the meantime (Enabled, Text) show as they are now.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>An entry of a context menu.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>Adds the WinForms menu items that show this entry.</summary>
        internal abstract void AddTo(ToolStripItemCollection target);

        internal static void AddAll(IEnumerable<KryptonContextMenuItemBase> items, ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in items)
                item.AddTo(target);
        }
    }

    /// <summary>A context menu; it opens as a ContextMenuStrip.</summary>
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip strip;

        public KryptonContextMenu()
        {
            Items = new KryptonCollection<KryptonContextMenuItemBase>();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; private set; }

        /// <summary>Opens the menu at a screen point.</summary>
        internal void Show(Point screenPt)
        {
            if (strip != null)
                strip.Dispose();
            strip = new ContextMenuStrip();
            KryptonContextMenuItemBase.AddAll(Items, strip.Items);
            strip.Show(screenPt);
        }
    }

    /// <summary>A group of entries shown one after another.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems()
        {
            Items = new KryptonCollection<KryptonContextMenuItemBase>();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; private set; }

        internal override void AddTo(ToolStripItemCollection target)
        {
            AddAll(Items, target);
        }
    }

    /// <summary>A clickable entry; its Items make a submenu.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItem()
        {
            Enabled = true;
            Items = new KryptonCollection<KryptonContextMenuItemBase>();
        }

        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; private set; }

        /// <summary>Raised with this item as sender.</summary>
        public event EventHandler Click;

        internal override void AddTo(ToolStripItemCollection target)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Text, Image);
            menuItem.Enabled = Enabled;
            AddAll(Items, menuItem.DropDownItems);
            if (Items.Count == 0)
                menuItem.Click += (sender, e) => PerformClick();
            target.Add(menuItem);
        }

        /// <summary>Raises Click as if the user chose the item.</summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    /// <summary>A separating line.</summary>
    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripSeparator());
        }
    }

    /// <summary>A heading line; nothing sets it up.</summary>
    public class KryptonContextMenuHeading : Component
    {
    }

    /// <summary>An image picker entry; nothing sets it up.</summary>
    public class KryptonContextMenuImageSelect : Component
    {
    }

    /// <summary>Arguments of a drop-down that is about to show its context menu.</summary>
    public class ContextMenuArgs : CancelEventArgs
    {
    }
}
