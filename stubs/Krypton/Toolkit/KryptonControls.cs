// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// The simple controls: each is the WinForms control it is named after.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Form of the toolkit: a plain Form.</summary>
    public class KryptonForm : Form
    {
    }

    /// <summary>Panel of the toolkit: a plain Panel.</summary>
    public class KryptonPanel : Panel
    {
    }

    /// <summary>Split container of the toolkit: a plain SplitContainer.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
    }

    /// <summary>Data grid of the toolkit: a plain DataGridView.</summary>
    public class KryptonDataGridView : DataGridView
    {
    }

    /// <summary>Check box of the toolkit: a plain CheckBox (no child controls).</summary>
    public class KryptonCheckBox : CheckBox
    {
    }

    /// <summary>Radio button of the toolkit: a plain RadioButton (no child controls).</summary>
    public class KryptonRadioButton : RadioButton
    {
    }

    /// <summary>Button of the toolkit: a plain Button whose Values.Text is its Text.</summary>
    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; private set; }
    }

    /// <summary>Label of the toolkit: a self-sizing Label whose Values.Text is its Text.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; private set; }
    }

    /// <summary>The content values of a button or label: views of the owner's own properties.</summary>
    public class ContentValues
    {
        private readonly Control owner;

        internal ContentValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    /// <summary>Global settings component of the toolkit; there is no palette to apply here.</summary>
    public class KryptonManager : Component
    {
    }

    /// <summary>Custom palette component of the toolkit; it draws nothing here.</summary>
    public class KryptonPalette : Component
    {
    }

    /// <summary>Arguments of a palette's layout and paint events.</summary>
    public class PaletteLayoutEventArgs : System.EventArgs
    {
    }
}
