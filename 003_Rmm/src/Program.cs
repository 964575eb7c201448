/*
 * Entry point that shows the main form only once the user has accepted the license, asking through
 * a modal dialog when the stored setting is not yet set.
 */
using System;
using System.Windows.Forms;
using Rmm.Properties;

namespace Rmm
{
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
            if (Settings.Default.userAgreesToLicense == true)
            {
                Application.Run(new FormMain());
            }
            else
            {
                LicenseAcceptDialog licenceNotice = new LicenseAcceptDialog();
                licenceNotice.ShowDialog();
                // Any result other than OK falls through, so Main returns and the program ends
                // without a main form.
                if (licenceNotice.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Settings.Default.userAgreesToLicense = true;
                    Application.Run(new FormMain());
                }
            }
        }
    }
}
