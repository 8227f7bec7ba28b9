/*
 * Shows rich or plain text read-only in a RichTextBoxPrintable, loaded from either a file path or
 * a byte array given to the constructor, and offers printing, preview and page setup through that
 * box. Loading waits for the form's Load event, where captions are localized and a non-empty byte
 * array takes precedence over the path. The Save entry is shown only for byte-array content and
 * writes those original bytes to a chosen file.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Midelor.Shared;

namespace Midelor.WinControls
{
    public partial class RtfViewerForm : Form
    {
        // Local variables
        string myRtfFile = "";
        /// <summary>
        /// Empty by default, so a form built from a filename falls through to the path branch on
        /// Load.
        /// </summary>
        byte[] myRtfData = new byte[0];
        /// <summary>
        /// Used both to parse the content on Load and to pick the filter in the save dialog.
        /// </summary>
        RichTextBoxStreamType strmType;

        public RtfViewerForm(string filename, 
            string title = "Rich Text Viewer", 
            RichTextBoxStreamType streamType = RichTextBoxStreamType.RichText)
        {
            InitializeComponent();
            Text = title;
            myRtfFile = filename;
            strmType = streamType;
        }

        public RtfViewerForm(byte[] rtfData, 
            string title = "Rich Text Viewer", 
            RichTextBoxStreamType streamType = RichTextBoxStreamType.RichText)
        {
            InitializeComponent();
            Text = title;
            myRtfData = rtfData;
            strmType = streamType;
        }

        public void SetFont(System.Drawing.Font fnt)
        {
            rtfBox.Font = fnt;
        }

        //--------------------------------------------------------
        // Localization

        private void Localize()
        {
            mnuPrintingPrint.Text = SharedResources.Print;
            mnuPrintingPrintPreview.Text = SharedResources.SolutionSummary_PrintPreview;
            btnPrint.Text = SharedResources.Print;
            btnClose.Text = SharedResources.Close;
        }

        /// <summary>
        /// Not called by Load, unlike Localize; callers invoke it to relabel the Save and Printing
        /// menus.
        /// </summary>
        public void SetLanguage()
        {
            mnuSave.Text = SharedResources.SaveTitle;
            mnuPrinting.Text = SharedResources.FrmAbout_Printing;
        }

        //--------------------------------------------------------
        // Event handeling

        private void RtfViewerForm_Load(object sender, EventArgs e)
        {
            Localize();
            if(myRtfData.Length != 0)
            {
                MemoryStream ms = new MemoryStream(myRtfData);
                rtfBox.LoadFile(ms, strmType);
                ms.Close();
                mnuSave.Visible = true;
            }
            else if(myRtfFile != "")
                rtfBox.LoadFile(myRtfFile, strmType);
        }

        private void mnuPrintingPrint_Click(object sender, EventArgs e)
        {
            rtfBox.Print();
        }

        private void mnuPrintingPrintPreview_Click(object sender, EventArgs e)
        {
            rtfBox.PrintPreview();
        }

        private void mnuPrintingPageSetup_Click(object sender, EventArgs e)
        {
            rtfBox.PageSetup();
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveDlg = new SaveFileDialog();
            // The form title is offered as the default file name.
            SaveDlg.FileName = Text;
            // Stream types other than the rich text and plain text ones leave the filter unset.
            if(strmType == RichTextBoxStreamType.RichText || strmType == RichTextBoxStreamType.RichNoOleObjs)
                SaveDlg.Filter = "Rich Text Files (*.rtf)|*.rtf";
            else if(strmType == RichTextBoxStreamType.PlainText)
                SaveDlg.Filter = "Text Files (*.txt)|*.txt";
            if(SaveDlg.ShowDialog() == DialogResult.Cancel )
                return;
            FileStream fs = new FileStream(SaveDlg.FileName, FileMode.Create, FileAccess.Write);
            // Writes myRtfData unchanged rather than the box's current content; FileMode.Create
            // overwrites an existing file.
            fs.Write(myRtfData, 0, myRtfData.Length);
            fs.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            rtfBox.Print();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting OK lets a caller using ShowDialog see that the form was closed through the
            // Close button.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
