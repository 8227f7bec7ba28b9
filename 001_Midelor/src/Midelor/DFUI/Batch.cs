/*
 * Reads a batch of belt drive problems from an Excel workbook or a saved survey file, designs each
 * drive, picks solutions and writes the results to Excel, a compressed survey file, PDFs or
 * tab-separated text. ReadBatchFromExcel turns the Info sheet into survey settings (fillHeader)
 * and each Vbelt or Synch sheet into drives (fillDriveProblems3). ProcessBatch then designs every
 * drive and, when AutoSelect is on, AutoSelectSolutions picks one solution per drive. The writers
 * read the survey held in mySurvey and the batch flag myHasBatchFile, which the loaders set and
 * SaveBatchFileSDF, SaveSolutionsToPDF and the dialog form of SaveBatchFileExcel check.
 * CreateInputForm builds the blank workbook whose sheet names, header labels and named lists the
 * readers look for, while a separate text-file path designs one drive per tab-separated line and
 * writes the chosen parts for each line.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.DF.Notes;
using Midelor.WinControls;

using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
namespace Midelor.DFUI
{
    public partial class Batch
    {

        /// <summary>
        /// The survey that every reader fills and every writer reads. ReadBatchFromExcel and
        /// OpenBatchFromSDF replace it with a new object, so a reference taken earlier through the
        /// Survey property still points at the old survey after a load.
        /// </summary>
        Survey mySurvey = null;
        Midelor.DF.DrivePropertyManager myDriveMgr = null;
        /// <summary>
        /// Owner control for the modal solution summary dialog that the text-file batch shows for
        /// lines with the sheave flag set.
        /// </summary>
        Control parent = null;
        /// <summary>
        /// True while a batch holding drives is loaded. ReadBatchFromExcel sets it only when at
        /// least one drive was read, OpenBatchFromSDF sets it on a successful open, and
        /// ProcessBatch clears it when the drive list turns out empty. AutoSelectSolutions,
        /// SaveSolutionsToPDF, SaveBatchFileSDF and the dialog overload of SaveBatchFileExcel do
        /// nothing useful while it is false.
        /// </summary>
        bool myHasBatchFile = false;
        /// <summary>
        /// Mode flags that init sets from the user level. IsForTest chooses the header layout in
        /// BuildExcelResultsHeader and is passed to SortSolutions. AutoSelect decides whether
        /// ProcessBatch ends with AutoSelectSolutions. The other flags are only stored and exposed
        /// through their properties in this class.
        /// </summary>
        bool myIsForTest = false;
        bool myIsForTension = false;
        bool myIsForReplacement = false;
        bool myIsForConversion = false;
        bool myAutoSelect = false;
        bool myHasVbeltDesign = false;
        bool myHasSyncDesign = false;
        bool myIsForPowerTest = false;

        /// <summary>
        /// Plain accessors for the mode flags. Setting them after construction overrides what init
        /// chose from the user level; ProcessBatch and the writers read the current values each
        /// time they run.
        /// </summary>
        public bool HasVbeltDesign
        {
            get { return myHasVbeltDesign; }
            set { myHasVbeltDesign = value; }
        }
        public bool HasSyncDesign
        {
            get { return myHasSyncDesign; }
            set { myHasSyncDesign = value; }
        }
        public bool IsForTest
        {
            get { return myIsForTest; }
            set { myIsForTest = value; }
        }
        public bool IsForPowerTest
        {
            get { return myIsForPowerTest; }
            set { myIsForPowerTest = value; }
        }
        public bool IsForTension
        {
            get { return myIsForTension; }
            set { myIsForTension = value; }
        }
        public bool AutoSelect
        {
            get { return myAutoSelect; }
            set { myAutoSelect = value; }
        }
        public bool IsForReplacement
        {
            get { return myIsForReplacement; }
            set { myIsForReplacement = value; }
        }
        public bool IsForConversion
        {
            get { return myIsForConversion; }
            set { myIsForConversion = value; }
        }

        /// <summary>
        /// Setting this to true by hand lets the savers and the selection steps run on whatever
        /// survey is held, even one with no drives.
        /// </summary>
        public bool HasBatchFile
        {
            get { return myHasBatchFile; }
            set { myHasBatchFile = value; }
        }
        Contact myCustomer = null;
        /// <summary>
        /// Customer name and contact fields read and write the survey's CustomerContactInfo
        /// directly, so mySurvey and its contact must be set before any of them is used. fillHeader
        /// replaces that contact with an empty one when a workbook is read.
        /// </summary>
        public string CustomerName
        {
            get
            {
                // The first and last names are joined by one space, so a missing part leaves a
                // leading or trailing space in the result.
                return this.mySurvey.CustomerContactInfo.FirstName + " " + this.mySurvey.CustomerContactInfo.LastName;
            }
            set
            {
                // The value is split on spaces and commas, with empty pieces dropped. A comma
                // anywhere means "Last, First" order: "X, Y" gives first name Y and last name X,
                // while "Y X" with no comma gives first name Y and last name X.
                string[] spl = { " ", "," };
                string[] subStr = null;
                int size = 0;
                bool comma = true;
                if (value.Contains(","))
                {
                    comma = false;
                }
                subStr = value.Split(spl, System.StringSplitOptions.RemoveEmptyEntries);
                size = subStr.Length;
                // Two pieces set both names. Three pieces take the first two and ignore the third:
                // "A B C" gives first name A and last name B. One piece, or four or more, leave
                // the contact unchanged.
                if (size > 1 && size < 3)
                {
                    if(comma)
                    {
                        mySurvey.CustomerContactInfo.FirstName = subStr[0];
                        mySurvey.CustomerContactInfo.LastName = subStr[1];
                    }
                    else
                    {
                        mySurvey.CustomerContactInfo.FirstName = subStr[1];
                        mySurvey.CustomerContactInfo.LastName = subStr[0];
                    }
                    
                }
                else if (size > 1 && size < 4)
                {
                    if (comma)
                    {
                        mySurvey.CustomerContactInfo.FirstName = subStr[0];
                        mySurvey.CustomerContactInfo.LastName = subStr[1];
                    }
                    else
                    {
                        mySurvey.CustomerContactInfo.FirstName = subStr[1];
                        mySurvey.CustomerContactInfo.LastName = subStr[0];
                    }
                }
            }
        }
        /// <summary>
        /// The company goes straight to the customer contact with no trimming or checks; an empty
        /// string is stored as given.
        /// </summary>
        public string CustomerCompany
        {
            get
            {
                return this.mySurvey.CustomerContactInfo.Company;
            }
            set
            {
                this.mySurvey.CustomerContactInfo.Company = value;
            }
        }
        public string CustomerEmail
        {
            get
            {
                return this.mySurvey.CustomerContactInfo.EmailAddress;
            }
            set
            {
                this.mySurvey.CustomerContactInfo.EmailAddress = value;
            }
        }
        public string CustomerPhone
        {
            get
            {
                return this.mySurvey.CustomerContactInfo.PhoneNum;
            }
            set
            {
                this.mySurvey.CustomerContactInfo.PhoneNum = value;
            }
        }
        /// <summary>
        /// The preparer name follows the same parsing rules as CustomerName but writes the survey's
        /// own ContactInfo, which fillHeader fills from the Info sheet's Name row.
        /// </summary>
        public string PreparerName
        {
            get
            {
                return mySurvey.ContactInfo.FirstName + " " + mySurvey.ContactInfo.LastName;
            }
            set
            {
                // The same split and order rule as the customer setter: a comma means "Last,
                // First", two or three pieces set the names, and any other count changes nothing.
                string[] spl = { " ", "," };
                string[] subStr = null;
                int size = 0;
                bool comma = true;
                if(value.Contains(","))
                {
                    comma = false;
                }
                subStr = value.Split(spl, System.StringSplitOptions.RemoveEmptyEntries);
                size = subStr.Length;
                if(size > 1 && size < 3)
                {
                    if(comma)
                    {
                        mySurvey.ContactInfo.FirstName = subStr[0];
                        mySurvey.ContactInfo.LastName = subStr[1];
                    }
                    else
                    {
                        mySurvey.ContactInfo.FirstName = subStr[1];
                        mySurvey.ContactInfo.LastName = subStr[0];
                    }
                    
                }
                else if(size > 1 && size < 4)
                {
                    if (comma)
                    {
                        mySurvey.ContactInfo.FirstName = subStr[0];
                        mySurvey.ContactInfo.LastName = subStr[1];
                    }
                    else
                    {
                        mySurvey.ContactInfo.FirstName = subStr[1];
                        mySurvey.ContactInfo.LastName = subStr[0];
                    }
                }
            }
        }
        /// <summary>
        /// The preparer company, e-mail and phone read and write the survey's ContactInfo directly.
        /// fillHeader sets the e-mail as registration and display addresses instead of through this
        /// property.
        /// </summary>
        public string PreparerCompany
        {
            get
            {
                return mySurvey.ContactInfo.Company;
            }
            set
            {
                mySurvey.ContactInfo.Company = value;
            }
        }
        public string PreparerEmail
        {
            get
            {
                return mySurvey.ContactInfo.EmailAddress;
            }
            set
            {
                mySurvey.ContactInfo.EmailAddress = value;
            }
        }
        public string PreparerPhone
        {
            get
            {
                return mySurvey.ContactInfo.PhoneNum;
            }
            set
            {
                mySurvey.ContactInfo.PhoneNum = value;
            }
        }

        /// <summary>
        /// Replacing the survey here does not change myHasBatchFile, so the caller decides whether
        /// the new survey counts as a loaded batch.
        /// </summary>
        public Survey Survey
        {
            get { return mySurvey; }
            set { mySurvey = value; }
        }

        string myCreatedFormPath = "";
        /// <summary>
        /// The folder last used for an open or a save. It stays empty until the DocumentFolder
        /// setter stores an existing folder, and after that the dialogs start in it.
        /// </summary>
        string mostRecentDocPath = "";


        /// <summary>
        /// A new batch starts with nothing loaded. init then sets the mode flags from the current
        /// user level.
        /// </summary>
        public Batch(Control parentControl, Survey survey, Midelor.DF.DrivePropertyManager dm)
        {
            mySurvey = survey;
            myDriveMgr = dm;
            parent = parentControl;
            myHasBatchFile = false;

            init();
        }

        /// <summary>
        /// ERT is checked first and returns, so a user holding both ERT and TENDAT gets the test
        /// settings with no auto-selection. A user with neither level keeps the flags as they were,
        /// which is false for a newly built object.
        /// </summary>
        public void init()
        {

            if (Program.ProgramSettings.CheckUserLevel(UserFlags.ERT))
            {
                this.myIsForReplacement = false;
                this.myIsForTension = false;
                this.myIsForTest = true;
                this.myIsForPowerTest = false;
                myAutoSelect = false;

                return;
            }
            // TENDAT users get tension mode with auto-selection, so ProcessBatch picks one
            // solution per drive right after designing.
            if (Program.ProgramSettings.CheckUserLevel(UserFlags.TENDAT))
            {
                this.myIsForReplacement = false;
                this.myIsForTension = true;
                this.myIsForTest = false;
                this.myIsForPowerTest = false;
                myAutoSelect = true;
            }
        }

        /// <summary>
        /// Designs every drive of a loaded batch, but only for TENDAT or ERT users; other users get
        /// a message and nothing is designed. Drive sheets of either belt type are designed with
        /// the synchronous design type. A drive keeps the new solution set only if at least one
        /// solution passes IsSolutionVisible with the batch filter off; a drive with none is left
        /// with its previous set.
        /// </summary>
        public void ProcessBatch()
        {

            List<int> badProbs = new List<int>();

            if (Program.ProgramSettings.CheckUserLevel(UserFlags.TENDAT) || Program.ProgramSettings.CheckUserLevel(UserFlags.ERT))
            {
                if (myHasBatchFile)
                {
                    // An empty drive list clears the batch flag and returns before auto-selection,
                    // so a later save reports that no batch is loaded.
                    if(mySurvey.DriveList.Count() != 0 )
                    {
                        foreach (DriveProblemBase drive in mySurvey.DriveList)
                        {
                            WWDFService.DSProblemSolution solutionSet = null;
                            // Each drive is wrapped in a fresh DrivePropertyManager and sent to
                            // Program.ProcessProblem, which returns the solution set that the
                            // viability check below reads.
                            solutionSet = Program.ProcessProblem(new DrivePropertyManager(drive), Midelor.DF.DesignTypeFlags.Synchronous);

                            if (GetNumberOfViableSolutions(solutionSet, false) > 0)
                            {
                                // Precondition: ProblemNumber equals the drive's position in
                                // DriveList. ReadBatchFromExcel renumbers the drives 0, 1, 2 and
                                // so on in list order so that this index finds the same drive.
                                mySurvey.DriveList[drive.ProblemNumber].DSProblemSolution = solutionSet;
                            }
                            else
                            {
                                badProbs.Add(drive.ProblemNumber);
                            }
                        }
                    }
                    else
                    {
                        myHasBatchFile = false;
                        return;
                    }
                        
                }
            }
            else
            {
                MessageBox.Show("Your user level does not allow for batch processing contact your program administrator");
            }
            // This runs for any user level after the checks above; AutoSelectSolutions itself does
            // nothing while no batch is loaded.
            if (myAutoSelect)
            {
                AutoSelectSolutions();
            }


        }

        public void NewBatchEntryForm()
        {

        }
        public void Test()
        {

        }

      
        /// <summary>
        /// Lets the user pick a workbook, starting in the shared document folder. The chosen file's
        /// folder is remembered through DocumentFolder, then the batch is read and designed.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        public void OpenBatchFromExcel()
        {
            OpenFileDialog openExcelDlg = new OpenFileDialog();
            string tempPath = FileManager.DocumentFolder;
            openExcelDlg.Filter = "Excel Worksheets|*.xls;*.xlsx|" + SharedResources.FileTypesFilter;
            openExcelDlg.InitialDirectory = tempPath;
            openExcelDlg.RestoreDirectory = true;

            if (openExcelDlg.ShowDialog() == DialogResult.OK)
            {
                // The setter takes a file path and keeps only its folder, so later dialogs start
                // next to this workbook.
                DocumentFolder = openExcelDlg.FileName;
                ReadBatchFromExcel(openExcelDlg.FileName);
            }
        }

        /// <summary>
        /// The start folder for this class's dialogs: the remembered folder if there is one,
        /// otherwise the user's Personal (Documents) folder joined with a branded folder name. With
        /// no branding file, or an empty branded name, the application's product name is used as
        /// the folder name.
        /// </summary>
        private string DocumentFolder
        {
            get
            {
                string folder = OemBrandingResources.BrandingFileExists ? OemBrandingResources.GetString("FolderName") : "";
                if (folder == "")
                    folder = Application.ProductName;
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder);

                if (mostRecentDocPath.Length == 0)
                    return folder;
                else
                    return mostRecentDocPath;
            }
            set
            {
                // Only an existing directory is kept, so a path whose folder is missing or
                // unreachable leaves the earlier choice in place.
                string folder = Path.GetDirectoryName(value);
                if (Directory.Exists(folder))
                {
                    mostRecentDocPath = folder;
                }
            }
        }

        /// <summary>
        /// Opens a saved survey through FileManager.OpenSurvey, starting in the shared document
        /// folder, and marks it as the loaded batch. ProcessBatch is not run here, so the drives
        /// are not designed again.
        /// </summary>
        public void OpenBatchFromSDF()
        {
            try
            {
                Survey opened = FileManager.OpenSurvey(Midelor.DF.Files.FileManager.DocumentFolder, true);
                // OpenSurvey gives null when the user cancels: the loaded batch stays.
                if (opened != null)
                {
                    mySurvey = opened;
                    myHasBatchFile = true;
                }
            }
            catch(Exception ex)
            {
                // Any failure shows the full exception text and leaves the previous survey and
                // batch flag as they were.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the workbook read-only through the given Excel instance without updating links.
        /// The caller owns the returned workbook and must close it, and the Excel instance has to
        /// stay alive until then.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook ReadExcelFile(string fileName, Excel.Application ExcelObj)
        {

            Excel.Workbook theWorkbook = ExcelObj.Workbooks.Open(fileName,
                0, true, 5, "",
                "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
            return theWorkbook;
        }


        /// <summary>
        /// Reads a batch workbook into a new survey: the Info sheet (when there is one) gives the
        /// header, and each drive sheet (Vbelt, Synch) gives drives. Drives are numbered in the
        /// order they are read, which is the order of the survey's drive list. The drives are then
        /// designed (ProcessBatch; "Re-Process Batch" designs them again).
        /// </summary>
        public void ReadBatchFromExcel(string fileName)
        {
            // One Excel instance per read. It is quit in the finally block whether reading
            // succeeds or fails.
            Excel.Application excelApp = new Excel.Application();
            try
            {
                Excel.Workbook workbook = ReadExcelFile(fileName, excelApp);
                object[,] header = null;
                List<object[,]> driveSheets = new List<object[,]>();
                // Only sheets named exactly "Info", "Vbelt" and "Synch" are read, the names
                // CreateInputForm gives them. Every other sheet, the hidden lookup sheet included,
                // is ignored.
                foreach (Excel.Worksheet sheet in workbook.Sheets)
                {
                    if (sheet.Name == "Info")
                    {
                        // Value2 of a range with more than one cell is a 1-based object[,]. A
                        // one-cell range gives a single value, so the cast yields null and the
                        // header step below is skipped.
                        header = sheet.UsedRange.Value2 as object[,];
                    }
                    else if (sheet.Name == "Vbelt" || sheet.Name == "Synch")
                    {
                        // Drive sheets are kept in workbook order, and that order becomes the
                        // drive order and the later problem numbering.
                        object[,] values = sheet.UsedRange.Value2 as object[,];
                        if (values != null)
                        {
                            driveSheets.Add(values);
                        }
                    }
                }
                ((Excel._Workbook)workbook).Close(false, Type.Missing, Type.Missing);

                // A fresh survey replaces the current one before parsing, so drives from an
                // earlier batch never mix in. A failure below leaves this partly filled survey in
                // place.
                mySurvey = new Survey();
                if (header != null)
                {
                    // The header is read first because fillDriveProblems3 copies UsePowerBands,
                    // UseSingles and the desired belt lines from the survey into each drive.
                    fillHeader(header);
                }
                foreach (object[,] problems in driveSheets)
                {
                    CopyExcelDataToSurvey(problems);
                }
                // Renumbers the drives across all sheets. Each sheet's reader starts counting at
                // 0, so two sheets of three drives would otherwise both use 0 to 2. Modified is
                // cleared so a freshly read batch counts as unchanged.
                for (int i = 0; i < mySurvey.DriveList.Count; i++)
                {
                    mySurvey.DriveList[i].ProblemNumber = i;
                    mySurvey.DriveList[i].Modified = false;
                }
                // The full path is stored because CreateBatchDocFolder and SaveBatchFileSDF build
                // a Uri from it, and a Uri needs an absolute path.
                mySurvey.FileName = Path.GetFullPath(fileName);
                // The file name is used only when the Info sheet gave no name: "plant.xlsx"
                // becomes "plant".
                if (mySurvey.Name.Length == 0)
                {
                    mySurvey.Name = Path.GetFileNameWithoutExtension(fileName);
                }
                // A workbook that yields no drives, for example one with no row holding a Motor
                // Power value, shows a message and is not designed.
                myHasBatchFile = mySurvey.DriveList.Count > 0;
                if (!myHasBatchFile)
                {
                    MessageBox.Show("No drives found in " + fileName);
                }
                else
                {
                    ProcessBatch();
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or parsing lands here, for example a text entry in a
                // column the readers cast to a number. Only the exception message is shown.
                MessageBox.Show("could not read batch file " + fileName + "\n" + ex.Message);
            }
            finally
            {
                excelApp.Quit();
            }
        }

        /// <summary>
        /// Asks for a file name and saves the batch results there (see the overload).
        /// </summary>
        public bool SaveBatchFileExcel(Survey survey)
        {
            // Both a loaded batch and a survey are required; the check uses this object's flag
            // even when another survey is passed in.
            if (!myHasBatchFile || survey == null)
            {
                MessageBox.Show("No batch file loaded");
                return false;
            }
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.InitialDirectory = DocumentFolder;
            saveDlg.DefaultExt = "xlsx";
            saveDlg.Filter = "Excel Workbook|*.xlsx|" + SharedResources.FileTypesFilter;
            // The suggested name adds " results" to the survey name, so "plant" suggests "plant
            // results.xlsx".
            saveDlg.FileName = survey.Name + " results";
            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // The chosen folder is remembered before saving, so it is kept even if the save then
            // fails.
            DocumentFolder = saveDlg.FileName;
            return SaveBatchFileExcel(survey, saveDlg.FileName);
        }

        /// <summary>
        /// Writes the results workbook: the header row of BuildExcelResultsHeader, then one row per
        /// drive from its first selected solution, each cell under the header that names it.
        /// Drives without a selected solution get their number, ID and "No solution selected".
        /// </summary>
        public bool SaveBatchFileExcel(Survey survey, string fileName)
        {
            // Creates a new workbook, renames its first sheet "Results", writes the header and
            // then the drive rows, and saves in .xlsx format. Excel is quit in the finally block
            // on success and on failure; an exception shows a message and returns false.
            Excel.Application excelApp = new Excel.Application();
            try
            {
                Excel.Workbook workbook = excelApp.Workbooks.Add(Type.Missing);
                // Excel sheet collections are 1-based, so index 1 is the workbook's first sheet.
                Excel.Worksheet sheet = workbook.Sheets[1];
                sheet.Name = "Results";
                // The header has to be written before WriteExcelResults, which reads row 1 to
                // learn which value goes in which column.
                BuildExcelResultsHeader(sheet, survey);
                // This instance's FormatFrequencyRange is passed as a delegate because
                // WriteExcelResults is static and cannot call an instance method itself.
                WriteExcelResults(sheet, survey, FormatFrequencyRange);
                sheet.Columns.AutoFit();
                workbook.SaveAs(fileName, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Excel._Workbook)workbook).Close(false, Type.Missing, Type.Missing);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("could not save batch results to " + fileName + "\n" + ex.Message);
                return false;
            }
            finally
            {
                excelApp.Quit();
            }
        }

        /// <summary>
        /// Fills rows 2 on of a results sheet whose row 1 holds the column names, one row per drive
        /// (Batch and BatchPowerTest write their headers in different orders).
        /// </summary>
        internal static void WriteExcelResults(Excel.Worksheet sheet, Survey survey, Func<int, int, string> formatFrequencyRange)
        {
            // Reads the header names across row 1 until the first empty cell, so a gap in the
            // header ends the column list there. A header of 25 names fills columns 1 to 25.
            List<string> columns = new List<string>();
            for (int col = 1; sheet.Cells[1, col].Value != null; col++)
            {
                columns.Add(sheet.Cells[1, col].Value.ToString());
            }
            int row = 2;
            // One sheet row per drive in survey order, starting at row 2 under the header.
            foreach (DriveProblemBase drv in survey.DriveList)
            {
                WWDFService.DSProblemSolution.DriveSolutionsRow soln = null;
                // A drive with no solution set or no selection gets soln null. With a selection,
                // the row whose solution number equals the first selected number is used, or null
                // if no row matches.
                if (drv.DSProblemSolution != null && drv.SelectedSolutions != null && drv.SelectedSolutions.Count > 0)
                {
                    soln = drv.DSProblemSolution.DriveSolutions.Cast<WWDFService.DSProblemSolution.DriveSolutionsRow>().FirstOrDefault(r => r.iSolutionNumber == drv.SelectedSolutions[0]);
                }
                for (int col = 0; col < columns.Count; col++)
                {
                    // Sheet columns are 1-based while the list is 0-based, hence col + 1.
                    sheet.Cells[row, col + 1] = ExcelResultValue(columns[col], drv, soln, formatFrequencyRange);
                }
                row++;
            }
        }

        /// <summary>
        /// Maps one header name to the cell value for one drive. Number, ID and solution count need
        /// no selected solution; every other column needs one and is left empty without it, except
        /// "Product line", which then shows "No solution selected". A header name that is not
        /// listed gives null, which leaves the cell empty.
        /// </summary>
        private static object ExcelResultValue(string column, DriveProblemBase drv, WWDFService.DSProblemSolution.DriveSolutionsRow soln, Func<int, int, string> formatFrequencyRange)
        {
            switch (column)
            {
                case "Drive #":
                case "Test #":
                    // Problem numbers start at 0, so the first drive shows as 1.
                    return drv.ProblemNumber + 1;
                case "Drive ID":
                    return drv.DriveID;
                case "Total Solutions":
                    // Counts every row in the drive's solution set, not only the rows
                    // IsSolutionVisible accepts.
                    return drv.DSProblemSolution != null ? drv.DSProblemSolution.DriveSolutions.Count : 0;
            }
            if (soln == null)
            {
                return column == "Product line" ? "No solution selected" : null;
            }
            switch (column)
            {
                case "Product line": return soln.sProductLine;
                // Frequencies go through the delegate passed in; the other ranges below use the
                // shared range format with values rounded in place.
                case "Freq New": return formatFrequencyRange(soln.iSTM1NewMinHz, soln.iSTM1NewMaxHz);
                case "Freq Used": return formatFrequencyRange(soln.iSTM1UsedMinHz, soln.iSTM1UsedMaxHz);
                // The static belt pull minimum and maximum are rounded to one decimal and joined
                // by the shared range format; the deflection forces below use two decimals.
                case "Belt Pull New": return String.Format(SharedResources.RangeOfValues, Math.Round(soln.dNewMinStaticBeltPull, 1), Math.Round(soln.dNewMaxStaticBeltPull, 1));
                case "Belt Pull Used": return String.Format(SharedResources.RangeOfValues, Math.Round(soln.dUsedMinStaticBeltPull, 1), Math.Round(soln.dUsedMaxStaticBeltPull, 1));
                case "Rib/Strand Deflection Force New": return String.Format(SharedResources.RangeOfValues, Math.Round(soln.dNewMinInstDeflForce, 2), Math.Round(soln.dNewMaxInstDeflForce, 2));
                case "Rib/Strand Deflection Force Used": return String.Format(SharedResources.RangeOfValues, Math.Round(soln.dUsedMinInstDeflForce, 2), Math.Round(soln.dUsedMaxInstDeflForce, 2));
                case "Deflection Distance": return Math.Round(soln.dDeflectionDistance, 3);
                // The catalog weight of one belt times the number of belts: 0.5 per belt with 3
                // belts gives 1.5. The cell is left empty when the belt has no catalog row.
                case "Belt Weight": return soln.CatalogHeaderRowBySelectedBeltOne != null ? (object)(soln.CatalogHeaderRowBySelectedBeltOne.dTotalWeight * soln.iNumberofBeltsOne) : null;
                // The free span between the pulleys: sqrt(C² - ((D - d) / 2)²).
                case "Belt Span": return Math.Round(Math.Sqrt(Math.Max(0, soln.dActualCenterDistance * soln.dActualCenterDistance - soln.dDminusd * soln.dDminusd / 4)), 3);
                // Part numbers come from the catalog header rows and are empty when a row is
                // missing; product numbers are the selected item text stored on the solution row.
                case "DriveR Part#": return PartNumber(soln.CatalogHeaderRowBySelectedDRPulley);
                case "DriveR Product#": return soln.sSelectedDRPulley;
                case "DriveR Bushing Part#": return PartNumber(soln.CatalogHeaderRowBySelectedDRBushing);
                case "DriveR Bushing Product#": return soln.sSelectedDRBushing;
                case "DriveN Part#": return PartNumber(soln.CatalogHeaderRowBySelectedDNPulley);
                case "DriveN Product#": return soln.sSelectedDNPulley;
                case "DriveN Bushing Part#": return PartNumber(soln.CatalogHeaderRowBySelectedDNBushing);
                case "DriveN Bushing Product#": return soln.sSelectedDNBushing;
                // With more than one belt the count is put in front of the part number: 3 belts of
                // part P give "3-P", while a single belt gives just "P".
                case "Belt Part#": return (soln.iNumberofBeltsOne > 1 ? soln.iNumberofBeltsOne + "-" : "") + PartNumber(soln.CatalogHeaderRowBySelectedBeltOne);
                case "Belt Product#": return soln.sSelectedBeltOne;
                // Center distance, power rating and output speed are rounded to 3, 2 and 1
                // decimals.
                case "CD": return Math.Round(soln.dActualCenterDistance, 3);
                case "Power Rating": return Math.Round(soln.dActualHP, 2);
                case "Output Speed": return Math.Round(soln.dDNRPM, 1);
            }
            return null;
        }

        /// <summary>
        /// Gives an empty string for a missing catalog row, so the cell shows blank instead of the
        /// lookup throwing.
        /// </summary>
        private static string PartNumber(WWDFService.DSProblemSolution.CatalogHeaderRow part)
        {
            return part != null ? part.sPartNumber : "";
        }

        /// <summary>
        /// Fills the header first and then the drives, the order the drive reader needs for the
        /// survey-wide defaults.
        /// </summary>
        private void CopyExcelDataToSurvey(object[,] headerValueArray, object[,] problemValueArray)
        {
        //Need two arrays of data. Each take into account headers that will be different based on whether single solution,
        //multiple drive test, or multiple drive+belt
                fillHeader(headerValueArray);
                fillDriveProblems3(problemValueArray);
        }
        /// <summary>
        /// The one-array form that ReadBatchFromExcel calls once for each drive sheet, after the
        /// Info sheet has been read.
        /// </summary>
        private void CopyExcelDataToSurvey(object[,] problemValueArray)
        {
            fillDriveProblems3(problemValueArray);
        }

        /// <summary>
        /// Flattens the Info sheet row by row into one string list, with empty cells stored as "",
        /// then finds each label by exact text. A label's value is the next item, which is the cell
        /// to its right, or the first cell of the next row when the label sits in the last used
        /// column. Only the first occurrence of each label counts.
        /// </summary>
        private void fillHeader(object[,] myValueArray)
        {
            // The list has one slot per cell of the used range, and the loops start at 1 because
            // Value2 arrays are 1-based.
            string[] itemArray = new string[myValueArray.GetLength(1) * myValueArray.GetLength(0)];
            // Offset 1 means a label's value is the item right after it in the flattened list.
            int offset = 1;
            int itemCount = 0;
            for (int i = 1; i <= myValueArray.GetLength(0); i++)
            {

                for (int j = 1; j <= myValueArray.GetLength(1); j++)
                {
                 
                        if (myValueArray[i, j] != null)
                        {
                            itemArray[itemCount++] = myValueArray[i, j].ToString();
                        }
                        else
                        {
                            itemArray[itemCount++] = "";
                        }
                }
                
            }
////Survey Info
            //Get Survey Name
            int surveyNameIndex = Array.FindIndex<string>(itemArray, item => item == "Survey Name");
            //Get Designed for
            int designForIndex = Array.FindIndex(itemArray, item => item == "Design For:");
            //Get Contact Name
            int contactNameIndex = Array.FindIndex(itemArray, item => item == "Name");
            //Get Contact Company
            int contactCompanyIndex = Array.FindIndex(itemArray, item => item == "Company");
            //Get Contact Phone
            int contactPhoneIndex = Array.FindIndex(itemArray, item => item == "Phone");
            //Get Contact Email
            int contactEmailIndex = Array.FindIndex(itemArray, item => item == "E-mail");
            //Sort by:
            int sortByIndex = Array.FindIndex(itemArray, item => item == "Sort by:");
////Belt Lines
            //Product Market 1
            int prodMarket1Index = Array.FindIndex(itemArray, item => item == "Product Market 1:");
            //Product Market 2
            int prodMarket2Index = Array.FindIndex(itemArray, item => item == "Product Market 2:");
            //Product Market 3
            int prodMarket3Index = Array.FindIndex(itemArray, item => item == "Product Market 3:");
            //Single Belts OK
            int singlesOkIndex = Array.FindIndex(itemArray, item => item == "Single Belts OK?");
            //PowerBand OK
            int powerBandOkIndex = Array.FindIndex(itemArray, item => item == "PowerBand OK?");
            //ProductType 1:
            int prodType1Index = Array.FindIndex(itemArray, item => item == "ProductType 1:");
            //ProductType 2:
            int prodType2Index = Array.FindIndex(itemArray, item => item == "ProductType 2:");
            //ProductType 3
            int prodType3Index = Array.FindIndex(itemArray, item => item == "ProductType 3");
            //ProductLine 1:
            int prodLine1Index = Array.FindIndex(itemArray, item => item == "ProductLine 1:");
            //ProductLine 2:
            int prodLine2Index = Array.FindIndex(itemArray, item => item == "ProductLine 2:");
            //ProductLine 3
            int prodLine3Index = Array.FindIndex(itemArray, item => item == "ProductLine 3");
            //CrossSection 1:
            int crossSection1Index = Array.FindIndex(itemArray, item => item == "CrossSection 1:");
            //CrossSection 2:
            int crossSection2Index = Array.FindIndex(itemArray, item => item == "CrossSection 2:");
            //CrossSection 3
            int crossSection3Index = Array.FindIndex(itemArray, item => item == "CrossSection 3");

            string[] prodMarkets = new string[5];
            string[] xSects = new string[100];
//******Create Survey
            mySurvey.CustomerContactInfo = new Contact();
            mySurvey.DesiredSurveyBelts.Clear();
            //PreparerInfo
            if (surveyNameIndex != -1 && itemArray[surveyNameIndex + offset] != null && itemArray[surveyNameIndex + offset] != "")
            {
                mySurvey.Name = itemArray[surveyNameIndex + offset];
            }
            if (contactNameIndex != -1 && itemArray[contactNameIndex + offset] != null && itemArray[contactNameIndex + offset] != "")
            {
                // The name is split on spaces only: the first word becomes the first name and the
                // second the last name, and further words are dropped, so "A B C" gives A and B.
                // Unlike PreparerName, a comma gets no special treatment here.
                string name = itemArray[contactNameIndex + offset];
                char[] delim = { ' ' };
                string[] personNames = name.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                if (personNames.Length > 0 && personNames[0] != null)
                {
                    mySurvey.ContactInfo.FirstName = personNames[0];
                    if (personNames.Length > 1 && personNames[1] != null)
                    {
                        mySurvey.ContactInfo.LastName = personNames[1].Trim();
                    }
                }
            }
            if (contactCompanyIndex != -1 && itemArray[contactCompanyIndex + offset] != null && itemArray[contactCompanyIndex + offset] != "")
            {
                mySurvey.ContactInfo.Company = itemArray[contactCompanyIndex + offset];
            }
            if (contactPhoneIndex != -1 && itemArray[contactPhoneIndex + offset] != null && itemArray[contactPhoneIndex + offset] != "")
            {
                this.mySurvey.ContactInfo.PhoneNum = itemArray[contactPhoneIndex + offset];
            }
            if (contactEmailIndex != -1 && itemArray[contactEmailIndex + offset] != null && itemArray[contactEmailIndex + offset] != "")
            {
                // The e-mail is stored as both the registration and the display address.
                mySurvey.ContactInfo.RegistrationEmailAddress = itemArray[contactEmailIndex + offset];
                mySurvey.ContactInfo.DisplayEmailAddress = mySurvey.ContactInfo.RegistrationEmailAddress;
            }
            //Sort By
            if (sortByIndex != -1 && itemArray[sortByIndex + offset] != null && itemArray[sortByIndex + offset] != "")
            {
                // SortBy is kept as text; fillDriveProblems2 later parses it as a sort criterion
                // for rows that give none.
                mySurvey.SortBy = itemArray[sortByIndex + offset];
            }

            //Market
            int numMarkets = 0;

            if (prodMarket1Index != -1 && itemArray[prodMarket1Index + offset] != null && itemArray[prodMarket1Index + offset] != "")
            {

                //market1

                prodMarkets[numMarkets++] = itemArray[prodMarket1Index + offset];

            }
            //Singles OK
            if (singlesOkIndex != -1 && itemArray[singlesOkIndex + offset] != null && itemArray[singlesOkIndex + offset] != null)
            {
                // Only exactly "no" (case-sensitive) turns singles off. Anything else, an empty
                // cell included, turns them on.
                if (itemArray[singlesOkIndex + offset] == "no")
                {
                    mySurvey.UseSingles = false;
                }
                else
                {
                    mySurvey.UseSingles = true;
                }
            }
            //PowerBand
            if (powerBandOkIndex != -1 && itemArray[powerBandOkIndex + offset] != null && itemArray[powerBandOkIndex + offset] != "")
            {
                // For power bands an empty cell leaves the setting unchanged, and any non-empty
                // value other than "no" turns them on.
                if (itemArray[powerBandOkIndex + offset] == "no")
                {
                    mySurvey.UsePowerBands = false;
                }
                else
                {
                    mySurvey.UsePowerBands = true;
                }
            }

            //Add Belt(s)
            string[] belt1 = new string[15];
            // Each desired belt line is a string array: [0] product type, [1] product line, [2]
            // cross section. Slots that are not filled stay null.
            string[] belt2 = new string[15];
            string[] belt3 = new string[15];
            int numBelts = 0;
            //Create Belt Line 1

            if (prodType1Index != -1 && itemArray[prodType1Index + offset] != null && itemArray[prodType1Index + offset] != "")
            {
                // A belt line is stored only when it has a product type. Its product line is added
                // only when given, and its cross section only when the line is given too.
                // Appending to a null slot with += yields just the text.
                belt1[0] = itemArray[prodType1Index + offset];
                if (itemArray[prodLine1Index + offset] != null && itemArray[prodLine1Index + offset] != "")
                {
                    belt1[1] += itemArray[prodLine1Index + offset];
                    if (itemArray[crossSection1Index + offset] != null && itemArray[crossSection1Index + offset] != "")
                    {
                        belt1[2] += itemArray[crossSection1Index + offset];
                    }
                }
                this.mySurvey.DesiredSurveyBelts[numBelts++] = belt1;
            }
            //Bet Line 2 if available
            if (prodType2Index != -1 && itemArray[prodType2Index + offset] != null && itemArray[prodType2Index + offset] != "")
            {
                belt2[0] = itemArray[prodType2Index + offset];
                if (itemArray[prodLine2Index + offset] != null && itemArray[prodLine2Index + offset] != "")
                {
                    belt2[1] += itemArray[prodLine2Index + offset];
                    if (itemArray[crossSection2Index + offset] != null && itemArray[crossSection2Index + offset] != "")
                    {
                        belt2[2] += itemArray[crossSection2Index + offset];
                    }
                }
                this.mySurvey.DesiredSurveyBelts[numBelts++] = belt2;
            }
            //Belt Line 3 if Available
            if (prodType3Index != -1 && itemArray[prodType3Index + offset] != null && itemArray[prodType3Index + offset] != "")
            {
                belt3[0] = itemArray[prodType3Index + offset];
                if (itemArray[prodLine3Index + offset] != null && itemArray[prodLine3Index + offset] != "")
                {
                    belt3[1] += itemArray[prodLine3Index + offset];
                    if (itemArray[crossSection3Index + offset] != null && itemArray[crossSection3Index + offset] != "")
                    {
                        belt3[2] += itemArray[crossSection3Index + offset];
                    }
                }
                this.mySurvey.DesiredSurveyBelts[numBelts++] = belt3;
            }

        }


        /// <summary>
        /// Reads one drive sheet. Row 1 names the columns, and each later row with a Motor Power
        /// value becomes one drive added to the survey; rows without it are skipped. Columns are
        /// found by exact header text, so their order is free, and a missing column falls back to a
        /// default. Numeric cells are cast straight to double, so a text entry in such a column
        /// throws and ends the whole read in ReadBatchFromExcel.
        /// </summary>
        private void fillDriveProblems3(object[,] myValueArray)
        {
            // itemArray[i] holds the header of column i. Slot 0 stays null, so FindIndex returns
            // the column number directly, or -1 when a header is absent.
            string[] itemArray = new string[myValueArray.GetLength(1) + 1];
            int offset = 1;
            int itemCount = 0;
            for (int i = 1; i <= myValueArray.GetLength(1); i++)
            {
                // offset is 1 here, so this condition holds on every pass and only row 1 is
                // copied.
                if (offset == 1)
                {       //Skip First Row

                    if (myValueArray[offset, i] != null)
                    {
                        itemArray[i] = myValueArray[offset, i].ToString();
                    }
                    else
                    {
                        itemArray[i] = "";
                    }
                }
            }
            //Drive Problem Info
            //Get DriveID
            int driveIDIndex = Array.FindIndex<string>(itemArray, item => item == "Drive Id");
            //Get Application
            int applicationIndex = Array.FindIndex(itemArray, item => item == "Application");
            //Get Market
            int marketIndex = Array.FindIndex<string>(itemArray, item => item == "Market");
            //Get Product Line
            int productLineIndex = Array.FindIndex(itemArray, item => item == "Product Line");
            //Get Product Type
            int productTypeIndex = Array.FindIndex(itemArray, item => item == "Product Type");
            //Get Cross Section
            int crossSectionIndex = Array.FindIndex(itemArray, item => item == "Belt Section");
            //Get Sort
            int sortIndex = Array.FindIndex(itemArray, item => item == "Sort Solution by");
            //Get MotorRPM
            int motorSpeedIndex = Array.FindIndex(itemArray, item => item == "Motor Speed");
            //Get HP
            int hpIndex = Array.FindIndex(itemArray, item => item == "Motor Power");
            //Get SF
            int SFIndex = Array.FindIndex(itemArray, item => item == "Service Factor");
            //Get NEMA Y/N
            int NEMAIndex = Array.FindIndex(itemArray, item => item == "Nema standard apply?");
            //Get Gear Box Ratio
            int gearBoxIndex = Array.FindIndex(itemArray, item => item == "Gear Box Speed Ratio");
            //Get Gear Box Shaft Dia
            int gearBoxShaftIndex = Array.FindIndex(itemArray, item => item == "Gear Box Shaft Dia");
            //Get Speed Ratio
            int speedRatioIndex = Array.FindIndex(itemArray, item => item == "SpeedRatio");
            //Get Driven RPM
            int drivenSpeedIndex = Array.FindIndex(itemArray, item => item == "Output Speed");
            //Get Known Belt Pitch
            int beltPitch = Array.FindIndex(itemArray, item => item == "Belt Pitch");
            //Get Known Belt Length
            int beltLength = Array.FindIndex(itemArray, item => item == "Belt Length");
            //Get Known Belt Width
            int beltWidth = Array.FindIndex(itemArray, item => item == "Belt Width");
            //Get Drive Shaft Dia
            int driveShaftDiaIndex = Array.FindIndex(itemArray, item => item == "DriveR Shaft Dia");
            //Get DriveTeeth
            int driveTeethIndex = Array.FindIndex(itemArray, item => item == "DriveR Teeth");
            //Get Driver OD
            int driveODIndex = Array.FindIndex(itemArray, item => item == "DriveR OD");
            //Get Min CD
            int cdMinIndex = Array.FindIndex(itemArray, item => item == "CD Min");
            //Get Nominal CD
            int cdNominalIndex = Array.FindIndex(itemArray, item => item == "CD Nominal");
            //Get Max CD
            int cdMaxIndex = Array.FindIndex(itemArray, item => item == "CD Max");
            //Get Driven OD
            int drivenODIndex = Array.FindIndex(itemArray, item => item == "DriveN OD");
            //Get Driven Teeth
            int drivenTeethIndex = Array.FindIndex(itemArray, item => item == "DriveN Teeth");
            //Get Driven Shaft Dia
            int drivenShaftIndex = Array.FindIndex(itemArray, item => item == "DriveN Shaft Dia");

            // Data starts at row 2. Count numbers the drives that were made, not the rows that
            // were read.
            offset = 2;
            int Count = 0;
            while (offset <= myValueArray.GetLength(0))
            {
                // Each drive starts with no known belt, pulley size or cross section, and copies
                // the survey's power band and singles choices taken from the Info sheet.
                DriveProblemBase driveProb = new DriveProblemBase();
                driveProb.ProblemNumber = (Count);
                driveProb.KnownBelt = false;
                driveProb.KnownBeltLength = new BeltLen();
                driveProb.KnownBeltWidth = new BeltWidth();
                driveProb.KnownDnSize = false;
                driveProb.KnownDrSize = false;
                driveProb.KnownXSect = new CrossSect();
                driveProb.CD = new Length();
                driveProb.ConsiderPwrBand = mySurvey.UsePowerBands;
                driveProb.ConsiderSingles = mySurvey.UseSingles;

                string productMarket = null;
                string productLine =null;
                string productType = null;
                string crossSection =  null;
                //Start filling in survey
//Set HP
                if (hpIndex != -1 && myValueArray[offset, hpIndex] != null)
                {

                    // Motor power is required, since it decides whether the row becomes a drive at
                    // all. The peak power is set 10 % higher: 20 gives 22.
                    driveProb.HP.Value = (double)myValueArray[offset, hpIndex];
                    driveProb.HPPeak.Value = 1.1 * driveProb.HP.Value;
                    if(applicationIndex != -1)
                    {
                        if (myValueArray[offset,applicationIndex] != null)
                        {
                            myValueArray[offset, applicationIndex].ToString();
                        }
                    }

                    //Set Drive ID
                    if(driveIDIndex != -1)
                    {
                        // A blank Drive Id cell leaves the ID unset, even when an Application
                        // value is present.
                        if (myValueArray[offset, driveIDIndex] != null)
                        {
                            if (itemArray.Contains("Application") && myValueArray[offset, applicationIndex] != null)
                            {
                                // The ID joins column 1, the Drive Id cell and, when present, the
                                // Application cell with spaces: "3", "Fan" and "Mixer" give "3 Fan
                                // Mixer". A null column 1 gives an empty first part here.
                                driveProb.DriveID = myValueArray[offset, 1]?.ToString() + " " + myValueArray[offset, driveIDIndex].ToString() + " " + myValueArray[offset, applicationIndex].ToString();
                            }
                            else
                            {
                                driveProb.DriveID = myValueArray[offset, 1]?.ToString() + " " + myValueArray[offset, driveIDIndex].ToString();
                            }
                        }
                        
                    }
                    else if(applicationIndex != -1)
                    {
                        // With no Drive Id column, the ID is column 1 plus the Application cell; a
                        // blank Application cell leaves the ID unset.
                        if (itemArray.Contains("Application") && myValueArray[offset, applicationIndex] != null)
                        {
                            driveProb.DriveID = myValueArray[offset, 1].ToString() + " " + myValueArray[offset, applicationIndex].ToString();
                        }
                    }
                    else
                    {

                        // With neither column, the ID is column 1 alone.
                        driveProb.DriveID = myValueArray[offset, 1].ToString();
                    }
                    //set product market

                    if (marketIndex != -1)
                    {   
                        if (myValueArray[offset, marketIndex] != null)
                        {
                            // A blank or missing Market falls back to the program's product market
                            // name, which the V-belt match below compares with each catalog line's
                            // market.
                            productMarket = myValueArray[offset, marketIndex].ToString();
                        }
                        else
                        {
                            productMarket = Program.ProgramSettings.ProductMarketName;
                        }
                    }
                    else
                    {
                        productMarket = Program.ProgramSettings.ProductMarketName;
                    }
                    
                    

                    //check product type
                    if (productTypeIndex != -1 && myValueArray[offset, productTypeIndex] != null)
                    {
                        // The product type text decides the belt family below: it has to contain
                        // "Synchronous" or "V Belt" to match any catalog line.
                        productType = myValueArray[offset, productTypeIndex].ToString();
                    }
                       
                    //check product line
                    if (productLineIndex != -1)
                    {
                        // With a product type but a blank line, the line becomes "ALL", which
                        // matches every product line of that type in the belt search below.
                        if (myValueArray[offset, productLineIndex] != null)
                        {
                            productLine = myValueArray[offset, productLineIndex].ToString();
                        }
                        else if (productType != null && myValueArray[offset, productLineIndex] == null)
                        {
                            productLine = "ALL";
                        }
                    }
                    //check cross section
                    if (crossSectionIndex != -1)
                    {
                        if (myValueArray[offset, crossSectionIndex] != null)
                        {
                            // Once the line is "ALL", the section is "ALL" too, even when a
                            // section is given. A blank section with a known line also becomes
                            // "ALL".
                            if (productLine == "ALL")
                            {
                                crossSection = "ALL";
                            }
                            else
                            {
                                crossSection =  myValueArray[offset, crossSectionIndex].ToString();
                            }
                        }
                        else if (productLine != null && myValueArray[offset, crossSectionIndex] == null)
                        {

                            crossSection = "ALL";

                        }
                    }
                    
                    //Sort Criteria
                    if (sortIndex != -1 && myValueArray[offset, sortIndex] != null)
                    {

                            // The text must be a SortCriteria name written exactly as declared,
                            // since this Enum.Parse overload is case-sensitive; anything else
                            // throws and ends the read.
                            driveProb.SolutionSortCriteria = (Midelor.DF.SortCriteria)Enum.Parse(typeof(Midelor.DF.SortCriteria), myValueArray[offset, sortIndex].ToString());
                    }
                    //Check Motor RPM
                    if (motorSpeedIndex != -1)
                    {
                        if (myValueArray[offset, motorSpeedIndex] != null && myValueArray[offset, motorSpeedIndex].ToString() != "")
                        {
                            // A given motor speed also sets the peak motor speed. A blank cell or
                            // missing column sets the speed to 1750 rpm and leaves the peak as it
                            // was.
                            driveProb.MotorRPM = (double)myValueArray[offset, motorSpeedIndex];
                            driveProb.MotorRPMPeak = driveProb.MotorRPM;
                        }
                        else
                        {
                            driveProb.MotorRPM = 1750.0;
                        }
                    }
                    else
                    {
                        driveProb.MotorRPM = 1750.0;
                    }
                    //Check SF
                    if (SFIndex != -1)
                    {
                        if (myValueArray[offset, SFIndex] != null)
                        {

                            // A given service factor applies to all three factor sets and marks
                            // them manual. A blank cell with the column present sets the
                            // synchronous and low-speed factors to 1.6 and the V-belt factor to
                            // 1.2. With no column at all the drive keeps its own factors.
                            driveProb.LowSpd_SF.ManualSF = driveProb.SB_SF.ManualSF = driveProb.VB_SF.ManualSF = (double)myValueArray[offset, SFIndex];
                            driveProb.LowSpd_SF.ManualSelection = driveProb.SB_SF.ManualSelection = driveProb.VB_SF.ManualSelection = true;
                        }
                        else
                        {
                            driveProb.SB_SF.ManualSF = driveProb.LowSpd_SF.ManualSF = 1.6;
                            driveProb.VB_SF.ManualSF = 1.2;
                            driveProb.LowSpd_SF.ManualSelection = driveProb.SB_SF.ManualSelection = driveProb.VB_SF.ManualSelection = true;

                        }
                    }

                    //Check NEMA
                    if (NEMAIndex != -1)
                    {
                        if (myValueArray[offset, NEMAIndex] != null)
                        {
                            // Only exactly "yes" selects NEMA; a blank cell, a missing column or
                            // any other text gives non-NEMA.
                            if (myValueArray[offset, NEMAIndex].ToString() == "yes")
                            {
                                driveProb.MotorStandards = ElectricMotorStandardType.Nema;
                            }
                            else
                            {
                                driveProb.MotorStandards = ElectricMotorStandardType.NonNEMA;
                            }
                        }
                        else
                        {
                            driveProb.MotorStandards = ElectricMotorStandardType.NonNEMA;
                        }
                    }
                    else
                    {
                        driveProb.MotorStandards = ElectricMotorStandardType.NonNEMA;
                    }

                    //Check GB Ratio
                    if (gearBoxIndex != -1)
                    {
                        if (myValueArray[offset, gearBoxIndex] != null)
                        {
                            driveProb.GBRatio = (double)myValueArray[offset, gearBoxIndex];
                            // The driver shaft speed is the motor speed reduced by the gearbox
                            // ratio, so 1750 / 2 gives 875 rpm.
                            driveProb.DriverRPM = driveProb.MotorRPM / driveProb.GBRatio;
                            // A given ratio marks the drive as using a gearbox. The peak driver
                            // speed is not set on this path.
                            driveProb.UseGearBox = true;
                        }
                        else
                        {
                            // Without a gearbox ratio the driver turns at motor speed, and its
                            // peak follows the peak motor speed.
                            driveProb.DriverRPM = driveProb.MotorRPM;
                            driveProb.DriverRPMPeak = driveProb.MotorRPMPeak;
                            driveProb.UseGearBox = false;
                        }
                    }
                    else
                    {
                        driveProb.DriverRPM = driveProb.MotorRPM;
                        driveProb.DriverRPMPeak = driveProb.MotorRPMPeak;
                        driveProb.UseGearBox = false;
                    }

                    //Check GB Shaft
                    if (gearBoxShaftIndex != -1 && myValueArray[offset, gearBoxShaftIndex] != null)
                    {
                        // The gearbox shaft diameter is written into the drive's existing
                        // GBShaftDia object.
                        driveProb.GBShaftDia.Value = (double)myValueArray[offset, gearBoxShaftIndex];                               
                    }

                    //Check Driven Speed
                    if (drivenSpeedIndex != -1 && myValueArray[offset, drivenSpeedIndex] != null)
                    {
                        // Output Speed gives the driven speed used by the speed-ratio steps below;
                        // without it DrivenRPM keeps the drive's default.
                        driveProb.DrivenRPM = (double)myValueArray[offset, drivenSpeedIndex];
                    }
                    // Every row gets a ±4 % speed-ratio tolerance, and the driven speed range
                    // below uses the same 4 %.
                    driveProb.SpeedRatioTolNeg = 4.0;
                    driveProb.SpeedRatioTolPos = 4.0;
                    //Check Speed Ratio
                    if (speedRatioIndex != -1)
                    {
                        // With a SpeedRatio column left blank, the ratio comes from the two speeds
                        // and is at least 1, with a direction flag. Driver 1750 and driven 875
                        // give ratio 2, SpeedDown, and a driven range of 840 to 910. Equal speeds
                        // give ratio 1 with neither flag set.
                        if (myValueArray[offset, speedRatioIndex] == null || myValueArray[offset, speedRatioIndex].ToString() == "")
                        {
                            driveProb.DriverRPMPeak = driveProb.DriverRPM;
                            driveProb.DrivenRpmMax = driveProb.DrivenRPM * 1.04;
                            driveProb.DrivenRpmMin = driveProb.DrivenRPM * 0.96;
                            if (driveProb.DrivenRPM < driveProb.DriverRPM)
                            {
                                driveProb.SpeedRatio = driveProb.DriverRPM / driveProb.DrivenRPM;
                                driveProb.SpeedDown = true;
                            }
                            else if (driveProb.DrivenRPM > driveProb.DriverRPM)
                            {
                                driveProb.SpeedRatio = driveProb.DrivenRPM / driveProb.DriverRPM;
                                driveProb.SpeedUp = true;
                            }
                            else
                            {
                                driveProb.DrivenRPM = driveProb.DriverRPM;
                                driveProb.SpeedRatio = 1.0;
                            }

                        }
                        else
                        {
                            // A given ratio is used as it stands. The driven speed is set to the
                            // driver speed with a ±4 % range, and both direction flags are
                            // cleared.
                            driveProb.SpeedDown = false;
                            driveProb.SpeedUp = false;
                            driveProb.SpeedRatio = (double)myValueArray[offset, speedRatioIndex];
                            driveProb.DrivenRPM = driveProb.DriverRPM;
                            driveProb.DrivenRpmMax = 1.04 * driveProb.DrivenRPM;
                            driveProb.DrivenRpmMin = driveProb.DrivenRPM * 0.96;
                            driveProb.SpeedRatioTolNeg = 4.0;
                            driveProb.SpeedRatioTolPos = 4.0;

                        }
                    }
                    else if (driveProb.MotorRPM != 0 && driveProb.DrivenRPM != 0 )
                    {
                        // With no SpeedRatio column the same derivation runs, but only when the
                        // motor and driven speeds are both non-zero. It compares against the
                        // driver speed, which differs from the motor speed after a gearbox: motor
                        // 1750 with ratio 2 gives driver 875, so a driven 875 gives ratio 1.
                        driveProb.DriverRPMPeak = driveProb.DriverRPM; 
                        //Min and Max RPM
                        driveProb.DrivenRpmMax = driveProb.DrivenRPM * 1.04;
                        driveProb.DrivenRpmMin = driveProb.DrivenRPM * 0.96;
                        if (driveProb.DrivenRPM < driveProb.DriverRPM)
                        {
                            driveProb.SpeedRatio = driveProb.DriverRPM / driveProb.DrivenRPM;
                            driveProb.SpeedDown = true;
                        }
                        else if (driveProb.DrivenRPM > driveProb.DriverRPM)
                        {
                            driveProb.SpeedRatio = driveProb.DrivenRPM / driveProb.DriverRPM;
                            driveProb.SpeedUp = true;
                        }
                        else
                        {
                            driveProb.DrivenRPM = driveProb.DriverRPM;
                            driveProb.SpeedRatio = 1.0;
                        }
                    }
                    else
                    {
                        // Otherwise the drive is 1:1 at driver speed, with a ±4 % driven range.
                        driveProb.SpeedDown = false;
                        driveProb.SpeedUp = false;
                        driveProb.SpeedRatio = 1.0;
                        driveProb.DrivenRPM = driveProb.DriverRPM;
                        driveProb.DrivenRpmMax = 1.04 * driveProb.DrivenRPM;
                        driveProb.DrivenRpmMin = driveProb.DrivenRPM * 0.96;
                        driveProb.SpeedRatioTolNeg = 4.0;
                        driveProb.SpeedRatioTolPos = 4.0;
                    }
                    //Center Distances
                    if (cdMinIndex != -1)
                    {
                        // A given minimum center distance is written into the drive's CDMin. A
                        // blank cell or missing column gives a new empty Length and zero tolerance
                        // on that side; the maximum below follows the same rule.
                        if (myValueArray[offset, cdMinIndex] != null)
                        {
                            driveProb.CDMin.Value = (double)myValueArray[offset, cdMinIndex];
                        }
                        else
                        {
                            driveProb.CDMin = new Length();
                            driveProb.CDTolNeg = 0.0;
                        }
                    }
                    else
                    {
                        driveProb.CDMin = new Length();
                        driveProb.CDTolNeg = 0.0;
                    }
                    if (cdMaxIndex != -1)
                    {
                        if (myValueArray[offset, cdMaxIndex] != null)
                        {
                            driveProb.CDMax.Value = (double)myValueArray[offset, cdMaxIndex];
                        }
                        else
                        {
                            driveProb.CDMax = new Length();
                            driveProb.CDTolPos = 0.0;
                        }
                    }
                    else
                    {
                        driveProb.CDMax = new Length();
                        driveProb.CDTolPos = 0.0;
                    }
                    if (cdNominalIndex != -1 && myValueArray[offset, cdNominalIndex] != null)
                    {

                        // The nominal center distance fills in missing limits. With no maximum,
                        // the maximum becomes 110 % and the tolerance 10 %: 30 gives 33. With a
                        // maximum, the tolerance is the percentage above nominal: 30 and 36 give
                        // 20. The minimum mirrors this below, so 30 with a minimum of 27 gives 10.
                        driveProb.CD.Value = (double)myValueArray[offset, cdNominalIndex];
                        if (driveProb.CDMax.Value == 0 && driveProb.CD.Value != 0)
                        {
                            driveProb.CDMax.Value = driveProb.CD.Value * 1.1;
                            driveProb.CDTolPos = 10;
                        }
                        else if (driveProb.CDMax.Value > 0 && driveProb.CD.Value > 0)
                        {
                            driveProb.CDTolPos = 100 * (driveProb.CDMax.Value - driveProb.CD.Value) / driveProb.CD.Value;
                        }
                        if (driveProb.CDMin.Value == 0 && driveProb.CD.Value != 0)
                        {
                            driveProb.CDMin.Value = driveProb.CD.Value * 0.9;
                            driveProb.CDTolNeg = 10;
                        }
                        else if (driveProb.CDMin.Value > 0 && driveProb.CD.Value > 0)
                        {
                            driveProb.CDTolNeg = 100 * (driveProb.CD.Value - driveProb.CDMin.Value) / driveProb.CD.Value;
                        }
                    }





                    //Set Belts
                    string beltPitchText = null;
                    // beltPitchInch and beltPitchText come from the same parse, so beltPitchText
                    // is non-null only when the cell was a whole number, and beltPitchInch is
                    // positive only when that number was.
                    int beltPitchInch = 0;
                    if (beltPitch != -1 && myValueArray[offset, beltPitch] != null)
                    {
                        // The pitch is kept only if the cell parses as a whole number; otherwise
                        // beltPitchText stays null.
                        if (int.TryParse(myValueArray[offset, beltPitch].ToString(), out beltPitchInch))
                        {
                            beltPitchText = myValueArray[offset, beltPitch].ToString();
                        }
                    }
                    //Set Belt Line
                    double beltLengthmm = 0;
                    // A given length or width marks the drive as having one; the belt counts as
                    // known only when both are given. The values are read as plain numbers: the
                    // synchronous match below builds lengths in inches from them, the V-belt match
                    // compares in millimetres.
                    if (beltLength != -1 && myValueArray[offset, beltLength] != null)
                    {
                        driveProb.hasKnownBeltLength = true;
                        beltLengthmm = (double)myValueArray[offset, beltLength];
                    }
                    double beltWidthmm = 0;
                    if (beltWidth != -1 && myValueArray[offset, beltWidth] != null)
                    {
                        driveProb.hasKnownBeltWidth = true;
                        beltWidthmm = (double)myValueArray[offset, beltWidth];
                    }
                    if (driveProb.hasKnownBeltWidth && driveProb.hasKnownBeltLength)
                    {
                        driveProb.KnownBelt = true;
                    }

//**********************************************************************************

                    foreach (Midelor.DF.ProductLine p in Program.BeltData.PLList)
                    {
                        // Every catalog product line is tested. When the row gives line, type and
                        // section (blank ones already turned into "ALL" above), the row's own
                        // choice is used; otherwise the survey's desired belt lines from the Info
                        // sheet are used.
                        if (productLine != null && productType != null && crossSection != null)
                        {
                            // Synchronous: the product type text must contain "Synchronous". A
                            // line matches when its name contains the given line text, and a cross
                            // section when its name contains the given section, or when either one
                            // is "ALL".
                            if (p.Type == BeltType.Sync && productType.Contains("Synchronous"))
                            {

                                if (p.Name.Contains(productLine.Trim()) || productLine.Trim().Contains("ALL"))
                                {
                                    //cross section
                                    foreach (CrossSect crossSect in p.XSectList)
                                    {
                                        if (crossSect.Name.Contains(crossSection) || crossSection.Contains("ALL"))
                                        {
                                            // With both a pitch and a length, only cross sections
                                            // whose name contains the pitch text take part: pitch
                                            // 8 matches any name with "8" in it. The length must
                                            // equal a catalog length to two decimals in inches,
                                            // and the width, when given, must equal one of that
                                            // length's widths the same way.
                                            if ((beltPitchText != null || beltPitchInch > 0) && beltLengthmm > 0)
                                            {
                                                bool foundLength = false;
                                                bool foundWidth = false;
                                                if (crossSect.Name.Contains(beltPitchText))
                                                {
                                                    driveProb.KnownBeltPitch.Value = beltPitchInch;
                                                    driveProb.KnownXSect = crossSect;
                                                    if (!foundLength && beltLengthmm > 0)
                                                    {
                                                        foreach (BeltLen bLen in Program.BeltData.GetBeltLengths(p.Name, crossSect.Name))
                                                        {
                                                            if (Math.Round(new Length(beltLengthmm, LengthUnitType.inch).ConvertTo(LengthUnitType.inch), 2) == Math.Round(bLen.Len.ConvertTo(LengthUnitType.inch), 2))
                                                            {
                                                                driveProb.KnownBeltLength = bLen;
                                                                foundLength = true;
                                                                if (beltWidthmm > 0)
                                                                {
                                                                    List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, crossSect.Name, bLen.Description.ToString());
                                                                    if (Util.IsNotNull(beltWidths))
                                                                    {
                                                                        foreach (BeltWidth bWidth in beltWidths)
                                                                        {
                                                                            Length tempWidth = new Length(beltWidthmm, LengthUnitType.inch);
                                                                            if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.inch), 2))
                                                                            {
                                                                                driveProb.KnownBeltWidth = bWidth;
                                                                                foundWidth = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // The cross section is added to the desired list and
                                                        // set as the known one whether or not the length or
                                                        // width matched. A miss only shows a message, once
                                                        // for each cross section tried.
                                                        driveProb.DesiredCrossSections.Add(crossSect);

                                                        driveProb.KnownXSect = crossSect;
                                                        if (!foundLength)
                                                        {
                                                            MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                        }
                                                        if (!foundWidth)
                                                        {
                                                            MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without both a pitch and a length, every matching
                                                // cross section is added to the desired list.
                                                driveProb.DesiredCrossSections.Add(crossSect);
                                            }
                                        }

                                    }
                                }
                            }
                            else if (p.Type == BeltType.V && productType.Contains("V Belt"))
                            {
                                // V belts: the catalog line's market must equal the row's market
                                // text exactly after trimming. The line matches by containment or
                                // "ALL", and the cross section must equal the section name
                                // exactly, or the section must be "ALL".
                                if (p.ProductMarket.ToString() == productMarket.Trim() && (p.Name.Contains(productLine.Trim()) || productLine.Trim().Contains("ALL")))
                                {
                                    //cross section
                                    foreach (CrossSect crossSect in p.XSectList)
                                    {
                                        if (crossSect.Name == crossSection || crossSection.Contains("ALL"))
                                        {
                                            bool foundLength = false;
                                            bool foundWidth = false;
                                            // Picks the catalog length nearest the given value in
                                            // millimetres. It walks the list in order and stops at
                                            // the first length farther away than the best so far,
                                            // so it relies on the lengths rising. Target 1000 with
                                            // 900, 980, 1020 and 1100: 900 (off by 100) and then
                                            // 980 (off by 20) become best, 1020 ties and changes
                                            // nothing, and 1100 (off by 100) ends the walk on 980.
                                            if (beltLengthmm > 0)
                                            {
                                                List<BeltLen> tempLengths = Program.BeltData.GetBeltLengths(p.Name, crossSect.Name);
                                                BeltLen tempLength = new BeltLen();
                                                // The 1,100,000 mm start value makes the first
                                                // catalog length closer than the start. If no later
                                                // length is ever farther, as when the target lies
                                                // past the last one, nothing is chosen and the
                                                // message below shows.
                                                tempLength.Len.Value = 1100000;
                                                tempLength.Len.Units = LengthUnitType.mm;
                                                foreach (BeltLen tB in tempLengths)
                                                {
                                                    if (foundLength)
                                                    {
                                                        break;
                                                    }

                                                    double dievalTemp = System.Math.Abs(beltLengthmm - tempLength.Len.Value);
                                                    double dievalNext = System.Math.Abs(beltLengthmm - tB.Len.ConvertTo(LengthUnitType.mm));
                                                    if (dievalNext < dievalTemp)
                                                    {
                                                        tempLength = tB;
                                                    }
                                                    if (dievalNext > dievalTemp)
                                                    {
                                                        driveProb.KnownBeltLength = tempLength;
                                                        foundLength = true;
                                                        // The width must match one of the chosen length's
                                                        // widths to two decimals in millimetres, and it is
                                                        // searched only once for each cross section.
                                                        if (beltWidthmm > 0 && !foundWidth)
                                                        {
                                                            List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, crossSect.Name, tempLength.Description.ToString());
                                                            if (Util.IsNotNull(beltWidths))
                                                            {
                                                                foreach (BeltWidth bWidth in beltWidths)
                                                                {
                                                                    Length tempWidth = new Length(beltWidthmm, LengthUnitType.mm);
                                                                    if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.mm), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.mm), 2))
                                                                    {
                                                                        driveProb.KnownBeltWidth = bWidth;
                                                                        foundWidth = true;
                                                                    }
                                                                }
                                                            }
                                                        }


                                                    }

                                                }
                                                // As on the synchronous path, the cross section is
                                                // added and set as known whether or not the length
                                                // and width matched.
                                                driveProb.DesiredCrossSections.Add(crossSect);
                                                driveProb.KnownXSect = crossSect;
                                                if (!foundLength)
                                                {
                                                    MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                }
                                                if (!foundWidth)
                                                {
                                                    MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                }
                                            }
                                            else
                                            {
                                                // Without a length, every matching cross section is
                                                // added to the desired list.
                                                driveProb.DesiredCrossSections.Add(crossSect);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else //no belt line given, use the survey's desired belts
                        {
                            // The fallback when the row leaves line, type or section open: each
                            // desired belt line from the Info sheet is tried, and only synchronous
                            // ones are handled. A missing line or section there is treated as "",
                            // which every name contains, so it matches all lines or all sections.
                            foreach (KeyValuePair<int, string[]> desiredBelt in mySurvey.DesiredSurveyBelts)
                            {
                                if (p.Type == BeltType.Sync && desiredBelt.Value[0].Contains("Synchronous"))
                                {

                                    if (p.Name.Contains((desiredBelt.Value[1] ?? "").Trim()))
                                    {
                                        //cross section
                                        foreach (CrossSect crossSect in p.XSectList)
                                        {
                                            if (crossSect.Name.Contains(desiredBelt.Value[2] ?? "") || desiredBelt.Value[2].Contains("ALL"))
                                            {
                                                // With a pitch and a length, the match works as on
                                                // the row's own path, except that the pitch is
                                                // compared by its number text.
                                                if ((beltPitchText != null || beltPitchInch > 0) && beltLengthmm > 0)
                                                {
                                                    bool foundLength = false;
                                                    bool foundWidth = false;
                                                    if (crossSect.Name.Contains(beltPitchInch.ToString()))
                                                    {
                                                        driveProb.KnownBeltPitch.Value = beltPitchInch;
                                                        driveProb.KnownXSect = crossSect;
                                                        if (!foundLength && beltLengthmm > 0)
                                                        {
                                                            foreach (BeltLen bLen in Program.BeltData.GetBeltLengths(p.Name, crossSect.Name))
                                                            {
                                                                if (Math.Round(new Length(beltLengthmm, LengthUnitType.inch).ConvertTo(LengthUnitType.inch), 2) == Math.Round(bLen.Len.ConvertTo(LengthUnitType.inch), 2))
                                                                {
                                                                    driveProb.KnownBeltLength = bLen;
                                                                    foundLength = true;
                                                                    if (beltWidthmm > 0)
                                                                    {
                                                                        List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, crossSect.Name, bLen.Description.ToString());
                                                                        if (Util.IsNotNull(beltWidths))
                                                                        {
                                                                            foreach (BeltWidth bWidth in beltWidths)
                                                                            {
                                                                                Length tempWidth = new Length(beltWidthmm, LengthUnitType.inch);
                                                                                if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.inch), 2))
                                                                                {
                                                                                    driveProb.KnownBeltWidth = bWidth;
                                                                                    foundWidth = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // Added here once the pitch matched, whether or not
                                                            // the length and width were found; each miss shows
                                                            // its message.
                                                            driveProb.DesiredCrossSections.Add(crossSect);
                                                            if (!foundLength)
                                                            {
                                                                MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                            }
                                                            if (!foundWidth)
                                                            {
                                                                MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A cross section of a matching line that does not
                                                // match the desired section adds the survey's test
                                                // cross sections. When a pitch is given without a
                                                // length, only test sections whose name contains the
                                                // pitch are added; otherwise all of them are. This
                                                // runs once for each such cross section.
                                                if ((beltPitchText != null || beltPitchInch != 0) && beltLengthmm == 0)
                                                {
                                                    foreach (CrossSect testSect in mySurvey.TestCrossSections)
                                                    {
                                                        if (testSect.Name.Contains(beltPitchText) || testSect.Name.Contains(beltPitchInch.ToString()))
                                                        {
                                                            driveProb.DesiredCrossSections.Add(testSect);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (CrossSect c in mySurvey.TestCrossSections)
                                                    {
                                                        driveProb.DesiredCrossSections.Add(c);
                                                    }
                                                }
                                            }

                                        }
                                    }


                                }
                            }
                        }

                        


                    }

                    //Set Drive Part Numbers
                    double tempD = 0;
                    // tempD and tempdVal hold the driver and driven size, as teeth or, when no
                    // teeth are given, as outside diameter, for the speed-ratio step at the end of
                    // the row.
                    double tempdVal = 0;
                    if (driveShaftDiaIndex != -1 && myValueArray[offset, driveShaftDiaIndex] != null)
                    {


                        double dshaft = 0.0625;
                        double facehaft = ConverterTools.ToDouble(myValueArray[offset, driveShaftDiaIndex].ToString(), dshaft);
                        driveProb.DRShaftDia = new Length(facehaft, LengthUnitType.mm);
                    }
                    if (driveTeethIndex != -1 && myValueArray[offset, driveTeethIndex] != null)
                    {
                        int teeth = 0;
                        // Teeth are set only when the cell parses as a whole number, and a
                        // positive count makes the driver size known.
                        if (int.TryParse(myValueArray[offset, driveTeethIndex].ToString(), out teeth))
                        {
                            driveProb.DRSize.Teeth = teeth;
                            tempD = teeth;
                        }
                        if (driveProb.DRSize.Teeth > 0)
                        {
                            driveProb.KnownDrSize = true;
                        }
                    }
                    // The outside diameter is used only when teeth did not already make the size
                    // known, and only when it is positive; the cell is cast straight to double.
                    if (driveODIndex != -1 && myValueArray[offset, driveODIndex] != null && !driveProb.KnownDrSize)
                    {
                        if ((double)myValueArray[offset, driveODIndex] > 0)
                        {
                            driveProb.KnownDrSize = true;
                            driveProb.DRSize.DiaType = Midelor.Shared.Units.DiameterType.outside;
                            driveProb.DRSize.Dia.Value = ((double)myValueArray[offset, driveODIndex]);
                            tempD = (double)myValueArray[offset, driveODIndex];
                        }
                    }
                    //Set Driven Part Numbers
                    if (drivenShaftIndex != -1 && myValueArray[offset, drivenShaftIndex] != null)
                    {
                        double dshaft = 0.0625;
                        double facehaft = ConverterTools.ToDouble(myValueArray[offset, drivenShaftIndex].ToString(), dshaft);
                        driveProb.DNShaftDia = new Length(facehaft, LengthUnitType.mm);
                    }
                    // The driven pulley follows the same rules: teeth first, and the outside
                    // diameter only when no positive teeth count was given.
                    if (drivenTeethIndex != -1 && myValueArray[offset, drivenTeethIndex] != null)
                    {
                        int teeth = 0;
                        if (int.TryParse(myValueArray[offset, drivenTeethIndex].ToString(), out teeth))
                        {
                            driveProb.DNSize.Teeth = teeth;
                            tempdVal = teeth;
                        }
                        if (driveProb.DNSize.Teeth > 0)
                        {
                            driveProb.KnownDnSize = true;
                        }
                    }
                    if (drivenODIndex != -1 && myValueArray[offset, drivenODIndex] != null && !driveProb.KnownDnSize)
                    {
                        if ((double)myValueArray[offset, drivenODIndex] > 0)
                        {
                            driveProb.KnownDnSize = true;
                            driveProb.DNSize.DiaType = Midelor.Shared.Units.DiameterType.outside;
                            driveProb.DNSize.Dia.Value = ((double)myValueArray[offset, drivenODIndex]);
                            tempdVal = (double)myValueArray[offset, drivenODIndex];
                        }
                    }
                    //Speed Ratio
                    //if we know both drive OD's and the speedratio is 1.0 then calculate one
                    if(tempdVal > 0 && tempD > 0)
                    {
                        // When both sizes are known and the ratio is still exactly 1, meaning the
                        // speeds gave no ratio, the ratio comes from the sizes. Driver 30 teeth
                        // and driven 15 give ratio 2 and speed up: a 1750 rpm driver gives 3500
                        // rpm driven, with a range of 3360 to 3640.
                        if(driveProb.SpeedRatio == 1.0)
                        {
                            if(tempD > tempdVal)
                            {
                                driveProb.SpeedRatio = (double)(tempD / tempdVal);
                                driveProb.DrivenRPM = driveProb.DriverRPM * driveProb.SpeedRatio;
                                driveProb.SpeedDown =false;
                                driveProb.SpeedUp = true;
                            }
                            else
                            {
                                // A driven pulley at least as large as the driver gives a speed
                                // down: driven 60 teeth and driver 30 give ratio 2, so 1750 rpm
                                // becomes 875. Equal sizes land here with ratio 1 and SpeedDown
                                // set.
                                driveProb.SpeedRatio = (double)(tempdVal / tempD);
                                driveProb.DrivenRPM = driveProb.DriverRPM / driveProb.SpeedRatio;
                                driveProb.SpeedDown =true;
                                driveProb.SpeedUp = false;
                            }
                            driveProb.DrivenRpmMax = driveProb.DrivenRPM * 1.04;
                            driveProb.DrivenRpmMin = driveProb.DrivenRPM * 0.96;
                            // DrivenRPM2 is given the same derived driven speed.
                            driveProb.DrivenRPM2 = driveProb.DrivenRPM;
                        }
                        
                        
                    }
                    // Modified is cleared so the new drive does not count as edited, and AddDrive
                    // appends it to the survey in row order.
                    driveProb.Modified = false;
                    mySurvey.AddDrive(driveProb);
                    offset++;
                    Count++;
                }
                else
                {
                    // A row without motor power is passed over without making a drive; the loop
                    // ends after the last row of the used range.
                    offset++;
                }





            } //while loop


        }
        /// <summary>
        /// Loops through given arrays for values found under given titles.
        /// </summary>
        /// <param name="myValueArray"></param>
        private void fillDriveProblems2(object[,] myValueArray)
        {
            // Positional reader for a fixed column layout. Data starts at row 5, column 1 must be
            // filled for a row to become a drive, and every later field sits in a fixed column.
            // Each field step moves the column on by exactly one whether the cell is filled or
            // blank, which keeps the columns aligned. Any exception ends the read silently and
            // keeps the drives already added.
            try
            {
                if (myValueArray != null)
                {
                    // Rows 1 to 4 hold titles. The loop ends at the first row index that is not
                    // below the array's row count.
                    int row = 5;
                    bool foundError = false;
                    int problemNumber = 0;
                    //skip title row and extra header
                    while (!foundError)
                    {
                        int column = 1;
                        if (row < myValueArray.GetLength(0))
                        {
                            if (myValueArray[row, column++] != null)
                            {
                                DriveProblemBase myDrive = new DriveProblemBase();
                                myDrive.ProblemNumber = (problemNumber);
                                myDrive.KnownBelt = false;
                                myDrive.KnownBeltLength = new BeltLen();
                                myDrive.KnownBeltWidth = new BeltWidth();
                                myDrive.KnownDnSize = false;
                                myDrive.KnownDrSize = false;
                                myDrive.KnownXSect = new CrossSect();
                                myDrive.ConsiderPwrBand = mySurvey.UsePowerBands;
                                myDrive.ConsiderSingles = mySurvey.UseSingles;
                                //Set ID
                                if (myValueArray[row, column] != null)
                                {
                                    // When column 2 is filled, columns 2 and 3 form the ID.
                                    // Otherwise the ID is column 1 plus column 3, or column 1
                                    // alone, and in every case the next field is read from column
                                    // 4.
                                    myDrive.DriveID = myValueArray[row, column++].ToString() + " " + myValueArray[row, column++].ToString();
                                }
                                else
                                {
                                    column++;
                                    if (myValueArray[row, column] != null)
                                    {
                                        myDrive.DriveID = myValueArray[row, 1].ToString() + " " + myValueArray[row, 3].ToString();
                                    }
                                    else
                                    {
                                        myDrive.DriveID = myValueArray[row, 1].ToString();
                                    }
                                    if (column <= 3)
                                    {
                                        column = 4;
                                    }

                                }
                                //Set Product Market
                                string productMarket = null;
                                string productLine = null;
                                string productType = null;
                                string crossSect = null;
                                // Columns 4 to 7 give market, product line, product type and cross
                                // section; a given section marks the belt as known.
                                if (myValueArray[row, column] != null)
                                {
                                    productMarket = myValueArray[row, column++].ToString();
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Product Line
                                if (myValueArray[row, column] != null)
                                {
                                    productLine = myValueArray[row, column++].ToString();
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Product Type
                                if (myValueArray[row, column] != null)
                                {
                                    productType = myValueArray[row, column++].ToString();

                                }
                                else
                                {
                                    column++;
                                }
                                //Set Cross Section
                                if (myValueArray[row, column] != null)
                                {
                                    crossSect = myValueArray[row, column++].ToString();
                                    myDrive.KnownBelt = true;
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Sort
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 8 is the sort criterion: the row's text, or the Info
                                    // sheet's SortBy when the cell is blank. Both go through
                                    // Enum.Parse, and a name it does not know throws.
                                    myDrive.SolutionSortCriteria = (Midelor.DF.SortCriteria)Enum.Parse(typeof(Midelor.DF.SortCriteria), myValueArray[row, column++].ToString());
                                }
                                else
                                {
                                    if (mySurvey.SortBy != null)
                                    {
                                        myDrive.SolutionSortCriteria = (Midelor.DF.SortCriteria)Enum.Parse(typeof(Midelor.DF.SortCriteria), mySurvey.SortBy);
                                    }
                                    column++;
                                }
                                //Set Driven RPM
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 9 is the driven speed, with the motor fixed at 1750
                                    // rpm and a ±10 % range: 500 gives 450 to 550. A blank cell
                                    // still sets the motor to 1750.
                                    myDrive.MotorRPM = 1750;
                                    myDrive.MotorRPMPeak = 1750;

                                    myDrive.DrivenRPM = (double)myValueArray[row, column++];
                                    myDrive.DrivenRpmMin = 0.9 * myDrive.DrivenRPM;
                                    myDrive.DrivenRpmMax = 1.1 * myDrive.DrivenRPM;
                                }
                                else
                                {
                                    myDrive.MotorRPM = 1750;
                                    column++;
                            }
                                //Set HP
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 10 is power with a peak 10 % higher, column 11 the
                                    // service factor with the same defaults as the sheet reader,
                                    // and column 12 the NEMA answer, where only "yes" selects
                                    // NEMA.
                                    myDrive.HP.Value = (double)myValueArray[row, column++];
                                    myDrive.HPPeak.Value = 1.1 * myDrive.HP.Value;
                                }
                                else
                                {
                                    column++;
                                }
                                //Set SF
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.LowSpd_SF.ManualSF = myDrive.SB_SF.ManualSF = myDrive.VB_SF.ManualSF = (double)myValueArray[row, column++];
                                    myDrive.LowSpd_SF.ManualSelection = myDrive.SB_SF.ManualSelection = myDrive.VB_SF.ManualSelection = true;

                                }
                                else
                                {
                                    myDrive.SB_SF.ManualSF = myDrive.LowSpd_SF.ManualSF = 1.6;
                                    myDrive.VB_SF.ManualSF = 1.2;
                                    myDrive.LowSpd_SF.ManualSelection = myDrive.SB_SF.ManualSelection = myDrive.VB_SF.ManualSelection = true;
                                    column++;
                                }
                                //Set NEMA
                                if (myValueArray[row, column] != null)
                                {
                                    if (myValueArray[row, column++].ToString() == "yes")
                                    {
                                        myDrive.MotorStandards = ElectricMotorStandardType.Nema;
                                    }
                                    else
                                    {
                                        myDrive.MotorStandards = ElectricMotorStandardType.NonNEMA;
                                    }
                                }
                                else
                                {
                                    myDrive.MotorStandards = ElectricMotorStandardType.NonNEMA;
                                    column++;
                                }
                                //Set GR
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 13 is the gearbox ratio; a blank cell means the motor
                                    // drives directly at its own speed.
                                    myDrive.GBRatio = (double)myValueArray[row, column++];
                                    myDrive.DriverRPM = myDrive.GBRatio * myDrive.MotorRPM;
                                    myDrive.UseGearBox = true;
                                }
                                else
                                {
                                    myDrive.DriverRPM = myDrive.MotorRPM;
                                    myDrive.DriverRPMPeak = myDrive.MotorRPMPeak;
                                    myDrive.UseGearBox = false;
                                    column++;
                                }
                                //Set GB Shaft Dia
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 14 is the gearbox shaft diameter.
                                    myDrive.GBShaftDia.Value = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Speed Ratio

                                myDrive.SpeedRatioTolNeg = 4.0;
                                myDrive.SpeedRatioTolPos = 4.0;
                                // Column 15 is read as the driven speed again, replacing column
                                // 9's value and narrowing the range to ±4 %. The ratio, at least
                                // 1, comes from comparing it with the motor speed: 1750 and 700
                                // give 2.5 with speed down.
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.DrivenRPM = (double)myValueArray[row, column++];
                                    myDrive.DriverRPMPeak = myDrive.DriverRPM;
                                    //Min and Max RPM
                                    myDrive.DrivenRpmMax = myDrive.DrivenRPM * 1.04;
                                    myDrive.DrivenRpmMin = myDrive.DrivenRPM * 0.96;
                                    if (myDrive.DrivenRPM < myDrive.MotorRPM)
                                    {
                                        myDrive.SpeedRatio = myDrive.MotorRPM / myDrive.DrivenRPM;
                                        myDrive.SpeedDown = true;
                                    }
                                    else if (myDrive.DrivenRPM > myDrive.MotorRPM)
                                    {
                                        myDrive.SpeedRatio = myDrive.DrivenRPM / myDrive.MotorRPM;
                                        myDrive.SpeedUp = true;
                                    }
                                    else
                                    {
                                        myDrive.DrivenRPM = myDrive.DriverRPM;
                                        myDrive.SpeedRatio = 1.0;
                                    }
                                }
                                else
                                {
                                    myDrive.SpeedDown = false;
                                    myDrive.SpeedUp = false;
                                    myDrive.SpeedRatio = 1.0;
                                    myDrive.DrivenRPM = myDrive.DriverRPM;
                                    myDrive.DrivenRpmMax = 1.04 * myDrive.DrivenRPM;
                                    myDrive.DrivenRpmMin = myDrive.DrivenRPM * 0.96;

                                    myDrive.SpeedRatioTolNeg = 4.0;
                                    myDrive.SpeedRatioTolPos = 4.0;
                                    column++;
                                }
                                //Set Driven Shaft Dia
                                if (myValueArray[row, column] != null)
                                {
                                    // Column 16 is the driven shaft diameter, and columns 17 to 19
                                    // are the minimum, nominal and maximum center distance.
                                    myDrive.DNShaftDia.Value = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Min CD
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.CDMin.Value = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Nominal CD
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.CD.Value = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Max CD
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.CDMax.Value = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }

                                // With a nominal but no maximum, the maximum becomes 110 % of
                                // nominal with 10 % tolerance; with no minimum, 90 % with 10 %
                                // tolerance.
                                if (myDrive.CDMax.Value == 0 && myDrive.CD.Value != 0)
                                {
                                    myDrive.CDMax.Value = myDrive.CD.Value * 1.1;
                                    myDrive.CDTolPos = 10;
                                }
                                else if (myDrive.CDMax.Value > 0 && myDrive.CD.Value > 0)
                                {
                                    myDrive.CDTolPos = myDrive.CD.Value / myDrive.CDMin.Value;
                                }
                                if (myDrive.CDMin.Value == 0 && myDrive.CD.Value != 0)
                                {
                                    myDrive.CDMin.Value = myDrive.CD.Value * 0.9;
                                    myDrive.CDTolNeg = 10;
                                }
                                else if (myDrive.CDMin.Value > 0 && myDrive.CD.Value > 0)
                                {
                                    myDrive.CDTolNeg = myDrive.CD.Value / myDrive.CDMin.Value;
                                }
                                //Set Belts
                                string beltPitchText = "";
                                // Columns 20 to 22 are pitch, length and width. Any filled pitch
                                // cell marks the belt known. beltPitchText starts as "" rather
                                // than null, so the fallback's not-null pitch tests below pass,
                                // and an empty pitch text is contained in every name.
                                int beltPitchInch = 0;
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.KnownBelt = true;
                                    if (int.TryParse(myValueArray[row, column].ToString(), out beltPitchInch))
                                    {
                                        beltPitchText = myValueArray[row, column].ToString();
                                    }
                                    column++;
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Belt Line
                                double beltLengthmm = 0;
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.hasKnownBeltLength = true;
                                    beltLengthmm = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }
                                double beltWidthmm = 0;
                                if (myValueArray[row, column] != null)
                                {
                                    myDrive.hasKnownBeltWidth = true;
                                    beltWidthmm = (double)myValueArray[row, column++];
                                }
                                else
                                {
                                    column++;
                                }

                                // The belt search works as in the sheet reader, except that a line
                                // does not match on "ALL" and the synchronous path needs a
                                // positive pitch.
                                foreach (Midelor.DF.ProductLine p in Program.BeltData.PLList)
                                {
                                    if (productLine != null && productType != null && crossSect != null)
                                    {
                                        if (p.Type == BeltType.Sync && productType.Contains("Synchronous"))
                                        {

                                            if (p.Name.Contains(productLine.Trim()))
                                            {
                                                //cross section
                                                foreach (CrossSect crossSect1 in p.XSectList)
                                                {
                                                    if (crossSect1.Name.Contains(crossSect) || crossSect.Contains("ALL"))
                                                    {
                                                        if (beltPitchInch > 0 && beltLengthmm > 0)
                                                        {
                                                            bool foundLength = false;
                                                            bool foundWidth = false;
                                                            if (crossSect1.Name.Contains(beltPitchInch.ToString()))
                                                            {
                                                                myDrive.KnownBeltPitch.Value = beltPitchInch;
                                                                myDrive.KnownXSect = crossSect1;
                                                                if (!foundLength && beltLengthmm > 0)
                                                                {
                                                                    foreach (BeltLen bLen in Program.BeltData.GetBeltLengths(p.Name, crossSect1.Name))
                                                                    {
                                                                        if (Math.Round(new Length(beltLengthmm, LengthUnitType.inch).ConvertTo(LengthUnitType.inch), 2) == Math.Round(bLen.Len.ConvertTo(LengthUnitType.inch), 2))
                                                                        {
                                                                            myDrive.KnownBeltLength = bLen;
                                                                            foundLength = true;
                                                                            if (beltWidthmm > 0)
                                                                            {
                                                                                List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, crossSect1.Name, bLen.Description.ToString());
                                                                                if (Util.IsNotNull(beltWidths))
                                                                                {
                                                                                    foreach (BeltWidth bWidth in beltWidths)
                                                                                    {
                                                                                        Length tempWidth = new Length(beltWidthmm, LengthUnitType.inch);
                                                                                        if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.inch), 2))
                                                                                        {
                                                                                            myDrive.KnownBeltWidth = bWidth;
                                                                                            foundWidth = true;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    myDrive.DesiredCrossSections.Add(crossSect1);

                                                                    myDrive.KnownXSect = crossSect1;
                                                                    if (!foundLength)
                                                                    {
                                                                        MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                                    }
                                                                    if (!foundWidth)
                                                                    {
                                                                        MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            myDrive.DesiredCrossSections.Add(crossSect1);
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                        else if (p.Type == BeltType.V && productType.Contains("V Belt"))
                                        {
                                            if (p.ProductMarket.ToString() == productMarket.Trim() && p.Name.Contains(productLine.Trim()))
                                            {
                                                //cross section
                                                foreach (CrossSect crossSect1 in p.XSectList)
                                                {
                                                    if (crossSect1.Name == crossSect || crossSect.Contains("ALL"))
                                                    {
                                                        bool foundLength = false;
                                                        bool foundWidth = false;
                                                        if (beltLengthmm > 0)
                                                        {
                                                            List<BeltLen> tempLengths = Program.BeltData.GetBeltLengths(p.Name, crossSect1.Name);
                                                            BeltLen tempLength = new BeltLen();
                                                            tempLength.Len.Value = 1100000;
                                                            tempLength.Len.Units = LengthUnitType.mm;
                                                            foreach (BeltLen tB in tempLengths)
                                                            {
                                                                if (foundLength)
                                                                {
                                                                    break;
                                                                }

                                                                double dievalTemp = System.Math.Abs(beltLengthmm - tempLength.Len.Value);
                                                                double dievalNext = System.Math.Abs(beltLengthmm - tB.Len.ConvertTo(LengthUnitType.mm));
                                                                if (dievalNext < dievalTemp)
                                                                {
                                                                    tempLength = tB;
                                                                }
                                                                if (dievalNext > dievalTemp)
                                                                {
                                                                    myDrive.KnownBeltLength = tempLength;
                                                                    foundLength = true;
                                                                    if (beltWidthmm > 0 && !foundWidth)
                                                                    {
                                                                        List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, crossSect1.Name, tempLength.Description.ToString());
                                                                        if (Util.IsNotNull(beltWidths))
                                                                        {
                                                                            foreach (BeltWidth bWidth in beltWidths)
                                                                            {
                                                                                Length tempWidth = new Length(beltWidthmm, LengthUnitType.mm);
                                                                                if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.mm), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.mm), 2))
                                                                                {
                                                                                    myDrive.KnownBeltWidth = bWidth;
                                                                                    foundWidth = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }


                                                                }

                                                            }
                                                            myDrive.DesiredCrossSections.Add(crossSect1);
                                                            myDrive.KnownXSect = crossSect1;
                                                            if (!foundLength)
                                                            {
                                                                MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                            }
                                                            if (!foundWidth)
                                                            {
                                                                MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                            }

                                                        }
                                                        else
                                                        {
                                                            myDrive.DesiredCrossSections.Add(crossSect1);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The same fallback to the Info sheet's desired belt lines
                                        // as in the sheet reader, again for synchronous lines
                                        // only.
                                        foreach (KeyValuePair<int, string[]> desiredBelt in mySurvey.DesiredSurveyBelts)
                                        {
                                            if (p.Type == BeltType.Sync && desiredBelt.Value[0].Contains("Synchronous"))
                                            {

                                                if (p.Name.Contains((desiredBelt.Value[1] ?? "").Trim()))
                                                {
                                                    //cross section
                                                    foreach (CrossSect desiredSect in p.XSectList)
                                                    {
                                                        if (desiredSect.Name.Contains(desiredBelt.Value[2] ?? "") || desiredBelt.Value[2].Contains("ALL"))
                                                        {
                                                            if ((beltPitchText != null || beltPitchInch > 0) && beltLengthmm > 0)
                                                            {
                                                                bool foundLength = false;
                                                                bool foundWidth = false;
                                                                if (desiredSect.Name.Contains(beltPitchInch.ToString()))
                                                                {
                                                                    myDrive.KnownBeltPitch.Value = beltPitchInch;
                                                                    myDrive.KnownXSect = desiredSect;
                                                                    if (!foundLength && beltLengthmm > 0)
                                                                    {
                                                                        foreach (BeltLen bLen in Program.BeltData.GetBeltLengths(p.Name, desiredSect.Name))
                                                                        {
                                                                            if (Math.Round(new Length(beltLengthmm, LengthUnitType.inch).ConvertTo(LengthUnitType.inch), 2) == Math.Round(bLen.Len.ConvertTo(LengthUnitType.inch), 2))
                                                                            {
                                                                                myDrive.KnownBeltLength = bLen;
                                                                                foundLength = true;
                                                                                if (beltWidthmm > 0)
                                                                                {
                                                                                    List<BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(p.Name, desiredSect.Name, bLen.Description.ToString());
                                                                                    if (Util.IsNotNull(beltWidths))
                                                                                    {
                                                                                        foreach (BeltWidth bWidth in beltWidths)
                                                                                        {
                                                                                            Length tempWidth = new Length(beltWidthmm, LengthUnitType.inch);
                                                                                            if (Math.Round(bWidth.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(tempWidth.ConvertTo(LengthUnitType.inch), 2))
                                                                                            {
                                                                                                myDrive.KnownBeltWidth = bWidth;
                                                                                                foundWidth = true;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        myDrive.DesiredCrossSections.Add(desiredSect);
                                                                        if (!foundLength)
                                                                        {
                                                                            MessageBox.Show("did not find a length " + beltLengthmm.ToString());
                                                                        }
                                                                        if (!foundWidth)
                                                                        {
                                                                            MessageBox.Show("did not find a width " + beltWidthmm.ToString());
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((beltPitchText != null || beltPitchInch != 0) && beltLengthmm == 0)
                                                            {
                                                                foreach (CrossSect testSect in mySurvey.TestCrossSections)
                                                                {
                                                                    if (testSect.Name.Contains(beltPitchText) || testSect.Name.Contains(beltPitchInch.ToString()))
                                                                    {
                                                                        myDrive.DesiredCrossSections.Add(testSect);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                foreach (CrossSect c in mySurvey.TestCrossSections)
                                                                {
                                                                    myDrive.DesiredCrossSections.Add(c);
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }



                                    }
                                }

                                //Set DriveR Shaft Dia
                                double tempD = 0;
                                double tempdVal = 0;
                                // Columns 23 to 25 are the driver shaft, the driver teeth and the
                                // driver diameter. The diameter is taken as a pitch diameter,
                                // unlike the outside diameter of the sheet reader, and it replaces
                                // the teeth in the size used for the ratio even when teeth were
                                // given.
                                if (myValueArray[row, column] != null)
                                {
                                    double facehaft = 0.0625;
                                    double tempWid = ConverterTools.ToDouble(myValueArray[row, column++].ToString(), facehaft);
                                    myDrive.DRShaftDia = new Length(tempWid, LengthUnitType.mm);
                                }
                                else
                                {
                                    column++;
                                }
                                if (myValueArray[row, column] != null)
                                {
                                    int teeth = 0;
                                    if (int.TryParse(myValueArray[row, column++].ToString(), out teeth))
                                    {
                                        myDrive.DRSize.Teeth = teeth;
                                        tempD = teeth;
                                    }
                                    if (myDrive.DRSize.Teeth > 0)
                                    {
                                        myDrive.KnownDrSize = true;
                                    }
                                }
                                else
                                {
                                    column++;
                                }
                                //Set DriveR Pulley OD
                                if (myValueArray[row, column] != null)
                                {
                                    if ((double)myValueArray[row, column] > 0)
                                    {
                                        myDrive.KnownDrSize = true;
                                        myDrive.DRSize.DiaType = Midelor.Shared.Units.DiameterType.pitch;
                                        myDrive.DRSize.Dia.Value = ((double)myValueArray[row, column]);
                                        tempD = (double)myValueArray[row, column++];
                                    }
                                    else
                                    {
                                        column++;
                                    }
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Driven Shaft Dia
                                if (myValueArray[row, column] != null)
                                {
                                    // Columns 26 to 28 are the driven shaft, the driven teeth and
                                    // the driven pitch diameter, handled like the driver columns.
                                    double facehaft = 0.0625;

                                    double tempWid = ConverterTools.ToDouble(myValueArray[row, column++].ToString(), facehaft);

                                    myDrive.DNShaftDia = new Length(tempWid, LengthUnitType.mm);
                                }
                                else
                                {
                                    column++;
                                }
                                if (myValueArray[row, column] != null)
                                {
                                    int teeth = 0;
                                    if (int.TryParse(myValueArray[row, column++].ToString(), out teeth))
                                    {
                                        myDrive.DNSize.Teeth = teeth;
                                        tempdVal = teeth;
                                    }
                                    if (myDrive.DNSize.Teeth > 0)
                                    {
                                        myDrive.KnownDnSize = true;
                                    }
                                }
                                else
                                {
                                    column++;
                                }
                                //Set Driven Pulley OD
                                if (myValueArray[row, column] != null)
                                {
                                    if ((double)myValueArray[row, column] > 0)
                                    {
                                        myDrive.KnownDnSize = true;
                                        myDrive.DNSize.DiaType = Midelor.Shared.Units.DiameterType.pitch;
                                        myDrive.DNSize.Dia.Value = ((double)myValueArray[row, column]);
                                        tempdVal = (double)myValueArray[row, column];
                                        column++;
                                    }
                                    else
                                    {
                                        column++;
                                    }
                                }
                                else
                                {
                                    column++;
                                }
                                // The same rule as in the sheet reader: with both sizes known and
                                // the ratio still exactly 1, the ratio and driven speed come from
                                // the sizes.
                                if (tempdVal > 0 && tempD > 0)
                                {
                                    if (myDrive.SpeedRatio == 1.0)
                                    {
                                        if (tempD > tempdVal)
                                        {
                                            myDrive.SpeedRatio = (double)(tempD / tempdVal);
                                            myDrive.DrivenRPM = myDrive.DriverRPM * myDrive.SpeedRatio;
                                            myDrive.SpeedDown = false;
                                            myDrive.SpeedUp = true;
                                        }
                                        else
                                        {
                                            myDrive.SpeedRatio = (double)(tempdVal / tempD);
                                            myDrive.DrivenRPM = myDrive.DriverRPM / myDrive.SpeedRatio;
                                            myDrive.SpeedDown = true;
                                            myDrive.SpeedUp = false;
                                        }
                                        myDrive.DrivenRpmMax = myDrive.DrivenRPM * 1.04;
                                        myDrive.DrivenRpmMin = myDrive.DrivenRPM * 0.96;
                                        myDrive.DrivenRPM2 = myDrive.DrivenRPM;
                                    }


                                }
                                // The drive is added in row order; problemNumber counts only rows
                                // that became drives.
                                myDrive.Modified = false;
                                mySurvey.AddDrive(myDrive);
                                row++;
                                problemNumber++;
                            }
                            else
                            {
                                row++;
                            }
                        }
                        else
                        {
                            foundError = true;
                        }
                    } //while loop
                }                                 //if array empty
            }
            catch
            {
            }
        }

        public int getSolutionPosition(WWDFService.DSProblemSolution.DriveSolutionsRow driveSol, DataView view)
        {
            int pos = 0;
            return pos;
        }
        /// <summary>
        /// For each drive of a loaded batch that has at least one solution and no selection yet,
        /// builds a SortSolutions for the drive with the test flag. The object is not kept, and the
        /// drive's SelectedSolutions is checked right after, so any selection has to come from that
        /// constructor. A drive still without one gets a message with its zero-based number; drives
        /// with a selection keep it.
        /// </summary>
        public void AutoSelectSolutions()
        {
            if (myHasBatchFile)
            {
                foreach (DriveProblemBase drv in mySurvey.DriveList)
                {
                    if (drv.DSProblemSolution != null
                        && drv.DSProblemSolution.DriveSolutions != null
                        && drv.DSProblemSolution.DriveSolutions.Count > 0)
                    {


                        if (drv.SelectedSolutions != null)
                        {
                            if (drv.SelectedSolutions.Count() == 0)
                            {
                                SortSolutions sSol = new SortSolutions(drv, IsForTest);
                            }
                        }
                        else
                        {
                            SortSolutions sSol = new SortSolutions(drv, IsForTest);
                        }

                        if (drv.SelectedSolutions.Count() == 0)
                        {
                            MessageBox.Show("no solution selected for drive# " + drv.ProblemNumber);
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Counts the solution rows that IsSolutionVisible accepts under the given batch flag; an
        /// empty set gives 0. ProcessBatch passes false and the text-file batch passes true.
        /// </summary>
        public int GetNumberOfViableSolutions(WWDFService.DSProblemSolution dsProbSoln, bool bIsBatch)
        {
            int goodSol = 0;
            int sols = 0;
            foreach (WWDFService.DSProblemSolution.DriveSolutionsRow row in dsProbSoln.DriveSolutions)
            {
                sols++;

                if (IsSolutionVisible(row, bIsBatch))
                {
                    goodSol++;
                }
            }

            return goodSol;
        }

        /// <summary>
        /// Fills a new problem row with fixed starting values, which the text-file batch then
        /// overwrites with the fields its input provides. The defaults form one self-consistent
        /// drive: 1750 rpm with a 1.2 speed-down ratio gives about 1458 rpm driven (1750 / 1.3 to
        /// 1750 / 1.1 for the range), and a center distance of 30 runs from 27 to 33.
        /// </summary>
        private void InitDriveProblemRow(WWDFService.DSProblemSolution.DriveProblemsRow dpr)
        {
            dpr.iProblemNumber = 1;
            dpr.sCustomerID = "TestDrive";
            dpr.sDescription = "Drive 1";
            dpr.sProblemID = "Drive 1";
            dpr.sProblemNotes = "";
            dpr.bUseNEMA = true;
            dpr.sNEMAFrame = "";
            dpr.dCenterDistance = 30.0;
            dpr.dCenterCenterDistance = dpr.dCenterDistance;
            dpr.dCenterDistanceVariation = 10.0;
            dpr.dMaxCenterDistance = 33.0;
            dpr.dMinCenterDistance = 27.0;
            dpr.dMotorRPM = 1750.0;
            dpr.dMotorRPMPeak = dpr.dMotorRPM;
            dpr.dDRRPM = dpr.dMotorRPM;
            dpr.dGearBoxRatio = 1.0;
            dpr.sSpeedRatioUpDown = "Down";
            dpr.dSpeedRatio = 1.2;
            dpr.dCenterSpeedRatio = dpr.dSpeedRatio;
            dpr.dMinSpeedRatio = 1.1;
            dpr.dMaxSpeedRatio = 1.3;
            dpr.dDNMaxRPM = 1590.9;
            dpr.dDNMinRPM = 1346.15;
            dpr.dDNCenterRPM = 1458.33;
            dpr.dDNRPMVariation = 9.0;
            dpr.dDRHP = 30.0;
            dpr.dDRHPPeak = 30.0;
            dpr.dGBEfficiency = 0.97;
            dpr.dMotorEfficiency = 0.88;
            dpr.dVelLoopBW = 500.0;
            dpr.dGearBoxTorque = 0.0;
            dpr.sGearBoxMfg = "";
            dpr.sGearBoxModel = "";
            dpr.dMotorInertia = 0.0;
            dpr.dGBInertia = 0.0;
            dpr.dLoadInertia = 0.0;
            dpr.dSBSF = 1.3;
            dpr.dLSSBSF = 0.0;
            dpr.dVBSF = 1.2;
            dpr.dMaxRimSpeedFPM = 6500.0;
            dpr.dDRMaxDia = 0.0;
            dpr.dDRMaxWidth = 0.0;
            dpr.dNEMAShaftLength = 0.00;
            dpr.dDRShaftLength = 0.00;
            dpr.dDRShaftSize = 0.0;
            dpr.dKnownDRDiaOrTeeth = 0.0;
            dpr.sKnownDRType = "";
            dpr.dKnownDRWidth = 0.0;
            dpr.iDrPulleyCatNumber = 0;
            dpr.dDNMaxDia = 0.0;
            dpr.dDNMaxWidth = 0.0;
            dpr.dDNShaftLength = 0.00;
            dpr.dDNShaftSize = 0.0;
            dpr.dKnownDNDiaOrTeeth = 0.0;
            dpr.sKnownDNType = "";
            dpr.dKnownDNWidth = 0.0;
            dpr.iDnPulleyCatNumber = 0;
            dpr.sKnownBeltCrossSection = "";
            dpr.dKnownBeltLength = 0.0;
            dpr.dKnownBeltWidthOrRibs = 0.0;
            dpr.dESCostPerKilowatt = 0.0;
            dpr.dRCMaintCostPerHour = 0.0;
            dpr.dRCMaintHoursPerYear = 0.0;
            dpr.dRCMaintLostProductivityCost = 0.0;
            dpr.iESDaysPerWeek = 0;
            dpr.iESHoursPerDay = 0;
            dpr.iESWeeksPerYear = 0;
            dpr.uiConditionFlags = 0;
            dpr.uiProblemFlags = 0;
            // The flag word ends as a fixed flag set with IsDoneCalculating added.
            dpr.uiProblemFlags = 0x10E10040000400;
            dpr.uiProblemFlags = dpr.uiProblemFlags | (ulong)DriveProblemFlags.IsDoneCalculating;
        }

        /// <summary>
        /// Decides whether a solution row may be shown, from its flag fields and the user's TDE,
        /// TENDAT, COSTANAL and ERT levels. Each flag group hides the row unless the user holds the
        /// level that unlocks it. In batch mode any set critical flag bit, a "None" pulley or a
        /// "Special Order" pulley hides the row for every user.
        /// </summary>
        private bool IsSolutionVisible(WWDFService.DSProblemSolution.DriveSolutionsRow row, bool bIsBatch)
        {
            
            // Only the four levels that unlock flag groups are kept from the user's flags.
            UserFlags uLevel = Midelor.DFUI.Program.ProgramSettings.UserType & (UserFlags.TDE | UserFlags.TENDAT | UserFlags.COSTANAL | UserFlags.ERT);

            bool visible = true;

            // Tension constraints are any drive, driver or driven problem flag on the row.
            bool tensionConstraints = ((row.uiDriveProblemFlags != 0) || (row.uiDRProblemFlags != 0) || (row.uiDNProblemFlags != 0));
            // Two fixed masks split the critical flags into a TENDAT group and an error group;
            // bits outside both form the remaining group.
            ulong tendatFlags = 0x00301;
            bool tendatConstraints = ((row.uiCriticalFlags & tendatFlags) != 0x00);
            ulong errorFlags = 0x00002;
            bool processingErrors = ((row.uiCriticalFlags & errorFlags) != 0x00);
            ulong flags = row.uiCriticalFlags;
            // For TENDAT users the TENDAT bits, and for ERT users the error bits, are removed
            // before checking whether any other critical bit remains.
            if(Util.CheckEnumFlag(uLevel, UserFlags.TENDAT))
            {
                flags &= ~tendatFlags;
            }
            if (Util.CheckEnumFlag(uLevel, UserFlags.ERT))
            {
                flags &= ~errorFlags;
            }
            bool nonCriticalConstraints=(flags != 0x00);
            


            // The batch tests cover every critical bit: the two named groups are tested whole, and
            // the remaining check covers all other bits.
            if (bIsBatch)
            {
                if (tendatConstraints | nonCriticalConstraints | processingErrors)
                {
                    visible = false;
                }
                if (row.sSelectedDRPulley.Contains("None") || row.sSelectedDNPulley.Contains("None"))
                {
                    visible = false;
                }
                if (row.sSelectedDRPulley.Contains("Special Order") || row.sSelectedDNPulley.Contains("Special Order"))
                {
                    visible = false;
                }
            }

            // Outside batch mode, tension flags need TDE, the TENDAT group needs TENDAT, errors
            // need ERT and other critical bits need COSTANAL. A row whose only critical bit lies
            // in the error group is shown to ERT users and hidden from others, unless another test
            // hides it.
            if (tensionConstraints && !Util.CheckEnumFlag(uLevel, UserFlags.TDE))
            {
                visible = false;
            }
            if (tendatConstraints && !Util.CheckEnumFlag(uLevel, UserFlags.TENDAT))
            {
                visible = false;
            }
            if (processingErrors && !Util.CheckEnumFlag(uLevel, UserFlags.ERT))
            {
                visible = false;
            }
            if (nonCriticalConstraints && !Util.CheckEnumFlag(uLevel, UserFlags.COSTANAL))
            {
                visible = false;
            }
            return visible;

        }

        private void OnSolutionSummaryClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Runs a text-file batch. It asks for an input and an output file, turns each
        /// tab-separated input line into one problem row, designs it, picks one solution and writes
        /// one tab-separated output line. Cancelling either dialog stops before anything is
        /// written. The loaded survey and batch flag are not changed; the survey is only passed on
        /// to the summary dialog.
        /// </summary>
        public void UseSOLNERABatch()
        {
            bool vSheave=false;
            bool sync=true;
            
            bool errorOccurred = false;
            string sortCriteria = "Cost";

            WWDFService.DSProblemSolution.DriveSolutionsRow bestSolution = null;
            

            OpenFileDialog openTBWoodsDlg = new OpenFileDialog();
            openTBWoodsDlg.Title = "Fabrikam Batch Processing - Input File";
            openTBWoodsDlg.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
            openTBWoodsDlg.FilterIndex = 1;
            openTBWoodsDlg.InitialDirectory = FileManager.DocumentFolder;
            openTBWoodsDlg.RestoreDirectory = true;

            if (openTBWoodsDlg.ShowDialog() == DialogResult.OK)
            {
                WWDFService.DSProblemSolution tbSolutionSet = new WWDFService.DSProblemSolution();
                // The input reader is disposed by the using block even when an error ends the run.
                using (StreamReader sr = new StreamReader(openTBWoodsDlg.FileName))
                {
                    SaveFileDialog saveResultsDlg = new SaveFileDialog();

                    saveResultsDlg.Title = "Fabrikam Batch Processing - Output File";
                    saveResultsDlg.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
                    saveResultsDlg.FilterIndex = 1;
                    saveResultsDlg.InitialDirectory = FileManager.DocumentFolder;
                    saveResultsDlg.RestoreDirectory = true;

                    if (saveResultsDlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    StreamWriter sw = null;
                    try
                    {
                        sw = new StreamWriter(saveResultsDlg.FileName);
                        string currentLine = "";
                        while ((currentLine = sr.ReadLine()) != null)
                        {
                            // Per-line state is reset so one line's errors or chosen solution
                            // never carry over to the next line.
                            StringBuilder errorBuilder = new StringBuilder();
                            errorOccurred = false;
                            bestSolution = null;
                            sortCriteria = "Cost";
                            
                            // One DataSet is cleared and reused for every line, so it only ever
                            // holds the current problem and its solutions.
                            tbSolutionSet.Clear();
                            WWDFService.DSProblemSolution.DriveProblemsRow problemRow = tbSolutionSet.DriveProblems.NewDriveProblemsRow();
                            InitDriveProblemRow(problemRow);

                            // Fields by position: 0 sheave flag, 1 synchronous flag, 2 service
                            // factor, 3 power, 4 motor rpm, 5 driver shaft size or frame, 6 driven
                            // rpm, 7 driven shaft, 8 and 9 center distance minimum and maximum, 10
                            // power band flag, 15 and 16 driven rpm minimum and maximum, 17 driver
                            // maximum diameter; 20 and 23 are optional. A line with fewer fields
                            // or a non-numeric entry throws and ends the run.
                            string[] problem = currentLine.Split('\t');

                            int numItems = problem.Length;
                            //get belt type



                            vSheave = Convert.ToInt16(problem[0]) == 1;
                            sync = Convert.ToInt16(problem[1]) == 1;
                            // The one service factor serves both the synchronous and the V-belt
                            // factor, and the low-speed factor is 0.
                            problemRow.dSBSF = Convert.ToDouble(problem[2]);
                            problemRow.dLSSBSF = 0.0;
                            problemRow.dVBSF = problemRow.dSBSF;
                            problemRow.dDRHP = Convert.ToDouble(problem[3]);
                            problemRow.dDRHPPeak = problemRow.dDRHP;
                            problemRow.dMotorRPM = Convert.ToDouble(problem[4]);
                            problemRow.dMotorRPMPeak = problemRow.dMotorRPM;
                            problemRow.dDRRPM = problemRow.dMotorRPM;
                            problemRow.dDNMaxRPM = Convert.ToDouble(problem[16]);
                            problemRow.dDNMinRPM = Convert.ToDouble(problem[15]);
                            problemRow.dDNCenterRPM = Convert.ToDouble(problem[6]);
                            // The ratio is kept at least 1. Driver 1750 and driven 875, within 850
                            // to 900, give ratio 2, minimum 1750 / 900 ≈ 1.944 and maximum 1750 /
                            // 850 ≈ 2.059. For a speed up the ratio is driven over driver, and the
                            // limits follow the driven minimum and maximum directly.
                            if (problemRow.dDNCenterRPM < problemRow.dDRRPM)
                            {
                                problemRow.dSpeedRatio = problemRow.dDRRPM / problemRow.dDNCenterRPM;
                                problemRow.dMinSpeedRatio = problemRow.dDRRPM / problemRow.dDNMaxRPM;
                                problemRow.dMaxSpeedRatio = problemRow.dDRRPM / problemRow.dDNMinRPM;
                            }
                            else
                            {
                                problemRow.dSpeedRatio = problemRow.dDNCenterRPM / problemRow.dDRRPM;
                                problemRow.dMinSpeedRatio = problemRow.dDNMinRPM / problemRow.dDRRPM;
                                problemRow.dMaxSpeedRatio = problemRow.dDNMaxRPM / problemRow.dDRRPM;
                            }
                            
                            problemRow.dCenterSpeedRatio = problemRow.dSpeedRatio;
                            // The driven speed variation is the percentage by which the maximum
                            // ratio exceeds the center ratio: (2.059 / 2 − 1) × 100 ≈ 2.9.
                            problemRow.dDNRPMVariation = (problemRow.dMaxSpeedRatio / problemRow.dSpeedRatio - 1) * 100;
                            double cdMin = Convert.ToDouble(problem[8]);
                            double cdMax = Convert.ToDouble(problem[9]);
                            // If the maximum center distance is not above the minimum, the minimum
                            // is used as the nominal with ±10 %. Otherwise the midpoint is used,
                            // so 20 and 30 give 25, with a variation of (30/25 − 1) × 100 = 20.
                            if (cdMax <= cdMin)
                            {
                                problemRow.dCenterDistance = cdMin;
                                problemRow.dCenterCenterDistance = problemRow.dCenterDistance;
                                problemRow.dMaxCenterDistance = cdMin * 1.1;
                                problemRow.dMinCenterDistance = cdMin * 0.9;
                                problemRow.dCenterDistanceVariation = 10;
                            }
                            else
                            {
                                problemRow.dCenterDistance = (cdMin + cdMax) / 2;
                                problemRow.dCenterCenterDistance = problemRow.dCenterDistance;
                                problemRow.dMaxCenterDistance = cdMax;
                                problemRow.dMinCenterDistance = cdMin;
                                problemRow.dCenterDistanceVariation = (cdMax / problemRow.dCenterDistance - 1) * 100;
                            }
                            // The driver maximum diameter is read from field 17.
                            problemRow.dDRMaxDia = Convert.ToDouble(problem[17]);
                                // A shaft field longer than two characters is first read as a
                                // number. If that fails it is looked up as a NEMA frame name,
                                // which sets the shaft size and length and turns NEMA on. A
                                // shorter field, or a frame name not in the list, keeps
                                // InitDriveProblemRow's zero shaft size.
                                if (problem[5].Length > 2)
                                {
                                    try
                                    {
                                        problemRow.dDRShaftSize = Convert.ToDouble(problem[5]);
                                    }
                                    catch
                                    {
                                        foreach (FrameType fType in NemaData.GetAllFrames())
                                        {
                                            if (fType.FrameSize == problem[5])
                                            {
                                                problemRow.dDRShaftSize = fType.ShaftDia.Value;
                                                problemRow.dNEMAShaftLength = fType.ShaftLen.Value;
                                                problemRow.dDRShaftLength = problemRow.dNEMAShaftLength;
                                                problemRow.bUseNEMA = true;
                                                problemRow.sNEMAFrame = problem[5];
                                                break;
                                            }

                                        }


                                    }
                                }
                            // Field 20 is read only when the line has more than 21 fields, and the
                            // sort criterion in field 23 only when it has exactly 24; otherwise
                            // the sort stays "Cost".
                            if (problem.Length > 21)
                            {
                                problemRow.dDNMaxDia = Convert.ToDouble(problem[20]);
                            }
                            problemRow.dDNShaftSize = Convert.ToDouble(problem[7]);
                            if (problem.Length == 24)
                            {
                                sortCriteria = problem[23];
                            }

                            // The flags start from a fixed value; the power band flag is added
                            // when field 10 is 1, the NEMA-frame flag when a frame name was found,
                            // and then IsDoneCalculating.
                            problemRow.uiProblemFlags = 0x30E00040000400;
                            if (Convert.ToInt16(problem[10]) == 1)
                            {
                                problemRow.uiProblemFlags = problemRow.uiProblemFlags | (ulong)DriveProblemFlags.AppConsiderPowerBand;
                            }
                            if (problemRow.sNEMAFrame.Length > 0)
                            {
                                problemRow.uiProblemFlags = problemRow.uiProblemFlags | (ulong)DriveProblemFlags.AppUseNEMAFrame;
                            }
                            problemRow.uiProblemFlags = problemRow.uiProblemFlags | (ulong)DriveProblemFlags.IsDoneCalculating;

                            // The problem row goes into the set before its product lines, which
                            // point back to it.
                            tbSolutionSet.DriveProblems.AddDriveProblemsRow(problemRow);

                            // One product-line row for each cross section of every production line
                            // in the chosen family. A synchronous flag of 1 keeps every line that
                            // is not V; 0 keeps every line that is not synchronous.
                            foreach (ProductLine p in Program.BeltData.PLList)
                            {
                                if (p.Type != BeltType.V || !sync)
                                {
                                    if (p.Type != BeltType.Sync || sync)
                                    {
                                        if (p.IsProduction())
                                        {
                                            foreach (CrossSect c in p.XSectList)
                                            {
                                                WWDFService.DSProblemSolution.ProblemProductLinesRow pl = tbSolutionSet.ProblemProductLines.NewProblemProductLinesRow();
                                                pl.DriveProblemsRow = problemRow;
                                                pl.iProblemNumber = problemRow.iProblemNumber;
                                                pl.sCrossSection = c.Name;
                                                pl.sProductLine = c.ProdLine.Name;
                                                pl.sProductMarket = c.ProdLine.ProductMarket;
                                                tbSolutionSet.ProblemProductLines.AddProblemProductLinesRow(pl);
                                            }
                                        }


                                    }
                                }
                            }

                            // Input checks: each failure appends its message and a tab, and any
                            // message means the line is not designed.
                            if ((problemRow.dDRHP < 0.001) || (problemRow.dDRHP > 10000.0))
                            {
                                errorBuilder.Append(SharedResources.InvalidMotorPower);
                                errorBuilder.Append('\t');
                            }

                            if ((problemRow.dDRRPM < 0.001) || (problemRow.dDRRPM > 50000.0))
                            {
                                errorBuilder.Append(SharedResources.InvalidMotorRPM);
                                errorBuilder.Append('\t');
                            }

                            if ((problemRow.dSBSF < 0.1) || (problemRow.dSBSF > 19.999))
                            {
                                errorBuilder.Append(SharedResources.InvalidServiceFactor);
                                errorBuilder.Append('\t');
                            }

                            if ((problemRow.dDNCenterRPM < 0.00001) || (problemRow.dDNCenterRPM > 50000.0) ||
                                (problemRow.dSpeedRatio < 0.0001) || (problemRow.dSpeedRatio > 200))
                            {
                                errorBuilder.Append(SharedResources.InvalidDriveNSpeedOrSpeedRatio);
                                errorBuilder.Append('\t');
                            }

                            // The center distance must lie between 0.1 and 500 and between its own
                            // minimum and maximum.
                            if ((problemRow.dMinCenterDistance > problemRow.dCenterDistance) ||
                        (problemRow.dMaxCenterDistance < problemRow.dCenterDistance) ||
                        (problemRow.dCenterDistance < 0.1) || (problemRow.dCenterDistance > 500.0))
                            {
                                errorBuilder.Append(SharedResources.InvalidCenterDistance);
                                errorBuilder.Append('\t');
                            }

                            // An input with no product lines, for example when the family has no
                            // production lines, gets its own error.
                            if (tbSolutionSet.ProblemProductLines.Count == 0)
                            {
                                errorBuilder.Append("No Belt Lines Selected");
                                errorBuilder.Append('\t');
                            }

                            // The problem is designed through Program.ProcessProblem, and viable
                            // solutions are then counted with the batch filter.
                            if (errorBuilder.Length == 0)
                            {
                                Program.ProcessProblem(tbSolutionSet, false);
                                if (GetNumberOfViableSolutions(tbSolutionSet, true) > 0)
                                {

                                    // The sheave flag shows the interactive summary dialog for
                                    // each such line: the first solution ticked there is written.
                                    if (vSheave)
                                    {
                                        // A drive object built on the solution set gives the
                                        // summary dialog somewhere to store the ticked solutions.
                                        DriveProblemBase driveProb = new DriveProblemBase(tbSolutionSet);
                                        driveProb.myDSProblemSolution = tbSolutionSet;
                                        FormTools.ShowDialog(new SolutionSummary(tbSolutionSet, driveProb,  mySurvey, false), parent, Modality.Modal);
                                        if (driveProb.SelectedSolutions.Count > 0)
                                            bestSolution = tbSolutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(problemRow.iProblemNumber, driveProb.SelectedSolutions[0]);
                                    }

                                    else
                                    {
                                        // Otherwise the best visible solution by the line's
                                        // criterion wins: "Cost" takes the lowest total price,
                                        // "CD" the actual center distance nearest the nominal, and
                                        // "RPM" the driven speed nearest the center speed. Only
                                        // values below 100000 can win, and a criterion not in this
                                        // list chooses nothing.
                                        double diffVal = 100000;
                                        foreach (WWDFService.DSProblemSolution.DriveSolutionsRow row in tbSolutionSet.DriveSolutions)
                                        {
                                            if (IsSolutionVisible(row, true))
                                            {
                                                switch (sortCriteria)
                                                {
                                                    case "Cost":
                                                        if (row.dTotalPrice < diffVal)
                                                        {
                                                            diffVal = row.dTotalPrice;
                                                            bestSolution = row;
                                                        }
                                                        break;
                                                    case "CD":
                                                        if (System.Math.Abs(row.dActualCenterDistance - problemRow.dCenterDistance) < diffVal)
                                                        {
                                                            diffVal = System.Math.Abs(row.dActualCenterDistance - problemRow.dCenterDistance);
                                                            bestSolution = row;
                                                        }
                                                        break;
                                                    case "RPM":
                                                        if (System.Math.Abs(row.dDNRPM - problemRow.dDNCenterRPM) < diffVal)
                                                        {
                                                            diffVal = System.Math.Abs(row.dDNRPM - problemRow.dDNCenterRPM);
                                                            bestSolution = row;
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }




                                    }



                                }
                                else
                                {
                                    errorBuilder.Append("No solutions found");
                                    errorBuilder.Append('\t');
                                    errorOccurred = true;
                                }
                                // Covers a design with viable solutions but no choice: the dialog
                                // closed with nothing ticked, or the criterion chose nothing.
                                if(bestSolution == null)
                                {
                                    errorBuilder.Append("No solutions found");
                                    errorBuilder.Append('\t');
                                    errorOccurred = true;
                                }
                            }
                            else
                            {
                                errorOccurred = true;
                            }

                            // Each input line yields exactly one output line, so output line n
                            // belongs to input line n.
                            string csv = "";
                            if (errorOccurred)
                            {
                                // An error line is "Error Processing Record", a tab, then the
                                // collected messages, each ending in a tab.
                                csv = "Error Processing Record";
                                csv = csv + "\t";
                                csv = csv + errorBuilder;
                            }
                            else
                            {
                                // A success line starts with four fields for each of the driver
                                // pulley, driven pulley, driver bushing, driven bushing and belt:
                                // part number, list price, quantity 1 and shipping weight. The
                                // belt count and the solution's performance values follow.
                                csv = bestSolution.CatalogHeaderRowBySelectedDRPulley.sPartNumber;
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDRPulley.dListPrice.ToString();
                                csv = csv + "\t1";
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDRPulley.dShippingWeight.ToString();

                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNPulley.sPartNumber;
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNPulley.dListPrice.ToString();
                                csv = csv + "\t1";
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNPulley.dShippingWeight.ToString();

                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDRBushing.sPartNumber;
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDRBushing.dListPrice.ToString();
                                csv = csv + "\t1";
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDRBushing.dShippingWeight.ToString();

                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNBushing.sPartNumber;
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNBushing.dListPrice.ToString();
                                csv = csv + "\t1";
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedDNBushing.dShippingWeight.ToString();

                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBeltOne.dListPrice.ToString();
                                csv = csv + "\t1";
                                csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBeltOne.dShippingWeight.ToString();

                                csv = csv + "\t" + bestSolution.iNumberofBeltsOne.ToString();

                                csv = csv + "\t" + bestSolution.dDNRPM.ToString();
                                csv = csv + "\t" + bestSolution.dSFUsed.ToString();
                                csv = csv + "\t" + bestSolution.dActualCenterDistance.ToString();
                                csv = csv + "\t" + bestSolution.dBeltSpeed.ToString();
                                csv = csv + "\t" + bestSolution.dBeltWidth.ToString();
                                csv = csv + "\t" + bestSolution.dInstallAllowance.ToString();
                                csv = csv + "\t" + bestSolution.dTakeUpAllowance.ToString();
                                csv = csv + "\t" + bestSolution.dNewMinInstDeflForce.ToString();
                                csv = csv + "\t" + bestSolution.dNewMaxInstDeflForce.ToString();
                                csv = csv + "\t" + bestSolution.dDeflectionDistance.ToString();
                                csv = csv + "\t" + bestSolution.dBeltPull.ToString();
                                // The constant fields "False", "0", "0", three empty fields and
                                // "xxx" are written on every success line.
                                csv = csv + "\tFalse";
                                csv = csv + "\t0";
                                csv = csv + "\t0";
                                csv = csv + "\t";
                                csv = csv + "\t";
                                csv = csv + "\t";
                                csv = csv + "\txxx";

                                // Total shipping weight: the belt weight times the belt count,
                                // plus both pulleys and bushings, plus the second belt times its
                                // count. Belts of 0.5 × 3 = 1.5 with pulleys 4 and 6 and bushings
                                // 1 and 1 give 13.5.
                                double shippingWeight = 0;
                                shippingWeight += bestSolution.CatalogHeaderRowBySelectedBeltOne.dShippingWeight * bestSolution.iNumberofBeltsOne;
                                shippingWeight += bestSolution.CatalogHeaderRowBySelectedDRPulley.dShippingWeight;
                                shippingWeight += bestSolution.CatalogHeaderRowBySelectedDRBushing.dShippingWeight;
                                shippingWeight += bestSolution.CatalogHeaderRowBySelectedDNPulley.dShippingWeight;
                                shippingWeight += bestSolution.CatalogHeaderRowBySelectedDNBushing.dShippingWeight;

                                // Without a second belt, its four fields stay empty so later
                                // columns stay aligned.
                                if (bestSolution.iNumberOfBeltsTwo > 0)
                                {
                                    csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBelt2.sPartNumber;
                                    csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBelt2.dListPrice.ToString();
                                    csv = csv + "\t1";
                                    csv = csv + "\t" + bestSolution.CatalogHeaderRowBySelectedBelt2.dShippingWeight.ToString();
                                    shippingWeight += bestSolution.CatalogHeaderRowBySelectedBelt2.dShippingWeight * bestSolution.iNumberOfBeltsTwo;
                                }
                                else
                                {
                                    csv = csv + "\t";
                                    csv = csv + "\t";
                                    csv = csv + "\t";
                                    csv = csv + "\t";
                                }

                                // The line ends with the total shipping weight, the total price
                                // and the driver and driven outside diameters.
                                csv = csv + "\t" + shippingWeight.ToString();
                                csv = csv + "\t" + bestSolution.dTotalPrice.ToString();

                                csv = csv + "\t" + bestSolution.dDRodia.ToString();
                                csv = csv + "\t" + bestSolution.dDNodia.ToString();

                            }
                            //Write Solution Line
                            sw.WriteLine(csv);
                        }


                        // Closing the writer flushes the last lines to the output file.
                        sw.Close();
                        sr.Close();
                        
                    }
                    catch (Exception ex)
                    {
                        // The lines written so far are kept; the run ends at the record that failed.
                        if (sw != null)
                        {
                            sw.Close();
                        }
                        MessageBox.Show(ex.Message, openTBWoodsDlg.FileName);
                        return;
                    }




                }
            }
        }

        /// <summary>
        /// Formats a frequency range in Hz. Min 80 and max 95 give the shared range format filled
        /// with "80" and "95 Hz". Equal values, or a minimum above the maximum, give only the
        /// maximum, such as "80 Hz".
        /// </summary>
        private string FormatFrequencyRange(int min, int max)
        {
            string minText = min.ToString();
            string maxText = max.ToString();

            if ((min < max) && (!minText.Equals(maxText)))
            {
                maxText += " " + SharedResources.Frequency_Hz;
                return String.Format(SharedResources.RangeOfValues, minText, maxText);
            }

            return maxText + " " + SharedResources.Frequency_Hz;
        }

        /// <summary>
        /// Creates a folder beside the batch file named "solutions_" plus the file name without
        /// extension: plant.xlsx gives solutions_plant. If that exists, the first free one of
        /// solutions_plant1 to solutions_plant99 is created; if all exist, the existing base folder
        /// is used. The folder is returned with a trailing separator. An empty name is returned
        /// unchanged, and any error shows a message and returns the input.
        /// </summary>
        public string CreateBatchDocFolder(string fileName)
        {
            string strFilePath = fileName;
            try
            {
                if (strFilePath.Length > 0)
                {
                    // A Uri needs an absolute path, and LocalPath turns it back into a file-system
                    // path.
                    Uri durl = new Uri(strFilePath);
                    string path = System.IO.Path.GetDirectoryName(durl.LocalPath);
                    string fill = "solutions_" + System.IO.Path.GetFileNameWithoutExtension(durl.LocalPath);
                    string tempPath = Path.Combine(path, fill);
                    if (!Directory.Exists(tempPath))
                    {
                        Trace.WriteLine("Creating doc folder");
                        Directory.CreateDirectory(tempPath);
                    }
                    else
                    {
                        Trace.WriteLine("Creating doc new folder");
                        for (int nCount = 1; nCount < 100; nCount++)
                        {
                            if (!Directory.Exists(tempPath + nCount.ToString()))
                            {
                                tempPath = tempPath + nCount.ToString();
                                Directory.CreateDirectory(tempPath);
                                break;
                            }
                        }
                    }
                    strFilePath = tempPath + Path.DirectorySeparatorChar;
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
                strFilePath = fileName;
            }
            return strFilePath;
        }

        /// <summary>
        /// Reads the seven flag fields of one solution row, found by problem and solution number,
        /// and casts them to the flag enums a NoteList takes. The row must exist in the set.
        /// </summary>
        private NoteList getNotes(WWDFService.DSProblemSolution solutionSet, int iProblem, int iSolution)
        {
            long iCriticalNotes = 0;
            ulong iDriveNonCriticalNotes = 0;
            ulong iDriveNotes = 0;
            ulong iDrCriticalNotes = 0;
            ulong iDrNonCriticalNotes = 0;
            ulong iDnCriticalNotes = 0;
            ulong iDnNonCriticalNotes = 0;

            iCriticalNotes = iCriticalNotes | (long)solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiCriticalFlags;
            iDriveNonCriticalNotes = iDriveNonCriticalNotes | solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDriveProblemFlags;
            iDriveNotes = iDriveNotes | solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDriveNotes;
            iDrCriticalNotes = iDrCriticalNotes | (ulong)solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDRProblemFlags;
            iDrNonCriticalNotes = iDrNonCriticalNotes | solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDRNotes;
            iDnCriticalNotes = iDnCriticalNotes | (ulong)solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDNProblemFlags;
            iDnNonCriticalNotes = iDnNonCriticalNotes | solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDNNotes;

            return new NoteList((DriveCriticalFlag)iCriticalNotes, (DriveNonCriticalFlag)iDriveNonCriticalNotes, (DriveNoteFlag)iDriveNotes, (DrCriticalFlag)iDrCriticalNotes, (DrNonCriticalFlag)iDrNonCriticalNotes, (DnCriticalFlag)iDnCriticalNotes, (DnNonCriticalFlag)iDnNonCriticalNotes);
        }

        /// <summary>
        /// For a loaded batch, creates one solutions folder; then, for every drive with solutions,
        /// makes sure one is selected as AutoSelectSolutions does, and prints the first selected
        /// solution to a PDF named after the drive ID. The zero count that triggers "No Solutions
        /// to Save" counts drives with solutions, not PDFs written.
        /// </summary>
        public void SaveSolutionsToPDF()
        {
            if (myHasBatchFile)
            {
                int solutionCount = 0;
                // The folder is built from the survey's file path, so after SaveBatchFileSDF it
                // lands inside that earlier solutions folder.
                string bFilePath = CreateBatchDocFolder(mySurvey.FileName);
                foreach (DriveProblemBase drv in mySurvey.DriveList)
                {
                    if (drv.DSProblemSolution != null
                        && drv.DSProblemSolution.DriveSolutions != null
                        && drv.DSProblemSolution.DriveSolutions.Count > 0)
                    {
                        solutionCount++;

                        if (drv.SelectedSolutions != null)
                        {
                            if (drv.SelectedSolutions.Count() == 0)
                            {
                                SortSolutions sSol = new SortSolutions(drv, IsForTest);
                            }
                        }
                        else
                        {
                            SortSolutions sSol = new SortSolutions(drv, IsForTest);
                        }

                        if (drv.SelectedSolutions.Count() > 0)
                        {
                            // The drive's problem number locates its solution row in the drive's
                            // set.
                            NoteList notes = getNotes(drv.DSProblemSolution, drv.ProblemNumber, drv.SelectedSolutions[0]);

                            DriveDetail newDetail = new DriveDetail(drv, mySurvey, notes, drv.DSProblemSolution, drv.SelectedSolutions.ElementAt(0), drv.DriveID);
                            // The load handler is called directly so the detail is filled before
                            // PDFit writes it.
                            newDetail.DriveDetail_Load(this, new System.EventArgs());
                            string name = drv.DriveID;

                            // Double quotes and colons become spaces, since Windows file names
                            // cannot contain them; other characters are kept.
                            if (name.Contains("\""))
                            {
                                name = name.Replace('"', ' ');
                            }
                            if (name.Contains(':'))
                            {
                                name = name.Replace(':', ' ');
                            }

                            string docPath = bFilePath + name + ".pdf";
                            newDetail.PDFit(docPath);
                        }
                    }
                }

                if (solutionCount == 0)
                {
                    MessageBox.Show("No Solutions to Save");
                    return;
                }
                MessageBox.Show("Solutions to Saved to pdf folder " + bFilePath);
                return;
            }
            MessageBox.Show("No batch file loaded");
        }

        /// <summary>
        /// Writes one of two header rows: the normal list, or in test mode a list starting with
        /// "Test #" and "Total Solutions". Apart from Drive ID against Total Solutions, both hold
        /// the same columns in different orders, and WriteExcelResults fills by name, so either
        /// layout works.
        /// </summary>
        public void BuildExcelResultsHeader(Excel.Worksheet mySheet, Midelor.DF.Survey survey)
        {
            // These labels must be the exact names ExcelResultValue switches on; a label it does
            // not know gives an empty column.
            string[] excelHeaderText = { "Drive #", "Drive ID", "Product line", "Freq New", "Freq Used", "Belt Pull New", "Belt Pull Used", "Rib/Strand Deflection Force New", "Rib/Strand Deflection Force Used", "Deflection Distance", "Belt Weight", "Belt Span", "DriveR Part#", "DriveR Product#", "DriveR Bushing Part#", "DriveR Bushing Product#", "DriveN Part#", "DriveN Product#", "DriveN Bushing Part#", "DriveN Bushing Product#", "Belt Part#", "Belt Product#", "CD", "Power Rating", "Output Speed" };
            string[] devHeaderText = { "Test #", "Total Solutions" ,"Product line", "Belt Part#", "Belt Product#","DriveR Part#", "DriveR Product#", "DriveR Bushing Part#", "DriveR Bushing Product#", "DriveN Part#", "DriveN Product#", "DriveN Bushing Part#", "DriveN Bushing Product#", "CD", "Power Rating", "Output Speed", "Freq New","Freq Used", "Belt Pull New", "Belt Pull Used", "Rib/Strand Deflection Force New", "Rib/Strand Deflection Force Used", "Deflection Distance", "Belt Weight", "Belt Span" };
            int row = 1;
            if (!myIsForTest)
            {
                int headerCount = 1;
                foreach(string s in excelHeaderText)
                {
                    mySheet.Cells[row, headerCount++].Value = s;
                }
            }
            else
            {
                int headerCount = 1;
                foreach(string s in devHeaderText)
                {
                    mySheet.Cells[row, headerCount++].Value = s;
                }
            }
            mySheet.Columns.AutoFit();
            mySheet.Cells.Borders.LineStyle = System.Windows.Forms.DataGridLineStyle.Solid;
        }
        /// <summary>
        /// Wraps the stream in a Deflate compressor that closes the underlying stream when it is
        /// closed, since leaveOpen is false. Returns null if the wrapper cannot be made.
        /// </summary>
        private Stream CompressStream(Stream src)
        {
            Stream dest = null;

            try
            {
                dest = new DeflateStream(src, CompressionMode.Compress, false);
               
            }
            catch
            {
                
            }


            return dest;
        }
        /// <summary>
        /// Saves the loaded survey, Deflate-compressed, as &lt;name&gt;.sdf inside a
        /// solutions_&lt;name&gt; folder beside the current file. The folder is created when needed
        /// and reused when present, unlike CreateBatchDocFolder's numbered folders. An empty
        /// FileName saves nothing and returns false without a message.
        /// </summary>
        public bool SaveBatchFileSDF()
        {
            bool bSaved = false;
            //No Design Documents!
            if (myHasBatchFile)

            {
                try
                {
                    string fName = mySurvey.FileName;
                    bool bZip = true;
                    if (fName.Length > 0)
                    {
                        
                        // The stored file name must be an absolute path for the Uri, which
                        // ReadBatchFromExcel ensures with GetFullPath.
                        Uri durl = new Uri(fName);
                        string path = System.IO.Path.GetDirectoryName(durl.LocalPath);
                        string fill = "solutions_" + System.IO.Path.GetFileNameWithoutExtension(durl.LocalPath);
                        string tempPath = Path.Combine(path, fill);
                        if(!Directory.Exists(tempPath))
                        {
                            Trace.WriteLine("Creating doc folder");
                            Directory.CreateDirectory(tempPath);
                        }
                        else
                        {
                            Trace.WriteLine("Doc folder exists");
                        }
                        fName = Path.Combine(tempPath, System.IO.Path.GetFileNameWithoutExtension(durl.LocalPath) + ".sdf");
                        string surveyOPath = mySurvey.FileName;
                        using (FileStream fsSource = new FileStream(fName, FileMode.Create, FileAccess.Write))
                        {


                            // The survey name is taken from the file name when it is empty.
                            if (mySurvey.Name.Length == 0)
                            {
                                mySurvey.Name = System.IO.Path.GetFileNameWithoutExtension(fName);
                            }
                            if (bZip)
                            {
                                Stream zipped = CompressStream(fsSource);
                                mySurvey.Save(zipped);
                                // Closing the compressor flushes the data and also closes
                                // fsSource, so the Close below and the using block's dispose have
                                // nothing left to do.
                                zipped.Close();
                            }
                            else
                            {
                                mySurvey.Save(fsSource);
                            }


                            fsSource.Close();
                            //associing file name with batch
                            mySurvey.FileName = fName;
                            // FileName now points at the saved .sdf, so later folders and saves
                            // are built from that path.
                            mySurvey.Modified = false;

                           
                        }
                        bSaved = true;
                        
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("could not save batch in .sdf fomat" + ex.ToString());
                    bSaved = false;
                }
            }
            else
            {
                MessageBox.Show("No batch file loaded");
                
            }
            return bSaved;
        }

        /// <summary>
        /// The double is truncated toward zero before conversion.
        /// </summary>
        private string GetExcelLetter(double column)
        {
            return GetExcelLetter((int)column);

        }

        /// <summary>
        /// Converts a 1-based column number to letters: 1 gives A and 26 gives Z. Above 26 the
        /// quotient gives the leading letters and the remainder the last one.
        /// </summary>
        private string GetExcelLetter(int column)
        {
            string returnVal = "";

            if (column <= 26)
            {
                char myChar;
                myChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[column - 1];
                return myChar.ToString();

            }
            else
            {
                string return2 = "";
                double nextVal = 0;
                double remainder = 0;
                // column / 26 is integer division: 27 / 26 = 1 gives A and 27 % 26 = 1 gives A,
                // for AA; 28 gives AB.
                nextVal = column / 26;
                string return1 = GetExcelLetter(nextVal);
                remainder = column % 26;
                if (remainder > 0)
                {
                    return2 = GetExcelLetter(remainder);
                }
                else
                {
                    return2 = "A";
                }
                returnVal = return1 + return2;
            }
            return returnVal;
        }

        /// <summary>
        /// Fills the hidden lookup sheet with lists and workbook names that the input sheets'
        /// drop-downs point to. The chain works like this: the Product Type list holds
        /// "Synchronous" and "V Belt"; a type with spaces turned to underscores names its list of
        /// product lines; a line name turned the same way names its list of cross sections.
        /// </summary>
        private void CreateDataSheet(Excel.Workbook wb, Excel.Worksheet ws)
        {
            wb.Names.Add("ProductMarket", ws.get_Range("A1", "B1"), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            int marketLine = 1;
            int marketCol = 1;
            int startSINC = 4;
            int startVbelt = 20;
            int marketRow = 30;
            int productRow = 20;
            int count = 1;
            int vRow = 1;
            // A1 holds the market and is named "Market"; row 2 holds the two product types, and
            // A2:Z2 is named "ProductLine".
            ws.Cells[marketLine++, marketCol] = Program.BeltData.ProductMarket;
            wb.Names.Add("Market", ws.get_Range("A1", "A1"), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            ws.Cells[marketLine, marketCol] = "Synchronous";
            ws.Cells[marketLine, marketCol + 1] = "V Belt";
            //Create Product Lines
            wb.Names.Add("ProductLine", ws.get_Range("A2", "Z2"), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            string sStartCell = "A" + startSINC.ToString();
            string sEndCell = GetExcelLetter(productRow) + startSINC.ToString();

            string vStartCell = "A" + startVbelt.ToString();
            string vEndCell = GetExcelLetter(productRow) + startVbelt.ToString();
            //name range shows first line -
            #region createProductLine
            foreach (ProductLine pLine in Program.BeltData.PLList)
            {
                int outsetline = 1;
                int outsetco = 1;
                int increment = 0;
                // Synchronous lines fill columns 1, 2 and so on from row 4, and V-belt lines fill
                // the same columns from row 20. Each column has the line name on top and its cross
                // sections below, so a synchronous column has rows 4 to 19 before the V-belt block
                // starts.
                if (pLine.Type == BeltType.Sync)
                {
                    outsetline = startSINC;
                    outsetco = count;
                }

                else if (pLine.Type == BeltType.V)
                {
                    outsetline = startVbelt;
                    outsetco = vRow;
                }
                else
                {
                    continue;
                }
                ws.Cells[outsetline + increment++, outsetco] = pLine.Name;
                // Spaces and dashes become underscores because defined names cannot contain them:
                // "AB-C D" gives "AB_C_D".
                string excelStyleName = pLine.Name.Replace(" ", "_");
                excelStyleName = excelStyleName.Replace("-", "_");
                //start at the start of second row
                string currColStart = GetExcelLetter(outsetco) + (outsetline + 1).ToString();
                foreach (CrossSect cSec in pLine.XSectList)
                {
                    ws.Cells[outsetline + increment++, outsetco] = cSec.Name;
                }
                string currColEnd = GetExcelLetter(outsetco) + (outsetline + increment).ToString();
                wb.Names.Add(excelStyleName, ws.get_Range(currColStart, currColEnd), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                if (pLine.Type == BeltType.Sync)
                {
                    count++;
                }
                else if (pLine.Type == BeltType.V)
                {
                    vRow++;
                }
            }
            #endregion

            // The type lists run along rows 4 and 20 from column A and are named "Synchronous" and
            // "V_Belt", matching what SUBSTITUTE makes of each type text.
            sEndCell = GetExcelLetter(count) + startSINC.ToString();
            vEndCell = GetExcelLetter(vRow) + startVbelt.ToString();

            wb.Names.Add("V_Belt", ws.get_Range(vStartCell, vEndCell), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            wb.Names.Add("Synchronous", ws.get_Range(sStartCell, sEndCell), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // The sort criterion names go in row 30 from column B and are named "SortCriteria" for
            // the Sort drop-down.
            ws.Cells[marketRow, marketCol] = "SortCriteria";
            int line = 1;
            string marketStart = GetExcelLetter(marketCol + 1) + marketRow.ToString();
            foreach (SortCriteria s in Enum.GetValues(typeof(SortCriteria)))
            {
                ws.Cells[marketRow, marketCol + line++] = s.ToString();
            }
            string marketEnd = GetExcelLetter(marketCol + line) + marketRow.ToString();
            wb.Names.Add("SortCriteria", ws.get_Range(marketStart, marketEnd), true, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // The sheet is hidden so users see only the input sheets; its names still feed the
            // validations.
            ws.Visible = Excel.XlSheetVisibility.xlSheetHidden;
        }

        /// <summary>
        /// Writes an input sheet's header row from the given labels and sets drop-downs and
        /// defaults under some of them in rows 2 to 500. The readers find columns by these exact
        /// labels, so the list must use the names fillDriveProblems3 looks for.
        /// </summary>
        private void CreateInputSheetHeader(Excel.Worksheet ws, List<string> stringList)
        {
            int excelCellCount = 1;
            int rowHeight = 1;
            string datavalidateText = "";
            foreach (string s in stringList)
            {
                // With the column left out, the single index walks along row 1, so label n goes
                // into column n.
                ws.Cells[excelCellCount, System.Reflection.Missing.Value] = s;
                ws.Cells[excelCellCount, System.Reflection.Missing.Value].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                //Market and Product MUST be PARSED correctly!
                if (s.Contains("Market"))
                {
                    // Under any label containing "Market", each cell gets the program's market
                    // name and a stop-style list check against the "Market" name, so only that
                    // value is accepted.
                    datavalidateText = "= Market";

                    for (int i = 1; i < 500; i++)
                    {
                        string startCell = "";
                        startCell = GetExcelLetter(excelCellCount) + (rowHeight + i).ToString();

                        ws.Range[startCell, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value,Program.ProgramSettings.ProductMarketName);
                        //Assuming market lines are in one column
                        ws.Range[startCell, System.Reflection.Missing.Value].Validation.Add(Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween,
                        datavalidateText, datavalidateText);
                    }
                    
                }
                if (s.Contains("Product Type"))
                {
                    // Under Product Type the default is the sheet's own type, and the list is the
                    // two type names from row 2 of the lookup sheet.
                    datavalidateText = "= ProductLine";

                    for (int i = 1; i < 500; i++)
                    {
                        string startCell = "";
                        startCell = GetExcelLetter(excelCellCount) + (rowHeight + i).ToString();
                        if(ws.Name == "Vbelt")
                        {
                            ws.Range[startCell, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "V Belt");
                        }
                        else
                        {
                            ws.Range[startCell, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "Synchronous");
                        }
                        ws.Range[startCell, System.Reflection.Missing.Value].Validation.Add(Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween,
                        datavalidateText, datavalidateText);
                    }
                }
                if (s.Contains("Product Line"))
                {
                    // Product Line must sit directly right of Product Type. A hidden helper column
                    // at label count + 10 holds SUBSTITUTE of the type cell ("V Belt" becomes
                    // "V_Belt"), and INDIRECT of it gives that type's list of lines. Each row gets
                    // a fixed default line name chosen by sheet.
                    for (int i = 1; i < 500; i++)
                    {
                        //Product Lines based on Type
                        string productType = "";
                        string productTypeCell = GetExcelLetter(excelCellCount - 1) + (rowHeight + i).ToString();
                        //used for the backend lookup excel function, uses named ranges
                        productType = GetExcelLetter(excelCellCount) + (rowHeight + i).ToString();
                        int specialCol = stringList.Count + 10;
                        string subCell = GetExcelLetter(specialCol) + (rowHeight + i).ToString();
                        ws.Range[subCell, System.Reflection.Missing.Value].Formula = "= SUBSTITUTE(" + productTypeCell + ",\" \" , \"_\" )";
                        ws.Range[subCell, System.Reflection.Missing.Value].EntireColumn.Hidden = true;
                        datavalidateText = "= INDIRECT(" + subCell + ")";
                        if (ws.Name == "Vbelt")
                        {
                            ws.Range[productType, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "Predator");
                        }
                        else
                        {
                            ws.Range[productType, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "Poly Chain GT2");
                        }

                        ws.Range[productType, System.Reflection.Missing.Value].Validation.Add(Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween,
                        datavalidateText, datavalidateText);
                    }
                }
                if (s.Contains("Belt Section"))
                {
                    // Belt Section must sit directly right of Product Line. Its helper column at
                    // label count + 11 turns the line name into the name of its cross-section
                    // list, and each row gets a fixed default section chosen by sheet.
                    for (int i = 1; i < 500; i++)
                    {
                        string crossSectCell = GetExcelLetter(excelCellCount - 1) + (rowHeight + i).ToString();
                        string subCell = GetExcelLetter(stringList.Count + 11) + (rowHeight + i).ToString();
                        ws.Range[subCell, System.Reflection.Missing.Value].Formula = "= SUBSTITUTE(" + crossSectCell + ",\" \" , \"_\" )";
                        ws.Range[subCell, System.Reflection.Missing.Value].EntireColumn.Hidden = true;
                        datavalidateText = "=INDIRECT(" + subCell + ")";
                        string crossSect = GetExcelLetter(excelCellCount) + (rowHeight + i).ToString();
                        if (ws.Name == "Vbelt")
                        {
                            ws.Range[crossSect, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "AP");
                        }
                        else
                        {
                            ws.Range[crossSect, System.Reflection.Missing.Value].set_Value(System.Reflection.Missing.Value, "8M");
                        }

                        ws.Range[crossSect, System.Reflection.Missing.Value].Validation.Add(Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween,
                        datavalidateText, datavalidateText);
                    }
                }
                if (s.Contains("Sort"))
                {
                    // Sort cells get the sort criteria list and no default value.
                    datavalidateText = "= SortCriteria";

                    for (int i = 1; i < 500; i++)
                    {
                        string startCell = "";
                        startCell = GetExcelLetter(excelCellCount) + (rowHeight + i).ToString();

                        ws.Range[startCell, System.Reflection.Missing.Value].Validation.Add(Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween,
                        datavalidateText, datavalidateText);
                    }
                }
                excelCellCount++;
            }
            // Column widths are fitted after all values are in, then every cell is centred and
            // given borders.
            ws.Columns.AutoFit();

            ws.Cells.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            ws.Cells.Borders.LineStyle = System.Windows.Forms.DataGridLineStyle.Solid;
        }

        /// <summary>
        /// Writes the Info sheet labels where fillHeader looks for them, with each value belonging
        /// in the cell right of its label. "Market 1" at A13 is only a heading. fillHeader searches
        /// for this exact text, colons included, so the labels here and there must change together.
        /// </summary>
        private void CreateInfoSheet(Excel.Worksheet ws)
        {
            ws.Cells.Style.Font.Size = 12;
            ws.Cells.Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            ws.Cells[1, 1] = "Survey Name";
            ws.Cells[1, 1].Font.Bold = true;
            ws.Cells[1, 2].Font.Size = 14;
            //user information
            ws.Cells[3, 1] = "Design For:";
            ws.Cells[4, 1] = "Name";
            ws.Cells[5, 1] = "Company";
            ws.Cells[6, 1] = "Phone";
            ws.Cells[7, 1] = "E-mail";
            ws.Cells[8, 1] = "Sort by:";
            ws.Cells[9, 4] = "Single Belts OK?";
            ws.Cells[10, 4] = "PowerBand OK?";
            //line one
            int count = 1;
            int xOffset = 0, yOffset = 0;
            ws.Cells[3 + yOffset, 4] = "Product Market " + count.ToString() + ":";
            ws.Cells[13, 1 + xOffset] = "Market 1";
            ws.Cells[13, 1 + xOffset].Style.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            ws.Cells[13, 1 + xOffset].Font.Bold = true;
            ws.Cells[14, 1 + xOffset] = "ProductType 1:";
            ws.Cells[15, 1 + xOffset] = "ProductLine 1:";
            ws.Cells[16, 1 + xOffset] = "CrossSection 1:";

            ws.Cells[18, 1 + xOffset] = "ProductType 2:";
            ws.Cells[19, 1 + xOffset] = "ProductLine 2:";
            ws.Cells[20, 1 + xOffset] = "CrossSection 2:";

            ws.Cells[22, 1 + xOffset] = "ProductType 3";
            ws.Cells[23, 1 + xOffset] = "ProductLine 3";
            ws.Cells[24, 1 + xOffset] = "CrossSection 3";
            ws.Columns.AutoFit();
        }

        /// <summary>
        /// Builds a blank batch workbook and offers to save it: the hidden lookup sheet, a V-belt
        /// sheet for switch 1 or 3, a synchronous sheet for 2 or 3 (each only with a non-null label
        /// list), then Info. The lookup sheet comes first because the other sheets' validations
        /// refer to its names. Returns false only after an exception; cancelling the save still
        /// returns true.
        /// </summary>
        public bool CreateInputForm(List<string> vbeltList, List<string> synchList, int vBeltSyncSwitch)
        {
            bool returnVal = true;
            //create a blank spreadsheet
            try
            {
                Excel.Application myApp = new Excel.Application();
                Excel.Workbook myWBook = myApp.Workbooks.Add(1);
                Excel.Worksheet workSheet = myWBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, 1, System.Reflection.Missing.Value) as Excel.Worksheet;
                workSheet.Name = "WorkSheetData";
                CreateDataSheet(myWBook, workSheet);
                //One Vbelt Sheet
                Excel.Worksheet vBeltSheet;
                Excel.Worksheet synchSheet;
                if (vbeltList != null)
                {
                    if (vBeltSyncSwitch == 1 || vBeltSyncSwitch == 3)
                    {
                        vBeltSheet = myWBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, 1, System.Reflection.Missing.Value) as Excel.Worksheet;
                        // The sheet names "Vbelt", "Synch" and "Info" are what ReadBatchFromExcel
                        // looks for, and CreateInputSheetHeader picks its defaults by the name
                        // "Vbelt".
                        vBeltSheet.Name = "Vbelt";
                        CreateInputSheetHeader(vBeltSheet, vbeltList);
                    }
                }
                //One Sync Sheet
                if (synchList != null)
                {
                    if (vBeltSyncSwitch == 2 || vBeltSyncSwitch == 3)
                    {
                        synchSheet = myWBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, 1, System.Reflection.Missing.Value) as Excel.Worksheet;
                        synchSheet.Name = "Synch";
                        CreateInputSheetHeader(synchSheet, synchList);
                    }
                }
                //One Information Sheet
                Excel.Worksheet infoSheet = myWBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, 1, System.Reflection.Missing.Value) as Excel.Worksheet;
                // Info is added last, after every drive sheet.
                infoSheet.Name = "Info";
                CreateInfoSheet(infoSheet);
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = DocumentFolder;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "xlsx";
                saveFileDialog1.Filter = "Excel Workbook|*.xlsx|" + SharedResources.FileTypesFilter;
                saveFileDialog1.FileName = "inputForm";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Saved as an Open XML workbook in shared mode.
                    myWBook.SaveAs(saveFileDialog1.FileName, Excel.XlFileFormat.xlOpenXMLWorkbook,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlShared,
                    Excel.XlSaveConflictResolution.xlLocalSessionChanges, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);
                }
                ((Excel._Workbook)myWBook).Close(Type.Missing, Type.Missing, Type.Missing);

                // Excel is quit after the workbook is closed; on an exception the message is shown
                // and false is returned.
                myApp.Quit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                returnVal = false;
            }
            return returnVal;
        }
    }
}
