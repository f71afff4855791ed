// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// KryptonPage: a Panel shown by a KryptonNavigator; its Text, ImageSmall and button specs show on
// its tab.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonPage : Panel
    {
        private Image imageSmall;

        public KryptonPage()
        {
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>(spec => OnTabChanged(), null);
        }

        /// <summary>Raised when what the page's tab shows has changed.</summary>
        internal event EventHandler TabChanged;

        public string TextTitle { get; set; }
        public string TextDescription { get; set; }

        /// <summary>The image on the page's tab.</summary>
        public Image ImageSmall
        {
            get { return imageSmall; }
            set { imageSmall = value; OnTabChanged(); }
        }

        /// <summary>Buttons on the page's tab; a click raises the spec's Click.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnTabChanged();
        }

        private void OnTabChanged()
        {
            if (TabChanged != null)
                TabChanged(this, EventArgs.Empty);
        }
    }
}
