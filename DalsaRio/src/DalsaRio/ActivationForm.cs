using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalsaRio
{
    /// <summary>
    /// Tells the user that this copy is not activated and where the product key file goes. It
    /// accepts and writes no key.
    /// </summary>
    public class ActivationForm : KryptonForm
    {
        private KryptonLabel lblMessage;
        private KryptonButton btnOK;

        /// <summary>
        /// The owner is the main window, made but not yet shown.
        /// </summary>
        public ActivationForm(PwMain owner)
        {
            this.lblMessage = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(456, 100);
            this.lblMessage.Values.Text = "This copy of DalsaRio is not activated.\n\n" +
                "To activate it, place your product key file here:\n" + PWConstants.PW_PRODUCT_KEY_FILE_PATH;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(378, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.Values.Text = "OK";
            // 
            // ActivationForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(480, 161);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Activation";
            this.ResumeLayout(false);
        }
    }
}
