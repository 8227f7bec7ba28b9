/*
 * Reads a batch of drive problems and contact details from an Excel workbook, checks and completes
 * each problem, posts the problems one at a time to the web service, and writes the accepted
 * solutions to an output workbook. The click handler runs the whole job in a fixed order. It shows
 * two file dialogs, reads the contact sheet and the problem sheet, validates each problem row into
 * problemsRequest, then posts each problem through submitRequest and filters and renumbers its
 * answer. Last, it builds summary and parts tables for five worksheets. State is shared with the
 * rest of the form through fields such as problemsRequest, submitRequest, returnrequest,
 * returnstatus, bcancelbatch, myproducts, contactInfo, surveytitle and sortoption. Every early
 * return hides the cancel button and the batch status box and label again.
 */
using ClosedXML.Excel;
using Midelor.DF.Files;
using Midelor.Shared;
using Midelor.Shared.Extensions;
using Midelor.Shared.Region;
using Midelor.WWDFService;
using DrasaRel.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Midelor.Shared.Util;

namespace Midelor.DFUI
{
    /// <summary>
    /// Provides form for running multiple drive problems from an EXCEL spreadsheet file
    /// </summary>
    public partial class BatchProcessor : Form
    {
        /// <summary>
        /// Handles the import-and-run button. It is async, so the form keeps handling events while
        /// each post is awaited, and other handlers can change bcancelbatch during the run. Nothing
        /// is written to disk until every problem has been posted. A cancel, a failed post or a bad
        /// problem column therefore ends the handler with no output workbook.
        /// </summary>
        private async void buttonImportandRunSpreadsheet_Click(object sender, EventArgs e)
        {
            // Resets the view before anything is read. The grids are unbound so they don't show
            // the previous run, and bcancelbatch is cleared so a flag left over from an earlier
            // run doesn't end this one.
            ClearTextBoxes();
            dataGridProblemBatch.DataSource = null;
            dataGridSolutionsBatch.DataSource = null;
            buttonCancelBatch.Visible = true;
            textBoxBatchStatus.Visible = true;
            labelBatchStatus.Visible = true;
            bcancelbatch = false;
            textBoxBatchStatus.Text = "Reading Spreadsheet";
            textBoxBatchStatus.Update();
            // A fresh request holds all problems, their product lines, the merged solutions and
            // the catalog parts for this run. The output sheets and the grids are built from this
            // one store.
            problemsRequest = new WebAPIRequest();
            // Clears the dataset for a new search
            problemsRequest.ProblemSolutionSet.ProblemProductLines.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.DriveProblems.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.DriveSolutions.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.CatalogHeader.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.BeltsTable.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.PulleysTable.DataSet.Clear();
            problemsRequest.ProblemSolutionSet.BushingsTable.DataSet.Clear();
            // Product number becomes the primary key of the catalog header table and the belt,
            // pulley and bushing tables. Rows.Find and the find-then-import checks after each post
            // depend on this key: a part already stored is found by its number and is not imported
            // a second time.
            DataColumn[] primaryKey = new DataColumn[1];
            primaryKey[0] = problemsRequest.ProblemSolutionSet.CatalogHeader.Columns[problemsRequest.ProblemSolutionSet.CatalogHeader.Columns.IndexOf("sProductNumber")];
            problemsRequest.ProblemSolutionSet.CatalogHeader.PrimaryKey = primaryKey;
            primaryKey[0] = problemsRequest.ProblemSolutionSet.BeltsTable.Columns[problemsRequest.ProblemSolutionSet.BeltsTable.Columns.IndexOf("sProductNumber")];
            problemsRequest.ProblemSolutionSet.BeltsTable.PrimaryKey = primaryKey;
            primaryKey[0] = problemsRequest.ProblemSolutionSet.PulleysTable.Columns[problemsRequest.ProblemSolutionSet.PulleysTable.Columns.IndexOf("sProductNumber")];
            problemsRequest.ProblemSolutionSet.PulleysTable.PrimaryKey = primaryKey;
            primaryKey[0] = problemsRequest.ProblemSolutionSet.BushingsTable.Columns[problemsRequest.ProblemSolutionSet.BushingsTable.Columns.IndexOf("sProductNumber")];
            problemsRequest.ProblemSolutionSet.BushingsTable.PrimaryKey = primaryKey;
            // The grids are bound to the still-empty tables, so rows show up in them as they are
            // added later.
            dataGridProblemBatch.DataSource = problemsRequest.ProblemSolutionSet.DriveProblems;
            dataGridSolutionsBatch.DataSource = problemsRequest.ProblemSolutionSet.DriveSolutions;
            // Input is limited to existing .xlsx files. Closing either dialog with Cancel ends the
            // handler before anything is read.
            OpenFileDialog inputfile = new OpenFileDialog();
            inputfile.Title = "Batch SpreadSheet File to Process From";
            inputfile.InitialDirectory = FileManager.DocumentFolder;
            inputfile.FileName = "";
            inputfile.CheckFileExists = true;
            inputfile.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            inputfile.FilterIndex = 0;
            if (inputfile.ShowDialog() == DialogResult.Cancel)
            {
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }
            //OKs use to overwrite Problem Spreadsheet with Solutions Spreadsheet
            SaveFileDialog outputfile = new SaveFileDialog();
            outputfile.Title = "Batch SpreadSheet File to Save to";
            outputfile.InitialDirectory = FileManager.DocumentFolder;
            // The default output name is the input name without its extension, then a space, then
            // today's date in year-month-day form. For Fans.xlsx that is Fans followed by the
            // date. OverwritePrompt makes the dialog ask before an existing file is chosen.
            string outdefaultname = Path.GetFileNameWithoutExtension(inputfile.SafeFileName) + " " + DateTime.Now.ToString("yyyy-MM-dd");
            outputfile.FileName = outdefaultname;
            outputfile.OverwritePrompt = true;
            outputfile.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            outputfile.FilterIndex = 0;
            if (outputfile.ShowDialog() == DialogResult.Cancel)
            {
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }
            // Every sheet value goes into tempTable as a string. Conversion to typed values
            // happens only when a value is copied into a DriveProblems row.
            DataTable tempTable = new DataTable();
            // The input name is checked again after both dialogs. Only a non-empty name ending in
            // .xlsx, in any letter case, goes on.
            if (inputfile.FileName == null || inputfile.FileName.Length == 0 || Path.GetExtension(inputfile.FileName).ToLower() != ".xlsx")
            {//Bad file name indicated
                MessageBox.Show("Bad Excel File Name", "Error Reading Spreadsheet");
                buttonCancelBatch.Visible = false;
                textBoxBatchStatus.Visible = false;
                labelBatchStatus.Visible = false;
                return;
            }
            textBoxInportedSSName.Text = inputfile.SafeFileName;
            textBoxExportedSSName.Text = Path.GetFileName(outputfile.FileName);
            // The input workbook is opened only for reading and is closed at the end of this
            // block, before any problem is processed. Both named worksheets are read from it.
            using (XLWorkbook wb = new XLWorkbook(inputfile.FileName))
            {
                // The contact sheet has a fixed layout in column C: title on row 2, full name on
                // row 3, email through city on rows 4 to 10, country on 11, state on 12, zip on 13
                // and the sort option on 14.
                IXLWorksheet ws = wb.Worksheet("Survey Contact Info");
                surveytitle = ws.Cell("C" + 2).Value.ToString();
                contactInfo = new Midelor.Shared.Contact();
                contactInfo.EmailAddress = ws.Cell("C" + 4).Value.ToString();
                contactInfo.Company = ws.Cell("C" + 5).Value.ToString();
                contactInfo.PhoneNum = ws.Cell("C" + 6).Value.ToString();
                contactInfo.FaxNum = ws.Cell("C" + 7).Value.ToString();
                contactInfo.Address1 = ws.Cell("C" + 8).Value.ToString();
                contactInfo.Address2 = ws.Cell("C" + 9).Value.ToString();
                contactInfo.City = ws.Cell("C" + 10).Value.ToString();
                contactInfo.ZipCode = ws.Cell("C" + 13).Value.ToString();
                sortoption = ws.Cell("C" + 14).Value.ToString();
                // The country is looked up by its upper-cased cell text, and its HasStates value
                // decides whether a state is searched for.
                contactInfo.Country = Midelor.Shared.Region.NationList.FindNation(ws.Cell("C" + 11).Value.ToString().ToUpper());
                // A blank State stays in place when the country has no states or when no state
                // matches.
                contactInfo.State = new State();
                if (contactInfo.Country.HasStates)
                {
                    // Each state is compared case-insensitively with the C12 text, first by local
                    // name and then by state code. The first state that matches either way is
                    // kept.
                    foreach (State state in contactInfo.Country.StateList)
                    {
                        if (state.LocalName.ToUpper() == ws.Cell("C" + 12).Value.ToString().ToUpper())
                        {
                            contactInfo.State = state;
                            break;
                        }
                        else if (state.StateCode.ToUpper() == ws.Cell("C" + 12).Value.ToString().ToUpper())
                        {
                            contactInfo.State = state;
                            break;
                        }
                    }
                }
                // The full name is split on single spaces. The last piece becomes the last name,
                // and every piece before the first piece equal to it is added to the first name,
                // each followed by a space. For A B C, LastName is C and FirstName gains A B with
                // a trailing space. A one-word name adds nothing to FirstName.
                string[] namesplit = ws.Cell("C" + 3).Value.ToString().Split(new char[] { ' ' });
                contactInfo.LastName = namesplit[namesplit.Length - 1];
                foreach (string subsname in namesplit)
                {
                    if (subsname == contactInfo.LastName) break;
                    contactInfo.FirstName += subsname + " ";
                }
                // The problem sheet is copied into tempTable as text. The first used row gives the
                // column names, and its last used cell fixes the width N of the cell range 1:N
                // that every later row is read through.
                IXLWorksheet wst = wb.Worksheet("Batch Problem Data");
                bool first = true;
                string header = "1:1";
                foreach (IXLRow row in wst.RowsUsed())
                {
                    if (first)
                    {
                        // Headers in A1 to F1 give the range 1:6. Every data row then supplies
                        // exactly six cells, blanks included, so its values line up with the six
                        // columns.
                        header = string.Format("{0}:{1}", 1, row.LastCellUsed().Address.ColumnNumber);
                        foreach (var cell in row.Cells(header))
                        {
                            tempTable.Columns.Add(cell.Value.ToString());
                        }
                        first = false;
                    }
                    else
                    {
                        // RowsUsed skips rows that are wholly empty, so such rows never become
                        // problems. Each other row gets one new tempTable row, filled cell by cell
                        // in column order.
                        tempTable.Rows.Add();
                        int i = 0;
                        foreach (var cell in row.Cells(header))
                        {
                            tempTable.Rows[tempTable.Rows.Count - 1][i] = cell.Value.ToString();
                            i++;
                        }
                    }
                }
                // first is still true only when the sheet has no used row at all, not even a
                // header row.
                if (first)
                {
                    MessageBox.Show("Empty Excel File!", "Error Reading Spreadsheet");
                    buttonCancelBatch.Visible = false;
                    textBoxBatchStatus.Visible = false;
                    labelBatchStatus.Visible = false;
                    return;
                }
            }
            // These are the positions of the three columns read as booleans. IndexOf gives -1 for
            // an absent name, and no column index j equals -1, so a missing column is never
            // special-cased.
            int hasSingleslocation = tempTable.Columns.IndexOf("sHasSingles");
            int hasPowerBandslocation = tempTable.Columns.IndexOf("sHasPowerBands");
            int useNEMAlocation = tempTable.Columns.IndexOf("bUseNEMA");
            // prodLine and iprobnum are declared outside the row loop. Each row overwrites them
            // when its sheet has those columns.
            string prodLine = "";
            int iprobnum = 0;
            for (int i = 0; i < tempTable.Rows.Count; i++)
            {
                // NewDriveProblemsRow makes a detached row. It joins DriveProblems only at the end
                // of this loop body, after every check has passed, so a rejected row is simply
                // dropped.
                DSProblemSolution.DriveProblemsRow newDP = problemsRequest.ProblemSolutionSet.DriveProblems.NewDriveProblemsRow();
                for (int j = 0; j < tempTable.Columns.Count; j++)
                {
                    // The problem number is also kept in iprobnum for tagging the product-line
                    // rows. The text must be an integer, or Convert.ToInt32 throws.
                    if (tempTable.Columns[j].ColumnName == "iProblemNumber") iprobnum = Convert.ToInt32(tempTable.Rows[i][j]);
                    //Handle string to bool (not number) values
                    if (j == hasSingleslocation)
                    {
                        // Only text reading TRUE, in any letter case, gives true. A blank cell or
                        // any other text gives false.
                        newDP.sHasSingles = tempTable.Rows[i][j].ToString().ToUpper() == "TRUE";
                    }
                    else if (j == hasPowerBandslocation)
                    {
                        newDP.sHasPowerBands = tempTable.Rows[i][j].ToString().ToUpper() == "TRUE";
                    }
                    else if (j == useNEMAlocation)
                    {
                        newDP.bUseNEMA = tempTable.Rows[i][j].ToString().ToUpper() == "TRUE";
                    }
                    else if (tempTable.Columns[j].ColumnName != "sProductLines")
                    {//Handle Drive Problem Database columns
                        // Every other column must exist in DriveProblems under exactly the same
                        // name. Its text is stored into that column of the typed row.
                        int cloc = problemsRequest.ProblemSolutionSet.DriveProblems.Columns.IndexOf(tempTable.Columns[j].ColumnName);
                        if (cloc > -1)
                        {
                            // A blank cell keeps the column's default, so a blank limit is
                            // derived below.
                            if (tempTable.Rows[i][j].ToString() != "")
                                newDP[cloc] = tempTable.Rows[i][j];
                        }
                        else
                        {
                            // A single unknown header stops the whole run here. Problems accepted
                            // so far stay in the grid, but none is posted and no file is written.
                            MessageBox.Show("Bad Problems Worksheet Column Names", "Error Reading Spreadsheet");
                            buttonCancelBatch.Visible = false;
                            textBoxBatchStatus.Visible = false;
                            labelBatchStatus.Visible = false;
                            return;
                        }
                    }
                    else
                    {//Handle Product Line columns
                        // The product line cell holds a comma-separated list of product line
                        // names. It is split only after the checks below pass.
                        prodLine = (String)tempTable.Rows[i][j];
                    }
                }
                // Error texts are collected through AddNewLine, so one message box can list every
                // mismatch found in this problem.
                string errormessages = "";
                // The first gate requires positive motor RPM and driven center RPM, a speed ratio
                // from 1 to 15, and direction text containing Up or Down. When it fails, none of
                // the derived speed values below are filled or checked.
                if (newDP.dMotorRPM <= 0 || newDP.dSpeedRatio < 1.0 || newDP.dSpeedRatio > 15.0 ||
                    (!newDP.sSpeedRatioUpDown.Contains("Up") && !newDP.sSpeedRatioUpDown.Contains("Down")) ||
                    newDP.dDNCenterRPM <= 0)
                {
                    errormessages = AddNewLine(errormessages, "SR, SR Direction, MotorRPM, or dDNRPM contain unusable data");
                }
                else
                {
                    // A zero drive RPM is copied from the motor RPM, with no gearbox check. A
                    // given drive RPM must match the motor RPM divided by the gearbox ratio. Motor
                    // 1750 with ratio 2.0 needs a drive RPM near 875, and with ratio 1.0 the drive
                    // RPM must equal the motor RPM. A gearbox ratio below 1 is reported, and the
                    // later checks still run.
                    if (newDP.dDRRPM == 0)
                    {
                        newDP.dDRRPM = newDP.dMotorRPM;
                    }
                    else
                    {
                        if (newDP.dGearBoxRatio < 1)
                        {
                            errormessages = AddNewLine(errormessages, "GearBoxRatio is less than 1.0");
                        }
                        if (!NearEquals(newDP.dDRRPM, newDP.dMotorRPM) && newDP.dGearBoxRatio == 1.0)
                        {
                            errormessages = AddNewLine(errormessages, "dDRRPM doesn't equal dMotorRPM and dGearBoxRatio is 1.0");
                        }
                        else if (!NearEquals(newDP.dDRRPM, newDP.dMotorRPM / newDP.dGearBoxRatio))
                        {
                            errormessages = AddNewLine(errormessages, "dDRRPM doesn't equal dMotorRPM / dGearBoxRatio");
                        }
                    }
                    // The driven center RPM must be the drive RPM times the ratio for Up, and the
                    // drive RPM divided by the ratio otherwise. Drive 1750 with ratio 2 needs 3500
                    // for Up and 875 for Down. Because Contains is used, any direction text
                    // holding Up is treated as Up.
                    if (newDP.sSpeedRatioUpDown.Contains("Up"))
                    {
                        if (!NearEquals(newDP.dDNCenterRPM, newDP.dDRRPM * newDP.dSpeedRatio))
                        {
                            errormessages = AddNewLine(errormessages, "dDRRPM and dDNRPM don't match Speed Ratio");
                        }
                    }
                    else if (!NearEquals(newDP.dDNCenterRPM, newDP.dDRRPM / newDP.dSpeedRatio))
                    {
                        errormessages = AddNewLine(errormessages, "dDRRPM and dDNRPM don't match Speed Ratio");
                    }
                    // A zero center speed ratio is filled from the speed ratio, and a given one
                    // must match it.
                    if (newDP.dCenterSpeedRatio > 0.0)
                    {
                        if (!NearEquals(newDP.dCenterSpeedRatio, newDP.dSpeedRatio))
                        {
                            errormessages = AddNewLine(errormessages, "dCenterSpeedRatio doesn't match dSpeedRatio");
                        }
                    }
                    else
                    {
                        newDP.dCenterSpeedRatio = newDP.dSpeedRatio;
                    }
                    // The variation is a percentage that must be above 1 and at most 100. Each
                    // limit below is derived when it is zero and checked against the same formula
                    // when it is given. With center 875 RPM and variation 5, the RPM limits come
                    // out as 831.25 and 918.75.
                    if (newDP.dDNRPMVariation <= 1 || newDP.dDNRPMVariation > 100.0)
                    {
                        errormessages = AddNewLine(errormessages, "dDNRPMVariation too small or large to allow drive design");
                    }
                    else
                    {
                        if (newDP.dDNMinRPM == 0)
                        {
                            newDP.dDNMinRPM = newDP.dDNCenterRPM * (1 - (newDP.dDNRPMVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dDNMinRPM, newDP.dDNCenterRPM * (1 - (newDP.dDNRPMVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dDNMinRPM does not match data");
                            }
                        }
                        // The ratio limits apply the same percentage to the speed ratio. Ratio 2
                        // with variation 5 gives a minimum of 1.9 and a maximum of 2.1.
                        if (newDP.dMinSpeedRatio == 0)
                        {
                            newDP.dMinSpeedRatio = newDP.dSpeedRatio * (1 - (newDP.dDNRPMVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dMinSpeedRatio, newDP.dSpeedRatio * (1 - (newDP.dDNRPMVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dMinSpeedRatio does not match data");
                            }
                        }
                        if (newDP.dDNMaxRPM == 0)
                        {
                            newDP.dDNMaxRPM = newDP.dDNCenterRPM * (1 + (newDP.dDNRPMVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dDNMaxRPM, newDP.dDNCenterRPM * (1 + (newDP.dDNRPMVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dDNMaxRPM does not match data");
                            }
                        }
                        if (newDP.dMaxSpeedRatio == 0)
                        {
                            newDP.dMaxSpeedRatio = newDP.dSpeedRatio * (1 + (newDP.dDNRPMVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dMaxSpeedRatio, newDP.dSpeedRatio * (1 + (newDP.dDNRPMVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dMaxSpeedRatio does not match data");
                            }
                        }
                    }
                }
                // Center distance works the same way with its own percentage. Distance 20 with
                // variation 10 gives limits 18 and 22. Unlike the speed limits, a zero or a
                // negative limit is derived here.
                if (newDP.dCenterDistance <= 0)
                {
                    errormessages = AddNewLine(errormessages, "dCenterDistance must be a positive non-zero number");
                }
                else
                {
                    if (newDP.dCenterDistanceVariation <= 1 || newDP.dCenterDistanceVariation > 100.0)
                    {
                        errormessages = AddNewLine(errormessages, "dCenterDistanceVariation too small or large to allow drive design");
                    }
                    else
                    {
                        if (newDP.dMinCenterDistance <= 0)
                        {
                            newDP.dMinCenterDistance = newDP.dCenterDistance * (1 - (newDP.dCenterDistanceVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dMinCenterDistance, newDP.dCenterDistance * (1 - (newDP.dCenterDistanceVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dMinCenterDistance does not match data");
                            }
                        }
                        // The maximum uses 1 plus the percentage. In the example above it is 20
                        // times 1.1, which is 22.
                        if (newDP.dMaxCenterDistance <= 0)
                        {
                            newDP.dMaxCenterDistance = newDP.dCenterDistance * (1 + (newDP.dCenterDistanceVariation / 100.0));
                        }
                        else
                        {
                            if (!NearEquals(newDP.dMaxCenterDistance, newDP.dCenterDistance * (1 + (newDP.dCenterDistanceVariation / 100.0))))
                            {
                                errormessages = AddNewLine(errormessages, "dMaxCenterDistance does not match data");
                            }
                        }
                    }
                    // A zero or negative center-of-range distance takes the nominal distance. A
                    // given one only has to fall between the two limits, which may have just been
                    // derived.
                    if (newDP.dCenterCenterDistance <= 0)
                    {
                        newDP.dCenterCenterDistance = newDP.dCenterDistance;
                    }
                    else
                    {
                        if (newDP.dCenterCenterDistance < newDP.dMinCenterDistance
                            || newDP.dCenterCenterDistance > newDP.dMaxCenterDistance)
                        {
                            errormessages = AddNewLine(errormessages, "dCenterCenterDistance too small or too large");
                        }
                    }
                }
                // A problem with any error is shown once and skipped, and the later rows still
                // run. Product lines are checked only for problems that passed the number checks,
                // and a list shorter than three characters counts as none selected.
                if (errormessages.Length > 0)
                {
                    MessageBox.Show(errormessages, "Data Mismatch Error in Problem # " + newDP.iProblemNumber.ToString() + " :: Problem Ignored");
                    continue;
                }
                else if (prodLine.IsNull() || prodLine.Length < 3)
                {
                    MessageBox.Show("No product Lines Selected", "Data Error in Problem # " + newDP.iProblemNumber.ToString() + " :: Problem Ignored");
                    continue;
                }
                else
                {
                    // Each listed name is trimmed and matched exactly against myproducts, and
                    // every match is copied into ProblemProductLines under this problem number. A
                    // name that matches nothing is dropped without a message, so a problem can be
                    // added with no product line rows at all.
                    foreach (string sline in prodLine.Split(new char[] { ',' }))
                    {
                        string trimmedLine = sline.Trim();
                        foreach (DSProblemSolution.ProblemProductLinesRow product in myproducts)
                        {
                            if (product.sProductLine == trimmedLine)
                            {
                                DSProblemSolution.ProblemProductLinesRow newpproduct = (DSProblemSolution.ProblemProductLinesRow)problemsRequest.ProblemSolutionSet.ProblemProductLines.NewRow();
                                newpproduct.ItemArray = (object[])product.ItemArray.Clone();
                                newpproduct.iProblemNumber = iprobnum;
                                problemsRequest.ProblemSolutionSet.ProblemProductLines.AddProblemProductLinesRow(newpproduct);
                            }
                        }
                    }
                }
                // This line is reached only when every check has passed, so DriveProblems ends up
                // holding just the accepted problems, in sheet order.
                problemsRequest.ProblemSolutionSet.DriveProblems.AddDriveProblemsRow(newDP);
            }
            dataGridProblemBatch.DataSource = problemsRequest.ProblemSolutionSet.DriveProblems;
            buttonCancelBatch.Visible = true;
            bcancelbatch = false;
            // submitRequest is reused for every post. Each pass clears it and gives it just one
            // problem and that problem's product lines.
            submitRequest = new WebAPIRequest();
            for (int dprownum = 0; dprownum < problemsRequest.ProblemSolutionSet.DriveProblems.Count; dprownum++)
            {
                // The status pairs the problem's own number with the count of accepted problems.
                // The two need not line up when problem numbers skip.
                int icnt = problemsRequest.ProblemSolutionSet.DriveProblems.Count;
                textBoxBatchStatus.Text = "Processing Problem " + problemsRequest.ProblemSolutionSet.DriveProblems[dprownum].iProblemNumber.ToString()
                                            + " of " + icnt.ToString();
                textBoxBatchStatus.Update();
                buttonCancelBatch.Visible = true;
                // Get the interior data from the Problem DataRow
                submitRequest.ProblemSolutionSet.ProblemProductLines.DataSet.Clear();
                submitRequest.ProblemSolutionSet.DriveProblems.DataSet.Clear();
                submitRequest.ProblemSolutionSet.DriveSolutions.DataSet.Clear();
                submitRequest.ProblemSolutionSet.CatalogHeader.DataSet.Clear();
                submitRequest.ProblemSolutionSet.BeltsTable.DataSet.Clear();
                submitRequest.ProblemSolutionSet.PulleysTable.DataSet.Clear();
                submitRequest.ProblemSolutionSet.BushingsTable.DataSet.Clear();
                // Product lines are picked by comparing column 0 of each row, cast to int, with
                // the problem number. ImportRow copies the row, so problemsRequest keeps its own
                // rows.
                foreach (DataRow row in problemsRequest.ProblemSolutionSet.ProblemProductLines)
                {
                    if ((int)row[0] == problemsRequest.ProblemSolutionSet.DriveProblems[dprownum].iProblemNumber)
                    {
                        submitRequest.ProblemSolutionSet.ProblemProductLines.ImportRow(row);
                    }
                }
                DataRow problemDataRow = problemsRequest.ProblemSolutionSet.DriveProblems[dprownum];
                submitRequest.ProblemSolutionSet.DriveProblems.ImportRow(problemDataRow);
                // The answer to this post is read from returnrequest below.
                await DoPost("ProcessBatch");
                // A refused or failed post leaves no answer for this problem: the run stops, and
                // textBoxOpStatus says why.
                if (!returnstatus)
                {
                    buttonCancelBatch.Visible = false;
                    textBoxBatchStatus.Visible = false;
                    labelBatchStatus.Visible = false;
                    return;
                }
                textBoxBatchStatus.Text = "Processing Problem Results for " + problemsRequest.ProblemSolutionSet.DriveProblems[dprownum].iProblemNumber.ToString()
                                            + " of " + icnt.ToString();
                textBoxBatchStatus.Update();

                // It's a small table, Filter and reorder it to get to sort by CD if so instructed
                var returnrequest_table = new DSProblemSolution().DriveSolutions;
                // An empty answer adds nothing, but the renumbering and the cancel check below
                // still run for this problem.
                if (returnrequest.ProblemSolutionSet.DriveSolutions.Count > 0)
                {
                    foreach (DSProblemSolution.DriveSolutionsRow row in returnrequest.ProblemSolutionSet.DriveSolutions)
                    {
                        // Only the four user flags that the checks below test are kept from the
                        // program's user type.
                        UserFlags user = Program.ProgramSettings.UserType
                                        & (UserFlags.Internal | UserFlags.DF_User | UserFlags.Flat_Design | UserFlags.HTD_AddOn);
                        bool myimport = true;

                        // A row counts as having drive problems when any of uiDriveProblemFlags,
                        // uiDRProblemFlags or uiDNProblemFlags is nonzero.
                        bool hasDriveProblems = row.uiDriveProblemFlags != 0 || row.uiDRProblemFlags != 0 || row.uiDNProblemFlags != 0;

                        // The critical flags are tested against two fixed masks. crit3 starts as
                        // all the critical bits, then drops the crit1 bits for Flat_Design users
                        // and the crit2 bits for HTD_AddOn users. Because the first test below
                        // rejects a row when any of the three is set, any nonzero uiCriticalFlags
                        // leaves the solution out for every user type.
                        ulong crit1 = 769ul;
                        bool hasCrit1 = (row.uiCriticalFlags & crit1) != 0;
                        ulong crit2 = 2ul;
                        bool hasCrit2 = (row.uiCriticalFlags & crit2) != 0;

                        ulong crit3 = (row.uiCriticalFlags);
                        if (Util.CheckEnumFlag(user, UserFlags.Flat_Design)) crit3 &= ~crit1;
                        if (Util.CheckEnumFlag(user, UserFlags.HTD_AddOn)) crit3 &= ~crit2;
                        bool hasCrit3 = crit3 != 0;

                        //None of the following are ever acceptable even for internal user!!!!!!
                        if (hasCrit1 || hasCrit2 || hasCrit3) { myimport = false; }
                        // A pulley reported as None or Special Order on either side excludes the
                        // solution.
                        if (row.sSelectedDRPulley.Contains("None") || row.sSelectedDNPulley.Contains("None")) { myimport = false; }
                        if (row.sSelectedDRPulley.Contains("Special Order") || row.sSelectedDNPulley.Contains("Special Order")) { myimport = false; }

                        // Rows with problem flags are kept only for Internal users.
                        if (hasDriveProblems && !Util.CheckEnumFlag(user, UserFlags.Internal)) { myimport = false; }
                        if (hasCrit1 && !Util.CheckEnumFlag(user, UserFlags.Flat_Design)) { myimport = false; }
                        if (hasCrit2 && !Util.CheckEnumFlag(user, UserFlags.HTD_AddOn)) { myimport = false; }
                        if (hasCrit3 && !Util.CheckEnumFlag(user, UserFlags.DF_User)) { myimport = false; }

                        if (myimport)
                        {
                            string partn;
                            //Save unique selected components to local data set
                            if ((problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(row.sSelectedBeltOne)).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedBeltOne;
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);

                                var brow = row.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow;
                                problemsRequest.ProblemSolutionSet.BeltsTable.ImportRow(brow);
                            }
                            if (row.sSelectedBeltTwo != "None" && problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(row.sSelectedBeltTwo).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedBelt2;
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);

                                var brow = row.CatalogHeaderRowBySelectedBelt2.BeltsTableRow;
                                problemsRequest.ProblemSolutionSet.BeltsTable.ImportRow(brow);
                            }
                            // A Special Order part gets a space and the problem number appended to
                            // its number, so each problem keeps its own row under the product
                            // number key. The header and detail rows are both taken before either
                            // is renamed. AcceptChanges is called before import, so the copies
                            // carry the new number as unchanged data.
                            partn = row.sSelectedDRPulley; if (row.sSelectedDRPulley.Contains("Special Order")) partn += " " + row.iProblemNumber;
                            if (problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(partn).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedDRPulley;
                                var prow = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow;
                                prow.sProductNumber = partn;
                                prow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.PulleysTable.ImportRow(prow);

                                crow.sProductNumber = partn;
                                crow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);
                            }
                            // The solution's reference is set to the possibly renamed number, so
                            // it points at the header row stored under that name. This runs even
                            // when the part was already present.
                            row.sSelectedDRPulley = partn;
                            partn = row.sSelectedDNPulley; if (row.sSelectedDNPulley.Contains("Special Order")) partn += " " + row.iProblemNumber;
                            if (problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(partn).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedDNPulley;
                                var prow = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow;
                                prow.sProductNumber = partn;
                                prow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.PulleysTable.ImportRow(prow);

                                crow.sProductNumber = partn;
                                crow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);
                            }
                            row.sSelectedDNPulley = partn;
                            partn = row.sSelectedDRBushing; if (row.sSelectedDRBushing.Contains("Special Order")) partn += " " + row.iProblemNumber;
                            if (problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(partn).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedDRBushing;
                                // A bushing of None still gets a catalog header row, but no
                                // bushing detail row.
                                if (row.sSelectedDRBushing != "None")
                                {
                                    var brow = row.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow;
                                    brow.sProductNumber = partn;
                                    brow.AcceptChanges();
                                    problemsRequest.ProblemSolutionSet.BushingsTable.ImportRow(brow);
                                }
                                crow.sProductNumber = partn;
                                crow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);
                            }
                            row.sSelectedDRBushing = partn;
                            partn = row.sSelectedDNBushing; if (row.sSelectedDNBushing.Contains("Special Order")) partn += " " + row.iProblemNumber;
                            if (problemsRequest.ProblemSolutionSet.CatalogHeader.Rows.Find(partn).IsNull())
                            {
                                var crow = row.CatalogHeaderRowBySelectedDNBushing;
                                if (row.sSelectedDNBushing != "None")
                                {
                                    var brow = row.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow;
                                    brow.sProductNumber = partn;
                                    brow.AcceptChanges();
                                    problemsRequest.ProblemSolutionSet.BushingsTable.ImportRow(brow);
                                }
                                crow.sProductNumber = partn;
                                crow.AcceptChanges();
                                problemsRequest.ProblemSolutionSet.CatalogHeader.ImportRow(crow);
                            }
                            row.sSelectedDNBushing = partn;
                            // A zero OEM price is replaced by the total price. The minimum-cost
                            // ratio built later then has a price for this solution.
                            if (row.dTotalOEMPrice == 0)
                            {
                                row.dTotalOEMPrice = row.dTotalPrice;
                                row.AcceptChanges();
                            }
                            // ImportRow copies the solution, including the renamed part numbers,
                            // into the sortable table.
                            returnrequest_table.ImportRow(row);
                        }
                    }
                }
                // The sort option from cell C14 is compared with SharedResources.CD, dNRPM and
                // ODR. Any other value sorts by total price. Every sort is ascending.
                var new_view = returnrequest_table.DefaultView;
                // Sort the new table depending on the user preference
                if (sortoption == SharedResources.CD)
                    new_view.Sort = "dActualCenterDistance";
                else if (sortoption == SharedResources.dNRPM)
                    new_view.Sort = "dDNRPM";
                else if (sortoption == SharedResources.ODR)
                    new_view.Sort = "dOverDesignRatio";
                else
                    new_view.Sort = "dTotalPrice";
                // Set the importable solution numbers consistently at 0 - n
                int newsol = 0;
                // Rows are appended to problemsRequest in the view's order and numbered from 0.
                // newsol starts again at 0 for each problem, so solution numbers are unique only
                // within one problem. Three solutions priced 300, 200 and 250, sorted by price,
                // become solutions 0 at 200, 1 at 250 and 2 at 300.
                foreach (System.Data.DataRowView rowView in new_view)
                {
                    DSProblemSolution.DriveSolutionsRow myrow = problemsRequest.ProblemSolutionSet.DriveSolutions.NewDriveSolutionsRow();
                    myrow.ItemArray = rowView.Row.ItemArray;
                    myrow.iSolutionNumber = newsol++;
                    problemsRequest.ProblemSolutionSet.DriveSolutions.Rows.Add(myrow);
                }
                // This shows the running total of solutions over all problems processed so far.
                textBoxNoSolsFound.Text = problemsRequest.ProblemSolutionSet.DriveSolutions.Count.ToString();
                // A cancel takes effect only here, after a problem's results are merged. The
                // handler then returns without writing anything.
                if (bcancelbatch == true)
                {
                    buttonCancelBatch.Visible = false;
                    textBoxBatchStatus.Visible = false;
                    labelBatchStatus.Visible = false;
                    return;
                }
            }
            buttonCancelBatch.Visible = false;
            textBoxBatchStatus.Text = "Writing solutions to spreadsheet";
            textBoxBatchStatus.Update();
            // With no accepted solution at all, no workbook is written and the result buttons are
            // left as they were.
            if (problemsRequest.ProblemSolutionSet.DriveSolutions.Count > 0)
            {
                // Reorder the results to make reading a bit easier, note column names are different due to 2019 connection database revisions
                string[] colorder = { "iProblemNumber", "iSolutionNumber", "sProductLine", "sCrossSection", "sProductMarket",
                                      "bIsSynch", "iNumberOfStrands", "dBeltWidth", "sSelectedBeltOne", "iNumberofBeltsOne",
                                      "sSelectedBeltTwo", "iNumberOfBeltsTwo", "sSelectedDRPulley", "sSelectedDNPulley",
                                      "sSelectedDRBushing", "sSelectedDNBushing", "dOverDesignRatio", "dActualHP",
                                      "dDNRPM", "dDriveSpeedRatio", "dActualCenterDistance", "dInstallAllowance",
                                      "dTakeUpAllowance", "dNewMinStaticBeltPull", "dNewMaxStaticBeltPull",
                                      "dUsedMinStaticBeltPull", "dUsedMaxStaticBeltPull", "dStaticTension",
                                      "dNewMinInstallTension", "dNewMaxInstallTension", "dUsedMinInstallTension",
                                      "dUsedMaxInstallTension", "dNewMinInstDeflForce", "dNewMaxInstDeflForce",
                                      "dUsedMinInstDeflForce", "dUsedMaxInstDeflForce", "dDeflectionDistance", "dBeltPull",
                                      "iSTM1NewMinNewtons", "iSTM1NewMaxNewtons", "iSTM1NewMinHz", "iSTM1NewMaxHz",
                                      "iSTM1UsedMinNewtons", "iSTM1UsedMaxNewtons", "iSTM1UsedMinHz", "iSTM1UsedMaxHz",
                                      "iSTM1S", "iSTM2NewMinNewtons", "iSTM2NewMaxNewtons", "iSTM2NewMinHz", "iSTM2NewMaxHz",
                                      "iSTM2UsedMinNewtons", "iSTM2UsedMaxNewtons", "iSTM2UsedMinHz", "iSTM2UsedMaxHz",
                                      "iSTM2S", "dSTM1M", "dSTM1W", "dSTM2M", "dSTM2W", "dEnergyUsedNormal", "dEnergyUsedHigh",
                                      "dEnergySavingsNormal", "dEnergySavingsHigh", "dMotorHighEfficiency",
                                      "dMotorNormalEfficiency", "dEnergySavingsDollarsNormal", "dEnergySavingsDollarsHigh",
                                      "dRollerChainSavings", "uiCriticalFlags", "uiDriveProblemFlags", "uiDriveNotes",
                                      "uiDRProblemFlags", "uiDRNotes", "uiDNProblemFlags", "uiDNNotes", "bDRBadBush", "bDNBadBush",
                                      "dNoise", "dNoiseFrequency", "dBeltSpeed", "dBeltRPM", "dNewMinPBMult", "dNewMaxPBMult",
                                      "dUsedMinPBMult", "dUsedMaxPBMult", "dDRddia", "dDRpdia", "dDRodia", "dDNddia", "dDNpdia",
                                      "dDNodia", "dDRsize", "dDNsize", "dDRRimSpeed", "dDNRimSpeed", "dInstallCenterDistance",
                                      "dTakeUpCenterDistance", "dNEMADiameter", "dTotalPrice", "dTotalOEMPrice", "dAdjustedDriveHP",
                                      "dSFUsed", "dSFAddedSpeedup", "dSFAddedLowspeed", "sNickName", "sTabName", "dDminusd",
                                      "dDplusd", "dNoiseQuality", "dEstimatedBeltLength", "dBeltLength", "dMGBInertia",
                                      "dLoadInertia", "dBeltStiffness", "dCorrectedTorsionalStiffness", "dResonantFrequency",
                                      "dVelLoopToFreq"};
                // SetOrdinal is applied in list order. When every listed name exists, the columns
                // end up in list order followed by any unlisted ones. A listed name the table
                // lacks gives a message box, and the loop goes on, one box per missing name.
                for (int i = 0; i < colorder.Length; i++)
                {
                    if (problemsRequest.ProblemSolutionSet.DriveSolutions.Columns.Contains(colorder[i]))
                    {
                        if (problemsRequest.ProblemSolutionSet.DriveSolutions.Columns.IndexOf(colorder[i]) > -1)
                        {
                            problemsRequest.ProblemSolutionSet.DriveSolutions.Columns[colorder[i]].SetOrdinal(i);
                        }
                        else
                        {
                            MessageBox.Show("Column Names in Spreadsheet don't match list", "Error building Spreadsheet");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Column Names in Spreadsheet don't match list", "Error building Spreadsheet");
                    }
                }
                // Bound again after the reorder: the grid (under Mono) finds each column's values at
                // the position its name had when it was bound, so each value stays under its header.
                dataGridSolutionsBatch.DataSource = null;
                dataGridSolutionsBatch.DataSource = problemsRequest.ProblemSolutionSet.DriveSolutions;
                // Setup summary table with headers
                DataTable summarytable = new DataTable();
                summarytable.TableName = "QuickSolutionList";
                summarytable.Columns.Add("iProblemNo", typeof(Int32));
                summarytable.Columns.Add("iSolutionNumber", typeof(Int32));
                summarytable.Columns.Add("sNickName", typeof(string));
                summarytable.Columns.Add("sBelt1PN", typeof(string));
                summarytable.Columns.Add("sBelt2PN", typeof(string));
                summarytable.Columns.Add("sdRPulleyPN", typeof(string));
                summarytable.Columns.Add("sdRBushingPN", typeof(string));
                summarytable.Columns.Add("sdNPulleyPN", typeof(string));
                summarytable.Columns.Add("sdNBushingPN", typeof(string));
                summarytable.Columns.Add("ddNRPM", typeof(double));
                summarytable.Columns.Add("dCD", typeof(double));
                summarytable.Columns.Add("dRatedLoad", typeof(double));
                summarytable.Columns.Add("dODR", typeof(double));
                summarytable.Columns.Add("dRelCost", typeof(double));
                // Setup belt, pulleys and bushings tables mirroring the tables in the database with separated vbelt, htd, length, width, depth
                var beltstable = problemsRequest.ProblemSolutionSet.CatalogHeader.Clone();
                var pulleystable = problemsRequest.ProblemSolutionSet.CatalogHeader.Clone();
                var bushingstable = problemsRequest.ProblemSolutionSet.CatalogHeader.Clone();
                beltstable.TableName = "Belts Data";
                pulleystable.TableName = "Pulleys Data";
                bushingstable.TableName = "Bushings Data";
                beltstable.Columns.Remove("sICCodes");
                beltstable.Columns.Remove("bIsBoldPart");
                beltstable.Columns.Remove("dOEMPrice");
                beltstable.Columns.Remove("sOEMProductNumber");
                beltstable.Columns.Add("dLength", typeof(double));
                beltstable.Columns.Add("dTopWidth", typeof(double));
                beltstable.Columns.Add("dDepth", typeof(double));
                beltstable.Columns.Add("iNumberofRibs", typeof(Int32));
                // Each parts table is keyed on product number, so Rows.Contains can keep every
                // part to one row per sheet.
                primaryKey = new DataColumn[1];
                primaryKey[0] = beltstable.Columns[beltstable.Columns.IndexOf("sProductNumber")];
                beltstable.PrimaryKey = primaryKey;
                pulleystable.Columns.Remove("sICCodes");
                pulleystable.Columns.Remove("bIsBoldPart");
                pulleystable.Columns.Remove("dOEMPrice");
                pulleystable.Columns.Remove("sOEMProductNumber");
                pulleystable.Columns.Add("dDatumDia", typeof(double));
                pulleystable.Columns.Add("dPitchDia", typeof(double));
                pulleystable.Columns.Add("dOutsideDia", typeof(double));
                pulleystable.Columns.Add("dFlangeDia", typeof(double));
                pulleystable.Columns.Add("dGreyRPM", typeof(double));
                pulleystable.Columns.Add("dMinBore", typeof(double));
                pulleystable.Columns.Add("dMaxBore", typeof(double));
                pulleystable.Columns.Add("dMaxTopwWidth", typeof(double));
                pulleystable.Columns.Add("dWidth", typeof(double));
                pulleystable.Columns.Add("iNumberofTeeth", typeof(Int32));
                pulleystable.Columns.Add("iNumberofGrooves", typeof(Int32));
                pulleystable.Columns.Add("bIsFlanged", typeof(Boolean));
                pulleystable.Columns.Add("sBushingPL", typeof(string));
                pulleystable.Columns.Add("sBushingXS", typeof(string));
                primaryKey[0] = pulleystable.Columns[pulleystable.Columns.IndexOf("sProductNumber")];
                pulleystable.PrimaryKey = primaryKey;
                bushingstable.Columns.Remove("sICCodes");
                bushingstable.Columns.Remove("bIsBoldPart");
                bushingstable.Columns.Remove("dOEMPrice");
                bushingstable.Columns.Remove("sOEMProductNumber");
                bushingstable.Columns.Add("dBore", typeof(double));
                bushingstable.Columns.Add("dRatedTorque", typeof(double));
                bushingstable.Columns.Add("dBoltTorque", typeof(double));
                bushingstable.Columns.Add("sKeyway", typeof(string));
                primaryKey[0] = bushingstable.Columns[bushingstable.Columns.IndexOf("sProductNumber")];
                bushingstable.PrimaryKey = primaryKey;
                // The lowest OEM price of each problem, by problem number (numbers need not be 0..Count-1).
                Dictionary<int, double> mincost = new Dictionary<int, double>();
                // Cull the solutions to those with the minimum cost per problem
                // Yes it's possible that one problem has two or three solutions that cost the same
                foreach (DSProblemSolution.DriveSolutionsRow row in problemsRequest.ProblemSolutionSet.DriveSolutions)
                {
                    // This keeps the lowest OEM price seen for each problem. Prices 120, 100 and
                    // 100 for one problem leave 100, so that problem's relative costs in the
                    // summary become 1.2, 1.0 and 1.0.
                    if (!mincost.ContainsKey(row.iProblemNumber) || mincost[row.iProblemNumber] > row.dTotalOEMPrice) mincost[row.iProblemNumber] = row.dTotalOEMPrice;
                }
                // Setup the part/belt/pulleys/bushings number strings to blank
                string beltpn1 = "";
                string beltpn2 = "";
                foreach (DSProblemSolution.DriveSolutionsRow row in problemsRequest.ProblemSolutionSet.DriveSolutions)
                {
                    DataRow summaryrow = summarytable.NewRow();
                    summaryrow[0] = row.iProblemNumber;
                    summaryrow[1] = row.iSolutionNumber;
                    summaryrow[2] = row.sNickName;
                    // More than one belt is written as the count, a dash and the part number, so
                    // three belts give 3- followed by the part number. A single belt is written as
                    // the bare part number.
                    if (row.iNumberofBeltsOne > 1) { beltpn1 = row.iNumberofBeltsOne + "-" + row.CatalogHeaderRowBySelectedBeltOne.sPartNumber; }
                    else { beltpn1 = row.CatalogHeaderRowBySelectedBeltOne.sPartNumber; }
                    summaryrow[3] = beltpn1;
                    if (row.iNumberOfBeltsTwo == 0) { beltpn2 = ""; }
                    else if (row.iNumberOfBeltsTwo > 1) { beltpn2 = row.iNumberOfBeltsTwo + "-" + row.CatalogHeaderRowBySelectedBelt2.sPartNumber; }
                    else { beltpn2 = row.CatalogHeaderRowBySelectedBelt2.sPartNumber; }
                    summaryrow[4] = beltpn2;
                    summaryrow[5] = GetPulleyPartNo(row.CatalogHeaderRowBySelectedDRPulley.sPartNumber, row.dDRddia, row.bIsSynch);
                    // A bushing whose part number passes IsNoneOrSpecialOrder is shown as two
                    // dashes.
                    summaryrow[6] = IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDRBushing.sPartNumber) ? "--" : row.CatalogHeaderRowBySelectedDRBushing.sPartNumber;
                    summaryrow[7] = GetPulleyPartNo(row.CatalogHeaderRowBySelectedDNPulley.sPartNumber, row.dDNddia, row.bIsSynch);
                    summaryrow[8] = IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDNBushing.sPartNumber) ? "--" : row.CatalogHeaderRowBySelectedDNBushing.sPartNumber;
                    summaryrow[9] = row.dDNRPM;
                    summaryrow[10] = row.dActualCenterDistance;
                    // Column 11 takes the actual HP, and column 12 divides that by the adjusted
                    // drive HP, so 7.5 over 5.0 gives 1.5.
                    summaryrow[11] = row.dActualHP;
                    summaryrow[12] = row.dActualHP / row.dAdjustedDriveHP; // Percent of rated load
                    summaryrow[13] = row.dTotalOEMPrice / mincost[row.iProblemNumber]; // Ratio of lowest price solution to self price
                    summarytable.Rows.Add(summaryrow);
                    // Six candidate rows are built for every solution. Each is added only when its
                    // product number is not yet in its table, so a part shared by many solutions
                    // appears once.
                    DataRow beltrow = beltstable.NewRow();
                    DataRow beltrow2 = beltstable.NewRow();
                    DataRow pulleyrow = pulleystable.NewRow();
                    DataRow pulleyrow2 = pulleystable.NewRow();
                    DataRow bushingrow = bushingstable.NewRow();
                    DataRow bushingrow2 = bushingstable.NewRow();
                    // Copies each catalog header column into the clone column of the same name
                    // (target columns 0 to 11); the columns removed from the clones are skipped.
                    for (int i = 0; i < problemsRequest.ProblemSolutionSet.CatalogHeader.Columns.Count; i++)
                    {
                        int j = beltstable.Columns.IndexOf(problemsRequest.ProblemSolutionSet.CatalogHeader.Columns[i].ColumnName);
                        if (j > -1) //skip the columns removed from the clones
                        {
                            beltrow[j] = row.CatalogHeaderRowBySelectedBeltOne[i];
                            // The second belt is copied only when beltpn2 is set. A bushing is
                            // copied only when its same-side pulley also passes the
                            // IsNoneOrSpecialOrder test.
                            if (beltpn2 != "")
                            {
                                beltrow2[j] = row.CatalogHeaderRowBySelectedBelt2[i];
                            }
                            if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDRPulley.sPartNumber))
                            {
                                pulleyrow[j] = row.CatalogHeaderRowBySelectedDRPulley[i];
                                if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDRBushing.sPartNumber))
                                {
                                    bushingrow[j] = row.CatalogHeaderRowBySelectedDRBushing[i];
                                }
                            }
                            if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDNPulley.sPartNumber))
                            {
                                pulleyrow2[j] = row.CatalogHeaderRowBySelectedDNPulley[i];
                                if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDNBushing.sPartNumber))
                                {
                                    bushingrow2[j] = row.CatalogHeaderRowBySelectedDNBushing[i];
                                }
                            }
                        }
                    }
                    // Columns 1 to 4 of the belt's BeltsTable row fill the four appended belt
                    // columns, in order. The key check uses the header's product number, which the
                    // copy loop has already put into the row's own key column.
                    beltrow[12] = row.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow[1];
                    beltrow[13] = row.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow[2];
                    beltrow[14] = row.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow[3];
                    beltrow[15] = row.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow[4];
                    if (!(beltstable.Rows.Contains(row.CatalogHeaderRowBySelectedBeltOne.sProductNumber)))
                    {
                        beltstable.Rows.Add(beltrow);
                    }
                    if (beltpn2 != "")
                    {
                        beltrow2[12] = row.CatalogHeaderRowBySelectedBelt2.BeltsTableRow[1];
                        beltrow2[13] = row.CatalogHeaderRowBySelectedBelt2.BeltsTableRow[2];
                        beltrow2[14] = row.CatalogHeaderRowBySelectedBelt2.BeltsTableRow[3];
                        beltrow2[15] = row.CatalogHeaderRowBySelectedBelt2.BeltsTableRow[4];
                        if (!(beltstable.Rows.Contains(row.CatalogHeaderRowBySelectedBelt2.sProductNumber)))
                        {
                            beltstable.Rows.Add(beltrow2);
                        }
                    }
                    if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDRPulley.sPartNumber))
                    {
                        // The source indices are the PulleysTable columns of the columns appended
                        // above (datum, pitch, outside and flange diameter, grey RPM, bores, top
                        // width, width, teeth, grooves, flanged, bushing line and section).
                        pulleyrow[12] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[1];
                        pulleyrow[13] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[2];
                        pulleyrow[14] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[3];
                        pulleyrow[15] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[7];
                        pulleyrow[16] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[6];
                        pulleyrow[17] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[8];
                        pulleyrow[18] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[9];
                        pulleyrow[19] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[12];
                        pulleyrow[20] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[13];
                        pulleyrow[21] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[17];
                        pulleyrow[22] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[18];
                        pulleyrow[23] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[19];
                        pulleyrow[24] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[20];
                        pulleyrow[25] = row.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow[21];
                        // The same key check keeps a pulley that was already added, from either
                        // side, out of the sheet.
                        if (!(pulleystable.Rows.Contains(row.CatalogHeaderRowBySelectedDRPulley.sProductNumber)))
                        {
                            pulleystable.Rows.Add(pulleyrow);
                        }
                        if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDRBushing.sPartNumber))
                        {
                            // Bushing detail columns 1, 2, 6 and 5 fill the appended dBore,
                            // dRatedTorque, dBoltTorque and sKeyway columns, in that order.
                            bushingrow[12] = row.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow[1];
                            bushingrow[13] = row.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow[2];
                            bushingrow[14] = row.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow[6];
                            bushingrow[15] = row.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow[5];
                            if (!(bushingstable.Rows.Contains(row.CatalogHeaderRowBySelectedDRBushing.sProductNumber)))
                            {
                                bushingstable.Rows.Add(bushingrow);
                            }
                        }
                    }
                    // The driven side repeats the same copy with the second pulley and bushing
                    // rows, which the copy loop filled from the driven parts.
                    if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDNPulley.sPartNumber))
                    {
                        pulleyrow2[12] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[1];
                        pulleyrow2[13] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[2];
                        pulleyrow2[14] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[3];
                        pulleyrow2[15] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[7];
                        pulleyrow2[16] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[6];
                        pulleyrow2[17] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[8];
                        pulleyrow2[18] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[9];
                        pulleyrow2[19] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[12];
                        pulleyrow2[20] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[13];
                        pulleyrow2[21] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[17];
                        pulleyrow2[22] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[18];
                        pulleyrow2[23] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[19];
                        pulleyrow2[24] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[20];
                        pulleyrow2[25] = row.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow[21];
                        if (!(pulleystable.Rows.Contains(row.CatalogHeaderRowBySelectedDNPulley.sProductNumber)))
                        {
                            pulleystable.Rows.Add(pulleyrow2);
                        }
                        if (!IsNoneOrSpecialOrder(row.CatalogHeaderRowBySelectedDNBushing.sPartNumber))
                        {
                            bushingrow2[12] = row.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow[1];
                            bushingrow2[13] = row.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow[2];
                            bushingrow2[14] = row.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow[6];
                            bushingrow2[15] = row.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow[5];
                            if (!(bushingstable.Rows.Contains(row.CatalogHeaderRowBySelectedDNBushing.sProductNumber)))
                            {
                                bushingstable.Rows.Add(bushingrow2);
                            }
                        }
                    }
                }
                // Output the tables to the EXCEL file 
                textBoxNoSolsFound.Text = problemsRequest.ProblemSolutionSet.DriveSolutions.Count.ToString();
                textBoxBatchStatus.Text = "Saving Solutions to Spreadsheet";
                textBoxBatchStatus.Update();

                // A new output file starts as a copy of the input, so it keeps the contact and
                // problem sheets. An existing file chosen at the overwrite prompt is opened as it
                // is. Only the five result sheets are replaced, and its other sheets stay.
                if (!File.Exists(outputfile.FileName))
                {
                    File.Copy(inputfile.FileName, outputfile.FileName);
                }
                try
                {
                    using (XLWorkbook wb = new XLWorkbook(outputfile.FileName))
                    {
                        // Ignore exceptions when deleting a non-existing worksheet
                        IXLWorksheet ws, ws1, ws2, ws3, ws4;
                        // Each old result sheet is deleted in its own try, so a failure on one
                        // doesn't stop the others. An exception with the one HResult tested is
                        // dropped silently. Any other is shown in the status boxes, and writing
                        // goes on.
                        try
                        {
                            if (wb.Worksheet("Summary Drive Solutions") != null)
                            {
                                wb.Worksheet("Summary Drive Solutions").Delete();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.HResult != unchecked((int)0x80070057))
                            {
                                textBoxOpStatus.Text = "Unable to write worksheet Summary Drive Solutions";
                                textBoxAPIResponse.Text = ex.ToString();
                                textBoxAPIStatus.Text = ex.InnerException?.ToString();
                            }
                        }
                        try
                        {
                            if (wb.Worksheet("Detailed Drive Solutions") != null)
                            {
                                wb.Worksheet("Detailed Drive Solutions").Delete();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.HResult != unchecked((int)0x80070057))
                            {
                                textBoxOpStatus.Text = "Unable to write worksheet Detailed Drive Solutions";
                                textBoxAPIResponse.Text = ex.ToString();
                                textBoxAPIStatus.Text = ex.InnerException?.ToString();
                            }
                        }
                        try
                        {
                            if (wb.Worksheet("Belts Used") != null)
                            {
                                wb.Worksheet("Belts Used").Delete();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.HResult != unchecked((int)0x80070057))
                            {
                                textBoxOpStatus.Text = "Unable to write worksheet Belts Used";
                                textBoxAPIResponse.Text = ex.ToString();
                                textBoxAPIStatus.Text = ex.InnerException?.ToString();
                            }
                        }
                        try
                        {
                            if (wb.Worksheet("Pulleys Used") != null)
                            {
                                wb.Worksheet("Pulleys Used").Delete();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.HResult != unchecked((int)0x80070057))
                            {
                                textBoxOpStatus.Text = "Unable to write worksheet Pulleys Used";
                                textBoxAPIResponse.Text = ex.ToString();
                                textBoxAPIStatus.Text = ex.InnerException?.ToString();
                            }
                        }
                        try
                        {
                            if (wb.Worksheet("Bushings Used") != null)
                            {
                                wb.Worksheet("Bushings Used").Delete();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.HResult != unchecked((int)0x80070057))
                            {
                                textBoxOpStatus.Text = "Unable to write worksheet Bushings Used";
                                textBoxAPIResponse.Text = ex.ToString();
                                textBoxAPIStatus.Text = ex.InnerException?.ToString();
                            }
                        }
                        // Worksheets.Add writes each DataTable as a sheet under the given name,
                        // with a header row first. The detailed sheet takes the solution columns
                        // in their reordered sequence, and AdjustToContents then widens each
                        // column to fit.
                        ws = wb.Worksheets.Add(summarytable, "Summary Drive Solutions");
                        ws1 = wb.Worksheets.Add(problemsRequest.ProblemSolutionSet.DriveSolutions, "Detailed Drive Solutions");
                        ws2 = wb.Worksheets.Add(beltstable, "Belts Used");
                        ws3 = wb.Worksheets.Add(pulleystable, "Pulleys Used");
                        ws4 = wb.Worksheets.Add(bushingstable, "Bushings Used");
                        ws.Columns().AdjustToContents();
                        ws1.Columns().AdjustToContents();
                        ws2.Columns().AdjustToContents();
                        ws3.Columns().AdjustToContents();
                        ws4.Columns().AdjustToContents();
                        // Save writes back to the output path the workbook was opened from.
                        wb.Save();
                    }
                }
                catch (Exception exc)
                {
                    textBoxOpStatus.Text = "Unable to open output spreadsheet";
                    textBoxAPIResponse.Text = exc.ToString();
                    textBoxAPIStatus.Text = exc.InnerException?.ToString();
                }
                // Print solutions to output spreadsheet if any were found
                buttonPrintSelectedDrives.Enabled = true;
                buttonPrintSummaries.Enabled = true;
                buttonViewResultsInDF.Enabled = true;
            }
            else
            {
                // Every problem was posted, but none returned a solution that passed the import
                // filter.
                MessageBox.Show("No solutions were found for any problem", "Error running spreadsheet problems");
            }
            // The status controls are hidden again for both outcomes. This is the handler's only
            // normal exit.
            buttonCancelBatch.Visible = false;
            textBoxBatchStatus.Visible = false;
            labelBatchStatus.Visible = false;
        }
    }
}
