using System;
using System.Windows.Forms;

namespace Rmm
{
    /// <summary>
    /// Main entry point to FMM.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The flag is only set in memory here, so unless it is saved elsewhere the dialog
            // shows again on the next start.
            if( Properties.Settings.Default.userAgreesToLicense )   // Usually this is true.
            {
                Application.Run(new FormMain());
            }
            else
            {
                LicenseAcceptDialog dlg = new LicenseAcceptDialog();
                dlg.ShowDialog();
                // A closed or declined license dialog ends the program without opening the main
                // form.
                if( dlg.DialogResult == DialogResult.OK )
                {
                    Properties.Settings.Default.userAgreesToLicense = true;
                    Application.Run( new FormMain() );
                }
            }
        }
    }
}
