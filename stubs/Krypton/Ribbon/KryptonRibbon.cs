// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonRibbon: a control docked at the top. Its upper bar holds the application button (its
// menu items open as a context menu), the quick-access buttons, one header button per tab and, at
// the right, the button specs; below it the selected tab shows its groups left to right as
// bordered boxes titled at the bottom, with a dialog-box launcher where asked for.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>A group of a ribbon tab.</summary>
    public class KryptonRibbonGroup : Component
    {
        private const int GroupHeight = 94;
        private readonly Panel box = new Panel();
        private readonly Label title = new Label();
        private readonly Button launcher = new FlatButton();
        private bool dialogBoxLauncher;

        public KryptonRibbonGroup()
        {
            box.BorderStyle = BorderStyle.FixedSingle;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.ForeColor = SystemColors.GrayText;
            launcher.Text = "\u2198";
            launcher.Size = new Size(22, 22);
            launcher.Visible = false;
            launcher.Click += (sender, e) =>
            {
                if (DialogBoxLauncherClick != null)
                    DialogBoxLauncherClick(this, EventArgs.Empty);
            };
            box.Controls.Add(title);
            box.Controls.Add(launcher);
            Items = new KryptonCollection<KryptonRibbonGroupContainer>(item => box.Controls.Add(item.Control), null);
        }

        internal Control Control
        {
            get { return box; }
        }

        /// <summary>The title under the group.</summary>
        public string TextLine1
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        /// <summary>Whether the group shows the launcher button by its title.</summary>
        public bool DialogBoxLauncher
        {
            get { return dialogBoxLauncher; }
            set { dialogBoxLauncher = value; launcher.Visible = value; }
        }

        /// <summary>Raised by the launcher button, with this group as sender.</summary>
        public event EventHandler DialogBoxLauncherClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; private set; }

        internal void Arrange()
        {
            int x = 4;
            foreach (KryptonRibbonGroupContainer item in Items)
            {
                item.Arrange();
                item.Control.Location = new Point(x, 4);
                x += item.Control.Width + 4;
            }
            int launcherWidth = dialogBoxLauncher ? launcher.Width : 0;
            int titleWidth = TextRenderer.MeasureText(title.Text ?? "", title.Font).Width + 8;
            int width = Math.Max(x, titleWidth + launcherWidth);
            box.Size = new Size(width + 2, GroupHeight);
            title.Bounds = new Rectangle(0, GroupHeight - 20, width - launcherWidth, 18);
            launcher.Location = new Point(width - launcherWidth, GroupHeight - 23);
        }
    }

    /// <summary>A tab of the ribbon: its header text and its groups.</summary>
    public class KryptonRibbonTab : Component
    {
        private readonly Panel panel = new Panel();

        public KryptonRibbonTab()
        {
            Header = new FlatButton();
            Header.AutoSize = true;
            Header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Header.Margin = new Padding(0, 2, 0, 0);
            panel.Dock = DockStyle.Fill;
            panel.Visible = false;
            Groups = new KryptonCollection<KryptonRibbonGroup>(group => panel.Controls.Add(group.Control), null);
        }

        internal Button Header { get; private set; }

        internal Panel Panel
        {
            get { return panel; }
        }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonRibbonGroup> Groups { get; private set; }

        internal void Arrange()
        {
            int x = 3;
            foreach (KryptonRibbonGroup group in Groups)
            {
                group.Arrange();
                group.Control.Location = new Point(x, 3);
                x += group.Control.Width + 3;
            }
        }
    }

    /// <summary>The application button; its menu items open under it.</summary>
    public class RibbonAppButton
    {
        private readonly KryptonContextMenu menu = new KryptonContextMenu();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems
        {
            get { return menu.Items; }
        }

        /// <summary>
        /// Opens the items as a plain context menu just below the button. Krypton's own application
        /// button instead opens its application menu, which can also list recent documents; this
        /// stub has no such area.
        /// </summary>
        internal void Show(Control button)
        {
            menu.Show(button.PointToScreen(new Point(0, button.Height)));
        }
    }

    /// <summary>A quick-access button showing its text.</summary>
    public class KryptonRibbonQATButton : Component
    {
        public KryptonRibbonQATButton()
        {
            Button = new FlatButton();
            Button.AutoSize = true;
            Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Button.Margin = new Padding(0, 2, 0, 0);
            Button.MinimumSize = new Size(22, 22);
            Button.Click += (sender, e) => PerformClick();
        }

        internal Button Button { get; private set; }

        public string Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        /// <summary>Raised with this button as sender.</summary>
        public event EventHandler Click;

        /// <summary>Raises Click as if the user clicked the button.</summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class KryptonRibbon : Control
    {
        private readonly FlowLayoutPanel leftBar = new FlowLayoutPanel();
        private readonly FlowLayoutPanel tabBar = new FlowLayoutPanel();
        private readonly FlowLayoutPanel specBar = new FlowLayoutPanel();
        private readonly Panel body = new Panel();
        private KryptonRibbonTab selectedTab;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Panel bar = new Panel();
            bar.Dock = DockStyle.Top;
            bar.Height = 27;
            foreach (FlowLayoutPanel strip in new[] { leftBar, tabBar, specBar })
            {
                strip.WrapContents = false;
                strip.AutoSize = strip != tabBar;
                strip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            }
            tabBar.Dock = DockStyle.Fill;
            leftBar.Dock = DockStyle.Left;
            specBar.Dock = DockStyle.Right;
            bar.Controls.Add(tabBar);
            bar.Controls.Add(leftBar);
            bar.Controls.Add(specBar);
            body.Dock = DockStyle.Fill;
            body.BackColor = SystemColors.ControlLightLight;
            Controls.Add(body);
            Controls.Add(bar);

            Button appButton = new FlatButton();
            appButton.Text = "File";
            appButton.AutoSize = true;
            appButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            appButton.Margin = new Padding(2, 2, 6, 0);
            appButton.BackColor = SystemColors.Highlight;
            appButton.ForeColor = SystemColors.HighlightText;
            appButton.Click += (sender, e) => RibbonAppButton.Show(appButton);
            leftBar.Controls.Add(appButton);

            RibbonAppButton = new RibbonAppButton();
            RibbonTabs = new KryptonCollection<KryptonRibbonTab>(AddTab, null);
            QATButtons = new KryptonCollection<KryptonRibbonQATButton>(item => leftBar.Controls.Add(item.Button), null);
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>(
                spec => { Button button = spec.CreateButton(); button.Margin = new Padding(0, 4, 4, 0); specBar.Controls.Add(button); },
                null);
        }

        protected override Size DefaultSize
        {
            get { return new Size(600, 127); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonAppButton RibbonAppButton { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; private set; }

        /// <summary>Quick-access buttons, shown after the application button.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonRibbonQATButton> QATButtons { get; private set; }

        /// <summary>Buttons at the right end of the tab bar.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }

        private void AddTab(KryptonRibbonTab tab)
        {
            tab.Header.Click += (sender, e) => SelectTab(tab);
            tabBar.Controls.Add(tab.Header);
            body.Controls.Add(tab.Panel);
            if (selectedTab == null)
                SelectTab(tab);
        }

        /// <summary>Shows the tab's groups; the first tab added is shown at the start.</summary>
        private void SelectTab(KryptonRibbonTab tab)
        {
            if (selectedTab != null)
            {
                selectedTab.Panel.Visible = false;
                selectedTab.Header.BackColor = SystemColors.Control;
            }
            selectedTab = tab;
            selectedTab.Arrange();
            selectedTab.Panel.Visible = true;
            selectedTab.Header.BackColor = SystemColors.ControlLightLight;
        }

        /// <summary>Groups are laid out again whenever the ribbon is, so items set late show.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (selectedTab != null)
                selectedTab.Arrange();
        }
    }
}
