// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonNavigator: a bar of tabs (one per page: a flat button with the page's image and text,
// then the page's button specs) above or below a panel that shows the selected page, with a close
// button at the bar's end that raises CloseAction for the selected page, then acts on its Action.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum NavigatorMode
    {
        BarTabGroup,
        BarRibbonTabGroup
    }

    public enum ButtonDisplay
    {
        Logic,
        Hide
    }

    public enum ButtonDisplayLogic
    {
        Context,
        None
    }

    public enum BarItemSizing
    {
        Individual,
        SameHeight
    }

    /// <summary>What the navigator does with the page once its close action has been handled.</summary>
    public enum CloseButtonAction
    {
        None,
        RemovePageAndDispose
    }

    /// <summary>
    /// Arguments of the navigator's close action; Item is the page to close, and Action what the
    /// navigator then does with it (by default it removes and disposes the page).
    /// </summary>
    public class CloseActionEventArgs : EventArgs
    {
        public CloseActionEventArgs(KryptonPage item)
        {
            Item = item;
            Action = CloseButtonAction.RemovePageAndDispose;
        }

        public KryptonPage Item { get; private set; }

        public CloseButtonAction Action { get; set; }
    }

    /// <summary>Arguments of the navigator's context action: the menu about to open.</summary>
    public class ContextActionEventArgs : EventArgs
    {
        public ContextActionEventArgs(KryptonContextMenu kcm)
        {
            KryptonContextMenu = kcm;
        }

        public KryptonContextMenu KryptonContextMenu { get; private set; }
    }

    /// <summary>The navigator's own buttons; Hide removes the close button.</summary>
    public class NavigatorButton
    {
        private readonly Action changed;
        private ButtonDisplay closeButtonDisplay;

        internal NavigatorButton(Action changed)
        {
            this.changed = changed;
        }

        public ButtonDisplay CloseButtonDisplay
        {
            get { return closeButtonDisplay; }
            set { closeButtonDisplay = value; changed(); }
        }

        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
    }

    /// <summary>The tab bar; BarOrientation Bottom puts it under the pages.</summary>
    public class NavigatorBar
    {
        private readonly Action changed;
        private VisualOrientation barOrientation;

        internal NavigatorBar(Action changed)
        {
            this.changed = changed;
        }

        public VisualOrientation BarOrientation
        {
            get { return barOrientation; }
            set { barOrientation = value; changed(); }
        }

        public ButtonOrientation ItemOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    /// <summary>The navigator's common state; Tab.Content.ShortText.Font is the tabs' font.</summary>
    public class NavigatorState
    {
        public NavigatorState()
        {
            Panel = new PaletteBack(() => { });
            Tab = new NavigatorTabState();
        }

        public PaletteBack Panel { get; private set; }
        public NavigatorTabState Tab { get; private set; }
    }

    public class NavigatorTabState
    {
        public NavigatorTabState()
        {
            Content = new NavigatorTabContent();
        }

        public NavigatorTabContent Content { get; private set; }
    }

    public class NavigatorTabContent
    {
        public NavigatorTabContent()
        {
            ShortText = new PaletteContentText();
        }

        public PaletteContentText ShortText { get; private set; }
    }

    public class KryptonNavigator : Control
    {
        private readonly Panel bar = new Panel();
        private readonly FlowLayoutPanel tabStrip = new FlowLayoutPanel();
        private readonly Button closeButton = new FlatButton();
        private readonly Panel client = new Panel();
        private readonly Dictionary<KryptonPage, FlowLayoutPanel> tabs = new Dictionary<KryptonPage, FlowLayoutPanel>();
        private KryptonPage selectedPage;

        public KryptonNavigator()
        {
            client.Dock = DockStyle.Fill;
            // The tabs wrap into more rows when they do not fit, and the bar grows to show them all.
            tabStrip.Dock = DockStyle.Fill;
            tabStrip.Layout += (sender, e) => bar.Height = Math.Max(26, tabStrip.GetPreferredSize(new Size(tabStrip.Width, 0)).Height);
            tabStrip.Padding = new Padding(2, 0, 0, 0);
            closeButton.Dock = DockStyle.Right;
            closeButton.Width = 24;
            closeButton.Text = "\u00d7";
            closeButton.Visible = false;
            closeButton.Click += (sender, e) =>
            {
                KryptonPage page = selectedPage;
                CloseActionEventArgs args = new CloseActionEventArgs(page);
                if (CloseAction != null)
                    CloseAction(this, args);
                if (page != null && args.Action == CloseButtonAction.RemovePageAndDispose)
                {
                    Pages.Remove(page);
                    page.Dispose();
                }
            };
            bar.Dock = DockStyle.Top;
            bar.Controls.Add(tabStrip);
            bar.Controls.Add(closeButton);
            Controls.Add(client);
            Controls.Add(bar);

            Pages = new KryptonCollection<KryptonPage>(AddPage, RemovePage);
            Button = new NavigatorButton(UpdateCloseButton);
            Bar = new NavigatorBar(() => bar.Dock = Bar.BarOrientation == VisualOrientation.Bottom ? DockStyle.Bottom : DockStyle.Top);
            StateCommon = new NavigatorState();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<KryptonPage> Pages { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigatorButton Button { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigatorBar Bar { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigatorState StateCommon { get; private set; }

        /// <summary>Only stored; the pages always show as a bar of tabs.</summary>
        public NavigatorMode NavigatorMode { get; set; }

        /// <summary>Raised by the close button for the selected page; the Action it leaves is then done.</summary>
        public event EventHandler<CloseActionEventArgs> CloseAction;

        /// <summary>The page on show; only a page of Pages can be selected.</summary>
        public KryptonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage || (value != null && !Pages.Contains(value)))
                    return;
                KryptonPage left = selectedPage;
                selectedPage = value;
                if (selectedPage != null)
                {
                    selectedPage.Visible = true;
                    selectedPage.BringToFront();
                }
                if (left != null)
                {
                    // The page left holds no focus: as a clicked tab does, the navigator takes the focus
                    // before the page hides, so the page's controls lose it now, not in a later click.
                    if (left.ContainsFocus)
                        Focus();
                    left.Visible = false;
                }
                foreach (KeyValuePair<KryptonPage, FlowLayoutPanel> tab in tabs)
                    tab.Value.BackColor = tab.Key == selectedPage ? SystemColors.Window : SystemColors.ControlLight;
                UpdateCloseButton();
            }
        }

        private void UpdateCloseButton()
        {
            closeButton.Visible = selectedPage != null && Button.CloseButtonDisplay != ButtonDisplay.Hide;
        }

        private void AddPage(KryptonPage page)
        {
            FlowLayoutPanel tab = new FlowLayoutPanel();
            tab.AutoSize = true;
            tab.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tab.WrapContents = false;
            tab.Margin = new Padding(0, 2, 2, 0);
            tab.BackColor = SystemColors.ControlLight;
            tabs[page] = tab;
            tabStrip.Controls.Add(tab);
            FillTab(page);
            page.TabChanged += page_TabChanged;

            page.Visible = false;
            page.Dock = DockStyle.Fill;
            client.Controls.Add(page);
            if (selectedPage == null)
                SelectedPage = page;
        }

        private void RemovePage(KryptonPage page)
        {
            FlowLayoutPanel tab = tabs[page];
            int index = tabStrip.Controls.GetChildIndex(tab);
            // The page switch moves the focus on before the page goes.
            if (page == selectedPage)
                SelectedPage = Pages.Count > 0 ? Pages[Math.Min(index, Pages.Count - 1)] : null;
            tabs.Remove(page);
            tab.Dispose();
            page.TabChanged -= page_TabChanged;
            client.Controls.Remove(page);
        }

        private void page_TabChanged(object sender, EventArgs e)
        {
            FillTab((KryptonPage)sender);
        }

        /// <summary>(Re)makes the tab's title button and the page's button spec buttons.</summary>
        private void FillTab(KryptonPage page)
        {
            FlowLayoutPanel tab = tabs[page];
            while (tab.Controls.Count > 0)
                tab.Controls[0].Dispose();

            Button title = new FlatButton();
            title.AutoSize = true;
            title.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            title.Margin = new Padding(0);
            if (StateCommon.Tab.Content.ShortText.Font != null)
                title.Font = StateCommon.Tab.Content.ShortText.Font;
            title.Image = page.ImageSmall;
            title.TextImageRelation = TextImageRelation.ImageBeforeText;
            title.Text = page.Text;
            title.Click += (sender, e) => SelectedPage = page;
            tab.Controls.Add(title);
            foreach (ButtonSpecAny spec in page.ButtonSpecs)
            {
                Button button = spec.CreateButton();
                button.Margin = new Padding(0, 2, 2, 0);
                tab.Controls.Add(button);
            }
        }
    }
}
