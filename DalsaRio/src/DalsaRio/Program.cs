/*
 * Starts the Windows Forms application. It makes sure the SQL Server CE database is at version
 * 4.0, reads the program edition and builds the main form. For any edition other than PO, it asks
 * for activation when the stored product key is missing or not 17 characters long. If the database
 * step or the edition read fails, an error is shown and the edition falls back to PO, which skips
 * the key check.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using DalsaRio.DataAccess;
using DalsaRio.Exceptions;
using DalsaRio.Utils;

namespace DalsaRio
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);           
            PwMain pwMain;
            ProgramEdition programEdition;
            try
            {
                using (SqlCeEngine engine = new SqlCeEngine("Data Source=" + PWConstants.DB_CONNECTION_STRING))
                    SqlCeUpgrade.EnsureVersion40(engine, PWConstants.DB_CONNECTION_STRING);
                programEdition = ProductFileUtils.getProgramEdition(PWConstants.PROGRAM_EDITION_FILE_PATH);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading program edition.\n\n" + ex.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                programEdition = ProgramEdition.PO;
            }

            pwMain = new PwMain(programEdition);
            
            if(programEdition != ProgramEdition.PO)
            {
                string productKey = ProductKeyUtils.getProductKey(PWConstants.PW_PRODUCT_KEY_FILE_PATH);
                
                if(productKey == null || productKey.Length != 17)
                {
                    ActivationForm activationForm = new ActivationForm(pwMain);
                    // The activation dialog is modal and runs before the message loop; the main
                    // form opens afterwards whatever the dialog's outcome.
                    activationForm.ShowDialog();
                }
            }

            Application.Run(pwMain);
            
        }       
    }
}
