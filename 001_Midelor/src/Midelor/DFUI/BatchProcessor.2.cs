using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using ClosedXML.Excel;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.Shared.Extensions;
using DrasaRel.Models;

using DataTable = System.Data.DataTable;//Excel uses this

namespace Midelor.DFUI
{
    public partial class BatchProcessor : Form
    {
        #region UI Handling Methods
        private void SetLanguage()
        {
            String str1 = "DF-Pro BatchProcessor";

            // Default port and local URL, used when the debug server option exposes these fields.
            textBoxPortAddress.Text = "65407";
            textBoxURL.Text = "http://localhost:";

            // The production and development server choices are neither shown nor selectable.
            radioButtonProdServer.Enabled = false;
            radioButtonUseDevServer.Enabled = false;
            radioButtonProdServer.Visible = false;
            radioButtonUseDevServer.Visible = false;

            this.Name = str1;

            groupBoxUserInfoStatus.Text = "User Information and API Status";
            groupBoxBatchRunResults.Text = "Results of Operation - Problems and Solutions";

            buttonCancelBatch.Text = "Cancel Batch Operation";
            buttonCompareSpreadsheet.Text = "Compare Two Output Spreadsheets";
            buttonDownloadFullSpreadsheet.Text = "Download Sample Spreadsheet";
            buttonExportCompareResults.Text = "Export Compare Spreadsheet Results";
            buttonImportandRunSpreadsheet.Text = "Import and Process Spreadsheet";
            buttonViewResultsInDF.Text = "Show results in Design Flex";
            buttonPrintSummaries.Text = "Print Summaries in Design Flex";
            buttonPrintSelectedDrives.Text = "Print Selected Drives in Design Flex";

            labelAPIExpiration.Text = "API Expiration";
            labelAPIStatus.Text = "API Status";
            labelAPIVersion.Text = "API Ver.";
            labelBatchStatus.Text = "Batch Status";
            labelCompareResults.Text = "Compare Results";
            labelDBExpiration.Text = "API DB Expiration";
            labelDBStatus.Text = "API DB Status";
            labelDBVersion.Text = "API DB Ver.";
            labelEmail.Text = "User Email Addr.";
            labelInstallCode.Text = "User Install Code";
            labelLastAPIResponse.Text = "Last API Response";
            labelNoDifferences.Text = "Number of Compare Differences";
            labelNoPLs.Text = "Number of Product Lines Available";
            labelNoPLsMatched.Text = "No. of PLs Matched";
            labelNoPlsNotMtached.Text = "No. of PLs Not Matched";
            labelNoSolns.Text = "No. of Found Solutions";
            labelSiteCode.Text = "User Site Code";
            labelSS1.Text = "Spreadsheet to Process";
            labelSS2.Text = "Spreadsheet to Ouput";
            labelStatus.Text = "Batch Processor Status";
            labelUserStatus.Text = "User Status";
        }

        /// <summary>
        /// Runs as async void from the form, so every failure must be caught here. An exception
        /// escaping would be raised on the UI thread instead of being reported in the status boxes.
        /// </summary>
        private async void InitUser()
        {
            // Set before the request so that a failed or empty status call leaves the user shown
            // with no rights.
            textBoxUserType.Text = "No Rights";
            try
            {
                await DoPost("StatusRequest");
                // Product lines are loaded only when the status request produced a response
                // object. Otherwise the grid stays empty.
                if (returnrequest.IsNotNull())
                {
                    SetProductLines();
                }
            }
            catch (Exception ex)
            {
                textBoxOpStatus.Text = "Await DoPost Call Failed";
                textBoxAPIResponse.Text = ex.ToString();
                // The inner exception usually carries the transport or server detail. It is shown
                // separately, or left blank when there is none.
                textBoxAPIStatus.Text = ex.InnerException != null ? ex.InnerException.ToString() : "";
            }
        }

        /// <summary>
        /// Full reset used when the user and API state must be redrawn. The port and URL fields are
        /// shown and editable only while the debug server option is checked.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            labelPort.Visible = radioButtonUseDebugServer.Checked;
            labelURL.Visible = radioButtonUseDebugServer.Checked;
            textBoxPortAddress.Visible = radioButtonUseDebugServer.Checked;
            textBoxURL.Visible = radioButtonUseDebugServer.Checked;

            textBoxPortAddress.Enabled = radioButtonUseDebugServer.Checked;
            textBoxURL.Enabled = radioButtonUseDebugServer.Checked;

            dataGridProblemBatch.DataSource = null;
            dataGridSolutionsBatch.DataSource = null;
            dataGridPLBatchs.DataSource = null;

            textBoxCurrentInstallCode.Enabled = false;
            textBoxCurrentSiteCode.Enabled = false;
            textBoxCurrentCustomer.Enabled = false;
            textBoxUserType.Enabled = false;
            textBoxAPIStatus.Enabled = false;
            textBoxAPIVersion.Enabled = false;
            textBoxDBStatus.Enabled = false;
            textBoxDBVersion.Enabled = false;
            textBoxDBExpiration.Enabled = false;
            textBoxOpStatus.Enabled = false;
            textBoxAPIExpiration.Enabled = false;
            textBoxAPIResponse.Enabled = false;

            textBoxCurrentInstallCode.Text = "";
            textBoxCurrentSiteCode.Text = "";
            textBoxCurrentCustomer.Text = "";
            textBoxUserType.Text = "";
            textBoxAPIStatus.Text = "";
            textBoxAPIVersion.Text = "";
            textBoxDBStatus.Text = "";
            textBoxDBVersion.Text = "";
            textBoxDBExpiration.Text = "";
            textBoxOpStatus.Text = "";
            textBoxAPIExpiration.Text = "";
            textBoxAPIResponse.Text = "";

            // Called last so the batch and compare result fields are reset along with the user and
            // API fields.
            ClearTextBoxes();
        }

        /// <summary>
        /// Puts the result area back into its neutral state. Compare and batch controls are hidden
        /// here, and each operation re-shows only the ones it needs.
        /// </summary>
        private void ClearTextBoxes()
        {
            textBoxNoSolsFound.Visible = false;
            labelNoSolns.Visible = false;

            textBoxNoSolsFound.Enabled = false;
            textBoxNoProdLines.Enabled = false;
            textBoxInportedSSName.Enabled = false;
            textBoxExportedSSName.Enabled = false;
            textBoxPLsMatched.Enabled = false;
            textBoxPLsNotMatched.Enabled = false;
            textBoxNoOfDifferences.Enabled = false;

            textBoxNoSolsFound.Text = "";
            textBoxInportedSSName.Text = "";
            textBoxExportedSSName.Text = "";
            textBoxPLsMatched.Text = "";
            textBoxPLsNotMatched.Text = "";
            textBoxNoOfDifferences.Text = "";

            textBoxPLsMatched.Visible = false;
            textBoxPLsNotMatched.Visible = false;
            textBoxNoOfDifferences.Visible = false;
            labelCompareResults.Visible = false;
            labelNoPLsMatched.Visible = false;
            labelNoPlsNotMtached.Visible = false;
            labelNoDifferences.Visible = false;
            buttonExportCompareResults.Visible = false;

            buttonCancelBatch.Visible = false;
            textBoxBatchStatus.Visible = false;
            labelBatchStatus.Visible = false;
        }

        /// <summary>
        /// Needs returnrequest and httpresponse to be set by a completed request. Calling this
        /// before one succeeds would dereference null.
        /// </summary>
        private void DisplayHeader()
        {
            WebAPIHeader webapiheader = new WebAPIHeader();
            // Install code, email and site code exist only inside the encrypted header. The
            // remaining status fields are read straight from the response object.
            webapiheader.DecryptHeader(returnrequest.EncryptedHeader);
            textBoxCurrentInstallCode.Text = webapiheader.InstallCode;
            textBoxCurrentCustomer.Text = webapiheader.Email;
            textBoxCurrentSiteCode.Text = webapiheader.SiteCode;
            textBoxUserType.Text = returnrequest.UserType.ToString();
            textBoxAPIStatus.Text = returnrequest.APIStatus.ToString();
            textBoxAPIVersion.Text = returnrequest.APIVersion.ToString();
            textBoxDBStatus.Text = returnrequest.DBStatus.ToString();
            textBoxDBVersion.Text = returnrequest.DBVersion.ToString();
            textBoxDBExpiration.Text = returnrequest.DBExpiration.ToString();
            textBoxAPIExpiration.Text = returnrequest.APIExpiration.ToString();
            textBoxAPIResponse.Text = httpresponse.ToString();
        }

        private void buttonExportCompareResults_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The order matters. Everything is hidden and cleared first, and only then are the compare
        /// controls made visible. Reversing it would leave the compare results hidden.
        /// </summary>
        private void buttonCompareSpreadsheet_Click(object sender, EventArgs e)
        {
            ClearTextBoxes();
            dataGridProblemBatch.DataSource = null;
            dataGridSolutionsBatch.DataSource = null;
            textBoxPLsMatched.Visible = true;
            textBoxPLsNotMatched.Visible = true;
            textBoxNoOfDifferences.Visible = true;
            labelCompareResults.Visible = true;
            labelNoPLsMatched.Visible = true;
            labelNoPlsNotMtached.Visible = true;
            labelNoDifferences.Visible = true;
            buttonExportCompareResults.Visible = true;

            OpenFileDialog opendialog = new OpenFileDialog();
            opendialog.Title = "Batch SpreadSheet File to Process From";
            opendialog.InitialDirectory = FileManager.DocumentFolder;
            opendialog.FileName = "";
            // The chosen input file must already exist, so later steps can open it without their
            // own existence check.
            opendialog.CheckFileExists = true;
            opendialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            opendialog.FilterIndex = 0;
            DialogResult dialogresult1 = opendialog.ShowDialog();
            // Cancelling only hides the batch controls. The compare controls made visible above
            // stay on screen with empty values.
            if (dialogresult1 == DialogResult.Cancel)
            { 
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }

            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Title = "Batch SpreadSheet File to Save to";
            savedialog.InitialDirectory = FileManager.DocumentFolder;
            String savect = opendialog.SafeFileName;
            // The suggested output name is the input name without its extension, then a space,
            // then the current date as year-month-day. For example, input "Drives.xlsx" suggests
            // "Drives " followed by the date. The .xlsx filter supplies the extension.
            savect = Path.GetFileNameWithoutExtension(savect) + " " + DateTime.Now.ToString("yyyy-MM-dd");
            savedialog.FileName = savect;
            // The user is asked before an existing output workbook is replaced.
            savedialog.OverwritePrompt = true;
            savedialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            savedialog.FilterIndex = 0;
            DialogResult dialogsave = savedialog.ShowDialog();
            if (dialogsave == DialogResult.Cancel)
            {
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }
            DataTable dataTable = new DataTable();
            // The extension test ignores case, so ".XLSX" is accepted. Any name that is empty or
            // not .xlsx is rejected before the names are shown.
            if (opendialog.FileName == null || opendialog.FileName.Length == 0 || Path.GetExtension(opendialog.FileName).ToLower() != ".xlsx")
            {
                MessageBox.Show("Bad Excel File Name", "Error Reading Spreadsheet");
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }

            // SafeFileName holds the name without its folder. The save name is reduced the same
            // way so both boxes show bare file names.
            textBoxInportedSSName.Text = opendialog.SafeFileName;
            textBoxExportedSSName.Text = Path.GetFileName(savedialog.FileName);
        }

        #endregion
    }
}
