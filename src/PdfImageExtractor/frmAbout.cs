using System;
using System.Windows.Forms;

namespace PdfImageExtractor
{
    public class frmAbout : Form
    {
        // The licensee's name, set by the licence check.
        public static String LDT = "";
    }
}
