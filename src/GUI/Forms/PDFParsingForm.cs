#region

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using NotepadEnhanced.Helpers;
using NotepadEnhanced.Localization;
using NotepadEnhanced.Properties;
using Regex = System.Text.RegularExpressions.Regex;

#endregion

namespace NotepadEnhanced.GUI.Forms
{
    public class PdfParsingForm : Form
    {
        //Holds the converted pdf text once the form is closed
        private string _pdfText = string.Empty;

        //Holds our pdf reader var to run further operations after selecting a file
        private PdfReader _pdfReader;

        //General Form initialization
        public PdfParsingForm()
        {
            InitializeComponent();
            btnPick.Text = Strings.SelectPDF;
        }
        
        //Our PDF file that is passed through to the parser
        private string _pdfFileName = string.Empty;

        private void btnPick_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Strings.PDFFilter;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // update the global pdf file name var
                _pdfFileName = openFileDialog.FileName;

                try
                {
                    // The reader of a file picked before is closed before it is replaced.
                    if (_pdfReader != null)
                    {
                        _pdfReader.Close();
                    }

                    // Create a PdfReader Object with the select file name
                    _pdfReader = new PdfReader(_pdfFileName);

                    //Remove the Annotations, Fields, Usage Rights, and Unused Objects since we just want Text.
                    _pdfReader.RemoveAnnotations();
                    _pdfReader.RemoveFields();
                    _pdfReader.RemoveUsageRights();
                    _pdfReader.RemoveUnusedObjects();
                }
                catch (InvalidPdfException)
                {
                    // need to reset our ui so we catch the error if it was the wrong filetype.
                    ResetUi();
                    MsgBox.Show(Strings.InvalidPDF);
                    return;
                }
                catch (Exception exc)
                {
                    // need to reset our ui so we catch the error if it was the wrong filetype.
                    ResetUi();
                    MsgBox.Show(exc.Message);
                    return;
                }

                // For the user graphic elements to use the correct range
                nudToPage.Maximum = _pdfReader.NumberOfPages;
                nudFromPage.Maximum = _pdfReader.NumberOfPages;
                nudToPage.Value = _pdfReader.NumberOfPages;

                // Need to recover from any errors that we catch...
                groupOptions.Enabled = true;
                btnPick.Text = _pdfFileName;
                btnBeginParsing.Enabled = true;
            }
        }
        
        private void ResetUi()
        {
            // need to reset our UI so we can catch errors correctly.
            groupOptions.Enabled = false;
            btnBeginParsing.Enabled = false;
            btnPick.Text = Strings.SelectPDF;
        }
        
        //Begin parsing and disable the rest of the interface
        private void btnBeginParsing_Click(object sender, EventArgs e)
        {
            btnBeginParsing.Enabled = false;
            progressBar.Visible = true;
            groupOptions.Enabled = false;
            backgroundWorker.RunWorkerAsync();
        }
        
        //Perform extra text cleanups
        private void PerformSelectedCleanups()
        {
            // -1 is a sentinel rather than a percentage. The cleanups report no steps, so
            // ProgressChanged switches the bar to marquee instead of setting Value.
            backgroundWorker.ReportProgress(-1);

            // extraneous whitespace
            if (chkRemoveSpaces.Checked)
                _pdfText = Regex.Replace(_pdfText, @" +", " ");

            // Removes the tabbing between paragraphs
            if (chkRemoveTabbing.Checked)
                _pdfText = Regex.Replace(_pdfText, @"\t\t+", "\t");


            // Deletes any extended characters.
            if (chkRemoveExtended.Checked)
            {
                for (var i = 0; i < _pdfText.Length; i++)
                {
                    if (_pdfText[i] > 128)
                    {
                        _pdfText = _pdfText.Remove(i, 1);
                        // Step back because Remove shifts the next character into index i. Without
                        // this, the character right after a removed one would be skipped. Each
                        // Remove builds a new string.
                        i--;
                    }
                }
            }

            // Lets run some formatting for the pdf.

            if (chkParsingErrors.Checked)
            {
                // Some pdfs have an error where it fails to convert a specific character. 
                // Removing this box will fail the sentence correction if the convert is not resolved.
                _pdfText = _pdfText.Replace(char.ConvertFromUtf32(10148), string.Empty);
                
                // Some paragraphs end with "CHAPTER" this removes those.
                _pdfText = StringOps.FixChapterInstances(_pdfText);
            }

            //Capitalize each section
            if (chkCapitalize.Checked)
                _pdfText = StringOps.CapitalizeFirstLetterInSentences(_pdfText);
           
            // Determine what they want done with double spaces.
            //We want to check these statements last so we can correctly format everything above.

            // deduce to single spaces
            if (radioDeduceSingle.Checked)
            {
                // Collapses any run of two or more line feeds into one. The newline radio buttons
                // share one group, so at most one of these branches runs.
                _pdfText = Regex.Replace(_pdfText, @"\n\n+", "\n");
            }

            // deduce to double spaces
            if (radioDeduceDouble.Checked)
            {
                // Collapses runs of three or more line feeds into exactly two and leaves pairs
                // alone.
                _pdfText = Regex.Replace(_pdfText, @"\n\n\n+", "\n\n");
            }

            // Remove all if we want to remove all double spacing
            if (radioRemoveAll.Checked)
            {
                // Replacing \n and \r separately turns each "\r\n" into two spaces.
                _pdfText = _pdfText.Replace("\n", " ");
                _pdfText = _pdfText.Replace("\r", " ");
            }
        }

        /// <summary>
        ///     This was a beast to find and test. If we cannot strip out the non-properly formatted
        ///     data, we'll see a lot of weird characters and question the ASCII vs Unicode option.
        /// </summary>
        private void BuildStringFromPdf(int fromPage, int toPage)
        {
            //iTextSharp String Builder
            var stringBuilder = new StringBuilder();

            for (var i = fromPage; i <= toPage; i++)
            {
                stringBuilder.Append(PdfTextExtractor.GetTextFromPage(_pdfReader, i));
                
                // Rounds half up by adding 0.5 before truncating. With 3 pages, page 1 gives 33.3
                // → 33 and page 2 gives 66.7 → 67. The clamp keeps the value inside the bar's
                // 0–100 range.
                var progressPercent = (int)(((double)(i - fromPage + 1) / _totalPagesToProcess * 100) + 0.5);
                if (progressPercent > 100)
                    progressPercent = 100;

                backgroundWorker.ReportProgress(progressPercent);
            }
            // Extraction is finished, so the reader is closed here. The controls stay disabled and
            // the form closes on completion, so each picked file is parsed at most once. OnClosed
            // calls Close again on the same reader.
            _pdfReader.Close();

            // Set our global pdftext var to the string builder so we can access it later
            _pdfText = stringBuilder.ToString();

            //Following code was added due to accented characters, we need to remove them properly.
            byte[] convertBytes = Encoding.Convert(Encoding.Default, Encoding.UTF8, Encoding.Default.GetBytes(_pdfText));
            _pdfText = Encoding.UTF8.GetString(convertBytes);
        }
        
        private void radioRange_CheckedChanged(object sender, EventArgs e)
        {
            // The spinners only matter in range mode. DoWork ignores them when all pages is
            // chosen.
            nudToPage.Enabled = nudFromPage.Enabled = radioRange.Checked;
            lblTo.Enabled = radioRange.Checked;
        }
        
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (_pdfReader != null)
            {
                _pdfReader.Close();
            }
        }

        private int _totalPagesToProcess;

        //Background Worker Thread, use DoWork
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Lets check to see if they just want all pages
            if (radioAllPages.Checked)
            {
                // Must be set before BuildStringFromPdf, since it is the divisor of the progress
                // percentage.
                _totalPagesToProcess = _pdfReader.NumberOfPages;
                BuildStringFromPdf(1, _pdfReader.NumberOfPages);
            }
            else
            {
                // The range is inclusive, so pages 3 to 5 count as 3 pages.
                _totalPagesToProcess = ((int) nudToPage.Value) - ((int) nudFromPage.Value) + 1;

                // User selects the beginning and ending page parameters.
                BuildStringFromPdf((int) nudFromPage.Value, (int) nudToPage.Value);
            }

            // Run our cleanup steps
            PerformSelectedCleanups();

        }

        //Background Worker Complete, use RunWorkerCompleted
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed extraction or cleanup leaves the form open as a failed pick does, so that no
            // partial text is taken for the PDF's.
            if (e.Error != null)
            {
                progressBar.Visible = false;
                ResetUi();
                MsgBox.Show(e.Error.Message);
                return;
            }

            // Setting DialogResult closes the modal form, after which the caller reads PdfText and
            // PdfSafeFileName. This handler runs on the UI thread.
            DialogResult = DialogResult.OK;
            progressBar.Visible = false;
        }

        //Background Worker progress, use ProgressChanged
        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // We don't know how long this will take, so we just want to scroll back and forth.
            if (e.ProgressPercentage.Equals(-1))
            {
                progressBar.Style = ProgressBarStyle.Marquee;
                return;
            }

            progressBar.Value = e.ProgressPercentage;
        }

        public string PdfText
        {
            get { return _pdfText; }
        }

        public string PdfSafeFileName
        {
            // Returns only the file name without its directory. Before a file is picked,
            // _pdfFileName is empty.
            get { return Path.GetFileName(_pdfFileName); }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Button btnPick;
        private Button btnBeginParsing;
        private GroupBox groupOptions;
        private Label lblTo;
        private NumericUpDown nudToPage;
        private NumericUpDown nudFromPage;
        private RadioButton radioRange;
        private RadioButton radioAllPages;
        private ProgressBar progressBar;
        private GroupBox groupCleanup;
        private GroupBox groupNewlineRemove;
        private RadioButton radioDeduceDouble;
        private RadioButton radioDeduceSingle;
        private RadioButton radioRemoveNone;
        private CheckBox chkRemoveExtended;
        private CheckBox chkRemoveTabbing;
        private CheckBox chkParsingErrors;
        private CheckBox chkCapitalize;
        private CheckBox chkRemoveSpaces;
        private RadioButton radioRemoveAll;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ToolTip toolTip;

        /// <summary>
        ///  Release the managed resources in use by this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfParsingForm));
            this.btnPick = new Button();
            this.btnBeginParsing = new Button();
            this.groupOptions = new GroupBox();
            this.lblTo = new Label();
            this.nudToPage = new NumericUpDown();
            this.nudFromPage = new NumericUpDown();
            this.radioRange = new RadioButton();
            this.radioAllPages = new RadioButton();
            this.progressBar = new ProgressBar();
            this.groupCleanup = new GroupBox();
            this.groupNewlineRemove = new GroupBox();
            this.radioDeduceDouble = new RadioButton();
            this.radioRemoveAll = new RadioButton();
            this.radioDeduceSingle = new RadioButton();
            this.radioRemoveNone = new RadioButton();
            this.chkRemoveExtended = new CheckBox();
            this.chkRemoveTabbing = new CheckBox();
            this.chkParsingErrors = new CheckBox();
            this.chkCapitalize = new CheckBox();
            this.chkRemoveSpaces = new CheckBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new ToolTip(this.components);
            this.groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage)).BeginInit();
            this.groupCleanup.SuspendLayout();
            this.groupNewlineRemove.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPick
            // 
            resources.ApplyResources(this.btnPick, "btnPick");
            this.btnPick.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnPick.Name = "btnPick";
            this.btnPick.UseVisualStyleBackColor = true;
            this.btnPick.Click += new EventHandler(this.btnPick_Click);
            // 
            // btnBeginParsing
            // 
            resources.ApplyResources(this.btnBeginParsing, "btnBeginParsing");
            this.btnBeginParsing.Name = "btnBeginParsing";
            this.btnBeginParsing.UseVisualStyleBackColor = true;
            this.btnBeginParsing.Click += new EventHandler(this.btnBeginParsing_Click);
            // 
            // groupOptions
            // 
            resources.ApplyResources(this.groupOptions, "groupOptions");
            this.groupOptions.Controls.Add(this.lblTo);
            this.groupOptions.Controls.Add(this.nudToPage);
            this.groupOptions.Controls.Add(this.nudFromPage);
            this.groupOptions.Controls.Add(this.radioRange);
            this.groupOptions.Controls.Add(this.radioAllPages);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.TabStop = false;
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // nudToPage
            // 
            resources.ApplyResources(this.nudToPage, "nudToPage");
            this.nudToPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudToPage.Name = "nudToPage";
            this.nudToPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudFromPage
            // 
            resources.ApplyResources(this.nudFromPage, "nudFromPage");
            this.nudFromPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFromPage.Name = "nudFromPage";
            this.nudFromPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radioRange
            // 
            resources.ApplyResources(this.radioRange, "radioRange");
            this.radioRange.Name = "radioRange";
            this.radioRange.UseVisualStyleBackColor = true;
            this.radioRange.CheckedChanged += new EventHandler(this.radioRange_CheckedChanged);
            // 
            // radioAllPages
            // 
            resources.ApplyResources(this.radioAllPages, "radioAllPages");
            this.radioAllPages.Checked = true;
            this.radioAllPages.Name = "radioAllPages";
            this.radioAllPages.TabStop = true;
            this.radioAllPages.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // groupCleanup
            // 
            resources.ApplyResources(this.groupCleanup, "groupCleanup");
            this.groupCleanup.Controls.Add(this.groupNewlineRemove);
            this.groupCleanup.Controls.Add(this.chkRemoveExtended);
            this.groupCleanup.Controls.Add(this.chkRemoveTabbing);
            this.groupCleanup.Controls.Add(this.chkParsingErrors);
            this.groupCleanup.Controls.Add(this.chkCapitalize);
            this.groupCleanup.Controls.Add(this.chkRemoveSpaces);
            this.groupCleanup.Name = "groupCleanup";
            this.groupCleanup.TabStop = false;
            // 
            // groupNewlineRemove
            // 
            resources.ApplyResources(this.groupNewlineRemove, "groupNewlineRemove");
            this.groupNewlineRemove.Controls.Add(this.radioDeduceDouble);
            this.groupNewlineRemove.Controls.Add(this.radioRemoveAll);
            this.groupNewlineRemove.Controls.Add(this.radioDeduceSingle);
            this.groupNewlineRemove.Controls.Add(this.radioRemoveNone);
            this.groupNewlineRemove.Name = "groupNewlineRemove";
            this.groupNewlineRemove.TabStop = false;
            this.groupNewlineRemove.UseCompatibleTextRendering = true;
            // 
            // radioDeduceDouble
            // 
            resources.ApplyResources(this.radioDeduceDouble, "radioDeduceDouble");
            this.radioDeduceDouble.Name = "radioDeduceDouble";
            this.radioDeduceDouble.UseVisualStyleBackColor = true;
            // 
            // radioRemoveAll
            // 
            resources.ApplyResources(this.radioRemoveAll, "radioRemoveAll");
            this.radioRemoveAll.Name = "radioRemoveAll";
            this.radioRemoveAll.UseVisualStyleBackColor = true;
            // 
            // radioDeduceSingle
            // 
            resources.ApplyResources(this.radioDeduceSingle, "radioDeduceSingle");
            this.radioDeduceSingle.Name = "radioDeduceSingle";
            this.radioDeduceSingle.UseVisualStyleBackColor = true;
            // 
            // radioRemoveNone
            // 
            resources.ApplyResources(this.radioRemoveNone, "radioRemoveNone");
            this.radioRemoveNone.Checked = true;
            this.radioRemoveNone.Name = "radioRemoveNone";
            this.radioRemoveNone.TabStop = true;
            this.radioRemoveNone.UseVisualStyleBackColor = true;
            // 
            // chkRemoveExtended
            // 
            resources.ApplyResources(this.chkRemoveExtended, "chkRemoveExtended");
            this.chkRemoveExtended.Name = "chkRemoveExtended";
            this.chkRemoveExtended.UseVisualStyleBackColor = true;
            // 
            // chkRemoveTabbing
            // 
            resources.ApplyResources(this.chkRemoveTabbing, "chkRemoveTabbing");
            this.chkRemoveTabbing.Name = "chkRemoveTabbing";
            this.chkRemoveTabbing.UseVisualStyleBackColor = true;
            // 
            // chkParsingErrors
            // 
            resources.ApplyResources(this.chkParsingErrors, "chkParsingErrors");
            this.chkParsingErrors.Checked = true;
            this.chkParsingErrors.CheckState = CheckState.Checked;
            this.chkParsingErrors.Name = "chkParsingErrors";
            this.toolTip.SetToolTip(this.chkParsingErrors, resources.GetString("chkParsingErrors.ToolTip"));
            this.chkParsingErrors.UseVisualStyleBackColor = true;
            // 
            // chkCapitalize
            // 
            resources.ApplyResources(this.chkCapitalize, "chkCapitalize");
            this.chkCapitalize.Name = "chkCapitalize";
            this.chkCapitalize.UseVisualStyleBackColor = true;
            // 
            // chkRemoveSpaces
            // 
            resources.ApplyResources(this.chkRemoveSpaces, "chkRemoveSpaces");
            this.chkRemoveSpaces.Name = "chkRemoveSpaces";
            this.chkRemoveSpaces.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // PdfParsingForm
            // 
            this.AcceptButton = this.btnBeginParsing;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupCleanup);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.btnBeginParsing);
            this.Controls.Add(this.btnPick);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDFParsingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage)).EndInit();
            this.groupCleanup.ResumeLayout(false);
            this.groupCleanup.PerformLayout();
            this.groupNewlineRemove.ResumeLayout(false);
            this.groupNewlineRemove.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
