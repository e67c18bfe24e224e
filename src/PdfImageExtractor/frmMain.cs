/*
 * Main window for pulling images out of a PDF. Preview and Extract both go through RunListener,
 * which opens the PDF and hands each page in a range to one image listener built from the window's
 * settings. Extract first copies the resize and DPI choices into ImageWriter's static fields;
 * Preview has the listener write into the temp folder and then shows the newest file there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FlagImaging;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace PdfImageExtractor
{
    public class frmMain : Form
    {
        private Label lblPdf;
        internal TextBox txtPdf;
        internal Button btnBrowse;
        private Label lblOutput;
        internal TextBox txtOutput;
        internal CheckBox chkConfirmOverwrite;
        internal CheckBox chkTypeFromBytes;
        private Label lblUnit;
        internal ComboBox cboUnit;
        private Label lblWidth;
        internal NumericUpDown nudWidth;
        private Label lblHeight;
        internal NumericUpDown nudHeight;
        internal CheckBox chkProportional;
        private Label lblDpi;
        internal NumericUpDown nudHorizontalDpi;
        internal NumericUpDown nudVerticalDpi;
        private Label lblPage;
        internal NumericUpDown nudPage;
        internal Button btnPreview;
        internal Button btnExtract;
        internal PreviewPic picPreview;
        internal Label lblStatus;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 0, None, is selected last, so no resize unit is set at start.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPdf = new System.Windows.Forms.Label();
            this.txtPdf = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.chkConfirmOverwrite = new System.Windows.Forms.CheckBox();
            this.chkTypeFromBytes = new System.Windows.Forms.CheckBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.chkProportional = new System.Windows.Forms.CheckBox();
            this.lblDpi = new System.Windows.Forms.Label();
            this.nudHorizontalDpi = new System.Windows.Forms.NumericUpDown();
            this.nudVerticalDpi = new System.Windows.Forms.NumericUpDown();
            this.lblPage = new System.Windows.Forms.Label();
            this.nudPage = new System.Windows.Forms.NumericUpDown();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnExtract = new System.Windows.Forms.Button();
            this.picPreview = new PdfImageExtractor.PreviewPic();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPdf
            // 
            this.lblPdf.AutoSize = true;
            this.lblPdf.Location = new System.Drawing.Point(12, 15);
            this.lblPdf.Text = "PDF file:";
            // 
            // txtPdf
            // 
            this.txtPdf.Location = new System.Drawing.Point(110, 12);
            this.txtPdf.Size = new System.Drawing.Size(420, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(536, 10);
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(12, 43);
            this.lblOutput.Text = "Output:";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(110, 40);
            this.txtOutput.Size = new System.Drawing.Size(456, 20);
            // 
            // chkConfirmOverwrite
            // 
            this.chkConfirmOverwrite.AutoSize = true;
            this.chkConfirmOverwrite.Location = new System.Drawing.Point(110, 68);
            this.chkConfirmOverwrite.Text = "Confirm overwrite";
            // 
            // chkTypeFromBytes
            // 
            this.chkTypeFromBytes.AutoSize = true;
            this.chkTypeFromBytes.Location = new System.Drawing.Point(260, 68);
            this.chkTypeFromBytes.Text = "Type from the image's bytes";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(12, 99);
            this.lblUnit.Text = "Resize:";
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.Items.AddRange(new object[] { "None", "Pixels", "Percent", "Inches", "Centimetres", "Points" });
            this.cboUnit.Location = new System.Drawing.Point(110, 96);
            this.cboUnit.Size = new System.Drawing.Size(100, 21);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(220, 99);
            this.lblWidth.Text = "Width:";
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 2;
            this.nudWidth.Location = new System.Drawing.Point(265, 96);
            this.nudWidth.Maximum = new decimal(100000);
            this.nudWidth.Size = new System.Drawing.Size(70, 20);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(345, 99);
            this.lblHeight.Text = "Height:";
            // 
            // nudHeight
            // 
            this.nudHeight.DecimalPlaces = 2;
            this.nudHeight.Location = new System.Drawing.Point(395, 96);
            this.nudHeight.Maximum = new decimal(100000);
            this.nudHeight.Size = new System.Drawing.Size(70, 20);
            // 
            // chkProportional
            // 
            this.chkProportional.AutoSize = true;
            this.chkProportional.Location = new System.Drawing.Point(475, 97);
            this.chkProportional.Text = "Proportional";
            // 
            // lblDpi
            // 
            this.lblDpi.AutoSize = true;
            this.lblDpi.Location = new System.Drawing.Point(12, 127);
            this.lblDpi.Text = "DPI (h, v):";
            // 
            // nudHorizontalDpi
            // 
            this.nudHorizontalDpi.Location = new System.Drawing.Point(110, 124);
            this.nudHorizontalDpi.Maximum = new decimal(10000);
            this.nudHorizontalDpi.Size = new System.Drawing.Size(70, 20);
            // 
            // nudVerticalDpi
            // 
            this.nudVerticalDpi.Location = new System.Drawing.Point(190, 124);
            this.nudVerticalDpi.Maximum = new decimal(10000);
            this.nudVerticalDpi.Size = new System.Drawing.Size(70, 20);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(12, 155);
            this.lblPage.Text = "Page:";
            // 
            // nudPage
            // 
            this.nudPage.Location = new System.Drawing.Point(110, 152);
            this.nudPage.Maximum = new decimal(100000);
            this.nudPage.Minimum = new decimal(1);
            this.nudPage.Size = new System.Drawing.Size(70, 20);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(190, 150);
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnExtract
            // 
            this.btnExtract.Location = new System.Drawing.Point(491, 150);
            this.btnExtract.Size = new System.Drawing.Size(75, 23);
            this.btnExtract.Text = "Extract";
            this.btnExtract.Click += new System.EventHandler(this.btnExtract_Click);
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(12, 180);
            this.picPreview.Size = new System.Drawing.Size(554, 300);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 490);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(578, 515);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblPdf, this.txtPdf, this.btnBrowse, this.lblOutput, this.txtOutput,
                this.chkConfirmOverwrite, this.chkTypeFromBytes, this.lblUnit, this.cboUnit,
                this.lblWidth, this.nudWidth, this.lblHeight, this.nudHeight, this.chkProportional,
                this.lblDpi, this.nudHorizontalDpi, this.nudVerticalDpi, this.lblPage, this.nudPage,
                this.btnPreview, this.btnExtract, this.picPreview, this.lblStatus });
            this.Text = "PDF Image Extractor";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.cboUnit.SelectedIndex = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PDF files (*.pdf)|*.pdf";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                txtPdf.Text = dialog.FileName;
                // Proposes an output name template in the same folder as the chosen PDF, replacing
                // whatever was typed before.
                txtOutput.Text = Path.Combine(Path.GetDirectoryName(dialog.FileName), "·N·_·R·_·r·.·e·");
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The listeners write the preview to hf2sn.* in the temp folder, each image over
                // the one before; old ones are removed so that only this page's can be shown.
                DirectoryInfo temp = new DirectoryInfo(Path.GetTempPath());
                foreach (FileInfo old in temp.GetFiles("hf2sn.*"))
                    old.Delete();
                int page = (int)nudPage.Value;
                RunListener(page, page, true);
                // The file written last is the page's last image; finding none means the page drew
                // no image.
                FileInfo newest = temp.GetFiles("hf2sn.*").OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
                picPreview.Image = newest == null ? null
                    : System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(newest.FullName)));
                lblStatus.Text = newest == null ? "No image on page " + page + "." : "Page " + page + ".";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            try
            {
                ImageWriter.ResizeWidth = (float)nudWidth.Value;
                ImageWriter.ResizeHeight = (float)nudHeight.Value;
                ImageWriter.Proportional = chkProportional.Checked;
                // At most one flag is true; index 0, None, leaves all of them false, which means
                // no resize.
                ImageWriter.InPixels = cboUnit.SelectedIndex == 1;
                ImageWriter.InPercent = cboUnit.SelectedIndex == 2;
                ImageWriter.InInches = cboUnit.SelectedIndex == 3;
                ImageWriter.InCentimetres = cboUnit.SelectedIndex == 4;
                ImageWriter.InPoints = cboUnit.SelectedIndex == 5;
                ImageWriter.HorizontalDpi = (int)nudHorizontalDpi.Value;
                ImageWriter.VerticalDpi = (int)nudVerticalDpi.Value;
                // A last page of 0 stands for the PDF's last page, so a two-page file reports "2
                // pages done."
                lblStatus.Text = RunListener(1, 0, false) + " pages done.";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the chosen listener over the pages firstPage to lastPage (0: the last page of the
        /// PDF) and returns how many pages it ran over.
        /// </summary>
        private int RunListener(int firstPage, int lastPage, bool saveToTemp)
        {
            PdfReader reader = new PdfReader(txtPdf.Text);
            try
            {
                if (lastPage == 0)
                    lastPage = reader.NumberOfPages;
                // Both listeners have the same public fields, but no common type that holds them.
                dynamic listener = chkTypeFromBytes.Checked
                    ? (IRenderListener)new StreamImageListener(txtOutput.Text)
                    : new FileImageListener(txtOutput.Text);
                // The cast in the conditional only gives both branches one type; dynamic then
                // finds these fields on the real listener at run time.
                listener.ConfirmOverwrite = chkConfirmOverwrite.Checked;
                listener.SaveToTemp = saveToTemp;
                // The prefix is the PDF's file name without folder or extension, for example
                // sample for sample.pdf.
                listener.FilePrefix = Path.GetFileNameWithoutExtension(txtPdf.Text);
                PdfReaderContentParser parser = new PdfReaderContentParser(reader);
                // One listener serves every page, so whatever it counts carries on from page to
                // page.
                for (int page = firstPage; page <= lastPage; page++)
                {
                    listener.PageNumber = page;
                    parser.ProcessContent(page, (IRenderListener)listener);
                }
                return lastPage - firstPage + 1;
            }
            finally
            {
                // Closing in finally ends the reader's hold on the PDF even when a page throws.
                reader.Close();
            }
        }
    }
}
