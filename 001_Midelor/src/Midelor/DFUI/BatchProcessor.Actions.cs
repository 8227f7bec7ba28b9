/*
 * Handles the screen text and the WebAPI exchange of a batch form. When a server choice is
 * checked, ChangeServer clears the fields and InitUser posts a status request through DoPost; a
 * successful answer is stored in returnrequest, shown by DisplayHeader and turned into the product
 * line list by SetProductLines. SaveSampleSpreadsheet writes a sample workbook from those stored
 * product lines. CompareOutputSpreadsheets reads two output workbooks with ReadOutputSummary and
 * keeps their differences in compareResults, which the export button saves. ResultSurvey splits
 * the batch results in problemsRequest into one drive per problem, and the view and print buttons
 * open those drives in the program's own forms. State is shared through fields (returnrequest,
 * httpresponse, myproducts, mySurvey, compareResults), so each reader depends on the method that
 * sets that field having run first.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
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
        /// <summary>
        /// Fills the captions of the group boxes, buttons and labels, and loads the server address
        /// fields from the stored settings.
        /// </summary>
        private void SetLanguage()
        {
            String str1 = "DF-Pro BatchProcessor";

            // Port and local URL of the debug server (settings WebAPI_Port/WebAPI_URL; the code's own
            // "65407" and "http://localhost:" are their defaults), shown when the debug server option is checked.
            textBoxPortAddress.Text = SELNEDEX.Properties.Settings.Default.WebAPI_Port;
            textBoxURL.Text = SELNEDEX.Properties.Settings.Default.WebAPI_URL;

            // Disabled and hidden, the production and development choices cannot be clicked by the
            // user; the debug server choice is left as it is.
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
        /// Runs fire-and-forget: callers such as ChangeServer return before the request ends, so
        /// exceptions are caught here because none could reach them. The user type reads "No
        /// Rights" until a successful DoPost overwrites it through DisplayHeader.
        /// </summary>
        private async void InitUser()
        {
            textBoxUserType.Text = "No Rights";
            try
            {
                // DoPost handles only HttpRequestException itself; anything else, such as a
                // UriFormatException from malformed URL or port text, lands in the catch below.
                await DoPost("StatusRequest");
                // returnrequest is replaced only by a successful answer, so this check also passes
                // when an earlier call stored one and this call failed.
                if (returnrequest.IsNotNull())
                {
                    SetProductLines();
                }
            }
            catch (Exception ex)
            {
                // Puts the full exception text in the response box and the inner exception, if
                // any, in the API status box.
                textBoxOpStatus.Text = "Await DoPost Call Failed";
                textBoxAPIResponse.Text = ex.ToString();
                textBoxAPIStatus.Text = ex.InnerException != null ? ex.InnerException.ToString() : "";
            }
        }

        /// <summary>
        /// Resets the form for a new server. The address fields are shown and editable only while
        /// the debug server option is checked. The three grids are unbound, every user and API
        /// field is emptied and made read-only, and ClearTextBoxes resets the batch and compare
        /// fields.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            labelPort.Visible = radioButtonUseDebugServer.Checked;
            labelURL.Visible = radioButtonUseDebugServer.Checked;
            textBoxPortAddress.Visible = radioButtonUseDebugServer.Checked;
            textBoxURL.Visible = radioButtonUseDebugServer.Checked;

            textBoxPortAddress.Enabled = radioButtonUseDebugServer.Checked;
            textBoxURL.Enabled = radioButtonUseDebugServer.Checked;

            // A null DataSource drops the binding, so the grids stop showing rows from an earlier
            // answer.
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

            ClearTextBoxes();
        }

        /// <summary>
        /// Hides and empties the batch result and compare fields and hides the cancel button. It
        /// runs before each compare so that counts from an earlier run do not stay visible.
        /// textBoxNoProdLines is disabled here but keeps its text, which SetProductLines sets.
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

            // The compare widgets hidden here are shown again by buttonCompareSpreadsheet_Click.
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
        /// Needs returnrequest and httpresponse from a successful DoPost, its only caller here. The
        /// header that comes back is decrypted into a fresh WebAPIHeader, which supplies the
        /// install code, e-mail and site code; the other fields come straight from the answer.
        /// </summary>
        private void DisplayHeader()
        {
            WebAPIHeader webapiheader = new WebAPIHeader();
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
            // HttpResponseMessage.ToString gives the status code, reason phrase, version and
            // headers, not the body text.
            textBoxAPIResponse.Text = httpresponse.ToString();
        }

        /// <summary>
        /// The differences found by the last compare, one row per differing value.
        /// </summary>
        private DataTable compareResults = null;

        /// <summary>
        /// Saves the differences of the last compare as a workbook.
        /// </summary>
        private void buttonExportCompareResults_Click(object sender, EventArgs e)
        {
            // compareResults is null until a compare succeeds and is set back to null when one
            // fails, so a failed compare cannot be exported.
            if (compareResults == null)
            {
                MessageBox.Show("Compare two output spreadsheets first", "Export Compare Results");
                return;
            }
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Title = "Compare Results File to Save to";
            savedialog.InitialDirectory = FileManager.DocumentFolder;
            // The default name is "Compare " followed by today's date as yyyy-MM-dd; the filter
            // supplies the .xlsx extension.
            savedialog.FileName = "Compare " + DateTime.Now.ToString("yyyy-MM-dd");
            savedialog.OverwritePrompt = true;
            savedialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            if (savedialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Adding a DataTable writes its column names as a header row and one row per
            // difference. AdjustToContents widens each column to fit, and the workbook is disposed
            // after SaveAs.
            using (XLWorkbook wb = new XLWorkbook())
            {
                wb.Worksheets.Add(compareResults, "Compare Results").Columns().AdjustToContents();
                wb.SaveAs(savedialog.FileName);
            }
        }

        /// <summary>
        /// Compares two output workbooks of the batch import: the product lines of their detailed
        /// solutions (how many both hold, how many only one holds) and every value of their summary
        /// sheets, solution by solution (problem and solution number).
        /// </summary>
        private DataTable CompareOutputSpreadsheets(string firstFile, string secondFile, out int plsMatched, out int plsNotMatched)
        {
            // The fourth and fifth columns are named after the two files. When both share a file
            // name, the second gets " (2)", because a DataTable rejects duplicate column names.
            DataTable differences = new DataTable("Compare Results");
            differences.Columns.Add("iProblemNo", typeof(string));
            differences.Columns.Add("iSolutionNumber", typeof(string));
            differences.Columns.Add("Column", typeof(string));
            differences.Columns.Add(Path.GetFileName(firstFile), typeof(string));
            differences.Columns.Add(Path.GetFileName(secondFile) + (Path.GetFileName(secondFile) == Path.GetFileName(firstFile) ? " (2)" : ""), typeof(string));
            System.Collections.Generic.HashSet<string> firstLines, secondLines;
            // Both workbooks are read in full before any comparing, and any read error propagates
            // to the caller.
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> first = ReadOutputSummary(firstFile, out firstLines);
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> second = ReadOutputSummary(secondFile, out secondLines);

            // Each HashSet holds a product line once. Example: first {A,B,C} and second {B,C,D,E}
            // give matched 2 (B and C) and not matched 3+4-2*2 = 3 (A, D and E).
            plsMatched = 0;
            foreach (string line in firstLines)
            {
                if (secondLines.Contains(line)) plsMatched++;
            }
            plsNotMatched = firstLines.Count + secondLines.Count - 2 * plsMatched;

            // The union of both files' keys is sorted as text, so rows come out in a fixed order;
            // numbers sort as strings, so "10|1" comes before "2|1".
            System.Collections.Generic.SortedSet<string> keys = new System.Collections.Generic.SortedSet<string>(first.Keys);
            keys.UnionWith(second.Keys);
            foreach (string key in keys)
            {
                // A key such as "3|2" splits into problem "3" and solution "2".
                string[] numbers = key.Split('|');
                // A solution found in only one file gives a single row with the column "Solution"
                // and present or missing, and its values are not compared.
                if (!first.ContainsKey(key) || !second.ContainsKey(key))
                {
                    differences.Rows.Add(numbers[0], numbers[1], "Solution", first.ContainsKey(key) ? "present" : "missing", second.ContainsKey(key) ? "present" : "missing");
                    continue;
                }
                // Only the first file's columns are walked. A column missing from the second file
                // leaves other null and is reported with an empty second value; a column found
                // only in the second file is never compared. Values are compared as formatted
                // text, so 1.5 and 1.50 shown with different number formats count as a difference.
                foreach (System.Collections.Generic.KeyValuePair<string, string> value in first[key])
                {
                    string other;
                    second[key].TryGetValue(value.Key, out other);
                    if (value.Value != other)
                    {
                        differences.Rows.Add(numbers[0], numbers[1], value.Key, value.Value, other);
                    }
                }
            }
            return differences;
        }

        /// <summary>
        /// The "Summary Drive Solutions" rows of an output workbook by "problem|solution" (each row
        /// as column name and text), and the product lines of its "Detailed Drive Solutions".
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> ReadOutputSummary(string fileName, out System.Collections.Generic.HashSet<string> productLines)
        {
            // Reads both sheets with the same loop. The first used row is the header, and every
            // later used row becomes a dictionary from header text to formatted cell text across
            // the header's columns. A missing sheet, an empty sheet or a summary row without an
            // iProblemNo or iSolutionNumber header throws; the caller reports these.
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> rows = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
            productLines = new System.Collections.Generic.HashSet<string>();
            using (XLWorkbook wb = new XLWorkbook(fileName))
            {
                foreach (string sheetName in new string[] { "Summary Drive Solutions", "Detailed Drive Solutions" })
                {
                    IXLWorksheet ws = wb.Worksheet(sheetName);
                    IXLRow header = ws.FirstRowUsed();
                    // Cells to the right of the header's last used cell are ignored. When two
                    // header cells share the same text, the later column's value wins.
                    int lastColumn = header.LastCellUsed().Address.ColumnNumber;
                    foreach (IXLRow row in ws.RowsUsed())
                    {
                        if (row.RowNumber() == header.RowNumber()) continue;
                        System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
                        for (int c = 1; c <= lastColumn; c++)
                        {
                            values[header.Cell(c).GetString()] = row.Cell(c).GetFormattedString();
                        }
                        if (sheetName == "Summary Drive Solutions")
                        {
                            // When a problem and solution pair appears twice, the later row
                            // replaces the earlier one.
                            rows[values["iProblemNo"] + "|" + values["iSolutionNumber"]] = values;
                        }
                        else if (values.ContainsKey("sProductLine"))
                        {
                            productLines.Add(values["sProductLine"]);
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Shows the compare fields, asks for the first workbook with an open dialog and for the
        /// second with a save dialog, then compares the two and shows the counts. The save dialog's
        /// default name is the first file's name plus today's date. The second file is read, not
        /// written, so it must already exist; a missing or unreadable file ends in the error
        /// message below.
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
            opendialog.CheckFileExists = true;
            opendialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            opendialog.FilterIndex = 0;
            DialogResult dialogresult1 = opendialog.ShowDialog();
            // Each early return hides the batch status controls, which ClearTextBoxes has already
            // hidden; the compare fields stay visible.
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
            // For example, "Run.xlsx" becomes "Run " followed by the date as yyyy-MM-dd.
            savect = Path.GetFileNameWithoutExtension(savect) + " " + DateTime.Now.ToString("yyyy-MM-dd");
            savedialog.FileName = savect;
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
            // The filter does not stop a typed name with another extension, so the extension is
            // checked here; ToLower makes ".XLSX" pass too.
            if (opendialog.FileName == null || opendialog.FileName.Length == 0 || Path.GetExtension(opendialog.FileName).ToLower() != ".xlsx")
            {
                MessageBox.Show("Bad Excel File Name", "Error Reading Spreadsheet");
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }

            textBoxInportedSSName.Text = opendialog.SafeFileName;
            textBoxExportedSSName.Text = Path.GetFileName(savedialog.FileName);

            int plsMatched, plsNotMatched;
            try
            {
                // The out counts are assigned only on success; the catch returns before they are
                // read.
                compareResults = CompareOutputSpreadsheets(opendialog.FileName, savedialog.FileName, out plsMatched, out plsNotMatched);
            }
            catch (Exception ex)
            {
                // Clearing compareResults stops the export button from saving an earlier compare
                // next to the new file names.
                compareResults = null;
                MessageBox.Show(ex.Message, "Error Reading Spreadsheet");
                return;
            }
            textBoxPLsMatched.Text = plsMatched.ToString();
            textBoxPLsNotMatched.Text = plsNotMatched.ToString();
            // Each row is one differing value or one solution found in only one file.
            textBoxNoOfDifferences.Text = compareResults.Rows.Count.ToString();
        }

        /// <summary>
        /// The results of the last batch as the program holds designs: a survey (the spreadsheet's title and contact)
        /// with one drive per problem, each holding its problem, product lines, kept solutions and the parts.
        /// </summary>
        private Survey ResultSurvey()
        {
            // Each problem gets its own full copy of ProblemSolutionSet. In that copy, the rows of
            // every other problem are deleted from DriveSolutions, ProblemProductLines and
            // DriveProblems, so the forms that receive the drive see only its data; tables such as
            // CatalogHeader stay whole. Problems left without solutions are skipped, so DriveList
            // can hold fewer drives than there are problems, or none.
            Survey survey = new Survey();
            survey.Name = surveytitle;
            if (contactInfo != null)
            {
                // The spreadsheet's one e-mail address is the one the reports show too.
                contactInfo.DisplayEmailAddress = contactInfo.EmailAddress;
                survey.ContactInfo = contactInfo;
            }
            foreach (Midelor.WWDFService.DSProblemSolution.DriveProblemsRow problem in problemsRequest.ProblemSolutionSet.DriveProblems)
            {
                Midelor.WWDFService.DSProblemSolution set = (Midelor.WWDFService.DSProblemSolution)problemsRequest.ProblemSolutionSet.Copy();
                // For problem 3, the filter is "iProblemNumber <> 3", which selects the rows of
                // all other problems for deletion.
                foreach (DataTable table in new DataTable[] { set.DriveSolutions, set.ProblemProductLines, set.DriveProblems })
                    foreach (DataRow row in table.Select("iProblemNumber <> " + problem.iProblemNumber))
                        row.Delete();
                // AcceptChanges removes the rows marked deleted. Without it they would stay in the
                // tables, still counted by Count and throwing when their fields are read.
                set.AcceptChanges();
                if (set.DriveSolutions.Count == 0)
                    continue;
                // The import keeps no part for a second belt of "None"; the reports look its part number up.
                if (set.CatalogHeader.Rows.Find("None") == null)
                {
                    // String columns get "None" and value-type columns their default, such as 0
                    // for numbers and false for flags.
                    DataRow none = set.CatalogHeader.NewRow();
                    foreach (DataColumn column in set.CatalogHeader.Columns)
                        none[column] = column.DataType == typeof(string) ? (object)"None" : Activator.CreateInstance(column.DataType);
                    set.CatalogHeader.Rows.Add(none);
                }
                DriveProblemBase drive = new DriveProblemBase(set);
                drive.DSProblemSolution = set;
                drive.ProblemNumber = problem.iProblemNumber;
                // An empty sProblemID keeps the DriveID the drive was built with.
                if (problem.sProblemID.Length > 0)
                    drive.DriveID = problem.sProblemID;
                survey.AddDrive(drive);
            }
            return survey;
        }

        /// <summary>
        /// The solutions selected in the solutions grid (rows with a selected cell).
        /// </summary>
        private System.Collections.Generic.List<Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow> SelectedSolutionRows()
        {
            // A row is listed once even when several of its cells are selected, since DataRow
            // instances are compared by reference. Grid rows without a DataRowView, such as the
            // new-row line, are skipped.
            System.Collections.Generic.List<Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow> rows = new System.Collections.Generic.List<Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow>();
            foreach (DataGridViewCell cell in dataGridSolutionsBatch.SelectedCells)
            {
                DataRowView view = dataGridSolutionsBatch.Rows[cell.RowIndex].DataBoundItem as DataRowView;
                if (view != null && !rows.Contains((Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow)view.Row))
                    rows.Add((Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow)view.Row);
            }
            return rows;
        }

        /// <summary>
        /// Shows the solution list of the problem of the selected solution (the first problem when none is selected)
        /// in the program's solution summary, from which solutions open in detail.
        /// </summary>
        private void buttonViewResultsInDF_Click(object sender, EventArgs e)
        {
            // The survey is rebuilt on each click and replaces mySurvey. If no problem has
            // solutions, nothing opens and no message is shown.
            mySurvey = ResultSurvey();
            if (mySurvey.DriveList.Count == 0)
                return;
            System.Collections.Generic.List<Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow> selected = SelectedSolutionRows();
            // With nothing selected, the predicate is false for every drive and the first drive is
            // used. With several rows selected, only the first row's problem counts.
            DriveProblemBase drive = mySurvey.DriveList.Find(d => selected.Count > 0 && d.ProblemNumber == selected[0].iProblemNumber) ?? mySurvey.DriveList[0];
            // Non-modal, so the batch form stays usable while the summary is open.
            Midelor.Shared.FormTools.ShowDialog(new SolutionSummary(drive.DSProblemSolution, drive, mySurvey, false), this, Midelor.Shared.Modality.NonModal);
        }

        /// <summary>
        /// Opens the solution list report of each problem of the batch in the program's print preview, one after
        /// the other (each report is drawn on its own thread; Mono's GDI+ draws one at a time).
        /// </summary>
        private void buttonPrintSummaries_Click(object sender, EventArgs e)
        {
            // Each drive's report lists all its solution numbers. ShowDialog is modal, so the next
            // report opens only after the previous one is closed; with no drives, nothing opens.
            mySurvey = ResultSurvey();
            foreach (DriveProblemBase drive in mySurvey.DriveList)
            {
                System.Collections.Generic.List<int> numbers = new System.Collections.Generic.List<int>();
                foreach (Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow row in drive.DSProblemSolution.DriveSolutions)
                    numbers.Add(row.iSolutionNumber);
                DriveDetail detail = new DriveDetail(drive, mySurvey, null, drive.DSProblemSolution, numbers, drive.DriveID);
                detail.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the drive report of each solution selected in the solutions grid in the program's print preview, one
        /// after the other.
        /// </summary>
        private void buttonPrintSelectedDrives_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow> selected = SelectedSolutionRows();
            if (selected.Count == 0)
            {
                MessageBox.Show("Select the solutions to print in the solutions list", "Print Selected Drives");
                return;
            }
            mySurvey = ResultSurvey();
            foreach (Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow row in selected)
            {
                // The solution is looked up by problem and solution number in the drive's copied
                // set, because the selected row belongs to the grid's data and not to that copy.
                DriveProblemBase drive = mySurvey.DriveList.Find(d => d.ProblemNumber == row.iProblemNumber);
                Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow solution = drive.DSProblemSolution.DriveSolutions.FindByiProblemNumberiSolutionNumber(row.iProblemNumber, row.iSolutionNumber);
                // One report per selected solution, each carrying the notes of that solution's
                // row, shown modally in turn.
                DriveDetail detail = new DriveDetail(drive, mySurvey, new Midelor.DF.Notes.NoteList(solution), drive.DSProblemSolution, row.iSolutionNumber, drive.DriveID);
                detail.ShowDialog(this);
            }
        }

        #endregion

        #region WebAPI Methods
        /// <summary>
        /// Path of the DrasaRel WebAPI on the server; the request kind goes after it.
        /// </summary>
        private const string WebAPIRoute = "/api/DrasaRel/";

        /// <summary>
        /// Posts one request to the WebAPI: the encrypted header of this user (install code, site
        /// code, e-mail and the request kind) and, for "ProcessBatch", the problem set built by the
        /// batch import. The answer replaces returnrequest and is shown by DisplayHeader.
        /// </summary>
        private async Task DoPost(string apiReq)
        {
            // The e-mail is blank when Program.CurrentUser is null; the header is encrypted into
            // the request below.
            WebAPIHeader webapiheader = new WebAPIHeader();
            webapiheader.InstallCode = Program.ProgramSettings.InstallCode;
            webapiheader.SiteCode = Program.ProgramSettings.SiteCode;
            webapiheader.Email = Program.CurrentUser != null ? Program.CurrentUser.ContactInfo.RegistrationEmailAddress : "";
            webapiheader.APIReq = apiReq;

            // For ProcessBatch, the stored submitRequest object itself is sent with its header
            // overwritten. Other request kinds, or ProcessBatch with no submitRequest, send an
            // empty request that carries only the header.
            WebAPIRequest request = apiReq == "ProcessBatch" && submitRequest != null ? submitRequest : new WebAPIRequest();
            request.EncryptedHeader = webapiheader.EncryptHeader();

            // The XmlSerializer formatter both writes the request and reads the answer, matching
            // the application/xml Accept header.
            XmlMediaTypeFormatter formatter = new XmlMediaTypeFormatter();
            formatter.UseXmlSerializer = true;
            // returnstatus stays false unless a success answer is read, so it reflects only this
            // call.
            returnstatus = false;
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri(textBoxURL.Text + textBoxPortAddress.Text);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
                try
                {
                    // Only HttpRequestException is handled here; a timeout surfaces as
                    // TaskCanceledException and propagates to the caller.
                    httpresponse = await client.PostAsync(WebAPIRoute + apiReq, request, formatter);
                }
                catch (HttpRequestException ex)
                {
                    // No server at that address: shown like a refused request.
                    returnreason = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    textBoxOpStatus.Text = apiReq + " failed: " + returnreason;
                    return;
                }
                returnreason = httpresponse.ReasonPhrase;
                if (httpresponse.IsSuccessStatusCode)
                {
                    // returnrequest is replaced only here, with the answer body deserialised by
                    // the same formatter.
                    returnrequest = await httpresponse.Content.ReadAsAsync<WebAPIRequest>(new MediaTypeFormatter[] { formatter });
                    returnstatus = true;
                    textBoxOpStatus.Text = apiReq + " " + returnreason;
                    DisplayHeader();
                }
                else
                {
                    // A non-success status leaves returnrequest as it was and returnstatus false.
                    textBoxOpStatus.Text = apiReq + " failed: " + returnreason;
                    textBoxAPIResponse.Text = httpresponse.ToString();
                }
            }
        }

        /// <summary>
        /// Shows the product lines the server answered the status request with; the batch import
        /// matches each problem's product lines against these.
        /// </summary>
        private void SetProductLines()
        {
            // myproducts holds a reference to the answer's table, not a copy, and the grid binds
            // to that same table; this needs a stored returnrequest with a ProblemSolutionSet.
            myproducts = returnrequest.ProblemSolutionSet.ProblemProductLines;
            dataGridPLBatchs.DataSource = myproducts;
            textBoxNoProdLines.Text = myproducts.Count.ToString();
        }

        /// <summary>
        /// Saves a sample input workbook in the layout the import reads: the contact sheet (values
        /// in column C, rows 2 to 14) and one problem row with every DriveProblems column, filled
        /// from a new drive (5 hp at 1750 rpm, speed ratio 2, centre distance 18-24) and the first
        /// product line the server offers.
        /// </summary>
        private void buttonDownloadFullSpreadsheet_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog writes nothing.
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Title = "Sample Batch SpreadSheet";
            savedialog.InitialDirectory = FileManager.DocumentFolder;
            savedialog.FileName = "Sample Batch Spreadsheet";
            savedialog.OverwritePrompt = true;
            savedialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            if (savedialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            SaveSampleSpreadsheet(savedialog.FileName);
            textBoxOpStatus.Text = "Sample spreadsheet saved to " + Path.GetFileName(savedialog.FileName);
        }

        private void SaveSampleSpreadsheet(string fileName)
        {
            // Thirteen labels and thirteen values, written from row 2 with labels in column B and
            // values in column C.
            string[] contactLabels = { "Survey Title", "Full Name", "E-mail", "Company", "Phone", "Fax", "Address 1", "Address 2", "City", "Country", "State", "Zip Code", "Sort Option" };
            string[] contactValues = { "Sample Survey", "Pat Sample", "pat.sample@example.com", "Sample Company", "555-0100", "", "1 Sample Street", "", "Denver", "UNITED STATES", "CO", "80202", Midelor.Shared.SharedResources.RelCost2 };

            Midelor.WWDFService.DSProblemSolution sample = new Midelor.WWDFService.DSProblemSolution();
            DrivePropertyManager drive = new DrivePropertyManager(new DriveProblemBase());
            drive.PowerValueNominal = 5;
            drive.SetSpeedRatio(2, false, 2);
            drive.SetCDValues(18, 21, 24);
            Midelor.WWDFService.DSProblemSolution.DriveProblemsRow problem = drive.AddProblemRow(sample.DriveProblems, sample.ProblemProductLines, DesignTypeFlags.NewDesign);
            // The sample problem is numbered 1.
            problem.iProblemNumber = 1;
            // The import checks the limits against the centre values and their variations (in %), or derives blank
            // ones from them: the sample gives the variations and leaves the speed limits blank.
            problem.dDNRPMVariation = 2;
            problem.dMinSpeedRatio = problem.dMaxSpeedRatio = problem.dDNMinRPM = problem.dDNMaxRPM = 0;
            // 100 * 3 / 21 is about 14.29, so a centre of 21 with ±14.29% reaches 18 and 24.
            problem.dCenterDistanceVariation = 100.0 * 3 / 21;

            // Every column is typed string, so every cell is written as text.
            DataTable problems = new DataTable();
            foreach (DataColumn column in sample.DriveProblems.Columns)
            {
                problems.Columns.Add(column.ColumnName, typeof(string));
            }
            // An extra column after all DriveProblems columns, holding one product line name.
            problems.Columns.Add("sProductLines", typeof(string));
            DataRow row = problems.NewRow();
            foreach (DataColumn column in sample.DriveProblems.Columns)
            {
                // InvariantCulture writes 14.2857… with a point on any locale, and a DBNull cell
                // becomes an empty string.
                object value = problem[column];
                // The flags are read back as the text TRUE or FALSE.
                row[column.ColumnName] = value is bool ? ((bool)value ? "TRUE" : "FALSE") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            // Uses the first product line of the last status answer, or a blank cell when the list
            // is empty.
            row["sProductLines"] = myproducts.Count > 0 ? myproducts[0].sProductLine : "";
            problems.Rows.Add(row);

            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet contact = wb.Worksheets.Add("Survey Contact Info");
                // Index 0 goes to row 2, leaving row 1 empty.
                for (int i = 0; i < contactLabels.Length; i++)
                {
                    contact.Cell(i + 2, 2).Value = contactLabels[i];
                    contact.Cell(i + 2, 3).Value = contactValues[i];
                }
                IXLWorksheet sheet = wb.Worksheets.Add("Batch Problem Data");
                // Column names go in row 1 and the single sample row in row 2, one column per
                // problems column.
                for (int c = 0; c < problems.Columns.Count; c++)
                {
                    sheet.Cell(1, c + 1).Value = problems.Columns[c].ColumnName;
                    sheet.Cell(2, c + 1).Value = (string)row[c];
                }
                contact.Columns().AdjustToContents();
                sheet.Columns().AdjustToContents();
                wb.SaveAs(fileName);
            }
        }

        /// <summary>
        /// Only sets bcancelbatch; nothing in this method stops work or hides the button.
        /// </summary>
        private void buttonCancelBatch_Click(object sender, EventArgs e)
        {
            bcancelbatch = true;
        }

        /// <summary>
        /// Choosing another server shows or hides the URL and port fields and asks the newly chosen
        /// server for the user's status again.
        /// </summary>
        private void radioButtonProdServer_CheckedChanged(object sender, EventArgs e)
        {
            ChangeServer((RadioButton)sender);
        }

        private void radioButtonUseDevServer_CheckedChanged(object sender, EventArgs e)
        {
            ChangeServer((RadioButton)sender);
        }

        private void radioButtonUseDebugServer_CheckedChanged(object sender, EventArgs e)
        {
            ChangeServer((RadioButton)sender);
        }

        private void ChangeServer(RadioButton button)
        {
            // Only the button being checked acts; the one being unchecked raises the event too.
            if (!button.Checked || !Created)
                return;
            // Created stays false until the form's window exists, so checking a button while the
            // form is being built sends no request. InitUser is not awaited, so ChangeServer
            // returns at once and the status fields fill in when the answer arrives.
            ClearAllTextBoxes();
            InitUser();
        }
        #endregion
    }
}
