/*
 * Runs the licence check first; if it throws, only its message is shown and the main window never
 * opens.
 */
using System;
using System.Windows.Forms;

namespace PdfImageExtractor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                FlagImaging.LicenseChecker.ValidateLicense();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Application.Run(new frmMain());
        }
    }
}
