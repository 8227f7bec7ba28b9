/*
 * Loads batches of belt-drive problems, designs them through Program.ProcessProblem, picks
 * solutions and writes the results out as an Excel sheet, PDF files or a compressed survey file.
 * It also builds the blank Excel input form that the reading side expects. The usual Excel path
 * runs OpenBatchFromExcel, then ReadBatchFromExcel, then fillHeader for the Info sheet and
 * fillDriveProblems3 for each drive sheet, then ProcessBatch and, when the user level turns it on,
 * AutoSelectSolutions. All of these share mySurvey and the myHasBatchFile flag, and the save and
 * export methods refuse to run until that flag is set. CreateInputForm, CreateDataSheet,
 * CreateInputSheetHeader and CreateInfoSheet write the sheet names, labels and named ranges that
 * the reading side matches by exact text, so both sides have to change together. UseSOLNERABatch
 * is a separate path that reads tab-separated text lines, designs each one in a temporary solution
 * set and writes one result line per input line.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Midelor.WWDFService;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;
using Excel = Microsoft.Office.Interop.Excel;
using Midelor.Shared.SF;
using Midelor.DF.Notes;

#endregion

namespace Midelor.DFUI
{
    public partial class BatchPowerTest
    {
        /// <summary>
        /// The survey that every batch step reads and fills. ReadBatchFromExcel and
        /// OpenBatchFromSDF replace it with a new object rather than editing the old one, so
        /// references taken earlier keep pointing at the previous survey.
        /// </summary>
        private Survey mySurvey;
        private DrivePropertyManager myDriveMgr;
        /// <summary>
        /// Owner control for the modal SolutionSummary dialog that UseSOLNERABatch can open.
        /// </summary>
        private Control parent;
        /// <summary>
        /// Set when ReadBatchFromExcel finds at least one drive or when OpenBatchFromSDF opens a
        /// survey. ProcessBatch clears it when the drive list is empty. ProcessBatch,
        /// AutoSelectSolutions, SaveSolutionsToPDF, SaveBatchFileSDF and SaveBatchFileExcel all
        /// check it before touching the drives.
        /// </summary>
        private bool myHasBatchFile;
        /// <summary>
        /// Chooses between the power-test and survey column orders in BuildExcelResultsHeader. It
        /// is also passed to SortSolutions whenever a solution has to be picked automatically.
        /// </summary>
        private bool myIsForPowerTest;
        private bool myIsForConversion;
        /// <summary>
        /// Decided by init from the user level. When true, ProcessBatch finishes by calling
        /// AutoSelectSolutions.
        /// </summary>
        private bool myAutoSelect;
        private bool myHasVbeltDesign;
        private bool myHasSyncDesign;
        private Contact myCustomer;

        public bool HasSyncDesign
        {
            get => myHasSyncDesign;
            set => myHasSyncDesign = value;
        }

        public bool IsForPowerTest
        {
            get => myIsForPowerTest;
            set => myIsForPowerTest = value;
        }

        public bool AutoSelect
        {
            get => myAutoSelect;
            set => myAutoSelect = value;
        }

        public bool IsForConversion
        {
            get => myIsForConversion;
            set => myIsForConversion = value;
        }

        public bool HasBatchFile
        {
            get => myHasBatchFile;
            set => myHasBatchFile = value;
        }

        /// <summary>
        /// Returns the current mySurvey, which ReadBatchFromExcel and OpenBatchFromSDF swap for a
        /// new object, so a caller holding the returned survey will not see a batch loaded
        /// afterwards. Setting it replaces the survey the batch methods work on and does not touch
        /// myHasBatchFile.
        /// </summary>
        public Survey Survey
        {
            get => mySurvey;
            set => mySurvey = value;
        }

        private string myCreatedFormPath = "";
        /// <summary>
        /// Folder of the last file chosen through the DocumentFolder setter. While it is empty, the
        /// getter falls back to the default documents folder.
        /// </summary>
        private string mostRecentDocPath = "";
        /// <summary>
        /// The batch flag starts false, so nothing can be processed or saved until a file is read.
        /// init runs at once so that AutoSelect reflects the user level from the start.
        /// </summary>
        public BatchPowerTest(Control parentControl, Survey survey, DrivePropertyManager dm)
        {
            mySurvey = survey;
            myDriveMgr = dm;
            parent = parentControl;
            myHasBatchFile = false;
            init();
        }

        /// <summary>
        /// A user level that passes the management check chooses solutions by hand, so auto-select
        /// is off; a plain User level turns it on. When neither check passes, the field keeps
        /// whatever it had, which is false right after construction.
        /// </summary>
        public void init()
        {
            if (Program.ProgramSettings.CheckUserLevel(UserFlags.ManageSurveys |
                                                       UserFlags.ManagePowerTest | UserFlags.ManageBatchPowerTest))
            {
                myAutoSelect = false;
            }
            else if (Program.ProgramSettings.CheckUserLevel(UserFlags.User))
            {
                myAutoSelect = true;
            }
        }
        /// <summary>
        /// Designs every drive of the loaded survey and attaches the solution set only to drives
        /// with at least one visible row. Visibility is judged with the interactive rules (bIsBatch
        /// false), and a drive that fails keeps its earlier set. The user-level check gates only
        /// the design step; the auto-selection at the end runs whenever myAutoSelect is true.
        /// </summary>
        public void ProcessBatch()
        {
            List<int> failedProblems = new List<int>();

            // reject batch if we dont have a running license and user level does not allow batch input
            if (Program.ProgramSettings.CheckUserLevel(UserFlags.User) ||
                Program.ProgramSettings.CheckUserLevel(UserFlags.ManageSurveys |
                                                       UserFlags.ManagePowerTest | UserFlags.ManageBatchPowerTest))
            {
                // Without a loaded batch the design loop is skipped. The auto-select call at the
                // end still runs, and AutoSelectSolutions checks the flag again itself.
                if (myHasBatchFile)
                {
                    // An empty drive list means nothing usable was loaded, so the flag is cleared
                    // and the method returns before auto-selection.
                    if (mySurvey.DriveList.Count() != 0)
                    {
                        foreach (DriveProblemBase myDSProb in mySurvey.DriveList)
                        {
                            DSProblemSolution returnedSolutions = null;
                            // Each drive is wrapped in a fresh DrivePropertyManager and designed
                            // as a first-time design; the returned set is examined before anything
                            // is stored.
                            returnedSolutions = Program.ProcessProblem(new DrivePropertyManager(myDSProb), DesignTypeFlags.FirstTimeDesign);

                            // Counts the rows that IsSolutionVisible accepts for the current user.
                            // A returned set that has rows but none visible counts as a failure.
                            if (GetNumberOfViableSolutions(returnedSolutions, false) > 0)
                            {
                                // The drive list is indexed by ProblemNumber, not by loop
                                // position, so ProblemNumber must equal the drive's position in
                                // the list. ReadBatchFromExcel renumbers drives 0 to n-1 before
                                // calling here, which keeps the two equal.
                                mySurvey.DriveList[myDSProb.ProblemNumber].DSProblemSolution = returnedSolutions;
                            }
                            else
                            {
                                // Numbers of failing drives are recorded; their DSProblemSolution
                                // is left as it was.
                                failedProblems.Add(myDSProb.ProblemNumber);
                            }
                        }
                    }
                    else
                    {
                        myHasBatchFile = false;
                        MessageBox.Show("Please select a batch file to test.");
                        return;
                    }
                }
            }
            else
            {   MessageBox.Show("Your user level does not allow for batch processing contact your program administrator"); }

            // AutoSelect a solution
            if (myAutoSelect)
            {
                // Only drives that received solution rows take part; see AutoSelectSolutions.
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
        /// Asks for a workbook and reads it; cancelling reads nothing.
        /// </summary>
        public void OpenBatchFromExcel()
        {
            // Bring up dialog that prompts user to open file

            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The dialog starts in FileManager's document folder, not in the DocumentFolder
            // property of this class, so the folder remembered from the last open or save is not
            // used here.
            string TmpFolder = Midelor.DF.Files.FileManager.DocumentFolder;

            // Configure dialog
            openFileDialog.Filter = "Excel Worksheets|*.xls;*.xlsx|" + SharedResources.FileTypesFilter;
            openFileDialog.InitialDirectory = TmpFolder;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // Later relative paths are then not affected by the folder the user browsed to.
            openFileDialog.RestoreDirectory = true;
            DialogResult result = openFileDialog.ShowDialog();


            // Cancelling or closing the dialog leaves mySurvey and the batch flag as they were.
            if (result == DialogResult.OK)
            // Store Chosen Path
            {
                // The setter keeps only the folder part of the chosen file, and only if that
                // folder exists. The save dialog in SaveBatchFileExcel then opens next to the
                // workbook that was read.
                DocumentFolder = openFileDialog.FileName;
                // Reading also designs the drives when the workbook holds any; see
                // ReadBatchFromExcel.
                ReadBatchFromExcel(openFileDialog.FileName);
            }

        }

        /// <summary>
        /// Folder for the save dialog. Once a file has been opened or saved, this is that file's
        /// folder. Before that, it is the user's Documents folder joined with the branding folder
        /// name or, without branding, the application's product name. The getter only builds the
        /// path and never creates the folder.
        /// </summary>
        private string DocumentFolder
        {
            get
            {
                // Check for branding file
                string folderName = OemBrandingResources.BrandingFileExists ?
                    OemBrandingResources.GetString("FolderName") : "";

                // If there is no branding file, use the name of the application
                if (folderName == "")
                {
                    // Used both when there is no branding file and when the branding entry comes
                    // back empty.
                    folderName = System.Windows.Forms.Application.ProductName;
                }

                // Get directory path for documents (default for .net apps: "user/My Documents")
                string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // Add folder name to path
                string folderPath = Path.Combine(docFolder, folderName);

                // Example: after a file in folder D was opened or saved, the getter returns D from
                // then on, whatever the branding says.
                if (mostRecentDocPath.Length == 0)
                {
                    return folderPath;
                }
                else
                {
                    return mostRecentDocPath;
                }
            }
            set
            {
                // The value is a file path, not a folder. A path whose folder does not exist is
                // ignored, and the earlier folder is kept.
                string directory = Path.GetDirectoryName(value);
                if (Directory.Exists(directory))
                {
                    mostRecentDocPath = directory;
                }
            }
        }

        /// <summary>
        /// Opens a saved survey in place of the current batch. The opened drives are not designed
        /// here; ProcessBatch has to be called to design them.
        /// </summary>
        public void OpenBatchFromSDF()
        {
            try
            {
                Survey opened = Midelor.DF.Files.FileManager.OpenSurvey(Midelor.DF.Files.FileManager.DocumentFolder, true);
                // OpenSurvey gives null when the user cancels: the loaded batch stays.
                if (opened != null)
                {
                    mySurvey = opened;
                    // The flag is set without checking the drive count. An opened survey with no
                    // drives is caught later by ProcessBatch's empty-list check.
                    myHasBatchFile = true;
                }
            }
            catch (Exception e)
            {
                // Any failure while opening shows the full exception text and leaves the current
                // survey and flag as they were.
                MessageBox.Show(e.ToString());
            }

        }
        /// <summary>
        /// Opens the workbook read-only without updating links; the other positional arguments
        /// follow the Workbooks.Open order. The caller owns the returned workbook and has to close
        /// it.
        /// </summary>
        private Workbook ReadExcelFile(string fileName, Microsoft.Office.Interop.Excel.Application ExcelObj)
        {
            Workbook book = ExcelObj.Workbooks.Open(fileName, 0, true, 5, "", "", true,
                                        Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0
                                        , true, Type.Missing, Type.Missing);
            return book;
        }
        /// <summary>
        /// Reads a power-test workbook into a new survey: the Info sheet (when there is one) gives
        /// the header, and each drive sheet (Vbelt, Synch) gives drives, numbered in the order of
        /// the survey's drive list. The drives are then designed (ProcessBatch).
        /// </summary>
        public void ReadBatchFromExcel(string fileName)
        {
            // One Excel instance per read; the finally block quits it whether or not reading
            // succeeds.
            Excel.Application excelApp = new Excel.Application();
            try
            {
                Workbook workbook = ReadExcelFile(fileName, excelApp);
                object[,] header = null;
                List<object[,]> driveSheets = new List<object[,]>();
                // Sheets are matched by exact name, so the names written by CreateInputForm
                // ("Info", "Vbelt", "Synch") must stay in step with these. The hidden data sheet
                // and any other sheet are skipped.
                foreach (Worksheet sheet in workbook.Sheets)
                {
                    if (sheet.Name == "Info")
                    {
                        // For a multi-cell range, Value2 gives a 1-based object[,], with numbers
                        // as double and text as string. A sheet whose used range is a single cell
                        // gives a plain value instead, so the cast yields null and the header is
                        // skipped.
                        header = sheet.UsedRange.Value2 as object[,];
                    }
                    else if (sheet.Name == "Vbelt" || sheet.Name == "Synch")
                    {
                        // A drive sheet with one used cell or none is left out for the same
                        // reason. Sheets that are kept are processed in workbook order.
                        object[,] values = sheet.UsedRange.Value2 as object[,];
                        if (values != null)
                        {
                            driveSheets.Add(values);
                        }
                    }
                }
                ((Excel._Workbook)workbook).Close(false, Type.Missing, Type.Missing);

                // All values are copied out first and the workbook is closed without saving. The
                // survey is then built from scratch, so nothing from the earlier batch survives.
                // The header must be filled before the drive sheets, because each drive row copies
                // UsePowerBands, UseSingles and the header's belt choices.
                mySurvey = new Survey();
                if (header != null)
                {
                    fillHeader(header);
                }
                foreach (object[,] problems in driveSheets)
                {
                    // Each call numbers its own rows from 0, so numbers repeat across sheets until
                    // the renumbering loop below.
                    CopyExcelDataToSurvey(problems);
                }
                // Renumbers the drives across all sheets: 3 Vbelt rows numbered 0, 1, 2 and 2
                // Synch rows numbered 0, 1 become 0 to 4. ProcessBatch stores results by
                // ProblemNumber and needs these to equal list positions. Modified is cleared so
                // that loaded drives do not count as user edits.
                for (int i = 0; i < mySurvey.DriveList.Count; i++)
                {
                    mySurvey.DriveList[i].ProblemNumber = i;
                    mySurvey.DriveList[i].Modified = false;
                }
                // Stored as a full path because CreateBatchDocFolder and SaveBatchFileSDF build a
                // Uri from it, which needs an absolute path.
                mySurvey.FileName = Path.GetFullPath(fileName);
                // A survey name from the Info sheet wins; without one, the file name without its
                // extension is used.
                if (mySurvey.Name.Length == 0)
                {
                    mySurvey.Name = Path.GetFileNameWithoutExtension(fileName);
                }
                // An empty batch shows a message and is not designed; otherwise the whole batch is
                // designed at once.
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
                // Any exception ends the read with this message, including a text cell that gets
                // cast to a number. mySurvey may then hold a partly filled survey, and
                // myHasBatchFile keeps its earlier value if the failure came before it was set.
                MessageBox.Show("could not read batch file " + fileName + "\n" + ex.Message);
            }
            finally
            {
                // Quit runs on every path; on the success path the workbook was already closed
                // before this.
                excelApp.Quit();
            }
        }

        /// <summary>
        /// Asks for a file name and saves the power-test results there (see the overload).
        /// </summary>
        public bool SaveBatchFileExcel(Survey survey)
        {
            // Needs a loaded batch and a non-null survey; the survey passed in does not have to be
            // mySurvey.
            if (!myHasBatchFile || survey == null)
            {
                MessageBox.Show("No batch file loaded");
                return false;
            }
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.InitialDirectory = DocumentFolder;
            saveDlg.DefaultExt = "xlsx";
            saveDlg.Filter = "Excel Workbook|*.xlsx|" + SharedResources.FileTypesFilter;
            // Suggests the survey name followed by " results", in the remembered folder.
            saveDlg.FileName = survey.Name + " results";
            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                // Cancelling writes nothing and returns false.
                return false;
            }
            // Remembers the chosen folder for the next dialog before the workbook is written.
            DocumentFolder = saveDlg.FileName;
            return SaveBatchFileExcel(survey, saveDlg.FileName);
        }

        /// <summary>
        /// Writes the results workbook: the header row of BuildExcelResultsHeader (survey or
        /// power-test order), then one row per drive from its first selected solution.
        /// </summary>
        public bool SaveBatchFileExcel(Survey survey, string fileName)
        {
            // A separate Excel instance, quit in the finally block even when saving fails.
            Excel.Application excelApp = new Excel.Application();
            try
            {
                // A new workbook from the default template; only its first sheet is used, and it
                // is renamed.
                Workbook workbook = excelApp.Workbooks.Add(Type.Missing);
                Worksheet sheet = workbook.Sheets[1];
                sheet.Name = "Results";
                BuildExcelResultsHeader(sheet, survey);
                // The results writer receives FormatFrequencyRange as a delegate and writes into
                // the same sheet under the header.
                Batch.WriteExcelResults(sheet, survey, FormatFrequencyRange);
                sheet.Columns.AutoFit();
                // xlOpenXMLWorkbook is the .xlsx format, which matches the default extension
                // offered by the dialog.
                workbook.SaveAs(fileName, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Excel._Workbook)workbook).Close(false, Type.Missing, Type.Missing);
                // Returns true only after SaveAs succeeded; the workbook is then closed without a
                // second save.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("could not save batch results to " + fileName + "\n" + ex.Message);
                // Any failure while building or saving shows the reason together with the target
                // file name and returns false.
                return false;
            }
            finally
            {
                excelApp.Quit();
            }
        }

        /// <summary>
        /// Fills the header first, because each drive row reads the header's power-band, singles
        /// and belt choices.
        /// </summary>
        private void CopyExcelDataToSurvey(object[,] headerValueArray, object[,] problemValueArray)
        {
            fillHeader(headerValueArray);
            fillDriveProblems3(problemValueArray);
        }

        /// <summary>
        /// Reads a drive sheet only; ReadBatchFromExcel fills the header once before calling this
        /// for each sheet.
        /// </summary>
        private void CopyExcelDataToSurvey(object[,] problemValueArray)
        {
            fillDriveProblems3(problemValueArray);
        }


        /// <summary>
        /// Reads the Info sheet by finding each label text and taking the cell after it. The grid
        /// is flattened row by row into myValues, and i = 1 makes the value the next flattened
        /// cell. With 3 columns, a label at row 4, column 1 lands at index 9, and its value is at
        /// index 10, which is row 4, column 2. A label missing from the sheet gives -1, and its
        /// field keeps the value the fresh survey has.
        /// </summary>
        private void fillHeader(object[,] myValueArray)
        {
            // One slot per cell. Empty cells become "", so no slot is null after the loop.
            string[] myValues = new string[myValueArray.GetLength(1) * myValueArray.GetLength(0)];
            int i = 1;
            int total = 0;


            // The 1-based Excel grid runs from 1 to GetLength in both directions. A label in the
            // last column takes its value from the first cell of the next row.
            for (int j = 1; j <= myValueArray.GetLength(0); j++)
            {
                for (int k = 1; k <= myValueArray.GetLength(1); k++)
                {
                    // Numbers read through Value2 arrive as double and are turned into text here,
                    // so a numeric phone cell is stored by its text form.
                    if (myValueArray[j, k] != null)
                    {
                        myValues[total++] = myValueArray[j, k].ToString();
                    }
                    else
                    {
                        myValues[total++] = "";
                    }
                }
            }// for

            // Label matching is exact, including colons and spacing. "ProductType 3", "ProductLine
            // 3" and "CrossSection 3" have no colon, unlike entries 1 and 2, as CreateInfoSheet
            // writes them.
            int iSurveyName = Array.FindIndex(myValues, item => item == "Survey Name");
            // FindIndex returns the first exact match, so a label that appears more than once in
            // the sheet is read only at its first place.
            int iDesignFor = Array.FindIndex(myValues, item => item == "Design For:");
            int iName = Array.FindIndex(myValues, item => item == "Name");
            int iCompany = Array.FindIndex(myValues, item => item == "Company");
            int iPhone = Array.FindIndex(myValues, item => item == "Phone");
            int iEmail = Array.FindIndex(myValues, item => item == "E-mail");

            // The sort text is stored as written and is not checked here against SortCriteria.
            int iSortSurveyByCriteria = Array.FindIndex(myValues, item => item == "Sort by:");

            // Only the first product market value is copied into markets below.
            int iProductMkt_1 = Array.FindIndex(myValues, item => item == "Product Market 1:");
            int iProductMkt_2 = Array.FindIndex(myValues, item => item == "Product Market 2:");
            int iProductMkt_3 = Array.FindIndex(myValues, item => item == "Product Market 3:");

            // These two answers switch singles and power bands for every drive on the sheets,
            // because fillDriveProblems3 copies them into each drive.
            int iBeltSingles = Array.FindIndex(myValues, item => item == "Single Belts OK?");
            int iPowerBands = Array.FindIndex(myValues, item => item == "PowerBand OK?");

            // Each of the three belt choices has a type, a line and a section label. Their values
            // end up as [type, line, section] arrays in DesiredSurveyBelts.
            int iBeltLine_1 = Array.FindIndex(myValues, item => item == "ProductType 1:");
            int iBeltLine_2 = Array.FindIndex(myValues, item => item == "ProductType 2:");
            int iBeltLine_3 = Array.FindIndex(myValues, item => item == "ProductType 3");

            int iBeltMarket_1 = Array.FindIndex(myValues, item => item == "ProductLine 1:");
            int iBeltMarket_2 = Array.FindIndex(myValues, item => item == "ProductLine 2:");
            int iBeltMarket_3 = Array.FindIndex(myValues, item => item == "ProductLine 3");

            int iBeltXSection_1 = Array.FindIndex(myValues, item => item == "CrossSection 1:");
            int iBeltXSection_2 = Array.FindIndex(myValues, item => item == "CrossSection 2:");
            int iBeltXSection_3 = Array.FindIndex(myValues, item => item == "CrossSection 3");


            string[] markets = new string[5];
            string[] lines = new string[100];



            // Create customer.... 
            mySurvey.CustomerContactInfo = new Contact();
            // The contact and the header belt choices are reset, so a header read again does not
            // keep earlier values.
            mySurvey.DesiredSurveyBelts.Clear();
            //for this method I used the name split method because it can split a full name with no issue as apposed to a first and last name

            if (iSurveyName != -1 && myValues[iSurveyName + i] != null && myValues[iSurveyName + i] != "")
            {
                // A blank survey name leaves the name empty, and ReadBatchFromExcel then uses the
                // file name instead.
                mySurvey.Name = myValues[iSurveyName + i];
            }

            if (iName != -1 && myValues[iName + i] != null && myValues[iName + i] != "")
            {

                // Splits on spaces and drops empty parts. A three-word name gives the first word
                // as FirstName and the second as LastName, and the third word is not kept; a
                // single word sets FirstName only.
                String fullName = myValues[iName + i];
                string[] splitName = fullName.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                if (splitName.Length > 0 && splitName[0] != null) //if theres at least 1 name 
                {
                    mySurvey.ContactInfo.FirstName = splitName[0];
                    if (splitName.Length > 1 && splitName[1] != null) //if theres a last name 
                    {
                        mySurvey.ContactInfo.LastName = splitName[1].Trim();
                    }

                }
            }

            if (iCompany != -1 && myValues[iCompany + i] != null && myValues[iCompany + i] != "")
            {
                mySurvey.ContactInfo.Company = myValues[iCompany + i];
            }

            if (iPhone != -1 && myValues[iPhone + i] != null && myValues[iPhone + i] != "")
            {
                mySurvey.ContactInfo.PhoneNum = myValues[iPhone + i];
            }

            if (iEmail != -1 && myValues[iEmail + i] != null && myValues[iEmail + i] != "")
            {
                // The same address is used as both the registration address and the display
                // address.
                mySurvey.ContactInfo.RegistrationEmailAddress = myValues[iEmail + i];
                mySurvey.ContactInfo.DisplayEmailAddress = mySurvey.ContactInfo.RegistrationEmailAddress;
            }

            if (iSortSurveyByCriteria != -1 && myValues[iSortSurveyByCriteria + i] != null && myValues[iSortSurveyByCriteria + i] != "")
            {
                mySurvey.SortBy = myValues[iSortSurveyByCriteria + i];
            }

            int m = 0;

            if (iProductMkt_1 != -1 && myValues[iProductMkt_1 + i] != null && myValues[iProductMkt_1 + i] != "")
                markets[m++] = myValues[iProductMkt_1 + i];

            // Only the exact text "no" turns singles off. "No", "yes" and an empty cell all turn
            // it on, because empty cells were stored as "" and pass the null check.
            if (iBeltSingles != -1 && myValues[iBeltSingles + i] != null)
            {
                if (myValues[iBeltSingles + i] == "no")
                {
                    mySurvey.UseSingles = false;
                }
                else
                    mySurvey.UseSingles = true;
            }

            // Unlike singles, an empty answer leaves UsePowerBands as the new survey has it. Any
            // text other than exactly "no" turns power bands on.
            if (iPowerBands != -1 && myValues[iPowerBands + i] != null && myValues[iPowerBands + i] != "")
            {
                if (myValues[iPowerBands + i] == "no")
                {
                    mySurvey.UsePowerBands = false;
                }
                else
                    mySurvey.UsePowerBands = true;
            }

            // Each choice array has 15 slots, but only [0] type, [1] line and [2] section are
            // filled; the rest stay null. Appending with += to a null slot gives just the appended
            // text.
            string[] markFromExcel_1 = new string[15];
            string[] markFromExcel_2 = new string[15];
            string[] markFromExcel_3 = new string[15];
            // Counts only the filled choices, so the keys in DesiredSurveyBelts run consecutively
            // from 0. If only choices 1 and 3 are filled, choice 3 gets key 1.
            int index = 0;

            if (iBeltLine_1 != -1 && myValues[iBeltLine_1 + i] != null && myValues[iBeltLine_1 + i] != "")
            {
                markFromExcel_1[0] = myValues[iBeltLine_1 + i];

                // The line is read only when a type is given, and the section only when a line is
                // given. A missing line leaves [1] and [2] null, which the header fallback in
                // fillDriveProblems3 treats as matching any line or section.
                if (myValues[iBeltMarket_1 + i] != null && myValues[iBeltMarket_1 + i] != "")
                {
                    markFromExcel_1[1] += myValues[iBeltMarket_1 + i];
                    if (myValues[iBeltXSection_1 + i] != null && myValues[iBeltXSection_1 + i] != "")
                    {
                        markFromExcel_1[2] += myValues[iBeltXSection_1 + i];
                    }
                }
                mySurvey.DesiredSurveyBelts[index++] = markFromExcel_1;

            }

            if (iBeltLine_2 != -1 && myValues[iBeltLine_2 + i] != null && myValues[iBeltLine_2 + i] != "")
            {
                markFromExcel_2[0] = myValues[iBeltLine_2 + i];

                if (myValues[iBeltMarket_2 + i] != null && myValues[iBeltMarket_2 + i] != "")
                {
                    markFromExcel_2[1] += myValues[iBeltMarket_2 + i];
                    if (myValues[iBeltXSection_2 + i] != null && myValues[iBeltXSection_2 + i] != "")
                    {
                        markFromExcel_2[2] += myValues[iBeltXSection_2 + i];
                    }
                }// if mkt
                mySurvey.DesiredSurveyBelts[index++] = markFromExcel_2;

            } //if marketline2

            if (iBeltLine_3 != -1 && myValues[iBeltLine_3 + i] != null && myValues[iBeltLine_3 + i] != "")
            {
                markFromExcel_3[0] = myValues[iBeltLine_3 + i];
                if (myValues[iBeltMarket_3 + i] != null && myValues[iBeltMarket_3 + i] != "")
                {
                    markFromExcel_3[1] += myValues[iBeltMarket_3 + i];
                    if (myValues[iBeltXSection_3 + i] != null && myValues[iBeltXSection_3 + i] != "")
                    {
                        markFromExcel_3[2] += myValues[iBeltXSection_3 + i];
                    }
                } // if mkt
                mySurvey.DesiredSurveyBelts[index++] = markFromExcel_3;

            } //if marketline3
        } // fillHeader

        /// <summary>
        /// Reads one drive sheet. Row 1 holds the column titles, and each later row with a Motor
        /// Power value becomes a DriveProblemBase added to mySurvey. Columns are found by exact
        /// title, so they can come in any order and may be left out; a missing column falls back to
        /// the defaults below.
        /// </summary>
        private void fillDriveProblems3(object[,] myValueArray)
        {
            // One extra slot makes a title's array index equal its 1-based Excel column. Slot 0
            // stays null and never matches, so every FindIndex result can index myValueArray
            // directly.
            string[] myValues = new string[myValueArray.GetLength(1) + 1];
            int total = 0;
            int row = 1;


            // Only row 1 is read; row stays 1 for the whole loop.
            for (int k = 1; k <= myValueArray.GetLength(1); k++)
            {
                if (row == 1)
                {
                    if (myValueArray[row, k] != null)
                    {
                        myValues[k] = myValueArray[row, k].ToString();
                    }
                    else
                    {
                        myValues[k] = "";
                    }
                }
            }// for

            // -1 marks a missing column, and the reads below check for it before indexing.
            int iDriveProblemNumber = Array.FindIndex(myValues, item => item == "Drive Id");
            int iApplication = Array.FindIndex(myValues, item => item == "Application"); // this will be combined with the ID number 1-4
            int iDriveMarket = Array.FindIndex(myValues, item => item == "Market");
            int iLine = Array.FindIndex(myValues, item => item == "Product Line");
            int iType = Array.FindIndex(myValues, item => item == "Product Type");
            int iBeltSection = Array.FindIndex(myValues, item => item == "Belt Section");

            int iSortBy = Array.FindIndex(myValues, item => item == "Sort Solution by");

            int iMotorRPM = Array.FindIndex(myValues, item => item == "Motor Speed");
            int iMotorHP = Array.FindIndex(myValues, item => item == "Motor Power");
            int iSF = Array.FindIndex(myValues, item => item == "Service Factor");
            int iNemaFactorApply = Array.FindIndex(myValues, item => item == "Nema standard apply?");
            int iGearBoxRatio = Array.FindIndex(myValues, item => item == "Gear Box Speed Ratio");
            int iGearBoxShaftDia = Array.FindIndex(myValues, item => item == "Gear Box Shaft Dia");
            int iDrOutputRPM = Array.FindIndex(myValues, item => item == "SpeedRatio"); //this will be used as a speed ratio input by the user--but calculated into a known DriverOutput RPM to do the calculations
            int iDnOutputRPM = Array.FindIndex(myValues, item => item == "Output Speed");
            int iPitch = Array.FindIndex(myValues, item => item == "Belt Pitch");
            int ibeltLength = Array.FindIndex(myValues, item => item == "Belt Length");
            int iBeltWidth = Array.FindIndex(myValues, item => item == "Belt Width");

            int iKnowDRShaftDia = Array.FindIndex(myValues, item => item == "DriveR Shaft Dia");
            int iKnowDRTeeth = Array.FindIndex(myValues, item => item == "DriveR Teeth");
            int iKnowDROD = Array.FindIndex(myValues, item => item == "DriveR OD");
            int iCDMin = Array.FindIndex(myValues, item => item == "CD Min");
            int iCDNominal = Array.FindIndex(myValues, item => item == "CD Nominal");
            int iCDMax = Array.FindIndex(myValues, item => item == "CD Max");
            int iKnowDNOD = Array.FindIndex(myValues, item => item == "DriveN OD");
            int iKnowDNTeeth = Array.FindIndex(myValues, item => item == "DriveN Teeth");
            int iKnowDNShaftDia = Array.FindIndex(myValues, item => item == "DriveN Shaft Dia");

            // The loop runs from the first data row under the titles to the last row of the used
            // range.
            for (int k = 2; k <= myValueArray.GetLength(0); k++)
            {

                // Create DriveProblemBase.... 
                DriveProblemBase dpr = new DriveProblemBase();
                // Counts only the rows that are kept, starting at 0 for each sheet;
                // ReadBatchFromExcel renumbers across sheets afterwards.
                dpr.ProblemNumber = total;
                //this is being set to zero because if it does not match the xls input and adjust for a drive with optional entry
                dpr.KnownBelt = false;
                // Fresh objects let later code set .Value on them without a null check. A row
                // without belt data then carries empty values.
                dpr.KnownBeltLength = new BeltLen();
                dpr.KnownBeltWidth = new BeltWidth();
                dpr.KnownDnSize = false;
                dpr.KnownDrSize = false;
                dpr.KnownXSect = new CrossSect();
                dpr.CD = new Length();
                // Need to establish these for power bands to be choosen usePwrBands and useSingles
                dpr.ConsiderPwrBand = mySurvey.UsePowerBands;
                dpr.ConsiderSingles = mySurvey.UseSingles;
                string myProdMkt = null;
                string myProdLine = null;
                string myMarket = null;
                string myXsection = null;

                //only rows with a power value are processed
                if (iMotorHP != -1 && myValueArray[k, iMotorHP] != null)
                {
                    // A number typed in Excel arrives as double. A text power such as "5 hp"
                    // throws here and ends the whole read.
                    dpr.HP.Value = (double)myValueArray[k, iMotorHP];
                    // Peak power is set 10% above the rated power, so 5 gives 5.5.
                    dpr.HPPeak.Value = 1.1 * dpr.HP.Value;

                    //this was created if the drive has a job input then it will be added to the ID
                    if (iApplication != -1)
                    {
                        if (myValueArray[k, iApplication] != null)
                        {
                            string myApplication = myValueArray[k, iApplication].ToString();
                        } //if app
                    } //if iapp

                    // With a Drive Id column, the ID joins column 1, the Drive Id and, when
                    // present, the Application, separated by spaces: "A", 7 and "Fan" give "A 7
                    // Fan". An empty column 1 gives an ID that starts with a space, and an empty
                    // Drive Id cell leaves the ID unset.
                    if (iDriveProblemNumber != -1)
                    {
                        if (myValueArray[k, iDriveProblemNumber] != null)
                        {
                            // Contains is false when there is no Application column, so an
                            // iApplication of -1 is never used as an index.
                            if (myValues.Contains("Application") && myValueArray[k, iApplication] != null)
                            {
                                dpr.DriveID = myValueArray[k, 1]?.ToString() + " " + myValueArray[k, iDriveProblemNumber].ToString() + " " + myValueArray[k, iApplication].ToString();
                            }
                            else
                            {
                                dpr.DriveID = myValueArray[k, 1]?.ToString() + " " + myValueArray[k, iDriveProblemNumber].ToString();
                            }
                        }

                    } //app
                    else if (iApplication != -1)
                    {
                        if (myValues.Contains("Application") && myValueArray[k, iApplication] != null)
                        {
                            // Without a Drive Id column, column 1 and the Application are joined,
                            // and a row with no Application value gets no ID. Column 1 must hold a
                            // value on this path.
                            dpr.DriveID = myValueArray[k, 1].ToString() + " " + myValueArray[k, iApplication].ToString();
                        }
                    }
                    else
                    {
                        // Neither column exists, so column 1 alone is the ID and must not be
                        // empty.
                        dpr.DriveID = myValueArray[k, 1].ToString();
                    }


                    // An empty Market cell or a missing column takes the program's product market
                    // name. The V-belt match below compares this value with each product line's
                    // market.
                    if (iDriveMarket != -1)
                    {
                        if (myValueArray[k, iDriveMarket] != null)
                        {
                            myProdMkt = myValueArray[k, iDriveMarket].ToString();
                        }
                        else
                        { // default to user level market if none is inputed
                            myProdMkt = Program.ProgramSettings.ProductMarketName;
                        }
                    }
                    else
                    {
                        myProdMkt = Program.ProgramSettings.ProductMarketName;
                    }


                    // The Product Type text, such as "V Belt" or "Synchronous" from the input
                    // form, is kept in myXsection and later decides which kind of product line is
                    // searched.
                    if (iType != -1 && myValueArray[k, iType] != null)
                    {
                        myXsection = myValueArray[k, iType].ToString();
                    }
                    // A type with no Product Line value widens the line to "ALL". Without a type
                    // the line stays null, and the row falls back to the header belt choices.
                    if (iLine != -1)
                    {
                        if (myValueArray[k, iLine] != null)
                        {
                            myProdLine = myValueArray[k, iLine].ToString();
                        }
                        else if ((myXsection != null) && (myValueArray[k, iLine] == null))
                        {
                            myProdLine = "ALL";
                        }

                    }
                    // A section value is used only for a named line, and myMarket holds it. A line
                    // of "ALL", or an empty section cell, makes it "ALL". For example, type "V
                    // Belt" with an empty line gives line "ALL" and section "ALL", even if a
                    // section was written.
                    if (iBeltSection != -1)
                    {
                        if (myValueArray[k, iBeltSection] != null)
                        {
                            if (myProdLine == "ALL")
                            {
                                myMarket = "ALL";
                            }
                            else
                            {
                                myMarket = myValueArray[k, iBeltSection].ToString();
                            }
                        }
                        else if ((myProdLine != null) && (myValueArray[k, iBeltSection] == null))
                        {
                            myMarket = "ALL";
                        }
                    }
                    // Initialize criterias....  Sort only works with batch if it has the testable criteria NemaApply and nominal speed
                    if (iSortBy != -1 && myValueArray[k, iSortBy] != null)
                    {
                        // The cell text must be an exact, case-sensitive SortCriteria member name;
                        // any other text throws and ends the read.
                        dpr.SolutionSortCriteria = ((SortCriteria)System.Enum.Parse(typeof(SortCriteria), myValueArray[k, iSortBy].ToString()));
                    }

                    // A missing or empty Motor Speed uses 1750 and leaves MotorRPMPeak as the new
                    // drive has it. A given speed is cast straight from the cell and also becomes
                    // the peak.
                    if (iMotorRPM != -1)
                    { // if there is an rpm input then there proceed if not default to 1750 for all calculations/sort
                        if (myValueArray[k, iMotorRPM] != null && (myValueArray[k, iMotorRPM].ToString()) != "")
                        {
                            dpr.MotorRPM = (double)myValueArray[k, iMotorRPM];
                            dpr.MotorRPMPeak = dpr.MotorRPM;
                        }
                        else
                        { // if there is no rpm input then we need to make sure all calculations are sorted by nominal speed even default to here

                            dpr.MotorRPM = 1750;

                        }
                    }
                    else
                    {
                        dpr.MotorRPM = 1750;
                    }

                    // A given value is used for all three service factors. An empty cell sets
                    // SB_SF and LowSpd_SF to 1.6 and VB_SF to 1.2, and with no column at all the
                    // three keep the values of a new drive. Whenever the column exists, manual
                    // selection is switched on.
                    if (iSF != -1)
                    { // if there is a value for sf then sf-- else default to either singles or powerbands sf
                        if (myValueArray[k, iSF] != null)
                        {
                            dpr.SB_SF.ManualSF = dpr.VB_SF.ManualSF = dpr.LowSpd_SF.ManualSF = (double)myValueArray[k, iSF];
                            dpr.SB_SF.ManualSelection = dpr.VB_SF.ManualSelection = dpr.LowSpd_SF.ManualSelection = true;
                        }
                        else
                        {
                            dpr.LowSpd_SF.ManualSF = dpr.SB_SF.ManualSF = 1.6;
                            dpr.VB_SF.ManualSF = 1.2;
                            dpr.SB_SF.ManualSelection = dpr.VB_SF.ManualSelection = dpr.LowSpd_SF.ManualSelection = true;
                        }
                    }
                    // Only the exact text "yes" selects MotorStandards56C. Any other text, an
                    // empty cell or a missing column allows all motor standards.
                    if (iNemaFactorApply != -1)
                    { // if apply nema standards is a testable criteria then we need to input if not default to the controlling criteria by nominal speed 
                        if (myValueArray[k, iNemaFactorApply] != null)
                        {
                            dpr.MotorStandards = (myValueArray[k, iNemaFactorApply].ToString() == "yes") ? ElectricMotorStandardType.MotorStandards56C : ElectricMotorStandardType.MotorStandardsAll;
                        }
                        else
                        {
                            dpr.MotorStandards = ElectricMotorStandardType.MotorStandardsAll;
                        }
                    }
                    else
                    {
                        dpr.MotorStandards = ElectricMotorStandardType.MotorStandardsAll;
                    }

                    if (iGearBoxRatio != -1)
                    {
                        if (myValueArray[k, iGearBoxRatio] != null)
                        {
                            dpr.GBRatio = (double)(myValueArray[k, iGearBoxRatio]);
                            // The gearbox ratio reduces the motor speed: 1750 rpm with ratio
                            // 2 gives 875 rpm at the DriveR.
                            dpr.DriverRPM = dpr.MotorRPM / dpr.GBRatio;
                            // Marks a gearbox between motor and DriveR. DriverRPMPeak is not set
                            // here; further down it is set from DriverRPM only on the paths that
                            // compute the ratio from speeds.
                            dpr.UseGearBox = true;
                        }
                        else
                        {
                            // Without a gearbox ratio, the DriveR turns at motor speed and peak
                            // speed.
                            dpr.DriverRPM = dpr.MotorRPM;
                            dpr.DriverRPMPeak = dpr.MotorRPMPeak;
                            dpr.UseGearBox = false;
                        }
                    }
                    else
                    {
                        dpr.DriverRPM = dpr.MotorRPM;
                        dpr.DriverRPMPeak = dpr.MotorRPMPeak;
                        dpr.UseGearBox = false;
                    }
                    // gearbox values if none leave blank this is only used for output of excel batch
                    if (iGearBoxShaftDia != -1 && myValueArray[k, iGearBoxShaftDia] != null)
                    {
                        dpr.GBShaftDia.Value = (double)myValueArray[k, iGearBoxShaftDia];
                    }

                    // this is the output and can be defaulted to either the motor rpm or output rpm input
                    if (iDnOutputRPM != -1 && myValueArray[k, iDnOutputRPM] != null)
                    {
                        // Without this column, DrivenRPM keeps the new drive's value, and the
                        // speed-ratio code below decides what happens.
                        dpr.DrivenRPM = (double)myValueArray[k, iDnOutputRPM];
                    }
                    // A ±4% speed-ratio tolerance, the same on every path below.
                    dpr.SpeedRatioTolNeg = 4;
                    dpr.SpeedRatioTolPos = 4;
                    // There are three cases. A SpeedRatio column with an empty cell computes the
                    // ratio from speeds, and a SpeedRatio column with a number takes that number
                    // as given. With no SpeedRatio column, the ratio is computed from speeds only
                    // when motor and output speeds are both non-zero.
                    if (iDrOutputRPM != -1)
                    { // here we either have an rpm input or a speed ratio input
                        if (myValueArray[k, iDrOutputRPM] == null || myValueArray[k, iDrOutputRPM].ToString() == "")
                        {
                            dpr.DriverRPMPeak = dpr.DriverRPM;
                            // An output band of ±4%, so 875 gives 840 to 910.
                            dpr.DrivenRpmMax = (dpr.DrivenRPM) * 1.04;
                            dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;

                            // The speed ratio is always 1 or more, and the SpeedDown/SpeedUp flag
                            // carries the direction: 1750 motor and 875 output gives 2 with
                            // SpeedDown. It is computed from the DriveR speed, after the gearbox.
                            if (dpr.DrivenRPM < dpr.DriverRPM)
                            {
                                dpr.SpeedRatio = (dpr.DriverRPM) / (dpr.DrivenRPM);
                                dpr.SpeedDown = true;
                            }
                            else if (dpr.DrivenRPM > dpr.DriverRPM)
                            {
                                dpr.SpeedRatio = (dpr.DrivenRPM) / (dpr.DriverRPM);
                                dpr.SpeedUp = true;
                            }

                            // if both the driveN and DriveR size are the same then we dont need the speed ratio
                            else
                            {
                                // Equal speeds give ratio 1, with neither direction flag set.
                                dpr.DrivenRPM = dpr.DriverRPM;
                                dpr.SpeedRatio = 1;
                            }
                        } // end rpm in
                        // Here the speed ratio was given as an input rather than an rpm input
                        else
                        {
                            // A given ratio leaves DrivenRPM equal to DriverRPM and sets no
                            // direction, so the ratio is not turned into an output speed here. Its
                            // band is ±4% of the DriveR speed.
                            dpr.SpeedDown = false;
                            dpr.SpeedUp = false;
                            // A text ratio such as "2:1" throws here and ends the whole read.
                            dpr.SpeedRatio = (double)myValueArray[k, iDrOutputRPM];
                            dpr.DrivenRPM = dpr.DriverRPM;
                            dpr.DrivenRpmMax = (1.04) * dpr.DrivenRPM;
                            dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;
                            dpr.SpeedRatioTolNeg = 4;
                            dpr.SpeedRatioTolPos = 4;
                        }
                    } // end if can or cant be 0
                    // with no speed ratio column, a known motor and driven rpm give the speed ratio
                    else if ((dpr.MotorRPM != 0) && (dpr.DrivenRPM != 0))
                    {
                        // Same rule as the empty SpeedRatio case above: DriveR 1750 with output
                        // 875 gives 2 with SpeedDown, and DriveR 875 with output 1750 gives 2 with
                        // SpeedUp.
                        dpr.DriverRPMPeak = dpr.DriverRPM;

                        dpr.DrivenRpmMax = (dpr.DrivenRPM) * 1.04;
                        dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;
                        if (dpr.DrivenRPM < dpr.DriverRPM)
                        {
                            dpr.SpeedRatio = (dpr.DriverRPM) / (dpr.DrivenRPM);
                            dpr.SpeedDown = true;
                        }
                        else if (dpr.DrivenRPM > dpr.DriverRPM)
                        {
                            dpr.SpeedRatio = (dpr.DrivenRPM) / (dpr.DriverRPM);
                            dpr.SpeedUp = true;
                        }

                        // if both the driveN and DriveR size are the same then we dont need the speed ratio
                        else
                        {
                            dpr.DrivenRPM = dpr.DriverRPM;
                            dpr.SpeedRatio = 1;
                        }
                    } // end rpm portion if
                    else
                    {
                        // With neither a speed pair nor a ratio, the drive is 1:1 at the DriveR
                        // speed; the pulley sizes further down may still change that.
                        dpr.SpeedDown = false;
                        dpr.SpeedUp = false;
                        dpr.SpeedRatio = 1;
                        dpr.DrivenRPM = dpr.DriverRPM;
                        dpr.DrivenRpmMax = (1.04) * dpr.DrivenRPM;
                        dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;
                        dpr.SpeedRatioTolNeg = 4;
                        dpr.SpeedRatioTolPos = 4;
                    } // end else

                    //center distances in min, nominal or max, but all are optional input
                    if (iCDMin != -1)
                    {
                        // A given CD Min keeps its tolerance until the nominal CD below recomputes
                        // it. An empty cell or a missing column clears the minimum and sets the
                        // minus tolerance to 0.
                        if (myValueArray[k, iCDMin] != null)
                        {
                            dpr.CDMin.Value = (double)(myValueArray[k, iCDMin]);
                        }
                        else
                        {
                            dpr.CDMin = new Length();
                            dpr.CDTolNeg = 0;
                        }
                    }
                    else
                    {
                        dpr.CDMin = new Length();
                        dpr.CDTolNeg = 0;
                    }
                    // The same rule for the maximum and the plus tolerance.
                    if (iCDMax != -1)
                    {
                        if (myValueArray[k, iCDMax] != null)
                        {
                            dpr.CDMax.Value = (double)(myValueArray[k, iCDMax]);
                        }
                        else
                        {
                            dpr.CDMax = new Length();
                            dpr.CDTolPos = 0;
                        }
                    }
                    else
                    {
                        dpr.CDMax = new Length();
                        dpr.CDTolPos = 0;
                    }

                    // A nominal CD ties the limits to percentages. A missing max becomes 110% with
                    // a 10% tolerance, and a missing min becomes 90% with 10%. Given limits become
                    // percentages: CD 20 with max 23 gives CDTolPos 15, and min 18 gives CDTolNeg
                    // 10. Without a nominal CD, the given limits stay and their tolerances are not
                    // recomputed.
                    if (iCDNominal != -1 && myValueArray[k, iCDNominal] != null)
                    {
                        dpr.CD.Value = (double)myValueArray[k, iCDNominal];
                        if ((dpr.CDMax.Value == 0) && (dpr.CD.Value != 0))
                        {
                            dpr.CDMax.Value = (1.1) * (dpr.CD.Value);
                            dpr.CDTolPos = 10;
                        }
                        else if ((dpr.CDMax.Value > 0) && (dpr.CD.Value > 0))
                            dpr.CDTolPos = 100 * (dpr.CDMax.Value - dpr.CD.Value) / dpr.CD.Value;

                        if ((dpr.CDMin.Value == 0) && (dpr.CD.Value != 0))
                        {
                            dpr.CDMin.Value = (.9) * (dpr.CD.Value);
                            dpr.CDTolNeg = 10;
                        }
                        else if ((dpr.CDMin.Value > 0) && (dpr.CD.Value > 0))
                            dpr.CDTolNeg = 100 * (dpr.CD.Value - dpr.CDMin.Value) / dpr.CD.Value;
                    }
                    // belts-- first the pitch then length then width if they add a belt line then they have to have a pitch which should produce a cross section
                    String myPitch = null;
                    // myInt is the parsed pitch and stays 0 without one. myPitch is non-null
                    // exactly when the cell parsed as a whole number, so the "myPitch != null ||
                    // myInt" tests below all come down to whether a numeric pitch was given.
                    int myInt = 0;
                    if (iPitch != -1 && myValueArray[k, iPitch] != null)
                    {
                        // The pitch only counts when the cell is a whole number. A text pitch such
                        // as "8M" leaves myPitch null and myInt 0.
                        if (int.TryParse(myValueArray[k, iPitch].ToString(), out myInt))
                        {
                            myPitch = myValueArray[k, iPitch].ToString();
                        }
                    }
                    // Length and width are read as double. Either one marks a known length or
                    // width, and both together mark a known belt.
                    double myLength = 0;
                    if (ibeltLength != -1 && myValueArray[k, ibeltLength] != null)
                    {
                        dpr.hasKnownBeltLength = true;
                        myLength = (double)myValueArray[k, ibeltLength];
                    }
                    double myWidth = 0;
                    if (iBeltWidth != -1 && myValueArray[k, iBeltWidth] != null)
                    {
                        dpr.hasKnownBeltWidth = true;
                        myWidth = (double)myValueArray[k, iBeltWidth];
                    }
                    if (dpr.hasKnownBeltWidth && dpr.hasKnownBeltLength)
                    {
                        dpr.KnownBelt = true;
                    }

                    // Add DriveProblems

                    foreach (ProductLine prodLine in Program.BeltData.PLList)
                    {
                        // from profile controler we use the .xls belt input for building the drive
                        if (myProdLine != null && myXsection != null && myMarket != null)
                        {
                            // The row's own belt data is used only when type, line and section are
                            // all set; otherwise the header belt choices are used. For synchronous
                            // lines, the type text must contain "Synchronous".
                            if (prodLine.Type == BeltType.Sync && myXsection.Contains("Synchronous"))
                            {

                                // The row's line text, trimmed, has to appear inside the product
                                // line's name, and a line of "ALL" takes every synchronous line.
                                string sync_prodMkt = myProdLine.Trim();
                                if (prodLine.Name.Contains(sync_prodMkt) || myProdLine.Trim().Contains("ALL"))
                                {

                                    foreach (CrossSect xSection in prodLine.XSectList)
                                    {
                                        // Synchronous sections match by substring, so a section
                                        // text matches every section name that contains it, and
                                        // "ALL" takes them all.
                                        if (xSection.Name.Contains(myMarket) || myMarket.Contains("ALL"))
                                        {
                                            // A pitch and a length above 0 are needed. Otherwise
                                            // all matching sections are accepted.
                                            if ((myPitch != null || myInt > 0) && myLength > 0)
                                            { //here is where we add all of the applicable portions to the DSP if  the cross sections are specified in the input 
                                                //here we will specify all the cross sections
                                                bool foundLength = false;
                                                bool foundWidth = false;
                                                //differntiate between market inputs
                                                if (xSection.Name.Contains(myPitch))
                                                {
                                                    // Reached only for sections whose name contains the
                                                    // pitch text, so with a pitch and a length, the
                                                    // other matching sections are not added.
                                                    dpr.KnownBeltPitch.Value = myInt; // for sync 
                                                    dpr.KnownXSect = xSection; // for both

                                                    if (!foundLength && myLength > 0)
                                                    {
                                                        // Synchronous lengths are read as millimetres and
                                                        // must equal a catalog length after both are rounded
                                                        // to 0.01 mm: 1200 matches 1200.00, but 1201 does
                                                        // not. Each later match overwrites an earlier one.
                                                        foreach (BeltLen blen in Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name))
                                                        {
                                                            if (Math.Round(new Length(myLength, LengthUnitType.mm).ConvertTo(LengthUnitType.mm), 2) == Math.Round(blen.Len.ConvertTo(LengthUnitType.mm), 2))
                                                            {
                                                                dpr.KnownBeltLength = blen;
                                                                foundLength = true;
                                                                if (myWidth > 0)
                                                                {
                                                                    //these were half internal half xls inputs
                                                                    List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, blen.Description.ToString());
                                                                    // Widths are looked up under the matched length's
                                                                    // description and compared in millimetres to 0.01.
                                                                    if (Util.IsNotNull(widthList))
                                                                    {
                                                                        foreach (BeltWidth w in widthList)
                                                                        {
                                                                            Length myWidthTemp = new Length(myWidth, LengthUnitType.mm);
                                                                            if (Math.Round(w.Width.ConvertTo(LengthUnitType.mm), 2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.mm), 2))
                                                                            {
                                                                                dpr.KnownBeltWidth = w;
                                                                                foundWidth = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }//if
                                                            }
                                                        }
                                                    }

                                                    // The section is added and becomes the known section
                                                    // even when no length or width matched. Each miss
                                                    // shows its own message box, once per section and
                                                    // row.
                                                    dpr.DesiredCrossSections.Add(xSection);
                                                    dpr.KnownXSect = xSection;
                                                    if (foundLength == false)
                                                        MessageBox.Show("did not find a length " + myLength.ToString());
                                                    if (foundWidth == false)
                                                        MessageBox.Show("did not find a width " + myWidth.ToString());

                                                }
                                            }
                                            else
                                            {
                                                dpr.DesiredCrossSections.Add(xSection);
                                            }
                                        }
                                    }

                                }
                            }
                            // V-belt lines need the type text "V Belt", a product market equal to
                            // the line's market, and a line name containing the row's line or
                            // "ALL". This is not an else-if, so a type text containing both words
                            // is searched for both kinds.
                            if (prodLine.Type == BeltType.V && myXsection.Contains("V Belt"))
                            {
                                string vbelt_prodMkt = myProdMkt.Trim();
                                if (prodLine.ProductMarket.ToString() == vbelt_prodMkt && (prodLine.Name.Contains(myProdLine.Trim()) || myProdLine.Trim().Contains("ALL")))
                                {
                                    foreach (CrossSect xSection in prodLine.XSectList)
                                    {
                                        // Unlike synchronous sections, V-belt sections must match
                                        // exactly unless the section is "ALL".
                                        if (xSection.Name == myMarket || myMarket.Contains("ALL"))
                                        {
                                            bool foundLength = false;
                                            bool foundWidth = false;
                                            // V-belt lengths are in inches and take the nearest
                                            // catalog length rather than an exact one.
                                            if (myLength > 0)
                                            {
                                                List<BeltLen> lenList = Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name);
                                                BeltLen oldBelt = new BeltLen();
                                                // Starts far from any real length, so the first
                                                // catalog entry always becomes the best so far.
                                                oldBelt.Len.Value = 1100000;
                                                oldBelt.Len.Units = LengthUnitType.inch;

                                                // The walk stops at the first length that is farther
                                                // from the target than the best so far, which finds
                                                // the nearest length when the list is in ascending
                                                // order. Target 50 with 46, 49 and 52 keeps 46, then
                                                // 49, and stops at 52, choosing 49. A length at the
                                                // same distance changes nothing.
                                                foreach (BeltLen bLen in lenList)
                                                {
                                                    if (foundLength) //stop searching after the closestlength is found
                                                    { break; }

                                                    double BelOld = Math.Abs(myLength - (oldBelt).Len.Value);
                                                    double BelNew = Math.Abs(myLength - (bLen.Len.ConvertTo(LengthUnitType.inch)));
                                                    if (BelNew < BelOld)
                                                    {
                                                        oldBelt = bLen;
                                                    }

                                                    else if (BelNew > BelOld)
                                                    {
                                                        dpr.KnownBeltLength = oldBelt;
                                                        foundLength = true;
                                                        if (myWidth > 0 && (foundWidth != true))
                                                        {
                                                            // Widths are looked up only for the chosen length
                                                            // and matched in inches to 0.01.
                                                            List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, oldBelt.Description.ToString());

                                                            if (Util.IsNotNull(widthList))
                                                            {
                                                                foreach (BeltWidth w in widthList)
                                                                {
                                                                    Length myWidthTemp = new Length(myWidth, LengthUnitType.inch);
                                                                    if (Math.Round(w.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.inch), 2))
                                                                    {
                                                                        dpr.KnownBeltWidth = w;
                                                                        foundWidth = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // As on the synchronous side, the section is added
                                                // even when nothing matched, with a message for each
                                                // miss.
                                                dpr.DesiredCrossSections.Add(xSection);
                                                dpr.KnownXSect = xSection;
                                                if (foundLength == false)
                                                    MessageBox.Show("did not find a length " + myLength.ToString());
                                                if (foundWidth == false)
                                                    MessageBox.Show("did not find a width " + myWidth.ToString());
                                            }
                                            else
                                            {
                                                // Without a length, the section is simply added and
                                                // the design picks the length.
                                                dpr.DesiredCrossSections.Add(xSection);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        else //we are not importing excel belt designators but instead getting our questions and using our questions sheets as cross section indicators
                        {
                            // Each header belt choice is [type, line, section]. A missing line or
                            // section matches every line or section of that type.
                            foreach (KeyValuePair<int, string[]> kp in mySurvey.DesiredSurveyBelts)
                            {
                                // The header choices only add synchronous sections; V-belt choices
                                // from the header add nothing here.
                                if (prodLine.Type == BeltType.Sync && kp.Value[0].Contains("Synchronous"))
                                {
                                    string[] marketString = kp.Value;
                                    // A missing line becomes "", which every product line name
                                    // contains, so that choice covers all synchronous lines.
                                    string sync_prodMkt = (marketString[1] ?? "").Trim();
                                    if (prodLine.Name.Contains(sync_prodMkt))
                                    {

                                        foreach (CrossSect xSection in prodLine.XSectList)
                                        {
                                            // A null section becomes "" and matches every section.
                                            // The "ALL" test is reached only when the section text
                                            // is not null, so it cannot throw.
                                            if (xSection.Name.Contains(kp.Value[2] ?? "") || kp.Value[2].Contains("ALL"))
                                            {
                                                if ((myPitch != null || myInt > 0) && (myLength > 0))
                                                { //here is where we add all of the applicable portions to the DSP if  the cross sections are specified in the input 
                                                  //we have a length and pitch 
                                                  //here we will specify all the cross sections
                                                    bool foundLength = false;
                                                    bool foundWidth = false;
                                                    // The pitch is matched through myInt's text here, so
                                                    // pitch 8 matches every section name containing "8".
                                                    if (xSection.Name.Contains(myInt.ToString()))
                                                    {
                                                        dpr.KnownBeltPitch.Value = myInt; // for sync 
                                                        dpr.KnownXSect = xSection; // for both

                                                        if (!foundLength && myLength > 0)
                                                        {
                                                            foreach (BeltLen blen in Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name))
                                                            {
                                                                if (Math.Round(new Length(myLength, LengthUnitType.mm).ConvertTo(LengthUnitType.mm), 2) == Math.Round(blen.Len.ConvertTo(LengthUnitType.mm), 2))
                                                                {
                                                                    dpr.KnownBeltLength = blen;
                                                                    foundLength = true;
                                                                    if (myWidth > 0)
                                                                    {
                                                                        //these were half internal half xls inputs
                                                                        List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, blen.Description.ToString());
                                                                        if (Util.IsNotNull(widthList))
                                                                        {
                                                                            foreach (BeltWidth w in widthList)
                                                                            {
                                                                                Length myWidthTemp = new Length(myWidth, LengthUnitType.mm);
                                                                                if (Math.Round(w.Width.ConvertTo(LengthUnitType.mm), 2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.mm), 2))
                                                                                {
                                                                                    dpr.KnownBeltWidth = w;
                                                                                    foundWidth = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }//if
                                                                }
                                                            }
                                                            // Added only after a pitch match; the messages
                                                            // behave as in the row-data branch.
                                                            dpr.DesiredCrossSections.Add(xSection);
                                                            if (foundLength == false)
                                                                MessageBox.Show("did not find a length " + myLength.ToString());
                                                            if (foundWidth == false)
                                                                MessageBox.Show("did not find a width " + myWidth.ToString());

                                                        }
                                                    }
                                                }
                                            }

                                            else
                                            { // without a matching section, fall back to the test cross sections of the survey
                                                // With a pitch and no length, only the test cross
                                                // sections that name the pitch are taken.
                                                if ((myPitch != null || myInt != 0) && (myLength == 0))
                                                {
                                                    // Test cross sections come from the survey, not the
                                                    // catalog. This branch runs once for every
                                                    // synchronous section that the header choice does
                                                    // not match.
                                                    foreach (CrossSect cSect in mySurvey.TestCrossSections)
                                                    {
                                                        if (cSect.Name.Contains(myPitch) || cSect.Name.Contains(myInt.ToString()))
                                                        {
                                                            dpr.DesiredCrossSections.Add(cSect);
                                                        }
                                                    }// for
                                                }

                                                else
                                                {
                                                    // Without a pitch, or with both a pitch and a
                                                    // length, every test cross section of the survey is
                                                    // added.
                                                    foreach (CrossSect cSect in mySurvey.TestCrossSections)
                                                    {
                                                        dpr.DesiredCrossSections.Add(cSect);
                                                    }
                                                    // loops through all of the synch options

                                                }
                                            }

                                        } // end of test cross sections for this product line
                                    }
                                }
                            }// end of kp 

                        }
                    }

                    // Each holds either a tooth count or an outside diameter, whichever was given,
                    // for the size-based speed ratio below.
                    double driverNTeeth = 0;
                    double driverRTeeth = 0;
                    //first we need to get the shaft sizes which will always be given as a double and never as a string alowwing for 64th's so lets get it 
                    if (iKnowDRShaftDia != -1 && myValueArray[k, iKnowDRShaftDia] != null)
                    {
                        double defaultDia = .0625;
                        double myShaftDia = ConverterTools.ToDouble(myValueArray[k, iKnowDRShaftDia].ToString(), defaultDia);
                        dpr.DRShaftDia = new Length(myShaftDia, LengthUnitType.inch);
                    }

                    if (iKnowDRTeeth != -1 && myValueArray[k, iKnowDRTeeth] != null)
                    {
                        int myRdia = 0;
                        // Teeth must parse as a whole number. 24 read as a double prints "24" and
                        // parses, while 24.5 does not and leaves the teeth unset.
                        if (int.TryParse(myValueArray[k, iKnowDRTeeth].ToString(), out myRdia))
                        {
                            dpr.DRSize.Teeth = myRdia;
                            driverRTeeth = myRdia;
                        }
                        // A known size needs a positive tooth count. Zero or a failed parse keeps
                        // the flag false, so the OD column can still be used.
                        if (dpr.DRSize.Teeth > 0)
                        {
                            dpr.KnownDrSize = true;
                        }
                    }

                    // The OD is used only when the teeth did not already set a size and the value
                    // is above 0. It is cast to double, so a text OD throws.
                    if (iKnowDROD != -1 && myValueArray[k, iKnowDROD] != null && !dpr.KnownDrSize && (double)myValueArray[k, iKnowDROD] > 0)
                    {
                        dpr.KnownDrSize = true;
                        dpr.DRSize.DiaType = DiameterType.outside;
                        dpr.DRSize.Dia.Value = (double)myValueArray[k, iKnowDROD];
                        driverRTeeth = (double)myValueArray[k, iKnowDROD];
                    }

                    if (iKnowDNShaftDia != -1 && myValueArray[k, iKnowDNShaftDia] != null)
                    {
                        double defaultDia = .0625;
                        double myShaftDia = ConverterTools.ToDouble(myValueArray[k, iKnowDNShaftDia].ToString(), defaultDia);
                        dpr.DNShaftDia = new Length(myShaftDia, LengthUnitType.inch);
                    }


                    if (iKnowDNTeeth != -1 && myValueArray[k, iKnowDNTeeth] != null)
                    {
                        int myNdia = 0;
                        if (int.TryParse(myValueArray[k, iKnowDNTeeth].ToString(), out myNdia))
                        {
                            dpr.DNSize.Teeth = myNdia;
                            driverNTeeth = myNdia;
                        }
                        if (dpr.DNSize.Teeth > 0)
                        {
                            dpr.KnownDnSize = true;
                        }
                    }

                    if (iKnowDNOD != -1 && myValueArray[k, iKnowDNOD] != null && !dpr.KnownDnSize && (double)myValueArray[k, iKnowDNOD] > 0)
                    {
                        dpr.KnownDnSize = true;
                        dpr.DNSize.DiaType = DiameterType.outside;
                        dpr.DNSize.Dia.Value = (double)myValueArray[k, iKnowDNOD];
                        driverNTeeth = (double)myValueArray[k, iKnowDNOD];
                    }

                    // Sizes set the ratio only when the speeds left it at 1, and teeth or ODs
                    // divide directly. DriveR 60 with DriveN 30 gives ratio 2 with SpeedUp, so
                    // 1750 becomes 3500. DriveR 30 with DriveN 45 gives 1.5 with SpeedDown, so
                    // 1750 becomes about 1166.7. A tooth count on one side and an OD on the other
                    // are divided as they stand.
                    if ((driverNTeeth > 0) && (driverRTeeth > 0) && (dpr.SpeedRatio == 1))
                    {
                        if (driverRTeeth > driverNTeeth)
                        {
                            dpr.SpeedRatio = (driverRTeeth) / (driverNTeeth);
                            dpr.DrivenRPM = (dpr.DriverRPM) * (dpr.SpeedRatio);
                            dpr.SpeedDown = false;
                            dpr.SpeedUp = true;
                        }
                        else
                        {
                            dpr.SpeedRatio = (driverNTeeth) / (driverRTeeth);
                            dpr.DrivenRPM = (dpr.DriverRPM) / (dpr.SpeedRatio);
                            dpr.SpeedDown = true;
                            dpr.SpeedUp = false;
                        }
                        // The output band is set again to ±4% of the new output speed, and
                        // DrivenRPM2 gets the same speed.
                        dpr.DrivenRpmMax = dpr.DrivenRPM * 1.04;
                        dpr.DrivenRpmMin = dpr.DrivenRPM * 0.96;
                        dpr.DrivenRPM2 = dpr.DrivenRPM;
                    }
                    // A freshly imported drive does not count as edited.
                    dpr.Modified = false;

                    mySurvey.AddDrive(dpr);

                    // Only rows with a power value advance the count, so kept drives are numbered
                    // without gaps.
                    total++;
                } // if power
            } //k 

        }


        /// <summary>
        /// Reads drives from fixed column positions rather than titles, starting at row 5. Column 1
        /// must be non-empty for a row to count, and columns 2 and 3 go into the ID. Then come
        /// market, line, type, section, sort, output speed, power, service factor, NEMA answer,
        /// gearbox ratio, gearbox shaft, driven speed, DriveN shaft, CD min, CD and CD max. Pitch,
        /// length and width follow, then DriveR and DriveN shaft, teeth and OD. Each column read or
        /// skipped moves j on by one, so adding or removing a column shifts every later field.
        /// </summary>
        private void fillDriveProblems2(object[,] myValueArray)
        {
            // Any exception ends the read silently; the drives already added stay in the survey.
            try
            {
                if (myValueArray != null)
                {
                    // Rows 1 to 4 are not read.
                    int i = 5;
                    bool allInputProcessed = false;
                    int total = 0;

                    // Runs until i reaches the row count. Rows with an empty first cell are
                    // skipped without being counted.
                    while (!allInputProcessed)
                    {

                        int j = 1;

                        if (i < myValueArray.GetLength(0))
                        {
                            if (myValueArray[i, j++] != null)
                            {
                                DriveProblemBase dpr = new DriveProblemBase();
                                dpr.ProblemNumber = total;
                                dpr.KnownBelt = false;
                                dpr.KnownBeltLength = new BeltLen();
                                dpr.KnownBeltWidth = new BeltWidth();
                                dpr.KnownDnSize = false;
                                dpr.KnownDrSize = false;
                                dpr.KnownXSect = new CrossSect();

                                dpr.ConsiderPwrBand = mySurvey.UsePowerBands;
                                dpr.ConsiderSingles = mySurvey.UseSingles;

                                // With column 2 filled, the ID joins columns 2 and 3, and column 1
                                // is not part of it.
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.DriveID = myValueArray[i, j++].ToString() + " " + myValueArray[i, j++].ToString();
                                }
                                else
                                {
                                    // With column 2 empty, the ID is column 1 joined with column
                                    // 3, or column 1 alone; either way, reading continues at
                                    // column 4.
                                    j++;
                                    if (myValueArray[i, j] != null)
                                    {
                                        dpr.DriveID = myValueArray[i, 1].ToString() + " " + myValueArray[i, 3].ToString();
                                    }
                                    else
                                    {
                                        dpr.DriveID = myValueArray[i, 1].ToString();
                                    }
                                    if (j <= 3)
                                    {
                                        j = 4;
                                    }
                                }

                                string myProdMkt = null;
                                string myProdLine = null;
                                string myMarket = null;
                                string myXsection = null;

                                if (myValueArray[i, j] != null)
                                {
                                    myProdMkt = myValueArray[i, j++].ToString();
                                }
                                else
                                    j++;

                                if (myValueArray[i, j] != null)
                                {
                                    myProdLine = myValueArray[i, j++].ToString();
                                }
                                else
                                    j++;

                                if (myValueArray[i, j] != null)
                                {
                                    myXsection = myValueArray[i, j++].ToString();
                                }
                                else
                                    j++;

                                // A section value marks the belt as known.
                                if (myValueArray[i, j] != null)
                                {
                                    myMarket = myValueArray[i, j++].ToString();
                                    dpr.KnownBelt = true; //no longer a belt freedom given 
                                }
                                else
                                    j++;



                                // Initialize criterias....

                                if (myValueArray[i, j] != null)
                                {
                                    // The sort text must name a SortCriteria member exactly.
                                    dpr.SolutionSortCriteria = ((SortCriteria)System.Enum.Parse(typeof(SortCriteria), myValueArray[i, j++].ToString()));
                                }
                                else
                                {
                                    // default to the sort criteria of the survey
                                    if (mySurvey.SortBy != null)
                                    {
                                        // An empty sort cell takes the survey's "Sort by:" text
                                        // from the header.
                                        dpr.SolutionSortCriteria = ((SortCriteria)System.Enum.Parse(typeof(SortCriteria), mySurvey.SortBy));
                                    }
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    // An output speed here assumes a 1750 motor and a ±10% band. A
                                    // driven speed in the later column replaces both.
                                    dpr.MotorRPM = 1750; // default for first assessment, ok if speedtype is nominal
                                    dpr.MotorRPMPeak = 1750;
                                    dpr.DrivenRPM = (double)myValueArray[i, j++];
                                    dpr.DrivenRpmMin = 0.9 * dpr.DrivenRPM;
                                    dpr.DrivenRpmMax = 1.1 * dpr.DrivenRPM;


                                }
                                else
                                {
                                    dpr.MotorRPM = 1750; // default for first assessment, ok if speedtype is nominal
                                    j++;
                                }

                                // Power and peak follow the same 10% rule as in
                                // fillDriveProblems3.
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.HP.Value = (double)myValueArray[i, j++];
                                    dpr.HPPeak.Value = 1.1 * dpr.HP.Value;
                                }
                                else
                                {
                                    j++;
                                }

                                // Service factor defaults are the same as in fillDriveProblems3.
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.SB_SF.ManualSF = dpr.VB_SF.ManualSF = dpr.LowSpd_SF.ManualSF = (double)myValueArray[i, j++];
                                    dpr.SB_SF.ManualSelection = dpr.VB_SF.ManualSelection = dpr.LowSpd_SF.ManualSelection = true;
                                }
                                else
                                {
                                    dpr.LowSpd_SF.ManualSF = dpr.SB_SF.ManualSF = 1.6;
                                    dpr.VB_SF.ManualSF = 1.2;
                                    dpr.SB_SF.ManualSelection = dpr.VB_SF.ManualSelection = dpr.LowSpd_SF.ManualSelection = true;
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.MotorStandards = (myValueArray[i, j++].ToString() == "yes") ? ElectricMotorStandardType.MotorStandards56C : ElectricMotorStandardType.MotorStandardsAll;
                                }
                                else
                                {
                                    dpr.MotorStandards = ElectricMotorStandardType.MotorStandardsAll;
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.GBRatio = (double)(myValueArray[i, j++]);
                                    dpr.DriverRPM = dpr.GBRatio * dpr.MotorRPM;
                                    dpr.UseGearBox = true;
                                }
                                else
                                {
                                    dpr.DriverRPM = dpr.MotorRPM;
                                    dpr.DriverRPMPeak = dpr.MotorRPMPeak;
                                    dpr.UseGearBox = false;
                                    j++;
                                }

                                // tentative
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.GBShaftDia.Value = (double)myValueArray[i, j++];
                                }
                                else
                                {
                                    j++;
                                }

                                // From here on, a driven speed sets a ±4% band and a ratio against
                                // the motor speed; without one, the drive is 1:1 at the DriveR
                                // speed.
                                dpr.SpeedRatioTolNeg = 4;
                                dpr.SpeedRatioTolPos = 4;
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.DrivenRPM = (double)myValueArray[i, j++];

                                    dpr.DriverRPMPeak = dpr.DriverRPM;

                                    dpr.DrivenRpmMax = (dpr.DrivenRPM) * 1.04;
                                    dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;
                                    if (dpr.DrivenRPM < dpr.MotorRPM)
                                    {
                                        dpr.SpeedRatio = (dpr.MotorRPM) / (dpr.DrivenRPM);
                                        dpr.SpeedDown = true;
                                    }
                                    else if (dpr.DrivenRPM > dpr.MotorRPM)
                                    {
                                        dpr.SpeedRatio = (dpr.DrivenRPM) / ( dpr.MotorRPM);
                                        dpr.SpeedUp = true;
                                    }
                                    else
                                    {
                                        dpr.DrivenRPM = dpr.DriverRPM;
                                        dpr.SpeedRatio = 1;
                                    }
                                }
                                else
                                {
                                    dpr.SpeedDown = false;
                                    dpr.SpeedUp = false;
                                    dpr.SpeedRatio = 1;
                                    dpr.DrivenRPM = dpr.DriverRPM;
                                    dpr.DrivenRpmMax = (1.04) * dpr.DrivenRPM;
                                    dpr.DrivenRpmMin = (dpr.DrivenRPM) * 0.96;
                                    dpr.SpeedRatioTolNeg = 4;
                                    dpr.SpeedRatioTolPos = 4;
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.DNShaftDia.Value = (double)myValueArray[i, j++];
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.CDMin.Value = (double)(myValueArray[i, j++]);
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.CD.Value = (double)myValueArray[i, j++];
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    dpr.CDMax.Value = (double)(myValueArray[i, j++]);
                                }
                                else
                                {
                                    j++;
                                }
                                // Missing limits become ±10% of the nominal CD.
                                if ((dpr.CDMax.Value == 0) && (dpr.CD.Value != 0))
                                {
                                    dpr.CDMax.Value = (1.1) * (dpr.CD.Value);
                                    dpr.CDTolPos = 10;
                                }
                                else if ((dpr.CDMax.Value > 0) && (dpr.CD.Value > 0))
                                    dpr.CDTolPos = (dpr.CD.Value) / (dpr.CDMin.Value);

                                if ((dpr.CDMin.Value == 0) && (dpr.CD.Value != 0))
                                {
                                    dpr.CDMin.Value = (.9) * (dpr.CD.Value);
                                    dpr.CDTolNeg = 10;
                                }
                                else if ((dpr.CDMin.Value > 0) && (dpr.CD.Value > 0))
                                    dpr.CDTolNeg = (dpr.CD.Value) / (dpr.CDMin.Value);

                                // belts

                                String myPitch = null;
                                int myInt = 0;
                                if (myValueArray[i, j] != null)
                                {
                                    // Any pitch value, numeric or not, marks the belt as known.
                                    dpr.KnownBelt = true;
                                    if (int.TryParse(myValueArray[i, j].ToString(), out myInt))
                                    {
                                        myPitch = myValueArray[i, j].ToString();
                                    }
                                    j++;
                                }
                                else
                                {
                                    j++;
                                }
                                double myLength = 0;
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.hasKnownBeltLength = true;
                                    myLength = (double)myValueArray[i, j++];
                                }
                                else
                                {
                                    j++;
                                }

                                double myWidth = 0;
                                if (myValueArray[i, j] != null)
                                {
                                    dpr.hasKnownBeltWidth = true;
                                    myWidth = (double)myValueArray[i, j++];
                                }
                                else
                                {
                                    j++;
                                }


                                // The belt matching follows fillDriveProblems3, except that here
                                // the synchronous test looks for "Synchronous" in the line text,
                                // and a pitch needs myInt above 0.
                                foreach (ProductLine prodLine in Program.BeltData.PLList)
                                {
                                    // from profile controler we use the .xls belt input for building the drive
                                    if (myProdLine != null && myXsection != null && myMarket != null)
                                    {
                                        if (prodLine.Type == BeltType.Sync && myProdLine.Contains("Synchronous"))
                                        {

                                            string sync_prodMkt = myProdLine.Trim();
                                            if (prodLine.Name.Contains(sync_prodMkt))
                                            {

                                                foreach (CrossSect xSection in prodLine.XSectList)
                                                {
                                                    if (xSection.Name.Contains(myMarket) || myMarket.Contains("ALL"))
                                                    {
                                                        if (myInt > 0 && myLength > 0)
                                                        { //here we add the applicable pitches to the DSP
                                                            //here we will specify all the cross sections
                                                            bool foundLength = false;
                                                            bool foundWidth = false;

                                                            if (xSection.Name.Contains(myInt.ToString()))
                                                            {
                                                                dpr.KnownBeltPitch.Value = myInt; // for sync 
                                                                dpr.KnownXSect = xSection; // for both

                                                                if (!foundLength && myLength > 0)
                                                                {
                                                                    foreach (BeltLen blen in Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name))
                                                                    {
                                                                        if (Math.Round(new Length(myLength, LengthUnitType.mm).ConvertTo(LengthUnitType.mm), 2) == Math.Round(blen.Len.ConvertTo(LengthUnitType.mm), 2))
                                                                        {
                                                                            dpr.KnownBeltLength = blen;
                                                                            foundLength = true;
                                                                            if (myWidth > 0)
                                                                            {
                                                                                //these were half internal half xls inputs
                                                                                List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, blen.Description.ToString());
                                                                                if (Util.IsNotNull(widthList))
                                                                                {
                                                                                    foreach (BeltWidth w in widthList)
                                                                                    {
                                                                                        Length myWidthTemp = new Length(myWidth, LengthUnitType.mm);
                                                                                        if (Math.Round(w.Width.ConvertTo(LengthUnitType.mm),2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.mm), 2))
                                                                                        {
                                                                                            dpr.KnownBeltWidth = w;
                                                                                            foundWidth = true;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }//if
                                                                        }
                                                                    }
                                                                }

                                                                dpr.DesiredCrossSections.Add(xSection);
                                                                dpr.KnownXSect = xSection;
                                                                if (foundLength == false)
                                                                    MessageBox.Show("did not find a length " + myLength.ToString());
                                                                if (foundWidth == false)
                                                                    MessageBox.Show("did not find a width " + myWidth.ToString());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dpr.DesiredCrossSections.Add(xSection);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                        else if (prodLine.Type == BeltType.V && myProdLine.Contains("V Belt"))
                                        {
                                            string vbelt_prodMkt = myProdMkt.Trim();
                                            if (prodLine.ProductMarket.ToString() == vbelt_prodMkt && prodLine.Name.Contains(myProdLine.Trim()))
                                            {
                                                foreach (CrossSect xSection in prodLine.XSectList)
                                                {
                                                    if (xSection.Name == myMarket || myMarket.Contains("ALL"))
                                                    {
                                                        bool foundLength = false;
                                                        bool foundWidth = false;
                                                        if (myLength > 0)
                                                        {
                                                            List<BeltLen> lenList = Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name);
                                                            BeltLen oldBelt = new BeltLen();
                                                            oldBelt.Len.Value = 1100000;
                                                            oldBelt.Len.Units = LengthUnitType.inch;

                                                            foreach (BeltLen bLen in lenList)
                                                            {
                                                                if (foundLength) //stop searching after the closestlength is found
                                                                { break; }

                                                                double BelOld = Math.Abs(myLength - (oldBelt).Len.Value);
                                                                double BelNew = Math.Abs(myLength - (bLen.Len.ConvertTo(LengthUnitType.inch)));
                                                                if (BelNew < BelOld)
                                                                {
                                                                    oldBelt = bLen;
                                                                }

                                                                else if (BelNew > BelOld)
                                                                {
                                                                    dpr.KnownBeltLength = oldBelt;
                                                                    foundLength = true;
                                                                    if (myWidth > 0 && (foundWidth != true))
                                                                    {
                                                                        List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, oldBelt.Description.ToString());

                                                                        if (Util.IsNotNull(widthList))
                                                                        {
                                                                            foreach (BeltWidth w in widthList)
                                                                            {
                                                                                Length myWidthTemp = new Length(myWidth, LengthUnitType.inch);
                                                                                if (Math.Round(w.Width.ConvertTo(LengthUnitType.inch), 2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.inch), 2))
                                                                                {
                                                                                    dpr.KnownBeltWidth = w;
                                                                                    foundWidth = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            dpr.DesiredCrossSections.Add(xSection);
                                                            dpr.KnownXSect = xSection;
                                                            if (foundLength == false)
                                                                MessageBox.Show("did not find a length " + myLength.ToString());
                                                            if (foundWidth == false)
                                                                MessageBox.Show("did not find a width " + myWidth.ToString());
                                                        }
                                                        else
                                                        {
                                                            dpr.DesiredCrossSections.Add(xSection);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //we are not importing excel belt designators but instead getting our questions and using our questions sheets as cross section indicators
                                    else
                                    {
                                        foreach (KeyValuePair<int, string[]> kp in mySurvey.DesiredSurveyBelts)
                                        {
                                            if (prodLine.Type == BeltType.Sync && kp.Value[0].Contains("Synchronous"))
                                            {
                                                string[] marketString = kp.Value;
                                                string sync_prodMkt = (marketString[1] ?? "").Trim();
                                                if (prodLine.Name.Contains(sync_prodMkt))
                                                {

                                                    foreach (CrossSect xSection in prodLine.XSectList)
                                                    {
                                                        if (xSection.Name.Contains(kp.Value[2] ?? "") || kp.Value[2].Contains("ALL"))
                                                        {
                                                            if ((myPitch != null || myInt > 0) && (myLength > 0))
                                                            { //here we add the applicable pitches to the DSP
                                                              //we have a length and pitch 
                                                              //here we will specify all the cross sections
                                                                bool foundLength = false;
                                                                bool foundWidth = false;
                                                                if (xSection.Name.Contains(myInt.ToString()))
                                                                {
                                                                    dpr.KnownBeltPitch.Value = myInt; // for sync 
                                                                    dpr.KnownXSect = xSection; // for both

                                                                    if (!foundLength && myLength > 0)
                                                                    {
                                                                        foreach (BeltLen blen in Program.BeltData.GetBeltLengths(prodLine.Name, xSection.Name))
                                                                        {
                                                                            if (Math.Round(new Length(myLength, LengthUnitType.mm).ConvertTo(LengthUnitType.mm), 2) == Math.Round(blen.Len.ConvertTo(LengthUnitType.mm), 2))
                                                                            {
                                                                                dpr.KnownBeltLength = blen;
                                                                                foundLength = true;
                                                                                if (myWidth > 0)
                                                                                {
                                                                                    //these were half internal half xls inputs
                                                                                    List<BeltWidth> widthList = Program.BeltData.GetBeltWidths(prodLine.Name, xSection.Name, blen.Description.ToString());
                                                                                    if (Util.IsNotNull(widthList))
                                                                                    {
                                                                                        foreach (BeltWidth w in widthList)
                                                                                        {
                                                                                            Length myWidthTemp = new Length(myWidth, LengthUnitType.mm);
                                                                                            if (Math.Round(w.Width.ConvertTo(LengthUnitType.mm), 2) == Math.Round(myWidthTemp.ConvertTo(LengthUnitType.mm), 2))
                                                                                            {
                                                                                                dpr.KnownBeltWidth = w;
                                                                                                foundWidth = true;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }//if
                                                                            }
                                                                        }
                                                                        dpr.DesiredCrossSections.Add(xSection);
                                                                        if (foundLength == false)
                                                                            MessageBox.Show("did not find a length " + myLength.ToString());
                                                                        if (foundWidth == false)
                                                                            MessageBox.Show("did not find a width " + myWidth.ToString());
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        else
                                                        { // without a matching section, fall back to the test cross sections of the survey
                                                            if ((myPitch != null || myInt != 0) && (myLength == 0))
                                                            {
                                                                foreach (CrossSect cSect in mySurvey.TestCrossSections)
                                                                {
                                                                    if (cSect.Name.Contains(myPitch) || cSect.Name.Contains(myInt.ToString()))
                                                                    {
                                                                        dpr.DesiredCrossSections.Add(cSect);
                                                                    }
                                                                }// for
                                                            }

                                                            else
                                                            {
                                                                foreach (CrossSect cSect in mySurvey.TestCrossSections)
                                                                {
                                                                    dpr.DesiredCrossSections.Add(cSect);
                                                                }
                                                                // loops through all of the synch options

                                                            }
                                                        }

                                                    } // end of test cross sections for this product line
                                                }
                                            }
                                        }

                                    }
                                }

                                // The shaft, teeth and OD columns follow in DriveR-then-DriveN
                                // order. An OD of 0 or less is not used but still moves j on.
                                double driverNTeeth = 0;
                                double driverRTeeth = 0;
                                //first we need to get the shaft sizes which will always be given as a double and never as a string alowwing for 64th's so lets get it 
                                if (myValueArray[i, j] != null)
                                {
                                    double defaultDia = .0625;
                                    double myShaftDia = ConverterTools.ToDouble(myValueArray[i, j++].ToString(), defaultDia);
                                    dpr.DRShaftDia = new Length(myShaftDia, LengthUnitType.inch);
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    int myRdia = 0;
                                    if (int.TryParse(myValueArray[i, j++].ToString(), out myRdia))
                                    {
                                        dpr.DRSize.Teeth = myRdia;
                                        driverRTeeth = myRdia;
                                    }
                                    if (dpr.DRSize.Teeth > 0)
                                    {
                                        dpr.KnownDrSize = true;
                                    }
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    if ((double)myValueArray[i, j] > 0)
                                    {
                                        dpr.KnownDrSize = true;
                                        dpr.DRSize.DiaType = DiameterType.outside;
                                        dpr.DRSize.Dia.Value = (double)myValueArray[i, j];
                                        driverRTeeth = (double)myValueArray[i, j++];
                                    }
                                    else
                                    {
                                        j++;
                                    }
                                }
                                else
                                {
                                    j++;
                                }



                                if (myValueArray[i, j] != null)
                                {
                                    double defaultDia = .0625;
                                    double myShaftDia = ConverterTools.ToDouble(myValueArray[i, j++].ToString(), defaultDia);
                                    dpr.DNShaftDia = new Length(myShaftDia, LengthUnitType.inch);
                                }
                                else
                                {
                                    j++;
                                }


                                if (myValueArray[i, j] != null)
                                {
                                    int myNdia = 0;
                                    if (int.TryParse(myValueArray[i, j++].ToString(), out myNdia))
                                    {
                                        dpr.DNSize.Teeth = myNdia;
                                        driverNTeeth = myNdia;
                                    }
                                    if (dpr.DNSize.Teeth > 0)
                                    {
                                        dpr.KnownDnSize = true;
                                    }
                                }
                                else
                                {
                                    j++;
                                }

                                if (myValueArray[i, j] != null)
                                {
                                    if ((double)myValueArray[i, j] > 0)
                                    {
                                        dpr.KnownDnSize = true;
                                        dpr.DNSize.DiaType = DiameterType.outside;
                                        dpr.DNSize.Dia.Value = (double)myValueArray[i, j];
                                        driverNTeeth = (double)myValueArray[i, j++];
                                    }
                                    else
                                    {
                                        j++;
                                    }
                                }
                                else
                                {
                                    j++;
                                }

                                // Same size-based ratio as in fillDriveProblems3.
                                if ((driverNTeeth > 0) && (driverRTeeth > 0) && (dpr.SpeedRatio == 1))
                                {
                                    if (driverRTeeth > driverNTeeth)
                                    {
                                        dpr.SpeedRatio = (driverRTeeth) / (driverNTeeth);
                                        dpr.DrivenRPM = (dpr.DriverRPM) * (dpr.SpeedRatio);
                                        dpr.SpeedDown = false;
                                        dpr.SpeedUp = true;
                                    }
                                    else
                                    {
                                        dpr.SpeedRatio = (driverNTeeth) / (driverRTeeth);
                                        dpr.DrivenRPM = (dpr.DriverRPM) / (dpr.SpeedRatio);
                                        dpr.SpeedDown = true;
                                        dpr.SpeedUp = false;
                                    }
                                    dpr.DrivenRpmMax = dpr.DrivenRPM * 1.04;
                                    dpr.DrivenRpmMin = dpr.DrivenRPM * 0.96;
                                    dpr.DrivenRPM2 = dpr.DrivenRPM;
                                }
                                dpr.Modified = false;

                                mySurvey.AddDrive(dpr);


                                // i advances here for kept rows and in the else branch below for
                                // skipped rows.
                                i++;
                                total++;
                            }
                            else
                            {
                                i++;
                            }
                        }
                        else
                        {
                            allInputProcessed = true;
                        }
                    }
                }
            }
            catch { }
        }

        public int getSolutionPosition(Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow driveSol, DataView view)
        {
            return 0;
        }

        /// <summary>
        /// For each drive that has solution rows but no selection yet, builds a SortSolutions for
        /// the drive with the power-test flag. Only its effect on the drive's SelectedSolutions is
        /// used; the object is not kept. Drives without rows are skipped silently, and a drive
        /// still left without a selection gets a message naming its number.
        /// </summary>
        public void AutoSelectSolutions()
        {
            // Nothing happens without a loaded batch.
            if (myHasBatchFile)
            {
                foreach (DriveProblemBase myDSProb in mySurvey.DriveList)
                {
                    if (myDSProb.DSProblemSolution != null && myDSProb.DSProblemSolution.DriveSolutions != null &&
                        myDSProb.DSProblemSolution.DriveSolutions.Count > 0)
                    {
                        // Existing selections are kept, so running this again does not change
                        // choices already made.
                        if ((myDSProb.SelectedSolutions == null) || (myDSProb.SelectedSolutions.Count() == 0))
                        {
                            SortSolutions selectSol = new SortSolutions
                                (myDSProb, IsForPowerTest);
                        }
                        if (myDSProb.SelectedSolutions.Count() == 0)
                        {
                            MessageBox.Show("no solution selected for drive# " + myDSProb.ProblemNumber.ToString());
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Designs every drive again, separately from ProcessBatch, without storing the results on
        /// the drives. All sets go to FindClosestBeltLength, whose result is not kept. Only the
        /// last drive's set is returned, or null when the survey has no drives.
        /// </summary>
        public DSProblemSolution GetSolutions()
        {
            DSProblemSolution dsPr = null;


            List<DSProblemSolution> myDSSoln = new List<DSProblemSolution>();

            foreach (DriveProblemBase myDSprob in mySurvey.DriveList)
            {
                // A fresh DrivePropertyManager per drive, as in ProcessBatch.
                dsPr = Program.ProcessProblem(new DrivePropertyManager(myDSprob), DesignTypeFlags.FirstTimeDesign);
                myDSSoln.Add(dsPr);
            }

            FindClosestBeltLength(myDSSoln);

            return dsPr;

        }

        /// <summary>
        /// Returns each solution set once for every row whose cross-section text equals the fixed
        /// text below. A set with three such rows appears three times, and a set with none is left
        /// out.
        /// </summary>
        public List<DSProblemSolution> GetSolutionBeltOne(List<DSProblemSolution> masterMySolutions)
        {
            List<DSProblemSolution> mySolutionsTest = new List<DSProblemSolution>();
            foreach (DSProblemSolution dSSol in masterMySolutions)
            {
                foreach (Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow solRow in dSSol.DriveSolutions.Rows)
                {
                    if (solRow.sCrossSection == "8MGT")
                    {
                        mySolutionsTest.Add(dSSol);
                    }
                }
            }
            return mySolutionsTest;
        }

        /// <summary>
        /// Same as GetSolutionBeltOne, with a second fixed cross-section text; here the rows are
        /// enumerated from the table itself rather than through Rows.
        /// </summary>
        public List<DSProblemSolution> GetSolutionBeltTwo(List<DSProblemSolution> masterMySolutions)
        {
            List<DSProblemSolution> mySolutionsTest = new List<DSProblemSolution>();
            foreach (DSProblemSolution dSSol in masterMySolutions)
            {
                foreach (DSProblemSolution.DriveSolutionsRow solRow in dSSol.DriveSolutions)
                {
                    if (solRow.sCrossSection == "14MGT")
                    {
                        mySolutionsTest.Add(dSSol);
                    }
                }
            }
            return mySolutionsTest;
        }

        /// <summary>
        /// Every pass of the loop runs the same comparison on the same lists, so the result equals
        /// one call. It is an empty list when the first group is empty.
        /// </summary>
        public List<DSProblemSolution> FindClosestBeltLength(List<DSProblemSolution> probSolutions)
        {
            List<DSProblemSolution> myDsSolutions = new List<DSProblemSolution>();
            List<DSProblemSolution> mySolution1 = GetSolutionBeltOne(probSolutions);
            List<DSProblemSolution> mySolution2 = GetSolutionBeltTwo(probSolutions);
            foreach (DSProblemSolution mDSO in mySolution1)

            {

                myDsSolutions = GetComparisonBeltLength(mySolution1, mySolution2);
            }

            return myDsSolutions;
        }

        /// <summary>
        /// Keeps a set of the second group once for each set of the first group whose belt length
        /// is equal to it or exactly 5 away. A null first group gives an empty list.
        /// </summary>
        public List<DSProblemSolution> GetComparisonBeltLength(List<DSProblemSolution> belt1, List<DSProblemSolution> belt2)
        {
            List<DSProblemSolution> returnSolutions = new List<DSProblemSolution>();
            double beltTwoLength = 0;
            double beltOneLength = 0;
            if (belt1 != null)
            {
                foreach (DSProblemSolution dSSol in belt2)
                {
                    // Only the first row's belt length of a set counts, and FirstOrDefault gives 0
                    // for a set without rows.
                    beltTwoLength = dSSol.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Select(s => s.dBeltLength).FirstOrDefault();
                    {
                        foreach (DSProblemSolution dBsol in belt1)
                        {
                            beltOneLength = dBsol.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Select(s => s.dBeltLength).FirstOrDefault();
                            // The test is exact double equality, so 1000 against 1000, 1005 or 995
                            // matches, but 1003 does not.
                            if (beltTwoLength == beltOneLength || beltTwoLength == beltOneLength + 5 ||
                                beltTwoLength == beltOneLength - 5)
                            {
                                returnSolutions.Add(dSSol);
                            }
                        }
                    }
                }
            }
            return returnSolutions;
        }

        /// <summary>
        /// Counts the rows of dsProbSoln that pass IsSolutionVisible. A null dsProbSoln throws when
        /// its rows are read.
        /// </summary>
        public int GetNumberOfViableSolutions(DSProblemSolution dsProbSoln, bool bIsBatch)
        {
            int numberOfViableSolutions = 0;
            int nProb = 0; //problem number
            foreach (DSProblemSolution.DriveSolutionsRow myDSR in dsProbSoln.DriveSolutions)
            {
                nProb++;
                // ProcessBatch passes false and UseSOLNERABatch passes true; true adds the
                // critical-flag and pulley-text checks.
                if (IsSolutionVisible(myDSR, bIsBatch))
                {
                    numberOfViableSolutions++;
                }
            } // for
            return numberOfViableSolutions;
        }

        /// <summary>
        /// Fills every column of a new problem row with a consistent default drive. UseSOLNERABatch
        /// then overwrites the fields its input line supplies, and the other columns keep these
        /// values.
        /// </summary>
        private void InitDriveProblemRow(DSProblemSolution.DriveProblemsRow dpr)
        {
            dpr.iProblemNumber = 1;
            dpr.sCustomerID = ("TestDrive");
            dpr.sDescription = "Drive 1";
            dpr.sProblemID = "Drive 1";
            dpr.sProblemNotes = "";
            dpr.bUseNEMA = true;
            dpr.sNEMAFrame = "";

            // CD 30 with a 10% variation gives limits of 27 and 33.
            dpr.dCenterDistance = 30;
            dpr.dCenterCenterDistance = dpr.dCenterDistance;
            dpr.dCenterDistanceVariation = 10;
            dpr.dMaxCenterDistance = dpr.dCenterDistance + dpr.dCenterDistance * (.1);
            dpr.dMinCenterDistance = dpr.dCenterDistance - dpr.dCenterDistance * (.1);

            // Motor and DriveR both run at 1750 with a gearbox ratio of 1, so the DriveN speeds
            // below follow from the ratio alone.
            dpr.dMotorRPM = 1750;
            dpr.dMotorRPMPeak = dpr.dMotorRPM;

            dpr.dDRRPM = dpr.dMotorRPM;
            dpr.dGearBoxRatio = 1;
            dpr.sSpeedRatioUpDown = "Down";
            // The default ratio 1.2, with a range of 1.1 to 1.3, matches the DriveN speeds below.
            // 1750 / 1.2 = 1458.33, 1750 / 1.1 = 1590.9 and 1750 / 1.3 = 1346.15, and (1590.9 /
            // 1458.33 − 1) × 100 ≈ 9 gives the variation.
            dpr.dSpeedRatio = 1.2;
            dpr.dCenterSpeedRatio = dpr.dSpeedRatio;
            dpr.dMinSpeedRatio = 1.1;
            dpr.dMaxSpeedRatio = 1.3;
            dpr.dDNMaxRPM = 1590.9;
            dpr.dDNMinRPM = 1346.15;
            dpr.dDNCenterRPM = 1458.33;
            dpr.dDNRPMVariation = 9;
            dpr.dDRHP = 30;
            dpr.dDRHPPeak = 30;
            dpr.dGBEfficiency = 0.97;
            dpr.dMotorEfficiency = 0.88;
            dpr.dVelLoopBW = 500;
            dpr.dGearBoxTorque = 0;
            dpr.sGearBoxMfg = "";
            dpr.sGearBoxModel = "";
            dpr.dMotorInertia = 0;
            dpr.dGBInertia = 0;
            dpr.dLoadInertia = 0;
            // Service factors of 1.3 and 1.2; UseSOLNERABatch replaces both from field 2 of its
            // line.
            dpr.dSBSF = 1.3;
            dpr.dLSSBSF = 0;
            dpr.dVBSF = 1.2;
            dpr.dMaxRimSpeedFPM = 6500;
            dpr.dDRMaxDia = 0;
            dpr.dDRMaxWidth = 0;
            dpr.dNEMAShaftLength = 0;
            dpr.dDRShaftLength = 0;
            dpr.dDRShaftSize = 0;
            dpr.dKnownDRDiaOrTeeth = 0;
            dpr.sKnownDRType = "";
            dpr.dKnownDRWidth = 0;

            dpr.iDrPulleyCatNumber = 0;
            dpr.dDNMaxDia = 0;
            dpr.dDNMaxWidth = 0;
            dpr.dDNShaftLength = 0;
            dpr.dDNShaftSize = 0;
            dpr.dKnownDNDiaOrTeeth = 0;
            dpr.sKnownDNType = "";
            dpr.dKnownDNWidth = 0;

            dpr.iDnPulleyCatNumber = 0;
            dpr.sKnownBeltCrossSection = "";
            dpr.dKnownBeltLength = 0;
            dpr.dKnownBeltWidthOrRibs = 0;

            dpr.dESCostPerKilowatt = 0;
            dpr.dRCMaintCostPerHour = 0;
            dpr.dRCMaintHoursPerYear = 0;
            dpr.dRCMaintLostProductivityCost = 0;
            dpr.iESDaysPerWeek = 0;
            dpr.iESHoursPerDay = 0;
            dpr.iESWeeksPerYear = 0;

            dpr.uiConditionFlags = 0;

            dpr.uiProblemFlags = 0;
            // The zero written just before is replaced at once by a fixed flag word, and bit 0 is
            // then set on top of it.
            dpr.uiProblemFlags = 4750990817362944UL;

            dpr.uiProblemFlags |= 1UL;
        }

        /// <summary>
        /// Starts visible and lets each rule hide the row; no rule makes a row visible again. Batch
        /// mode hides any row with critical flags of any kind, or with a DriveR or DriveN pulley
        /// text containing "None" or "Special Order". In both modes, a class of problem that the
        /// user's unlock flags do not cover hides the row. A row whose critical flags lie only in
        /// the special-part mask, with a user holding UnlockProblems and no drive, DriveR or DriveN
        /// problem flags, is shown interactively but hidden in batch mode.
        /// </summary>
        private bool IsSolutionVisible(Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow row, bool bIsBatch)
        {
            // Only the four unlock bits of the user type are kept; other user flags play no part
            // here.
            UserFlags userFlags = Program.ProgramSettings.UserType &
                                  (UserFlags.UnlockCost | UserFlags.UnlockProblems | UserFlags.AllowNotes | UserFlags.UnlockOtherSolutions);

            bool visible = true;

            // Any fixable problem at drive, DriveR or DriveN level. These hide the row unless the
            // user may see notes.
            bool criticalProblems = (row.uiDriveProblemFlags != 0 || row.uiDRProblemFlags != 0 || row.uiDNProblemFlags != 0);

            // Test that there are no critical unlockable problems
            ulong unlockableMask = 769UL;
            bool criticalUnlockableProblems = ((row.uiCriticalFlags & unlockableMask) != 0);

            // Test for critical unlockable special part problems
            ulong specialPartMask = 2UL;
            bool criticalUnlockableSpecialPartProblems = ((row.uiCriticalFlags & specialPartMask) != 0);

            // Mask out unlockable critical flags to get remaining critical flags...
            ulong uiRemainingCriticalFlags = row.uiCriticalFlags;

            // UnlockCost clears the unlockable bits, and UnlockProblems clears the special-part
            // bit. Whatever remains counts as a problem that no unlock flag covers.
            if (Util.CheckEnumFlag(userFlags, UserFlags.UnlockCost))
            {
                uiRemainingCriticalFlags &= ~unlockableMask;
            }

            if (Util.CheckEnumFlag(userFlags, UserFlags.UnlockProblems))
            {
                uiRemainingCriticalFlags &= ~specialPartMask;
            }

            // True for critical bits outside both masks, and for bits inside a mask that the user
            // cannot unlock.
            bool nonunlockableCritProblems = (uiRemainingCriticalFlags != 0);

            // Auto select should never select solutions with these critical flags set
            // Additionally, only select solutions that are showable in the catalog
            if (bIsBatch)
            {
                if (criticalUnlockableProblems | nonunlockableCritProblems | criticalUnlockableSpecialPartProblems)
                    visible = false;
                if (row.sSelectedDRPulley.Contains("None") || row.sSelectedDNPulley.Contains("None"))
                    visible = false;
                if (row.sSelectedDRPulley.Contains("Special Order") || row.sSelectedDNPulley.Contains("Special Order"))
                    visible = false;
            }

            // Get rid of solutions that are not allowed by user level...
            if (criticalProblems && !Util.CheckEnumFlag(userFlags, UserFlags.AllowNotes))
            {
                visible = false;
            }

            // Each class of critical problem hides the row unless the user holds its matching
            // unlock flag.
            if (criticalUnlockableProblems && !Util.CheckEnumFlag(userFlags, UserFlags.UnlockCost))
            {
                visible = false;
            }

            if (criticalUnlockableSpecialPartProblems && !Util.CheckEnumFlag(userFlags, UserFlags.UnlockProblems))
            {
                visible = false;
            }

            if (nonunlockableCritProblems && !Util.CheckEnumFlag(userFlags, UserFlags.UnlockOtherSolutions))
            {
                visible = false;
            }

            return visible;
        }

        private void OnSolutionSummaryClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Runs a text batch. Each line of the chosen input file is one tab-separated drive,
        /// designed alone in a temporary DSProblemSolution, and it gives one tab-separated output
        /// line: either part data and results of the chosen solution, or "Error Processing Record"
        /// followed by the errors found. Cancelling either file dialog ends the method without
        /// writing anything.
        /// </summary>
        public void UseSOLNERABatch(List<DSProblemSolution> belt1, List<DSProblemSolution> belt2)
        {
            // Field 0 of a line: 1 opens a solution summary dialog for that drive instead of
            // picking a row automatically.
            bool bCurrentSDF = false;
            // Field 1 of a line: 1 designs with every non-synchronous production line, and any
            // other number designs with every non-V-belt line.
            bool bTopOnly = true;
            bool bErrorOccurred = false;
            //defaults to cost if not testable
            string sortBy = "Cost";

            // Bring up dialog that prompts user to open file
            Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow viableRow = null;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Riverton Batch Processing - Input File";
            openFileDialog.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.InitialDirectory = Midelor.DF.Files.FileManager.DocumentFolder;
            openFileDialog.RestoreDirectory = true;


            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            // Store Chosen Path
            {
                // One set is reused and cleared at the start of each line, so rows from one line
                // do not carry into the next.
                DSProblemSolution myTempDS = new DSProblemSolution();
                // The reader and the writer are disposed by their using blocks, even when a line
                // throws.
                using (StreamReader readDriveFile = new System.IO.StreamReader(openFileDialog.FileName))
                {

                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    saveFileDialog.Title = "Riverton Batch Processing - Output File";

                    saveFileDialog.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.InitialDirectory = Midelor.DF.Files.FileManager.DocumentFolder;
                    saveFileDialog.RestoreDirectory = true;


                    // Cancelling the output dialog returns before any line is read; the input
                    // reader is still disposed by its using block.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    using (StreamWriter writeSolutionFile = new StreamWriter(saveFileDialog.FileName))
                    {
                        try
                        {
                            string myLine;
                            // One input line per pass until the end of the file; no header line is
                            // expected.
                            while (true)

                            {
                                StringBuilder myErrors = new StringBuilder();
                                bErrorOccurred = false;
                                viableRow = null;
                                myLine = readDriveFile.ReadLine();
                                if (myLine == null)
                                    break;


                                myTempDS.Clear();

                                Midelor.WWDFService.DSProblemSolution.DriveProblemsRow dpr = myTempDS.DriveProblems.NewDriveProblemsRow();
                                // Every line starts from the default drive, so fields the line
                                // does not give keep consistent values.
                                InitDriveProblemRow(dpr);
                                // Fields by position: 0 summary flag, 1 belt kind, 2 service
                                // factor, 3 power, 4 motor speed, 5 DriveR shaft or NEMA frame, 6
                                // DriveN speed, 7 DriveN shaft, 8 and 9 CD min and max, 10 a flag
                                // bit. 15 and 16 are the DriveN min and max speeds, 17 the DriveR
                                // max diameter, 20 the DriveN max diameter when there are more
                                // than 21 fields, and 23 the sort key when there are exactly 24. A
                                // line with fewer than 18 fields throws and ends the whole run.
                                string[] myValueArray = myLine.Split('\t');
                                // Convert.ToInt16 throws on text that is not a number, which ends
                                // the run through the outer catch.
                                bCurrentSDF = Convert.ToInt16(myValueArray[0]) == 1;
                                bTopOnly = Convert.ToInt16(myValueArray[1]) == 1;

                                // dSBSF and dVBSF get the same value, and dLSSBSF is 0.
                                dpr.dSBSF = Convert.ToDouble(myValueArray[2]);
                                dpr.dLSSBSF = 0;
                                dpr.dVBSF = dpr.dSBSF;

                                dpr.dDRHP = Convert.ToDouble(myValueArray[3]);
                                dpr.dDRHPPeak = dpr.dDRHP;

                                // The DriveR runs at motor speed; there is no gearbox on this
                                // path.
                                dpr.dMotorRPM = Convert.ToDouble(myValueArray[4]);
                                dpr.dMotorRPMPeak = dpr.dMotorRPM;
                                dpr.dDRRPM = dpr.dMotorRPM;

                                dpr.dDNMaxRPM = Convert.ToDouble(myValueArray[16]);
                                dpr.dDNMinRPM = Convert.ToDouble(myValueArray[15]);
                                dpr.dDNCenterRPM = Convert.ToDouble(myValueArray[6]);

                                // A DriveN slower than the DriveR gives a reduction ratio taken
                                // from the DriveR speed, with the fastest DriveN speed giving the
                                // smallest ratio. Example: DriveR 1750 and DriveN 875, with a
                                // range of 800 to 950, gives ratio 2, min 1750 / 950 ≈ 1.84 and
                                // max 1750 / 800 ≈ 2.19.
                                if (dpr.dDNCenterRPM < dpr.dDRRPM)
                                {
                                    dpr.dSpeedRatio = dpr.dDRRPM / dpr.dDNCenterRPM;
                                    dpr.dMinSpeedRatio = dpr.dDRRPM / dpr.dDNMaxRPM;
                                    dpr.dMaxSpeedRatio = dpr.dDRRPM / dpr.dDNMinRPM;
                                }
                                else
                                {
                                    // Otherwise the ratio is DriveN over DriveR: DriveR 1750 and
                                    // DriveN 3500, with a range of 3400 to 3600, gives 2, about
                                    // 1.94 and about 2.06.
                                    dpr.dSpeedRatio = dpr.dDNCenterRPM / dpr.dDRRPM;
                                    dpr.dMinSpeedRatio = dpr.dDNMinRPM / dpr.dDRRPM;
                                    dpr.dMaxSpeedRatio = dpr.dDNMaxRPM / dpr.dDRRPM;
                                }
                                dpr.dCenterSpeedRatio = dpr.dSpeedRatio;
                                // With the example above this gives (2.19 / 2 - 1) × 100 ≈ 9.4.
                                dpr.dDNRPMVariation = ((dpr.dMaxSpeedRatio / dpr.dSpeedRatio) - 1) * 100;

                                // A max at or below the min, including a max of 0, treats the min
                                // as the nominal CD with ±10%, so 20 gives 18 to 22.
                                double dMinC = Convert.ToDouble(myValueArray[8]);
                                double dMaxC = Convert.ToDouble(myValueArray[9]);
                                if (dMaxC <= dMinC)
                                {
                                    dpr.dCenterDistance = dMinC;
                                    dpr.dCenterCenterDistance = dpr.dCenterDistance;
                                    dpr.dMaxCenterDistance = dMinC * 1.1;
                                    dpr.dMinCenterDistance = dMinC * .9;
                                    dpr.dCenterDistanceVariation = 10;
                                }
                                else
                                {
                                    dpr.dCenterDistance = ((dMinC + dMaxC) / 2);
                                    dpr.dCenterCenterDistance = dpr.dCenterDistance;
                                    dpr.dMaxCenterDistance = dMaxC;
                                    dpr.dMinCenterDistance = dMinC;
                                    // 20 and 30 give (30 / 25 - 1) × 100 = 20.
                                    dpr.dCenterDistanceVariation = (dMaxC / dpr.dCenterDistance - 1) * 100;
                                }

                                dpr.dDRMaxDia = Convert.ToDouble(myValueArray[17]);


                                // Text of two characters or fewer leaves the DriveR shaft at 0.
                                // Longer text is read as a number first. Text that does not parse
                                // is looked up as a NEMA frame name, which also supplies the shaft
                                // length and switches NEMA use on. A text found in neither way
                                // leaves the shaft at 0.
                                if (myValueArray[5].Length > 2)
                                {
                                    try
                                    {
                                        dpr.dDRShaftSize = Convert.ToDouble(myValueArray[5]);
                                    }
                                    catch
                                    {
                                        // getting shaft from frame size...  
                                        foreach (FrameType frame in NemaData.GetAllFrames())
                                        {
                                            if (frame.FrameSize == myValueArray[5])
                                            {
                                                dpr.dDRShaftSize = frame.ShaftDia.Value;
                                                dpr.dNEMAShaftLength = frame.ShaftLen.Value;
                                                dpr.dDRShaftLength = dpr.dNEMAShaftLength;
                                                dpr.bUseNEMA = true;
                                                dpr.sNEMAFrame = myValueArray[5];
                                                break;
                                            }
                                        }
                                    }
                                }
                                // The DriveN max diameter is read only from lines of more than 21
                                // fields; otherwise it keeps the default 0.
                                if (myValueArray.Length > 21)
                                {
                                    dpr.dDNMaxDia = Convert.ToDouble(myValueArray[20]);
                                }

                                dpr.dDNShaftSize = Convert.ToDouble(myValueArray[7]);
                                // The sort key is read only from a line of exactly 24 fields.
                                if (myValueArray.Length == 24)
                                {
                                    sortBy = myValueArray[23];
                                }


                                // The flag word from InitDriveProblemRow is replaced by another
                                // fixed value. The lines below add single bits for field 10, for a
                                // NEMA frame, and always bit 0.
                                dpr.uiProblemFlags = 13757090560476160UL;

                                if (Convert.ToInt16(myValueArray[10]) == 1)
                                {
                                    dpr.uiProblemFlags |= 1099511627776UL;
                                }
                                if (dpr.sNEMAFrame.Length > 0)
                                {
                                    dpr.uiProblemFlags |= 2199023255552UL;
                                }
                                dpr.uiProblemFlags |= 1UL;
                                myTempDS.DriveProblems.AddDriveProblemsRow(dpr);

                                // Every cross section of each chosen production line becomes a
                                // product-line row of the problem, so the design searches all of
                                // them.
                                foreach (ProductLine pl in Program.BeltData.PLList)
                                {
                                    // With bTopOnly true, the first test passes for every line and
                                    // the second drops synchronous lines; with it false, V-belt
                                    // lines are dropped.
                                    if ((pl.Type != BeltType.V) || bTopOnly)
                                    {
                                        if ((pl.Type != BeltType.Sync) || (!bTopOnly))
                                        {

                                            if (pl.IsProduction())
                                            {
                                                foreach (CrossSect xSect in pl.XSectList)
                                                {
                                                    // Each row links back to the problem row and takes
                                                    // its line and market from the section's own product
                                                    // line.
                                                    DSProblemSolution.ProblemProductLinesRow newRow = myTempDS.ProblemProductLines.NewProblemProductLinesRow();
                                                    newRow.DriveProblemsRow = dpr;

                                                    newRow.iProblemNumber = dpr.iProblemNumber;
                                                    newRow.sCrossSection = xSect.Name;
                                                    newRow.sProductLine = xSect.ProdLine.Name;
                                                    newRow.sProductMarket = xSect.ProdLine.ProductMarket;

                                                    myTempDS.ProblemProductLines.AddProblemProductLinesRow(newRow);
                                                }
                                            }
                                        }
                                    }
                                }

                                // now check for any errors
                                if ((dpr.dDRHP < .001) || (dpr.dDRHP > 10000))
                                {
                                    // The checks collect every error on the line before giving up,
                                    // so the output lists all of them, tab-separated.
                                    myErrors.Append(SharedResources.InvalidMotorPower);
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                if ((dpr.dDRRPM < .001) || (dpr.dDRRPM > 50000))
                                {
                                    myErrors.Append(SharedResources.InvalidMotorRPM);
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                if ((dpr.dSBSF < .100) || (dpr.dSBSF > 19.999))
                                {
                                    myErrors.Append(SharedResources.InvalidServiceFactor);
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                if ((dpr.dDNCenterRPM < .00001) || (dpr.dDNCenterRPM > 50000) ||
                                    (dpr.dSpeedRatio < .0001) || (dpr.dSpeedRatio > 200))
                                {
                                    myErrors.Append(SharedResources.InvalidDriveNSpeedOrSpeedRatio);
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                if ((dpr.dMinCenterDistance > dpr.dCenterDistance) || (dpr.dMaxCenterDistance < dpr.dCenterDistance) ||
                                    (dpr.dCenterDistance < .1) || (dpr.dCenterDistance) > 500)
                                {
                                    // The CD must lie within its own min and max, and between 0.1
                                    // and 500.
                                    myErrors.Append(SharedResources.InvalidCenterDistance);
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                // A problem without a single product-line row has nothing to
                                // design with.
                                if (myTempDS.ProblemProductLines.Count == 0)
                                {
                                    myErrors.Append("No Belt Lines Selected");
                                    myErrors.Append('\t');
                                    bErrorOccurred = true;
                                }

                                if (!bErrorOccurred)
                                {
                                    // Designs the whole temporary set in place; solution rows are
                                    // added to myTempDS.
                                    Program.ProcessProblem(myTempDS, false);
                                    // Uses the batch rules, so rows with any critical flag, or
                                    // with a pulley text of "None" or "Special Order", do not
                                    // count.
                                    if (GetNumberOfViableSolutions(myTempDS, true) > 0)
                                    {
                                        // With field 0 equal to 1, the user reviews the solutions
                                        // in a modal dialog, and no row is picked automatically.
                                        if (bCurrentSDF)
                                        {
                                            Midelor.DF.DriveProblemBase sumDrive = new DriveProblemBase(myTempDS);
                                            sumDrive.myDSProblemSolution = myTempDS;
                                            SolutionSummary summary = new SolutionSummary(myTempDS, sumDrive, Survey, false);
                                            Midelor.Shared.FormTools.ShowDialog(summary, parent, Midelor.Shared.Modality.Modal);
                                        }
                                        else
                                        {
                                            // Start value for the minimum search. A candidate must
                                            // come below it, so a price or difference of 100000 or
                                            // more is never chosen; on ties the earlier row is
                                            // kept.
                                            double minCriteria = 100000;
                                            foreach (DSProblemSolution.DriveSolutionsRow driveSol in myTempDS.DriveSolutions)
                                            {

                                                if (IsSolutionVisible(driveSol, true))
                                                {

                                                    // "Cost" picks the lowest total price, "CD" the
                                                    // centre distance nearest the requested one, and
                                                    // "RPM" the DriveN speed nearest the requested one.
                                                    // Any other key picks nothing, and the line becomes
                                                    // an error.
                                                    switch (sortBy)
                                                    {
                                                        case "Cost":
                                                            if (driveSol.dTotalPrice < minCriteria)
                                                            {
                                                                minCriteria = driveSol.dTotalPrice;
                                                                viableRow = driveSol;
                                                            }
                                                            break;
                                                        case "CD":
                                                            if (Math.Abs(driveSol.dActualCenterDistance - dpr.dCenterDistance) < minCriteria)
                                                            {
                                                                minCriteria = Math.Abs(driveSol.dActualCenterDistance - dpr.dCenterDistance);
                                                                viableRow = driveSol;
                                                            }
                                                            break;
                                                        case "RPM":
                                                            if (Math.Abs(driveSol.dDNRPM - dpr.dDNCenterRPM) < minCriteria)
                                                            {
                                                                minCriteria = Math.Abs(driveSol.dDNRPM - dpr.dDNCenterRPM);
                                                                viableRow = driveSol;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        myErrors.Append("No solutions found");
                                        myErrors.Append('\t');
                                        bErrorOccurred = true;
                                    }


                                    // Whether a row was picked decides between a result line and
                                    // an error line.
                                    if (Util.IsNull(viableRow))
                                    {
                                        myErrors.Append("No solutions found");
                                        myErrors.Append('\t');
                                        bErrorOccurred = true;
                                    }
                                }
                                else
                                {
                                    bErrorOccurred = true;
                                }
                                // The output fields for each part are part number, list price,
                                // quantity 1 and shipping weight. They are written for the DriveR
                                // pulley, DriveN pulley, DriveR bushing, DriveN bushing and belt
                                // one, followed by the solution values.
                                string mySString = "";
                                if (bErrorOccurred)
                                {
                                    // The error line starts with this marker and then lists each
                                    // collected message followed by a tab.
                                    mySString = "Error Processing Record";
                                    mySString += '\t';
                                    mySString += myErrors;
                                }
                                else
                                {

                                    mySString = viableRow.CatalogHeaderRowBySelectedDRPulley.sPartNumber;
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDRPulley.dListPrice.ToString();
                                    mySString += '\t';
                                    mySString += "1";
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDRPulley.dShippingWeight.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNPulley.sPartNumber;
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNPulley.dListPrice.ToString();
                                    mySString += '\t';
                                    mySString += "1";
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNPulley.dShippingWeight.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDRBushing.sPartNumber;
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDRBushing.dListPrice.ToString();
                                    mySString += '\t';
                                    mySString += "1";
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDRBushing.dShippingWeight.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNBushing.sPartNumber;
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNBushing.dListPrice.ToString();
                                    mySString += '\t';
                                    mySString += "1";
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedDNBushing.dShippingWeight.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedBeltOne.dListPrice.ToString();
                                    mySString += '\t';
                                    mySString += "1";
                                    mySString += '\t';
                                    mySString += viableRow.CatalogHeaderRowBySelectedBeltOne.dShippingWeight.ToString();
                                    mySString += '\t';
                                    // Next come the number of belts, DriveN speed, service factor
                                    // used, actual CD, belt speed and width, the two allowances,
                                    // the deflection forces and distance, and the belt pull, in
                                    // this order.
                                    mySString += viableRow.iNumberofBeltsOne.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dDNRPM.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dSFUsed.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dActualCenterDistance.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dBeltSpeed.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dBeltWidth.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dInstallAllowance.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dTakeUpAllowance.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dNewMinInstDeflForce.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dNewMaxInstDeflForce.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dDeflectionDistance.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dBeltPull.ToString();
                                    mySString += '\t';
                                    // Fixed values and empty fields fill output positions that
                                    // this path has no data for, keeping later values in place.
                                    mySString += "False";
                                    mySString += '\t';
                                    mySString += "0";
                                    mySString += '\t';
                                    mySString += "0";
                                    mySString += '\t';
                                    mySString = mySString ?? "";
                                    mySString += '\t';

                                    mySString = mySString ?? "";
                                    mySString += '\t';

                                    mySString = mySString ?? "";
                                    mySString += '\t';
                                    mySString += "xxx";
                                    mySString += '\t';

                                    double dTotalWeight;
                                    // Total weight of the five parts; a second belt adds its
                                    // weight below.
                                    dTotalWeight = viableRow.CatalogHeaderRowBySelectedBeltOne.dShippingWeight +
                                        viableRow.CatalogHeaderRowBySelectedDRPulley.dShippingWeight +
                                        viableRow.CatalogHeaderRowBySelectedDRBushing.dShippingWeight +
                                        viableRow.CatalogHeaderRowBySelectedDNPulley.dShippingWeight +
                                        viableRow.CatalogHeaderRowBySelectedDNBushing.dShippingWeight;

                                    // A second belt writes its part number, list price and weight;
                                    // without one, empty fields stand in their place.
                                    if (viableRow.iNumberOfBeltsTwo > 0)
                                    {
                                        mySString += viableRow.CatalogHeaderRowBySelectedBelt2.sPartNumber;
                                        mySString += '\t';
                                        mySString += viableRow.CatalogHeaderRowBySelectedBelt2.dListPrice.ToString();
                                        mySString += '\t';
                                        mySString += viableRow.CatalogHeaderRowBySelectedBelt2.dShippingWeight.ToString();
                                        mySString += '\t';
                                        dTotalWeight += viableRow.CatalogHeaderRowBySelectedBelt2.dShippingWeight;
                                    }
                                    else
                                    {
                                        mySString += '\t';
                                        mySString = mySString ?? "";
                                        mySString += '\t';
                                        mySString = mySString ?? "";
                                        mySString += '\t';
                                        mySString = mySString ?? "";
                                    }
                                    mySString += '\t';
                                    // The line ends with total weight, total price, and the DriveR
                                    // and DriveN outside diameters.
                                    mySString += dTotalWeight.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dTotalPrice.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dDRodia.ToString();
                                    mySString += '\t';
                                    mySString += viableRow.dDNodia.ToString();


                                }
                                // Error lines and result lines are both written, so output line n
                                // belongs to input line n as long as no exception ends the run.
                                writeSolutionFile.WriteLine(mySString);
                            }

                            writeSolutionFile.Close();
                            readDriveFile.Close();
                        }

                        catch (Exception ex)
                        {
                            // An exception ends the run with the input file name as the caption.
                            // Lines written so far stay in the output file, and later input lines
                            // are not processed.
                            MessageBox.Show(ex.Message, openFileDialog.FileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A real range gives the shared range format of the minimum and the maximum with the
        /// frequency unit text after it, for example 40 and 45. Equal values, or a minimum above
        /// the maximum, give only the maximum with the unit, so 45 and 40 give 40 and the unit.
        /// </summary>
        private string FormatFrequencyRange(int min, int max)
        {
            string minVal = min.ToString();
            string maxVal = max.ToString();

            if (min < max && !minVal.Equals(maxVal))
            {
                maxVal = maxVal + " " + SharedResources.Frequency_Hz;

                return string.Format(SharedResources.RangeOfValues, minVal, maxVal);
            }
            else
                return maxVal + " " + SharedResources.Frequency_Hz;
        }

        /// <summary>
        /// Creates a folder named "solutions_" plus the file name without extension, next to the
        /// given file, and returns it with a trailing separator so callers can append a file name
        /// directly. An existing folder is not reused: suffixes 1 to 99 are tried, and the first
        /// free one is created. A file "pumps.xlsx" gives "solutions_pumps", then
        /// "solutions_pumps1", then "solutions_pumps2". If all 99 exist, the existing base folder
        /// is returned.
        /// </summary>
        public string CreateBatchDocFolder(string fileName)
        {
            string docFolder = fileName;

            try
            {
                // An empty name is returned unchanged.
                if (docFolder.Length > 0)
                {
                    // Uri needs an absolute path; a relative name throws and goes to the catch.
                    Uri path = new Uri(docFolder);
                    string parent = Path.GetDirectoryName(path.LocalPath);
                    string folderName = "solutions_" + Path.GetFileNameWithoutExtension(path.LocalPath);
                    string folderPath = Path.Combine(parent, folderName);

                    if (!Directory.Exists(folderPath))
                    {
                        System.Diagnostics.Trace.WriteLine("Creating doc folder");
                        Directory.CreateDirectory(folderPath);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Creating doc new folder");
                        for (int i = 1; i < 100; i++)
                        {
                            if (!Directory.Exists(folderPath + i.ToString()))
                            {
                                folderPath += i.ToString();
                                Directory.CreateDirectory(folderPath);
                                break;
                            }
                        }
                    }
                    docFolder = folderPath + Path.DirectorySeparatorChar;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                // On any failure the message is shown and the input name is returned, so callers
                // then build names from the original file name.
                docFolder = fileName;
            }
            return docFolder;
        }

        /// <summary>
        /// Copies the flag words of one solution row into a NoteList. The row is found by problem
        /// and solution number, and a pair that names no row throws when the first field is read.
        /// </summary>
        private NoteList getNotes(DSProblemSolution solutionSet, int iProblem, int iSolution)
        {
            long uiCriticalFlags = 0;        // Critical non-fixable problem flags (drive, DR, DN, belt)
            ulong uiDriveProblemFlags = 0;   // Critical fixable drive level problem flags
            ulong uiDriveNoteFlags = 0;      // Warning level drive level problem flags
            ulong uiDRProblemFlags = 0;      // Critical fixable DriveR problem flags
            ulong uiDRNoteFlags = 0;         // Warning level DriveR problem flags
            ulong uiDNProblemFlags = 0;      // Critical fixable DriveN problem flags
            ulong uiDNNoteFlags = 0;         // Warning level DriveN problem flags

            // Each line looks up the same row again; ORing into zero simply copies the value.
            uiCriticalFlags |= (long)solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiCriticalFlags;
            uiDriveProblemFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDriveProblemFlags;
            uiDriveNoteFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDriveNotes;
            uiDRProblemFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDRProblemFlags;
            uiDRNoteFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDRNotes;
            uiDNProblemFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDNProblemFlags;
            uiDNNoteFlags |= solutionSet.DriveSolutions.FindByiProblemNumberiSolutionNumber(iProblem, iSolution).uiDNNotes;

            // Critical flags become drive critical flags, and drive problem flags become drive
            // non-critical flags. The DriveR and DriveN problem and note words become their
            // critical and non-critical kinds, in NoteList's argument order.
            return new NoteList((DriveCriticalFlag)uiCriticalFlags, (DriveNonCriticalFlag)uiDriveProblemFlags, (DriveNoteFlag)uiDriveNoteFlags,
                                (DrCriticalFlag)uiDRProblemFlags, (DrNonCriticalFlag)uiDRNoteFlags,
                                (DnCriticalFlag)uiDNProblemFlags, (DnNonCriticalFlag)uiDNNoteFlags);
        }

        /// <summary>
        /// Writes one PDF per drive with solutions into a new folder beside the survey file, using
        /// the first selected solution. Drives without a selection first get one through
        /// SortSolutions, as in AutoSelectSolutions.
        /// </summary>
        public void SaveSolutionsToPDF()
        {
            // Peak performance has run all the drives, all the solutions have been stored
            if (myHasBatchFile)
            {
                // Counts drives that have solution rows, whether or not a PDF gets written for
                // them.
                int nDrivesToSave = 0;
                // Set up path to store drives sdf file
                string fileName = CreateBatchDocFolder(mySurvey.FileName);

                foreach (DriveProblemBase myProbDr in mySurvey.DriveList)
                {
                    // Simulate actual "Selected Drive Log In" process where First time drives are re-run and have solutions...
                    if (myProbDr.DSProblemSolution != null && myProbDr.DSProblemSolution.DriveSolutions != null &&
                        myProbDr.DSProblemSolution.DriveSolutions.Count > 0)
                    {
                        ++nDrivesToSave;
                        if ((myProbDr.SelectedSolutions == null) || (myProbDr.SelectedSolutions.Count() == 0))
                        {
                            SortSolutions selectSol = new SortSolutions(myProbDr, IsForPowerTest);
                        }
                        // A drive still without a selection is counted but gets no PDF.
                        if (myProbDr.SelectedSolutions.Count() > 0)
                        {
                            NoteList noteList = getNotes(myProbDr.DSProblemSolution, myProbDr.ProblemNumber,
                                                         myProbDr.SelectedSolutions[0]);

                            // DriveDetail's load handler is called directly, so the details are
                            // filled without the form being shown; PDFit then writes the file.
                            DriveDetail saveDriveDetail = new DriveDetail(myProbDr, mySurvey, noteList, myProbDr.DSProblemSolution, myProbDr.SelectedSolutions[0], myProbDr.DriveID);
                            saveDriveDetail.DriveDetail_Load(this, new EventArgs());
                            string driveTemp = myProbDr.DriveID;

                            // Quotes and colons are not allowed in Windows file names and become
                            // spaces, so 'A 7: Fan 3"' becomes 'A 7  Fan 3 '.
                            driveTemp = (driveTemp.Contains("\"")) ? driveTemp.Replace('"', ' ') : driveTemp;
                            driveTemp = (driveTemp.Contains(':')) ? driveTemp.Replace(':', ' ') : driveTemp;

                            // On success fileName ends in a separator, so this gives the folder
                            // followed by the ID and ".pdf".
                            string FolderName = fileName + driveTemp + ".pdf";
                            saveDriveDetail.PDFit(FolderName);
                        }
                    }
                }
                if (nDrivesToSave == 0)
                {
                    MessageBox.Show("No Solutions to Save");
                    return;
                }
                // The message names the folder that was created.
                MessageBox.Show("Solutions to Saved to pdf folder " + fileName);
            }
            else
            {
                MessageBox.Show("No batch file loaded");
            }
        }

        /// <summary>
        /// Writes one of two 25-title rows into row 1, starting at column A. The power-test order
        /// leads with the belt parts, and the survey order leads with drive number and ID. Column
        /// positions come from list order, so inserting a title shifts every later column.
        /// </summary>
        public void BuildExcelResultsHeader(Excel.Worksheet mySheet, Survey survey)
        {
            string[] mySurveyHeader = new string[]{"Drive #",
            "Drive ID",
            "Product line",
            "Freq New",
            "Freq Used",
            "Belt Pull New",
            "Belt Pull Used",
            "Rib/Strand Deflection Force New",
            "Rib/Strand Deflection Force Used",
            "Deflection Distance",
            "Belt Weight",
            "Belt Span",
            "DriveR Part#",
            "DriveR Product#",
            "DriveR Bushing Part#",
            "DriveR Bushing Product#",
            "DriveN Part#",
            "DriveN Product#",
            "DriveN Bushing Part#",
            "DriveN Bushing Product#",
            "Belt Part#",
            "Belt Product#",
            "CD",
            "Power Rating",
            "Output Speed"};

            string[] myPowerTestHeader = new string[]
                {"Test #",
                "Total Solutions",
                "Product line",
                "Belt Part#",
                "Belt Product#",
                "DriveR Part#",
                "DriveR Product#",
                "DriveR Bushing Part#",
                "DriveR Bushing Product#",
                "DriveN Part#",
                "DriveN Product#",
                "DriveN Bushing Part#",
                "DriveN Bushing Product#",
                "CD",
                "Power Rating",
                "Output Speed",
                "Freq New",
                "Freq Used",
                "Belt Pull New",
                "Belt Pull Used",
                "Rib/Strand Deflection Force New",
                "Rib/Strand Deflection Force Used",
                "Deflection Distance",
                "Belt Weight",
                "Belt Span"
                };

            int startingCell_Row = 1;
            int startingCell_Column = 1;

            // myIsForPowerTest picks the power-test order; otherwise the survey order is used.
            if (!myIsForPowerTest)
            {
                foreach (string strVal in mySurveyHeader)
                    mySheet.Cells[startingCell_Row, startingCell_Column++].Value = strVal;
            }
            else
            {
                foreach (string strVal in myPowerTestHeader)
                    mySheet.Cells[startingCell_Row, startingCell_Column++].Value = strVal;
            }
            // Fits the widths to the titles, then draws solid borders on every cell of the sheet.
            mySheet.Columns.AutoFit();
            mySheet.Cells.Borders.LineStyle = System.Windows.Forms.DataGridLineStyle.Solid;

        }

        /// <summary>Wraps the given stream in a compressing DeflateStream.</summary>
        /// <param name="src">The stream that receives the compressed data.</param>
        /// <returns>A stream that compresses the data written to it. Returns null if an exception was caught.</returns>
        private Stream CompressStream(Stream src)
        {
            Stream compressedStream = null;
            try
            {
                // leaveOpen is false, so closing the returned stream also closes src. Closing it
                // is also what writes the last compressed block.
                compressedStream = new DeflateStream(src, CompressionMode.Compress, false);
            }
            catch
            {
            }

            return compressedStream;
        }


        /// <summary>Saves the current batch drives to .sdf file format to the doc folder</summary>
        public bool SaveBatchFileSDF()
        {
            // The result stays false on every path that does not write the file, including an
            // empty survey file name, which returns false with no message.
            bool bResult = false;
            // Peak performance has run all the drives, all the solutions have been stored
            if (myHasBatchFile)
            {
                try
                {
                    // Set up path to store drives sdf file
                    string fileName = mySurvey.FileName;
                    // When true, the survey goes through a DeflateStream on its way to the file.
                    bool bCompress = true;      // Compress the sdf files
                    if (fileName.Length > 0)
                    {
                        Uri path = new Uri(fileName);
                        string parent = Path.GetDirectoryName(path.LocalPath);
                        string folderName = "solutions_" + Path.GetFileNameWithoutExtension(path.LocalPath);
                        // Unlike CreateBatchDocFolder, an existing solutions folder is reused
                        // rather than numbered, so saving again overwrites the earlier .sdf.
                        string folderPath = Path.Combine(parent, folderName);

                        if (!Directory.Exists(folderPath))
                        {
                            System.Diagnostics.Trace.WriteLine("Creating doc folder");
                            Directory.CreateDirectory(folderPath);
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Doc folder exists");
                        }
                        // The file takes the survey file's name with the .sdf extension, inside
                        // the solutions folder.
                        fileName = Path.Combine(folderPath, Path.GetFileNameWithoutExtension(path.LocalPath) + ".sdf");

                        // save the solutions created
                        using (FileStream s = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            // New survey, name it after the file
                            if (mySurvey.Name.Length == 0)
                            {
                                // An unnamed survey is named after the file.
                                mySurvey.Name = Path.GetFileNameWithoutExtension(fileName);
                            }

                            if (bCompress)
                            {
                                // Closing the compressed stream flushes it and also closes s, so
                                // the later Close on s adds nothing.
                                Stream compressedStream = CompressStream(s);
                                mySurvey.Save(compressedStream);
                                compressedStream.Close();
                            }
                            else
                            {
                                mySurvey.Save(s);
                            }
                            s.Close();

                            // From now on the survey's file name points at the saved .sdf, and
                            // later folder names are derived from it.
                            mySurvey.FileName = fileName;
                            mySurvey.Modified = false;
                        }
                        bResult = true;
                    }
                }
                catch (Exception e)
                {
                    // Any failure shows the exception and returns false; a file created before the
                    // failure can remain.
                    MessageBox.Show("could not save batch in .sdf fomat" + e);
                    bResult = false;
                }

            }
            else
            {
                MessageBox.Show("No batch file loaded");
            }
            return bResult;
        }

        /// <summary>
        /// Returns the Excel column letter associated with the column number passed in. (Handles 702 (AAA) columns vs the xls limit of 255 (IV))
        /// </summary>
        private string GetExcelLetter(double column)
            {
            // The cast truncates toward zero, so 27.9 becomes column 27.
            return GetExcelLetter((int)column);
            }

        /// <summary>
        /// Columns start at 1 for A; up to 26, the letter is taken straight from the alphabet.
        /// </summary>
        private string GetExcelLetter(int column)
            {
            string excelLetter = "";

            if (column <= 26)
            {
                char betweenA_Z = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[column - 1];
                return betweenA_Z.ToString();
            }
            else
            {
                string firstLetter = "";
                string secondLetter = "";
                double firstColumn = 0;
                double secondColumn = 0;
                // Beyond 26, the number splits into whole 26s and a remainder, each turned into
                // letters by the same method: 28 gives 1 and 2, so "A" and "B" make "AB".
                firstColumn = column / 26;
                firstLetter = GetExcelLetter(firstColumn);
                secondColumn = column % 26;

                if (secondColumn > 0)
                {
                    secondLetter = GetExcelLetter(secondColumn);
                }
                else
                {
                    secondLetter = "A";
                }

                excelLetter = firstLetter + secondLetter;
                return excelLetter;
            }
        }

        /// <summary>
        /// Builds the hidden lookup sheet whose named ranges feed the drop-down lists of the input
        /// sheets. Row 1 holds the product market and row 2 the two belt types. From row 4 there is
        /// one column per synchronous product line, from row 20 one column per V-belt line, and row
        /// 30 holds the sort criteria. Every name is workbook-wide and refers to this sheet.
        /// </summary>
        private void CreateDataSheet(Workbook wb, Worksheet ws)
        {
            // Covers A1:B1 on this sheet.
            wb.Names.Add("ProductMarket", ws.Range["A1", "B1"], true);
            int ProductMarket_row = 1;
            int ProductMarket_col = 1;

            // Synchronous lines start at row 4 and V-belt lines at row 20, which leaves rows 4 to
            // 19 for a synchronous line name and its sections.
            int firstProduct_row = 4;
            int firstVProduct_row = 20;

            int firstProductDescription_colLetterAlternative = 20;

            int SortCriteria_row = 30;

            // These count columns, one per product line of each kind, starting at column A.
            int SyncMarkRows_row = 1;
            int VMarkRows_row = 1;

            // Set Worksheet Data...
            ws.Cells[ProductMarket_row++, ProductMarket_col].Value = Program.BeltData.ProductMarket;

            // "Market" is the single cell A1, the product market text.
            wb.Names.Add("Market", ws.Range["A1", "A1"], true); // just the type synchronous or vee belt
                                                            // Synchronous        Vee Belt
            ws.Cells[ProductMarket_row, ProductMarket_col] = "Synchronous";
            // These two texts, with spaces turned into underscores, are also the names of the two
            // line-list ranges below. That lets the input sheets chain INDIRECT lookups from type
            // to line to section.
            ws.Cells[ProductMarket_row, ProductMarket_col + 1] = "V Belt";

            // Products Line and Sizes (after: renamed from Marks)...
            wb.Names.Add("ProductLine", ws.Range["A2", "Z2"], true);

            // The second ends are replaced after the loop, once the number of lines of each kind
            // is known.
            string prodLine1 = "A" + firstProduct_row.ToString(), prodLine2 = GetExcelLetter(firstProductDescription_colLetterAlternative) + firstProduct_row.ToString();
            string vBeltProdLine1 = "A" + firstVProduct_row.ToString(), vBeltProdLine2 = GetExcelLetter(firstProductDescription_colLetterAlternative) + firstVProduct_row.ToString();

            foreach (ProductLine SYNprod in Program.BeltData.PLList)
            {
                int startRow = 1;
                int startCol = 1;
                int incBy = 0;
                if (SYNprod.Type == BeltType.Sync)
                {
                    startRow = firstProduct_row;
                    startCol = SyncMarkRows_row;
                }
                else if (SYNprod.Type == BeltType.V)
                {
                    startRow = firstVProduct_row;
                    startCol = VMarkRows_row;
                }
                else
                    continue; //disregard product lines that are not sync or vbelt

                // The top cell of each column is the product line name, and its sections follow
                // below it.
                ws.Cells[(startRow + incBy++), startCol] = SYNprod.Name;
                // Spaces and hyphens become underscores so that the line name can serve as a range
                // name. The input sheets replace spaces with underscores before their INDIRECT
                // lookup.
                string SYNprodNameFix = SYNprod.Name.Replace(" ", "_");
                SYNprodNameFix = SYNprodNameFix.Replace("-", "_");
                // The section range starts one row below the line name.
                string cellTopOfSync = GetExcelLetter(startCol) + (startRow + 1).ToString();

                foreach (CrossSect xSection in SYNprod.XSectList)
                {
                    ws.Cells[(startRow + incBy++), startCol] = xSection.Name;
                }

                string cellBottomOfSync = GetExcelLetter(startCol) + (startRow + incBy).ToString();

                // The range named after the line covers its sections, so INDIRECT of the line name
                // lists them.
                wb.Names.Add(SYNprodNameFix, ws.Range[cellTopOfSync, cellBottomOfSync], true);

                if (SYNprod.Type == BeltType.Sync)
                {
                    SyncMarkRows_row++;
                }
                else if (SYNprod.Type == BeltType.V)
                {
                    VMarkRows_row++;
                }
            }

            //After manipulate
            prodLine2 = GetExcelLetter(SyncMarkRows_row) + firstProduct_row.ToString();
            // The type ranges end at the column after the last line of their kind: 3 synchronous
            // lines in columns A to C end at D.
            vBeltProdLine2 = GetExcelLetter(VMarkRows_row) + firstVProduct_row.ToString();

            // "V_Belt" and "Synchronous" list the line names of each kind.
            wb.Names.Add("V_Belt", ws.Range[vBeltProdLine1, vBeltProdLine2], true);
            wb.Names.Add("Synchronous", ws.Range[prodLine1, prodLine2], true);
            // Sort Solutions...
            ws.Cells[SortCriteria_row, ProductMarket_col].Value = "SortCriteria";
            // Sort names go across row 30 from column B, one per SortCriteria member.
            int col_ProductType = 1;
            string sortCriteria1 = GetExcelLetter(ProductMarket_col + 1) + SortCriteria_row.ToString();

            foreach (SortCriteria sort in System.Enum.GetValues(typeof(SortCriteria)))
            {
                ws.Cells[SortCriteria_row, (ProductMarket_col + col_ProductType++)].Value = sort.ToString();
            }

            // Ends one column past the last member, as the line ranges do.
            string sortCriteria2 = GetExcelLetter(ProductMarket_col + col_ProductType) + SortCriteria_row.ToString();
            wb.Names.Add("SortCriteria", ws.Range[sortCriteria1, sortCriteria2], true);

            // Hidden rather than deleted, because the validation lists on the input sheets refer
            // to its names.
            ws.Visible = XlSheetVisibility.xlSheetHidden;
        }

        /// <summary>
        /// Writes the column titles across row 1 of a drive input sheet. For rows 2 to 500 it fills
        /// defaults and drop-down validation in the market, type, line, section and sort columns. A
        /// title's position in stringList is its column. "Product Type" must come directly before
        /// "Product Line", and "Product Line" directly before "Belt Section", because each of those
        /// lists is driven by the column to its left.
        /// </summary>
        private void CreateInputSheetHeader(Worksheet ws, List<string> stringList)
        {
            // startCell_Row counts columns, not rows. It is the 1-based position of the current
            // title and, through GetExcelLetter, the column letter of its data cells, while
            // startCell_Column + j gives the data row.
            int startCell_Row = 1;
            int startCell_Column = 1;

            string productListRows = "";

            // First Row

            foreach (string myString in stringList)
            {
                // Write Header
                ws.Cells[startCell_Row, System.Reflection.Missing.Value] = myString;
                // With a single index and a missing column, Cells counts across the first row, so
                // title n goes to row 1, column n.
                ws.Cells[startCell_Row, System.Reflection.Missing.Value].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);


                // Any title containing "Market" gets the program's market as its default and the
                // "Market" list.
                if (myString.Contains("Market"))
                {
                    productListRows = "= Market";
                    // j from 1 to 499 covers data rows 2 to 500.
                    for (int j = 1; j < 500; j++)
                    {
                        string productMarketString = "";
                        // For example, the third title with j = 1 gives cell C2.
                        productMarketString = GetExcelLetter(startCell_Row) + (startCell_Column + j).ToString();
                        ws.Range[productMarketString].set_Value(Type.Missing, Program.ProgramSettings.ProductMarketName);
                        // signifies a customer data validation - drop down list =
                        ws.Range[productMarketString].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween, productListRows, productListRows);
                    }
                }

                if (myString.Contains("Product Type"))
                {

                    // Type cells list the two belt types from the data sheet, with a default
                    // chosen by the sheet name.
                    productListRows = "= ProductLine";
                    for (int j = 1; j < 500; j++)
                    {
                        string belttypeString = "";
                        belttypeString = GetExcelLetter(startCell_Row) + (startCell_Column + j).ToString();

                        if (ws.Name == "Vbelt")
                        {
                            ws.Range[belttypeString].set_Value(Type.Missing, "V Belt");
                        }
                        else
                        {
                            ws.Range[belttypeString].set_Value(Type.Missing, "Synchronous");
                        }

                        // signifies a customer data validation - drop down list = 
                        ws.Range[belttypeString].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween, productListRows, productListRows);
                    }
                }
                if (myString.Contains("Product Line"))
                {
                    for (int j = 1; j < 500; j++)
                    {
                        string sizeString = "";
                        string belttypeCord = "";
                        // The type cell is in the column just to the left of the line column.
                        belttypeCord = GetExcelLetter(startCell_Row - 1) + (startCell_Column + j).ToString();
                        sizeString = GetExcelLetter(startCell_Row) + (startCell_Column + j).ToString();
                        // we want to be able to concat the value of bellttypestring and match type string 
                        string matChCol = GetExcelLetter(stringList.Count + 10) + (startCell_Column + j).ToString();
                        // A hidden helper column, ten past the last title, turns the type text
                        // into a range name, so "V Belt" becomes "V_Belt". INDIRECT of that cell
                        // then lists only the lines of that type.
                        ws.Range[matChCol].Formula = "= SUBSTITUTE(" + belttypeCord + ",\" \" , \"_\" )";
                        ws.Range[matChCol].EntireColumn.Hidden = true;
                        // The list formula is rebuilt for every row, because each row points at
                        // its own helper cell.
                        productListRows = "= INDIRECT(" + matChCol + ")";

                        if (ws.Name == "Vbelt")
                        {
                            ws.Range[sizeString].set_Value(Type.Missing, "Predator");

                        }
                        else
                        {
                                ws.Range[sizeString].set_Value(Type.Missing, "Poly Chain GT2");
                            }
                        // signifies a customer data validation - drop down list
                        ws.Range[sizeString].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween, productListRows, productListRows);
                    }
                }
                if (myString.Contains("Belt Section"))
                {
                    for (int j = 1; j < 500; j++)
                    {
                        string beltsectionString = "";
                        string desSketch = "";
                        // The line cell just to the left is turned into a range name in a second
                        // hidden helper column, eleven past the last title. INDIRECT of that cell
                        // then lists only that line's sections.
                        desSketch = GetExcelLetter(startCell_Row - 1) + (startCell_Column + j).ToString();
                        string horCol = GetExcelLetter(stringList.Count + 11) + (startCell_Column + j).ToString();
                        ws.Range[horCol].Formula = "= SUBSTITUTE(" + desSketch + ",\" \" , \"_\" )";
                        ws.Range[horCol].EntireColumn.Hidden = true;

                        productListRows = "=INDIRECT(" + horCol + ")";
                        beltsectionString = GetExcelLetter(startCell_Row) + (startCell_Column + j).ToString();
                        if (ws.Name == "Vbelt")
                        {
                                ws.Range[beltsectionString].set_Value(Type.Missing, "AP");
                        }
                        else
                            {
                                ws.Range[beltsectionString].set_Value(Type.Missing, "8M");
                            }
                            // signifies a customer data validation - drop down list = 
                            ws.Range[beltsectionString].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween, productListRows, productListRows);
                    }
                }
                // Sort columns get the SortCriteria list with no default value.
                if (myString.Contains("Sort"))
                {
                    productListRows = "= SortCriteria";
                    for (int j = 1; j < 500; j++)
                    {
                        string sortCriteriaString = "";
                        sortCriteriaString = GetExcelLetter(startCell_Row) + (startCell_Column + j).ToString();

                        // signifies a customer data validation - drop down list = 
                        ws.Range[sortCriteriaString].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Excel.XlFormatConditionOperator.xlBetween, productListRows, productListRows);
                    }
                }
                // The next title goes into the next column.
                startCell_Row++;
            }

            // AutoFit runs after all titles are written; centring and solid borders apply to every
            // cell of the sheet.
            ws.Columns.AutoFit();
            ws.Cells.Style.HorizontalAlignment = XlHAlign.xlHAlignCenter;

            ws.Cells.Borders.LineStyle = System.Windows.Forms.DataGridLineStyle.Solid;


        }

        // Builds the survey information sheet
        private void CreateInfoSheet(Worksheet ws)
        {

            ws.Cells.Style.Font.Size = 12;
            ws.Cells.Style.HorizontalAlignment = XlHAlign.xlHAlignCenter;

            // Labels must match fillHeader's search texts exactly. Each value belongs in the cell
            // to the right of its label, which fillHeader reads as the next cell.
            ws.Cells[1, 1] = "Survey Name";
            ws.Cells[1, 1].Font.Bold = true;
            ws.Cells[1, 2].Font.Size = 14;
            ws.Cells[3, 1] = "Design For:";
            ws.Cells[4, 1] = "Name";
            ws.Cells[5, 1] = "Company";
            ws.Cells[6, 1] = "Phone";
            ws.Cells[7, 1] = "E-mail";
            ws.Cells[8, 1] = "Sort by:";
            // These two labels sit in column D, so their answers go in column E.
            ws.Cells[9, 4] = "Single Belts OK?";
            ws.Cells[10, 4] = "PowerBand OK?";

            // x is 1 and both offsets are 0, so only "Product Market 1:" is written, in D3, and
            // the belt-choice block starts in column A.
            int x = 1;
            int iFreqColLine = 0; //if none is checked go default to first column 
            int iFreqRowLine = 0; 
            ws.Cells[3 + iFreqRowLine, 4] = "Product Market " +x+":"; //holds true for both columns of freq input 
            ws.Cells[13, 1 + iFreqColLine] = "Market 1";
            ws.Cells[13, 1 + iFreqColLine].Style.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            ws.Cells[13, 1 + iFreqColLine].Font.Bold = true;
            // Three belt choices of type, line and section, in rows 14–16, 18–20 and 22–24. The
            // third set has no colon, and fillHeader's texts match that.
            ws.Cells[14, 1 + iFreqColLine] = "ProductType 1:";
            ws.Cells[15, 1 + iFreqColLine] = "ProductLine 1:";
            ws.Cells[16, 1 + iFreqColLine] = "CrossSection 1:";
            ws.Cells[18, 1 + iFreqColLine] = "ProductType 2:";
            ws.Cells[19, 1 + iFreqColLine] = "ProductLine 2:";
            ws.Cells[20, 1 + iFreqColLine] = "CrossSection 2:";
            ws.Cells[22, 1 + iFreqColLine] = "ProductType 3";
            ws.Cells[23, 1 + iFreqColLine] = "ProductLine 3";
            ws.Cells[24, 1 + iFreqColLine] = "CrossSection 3";

            ws.Columns.AutoFit();
        }


        /// <summary>
        /// Builds a new input workbook with the hidden data sheet, the chosen drive sheets and the
        /// Info sheet, then offers to save it. vBeltSyncSwitch 1 adds the Vbelt sheet, 2 the Synch
        /// sheet and 3 both, each only when its title list is not null. Returns false only when an
        /// exception was caught; cancelling the dialog still returns true.
        /// </summary>
        public bool CreateInputForm(List<string> vbeltList, List<string> synchList, int vBeltSyncSwitch)
        {
            bool bResult = true;

            try
            {
                // Creates Application
                Excel.Application xlApp = new Excel.Application();

                // Adds Data Workbook
                Workbook wb = xlApp.Workbooks.Add(1);


                // Data Worksheet
                Worksheet wsD = wb.Sheets.Add(Type.Missing, Type.Missing, 1, Type.Missing) as Worksheet;
                // The data sheet and its named ranges are created before any validation list
                // refers to them.
                wsD.Name = "WorkSheetData";
                CreateDataSheet(wb, wsD);


                // Vbelt Worksheet:
                if (vbeltList != null)
                {
                    if (vBeltSyncSwitch == 1 || vBeltSyncSwitch == 3)
                    {
                        Worksheet wsR = wb.Sheets.Add(Type.Missing, Type.Missing, 1, Type.Missing) as Worksheet;
                        // These sheet names must match what ReadBatchFromExcel looks for.
                        wsR.Name = "Vbelt";
                        CreateInputSheetHeader(wsR, vbeltList);
                    }
                }

                // Sync Worksheet:
                if (synchList != null)
                {
                    if (vBeltSyncSwitch == 2 || vBeltSyncSwitch == 3)
                    {
                        Worksheet wsN = wb.Sheets.Add(Type.Missing, Type.Missing, 1, Type.Missing) as Worksheet;
                        wsN.Name = "Synch";
                        CreateInputSheetHeader(wsN, synchList);
                    }
                }

                // Sheets.Add with no Before or After inserts ahead of the active sheet and
                // activates the new one, so the Info sheet, added last, ends up first in the
                // workbook.
                Worksheet wsInfoSheet = wb.Sheets.Add(Type.Missing, Type.Missing, 1, Type.Missing) as Worksheet;
                wsInfoSheet.Name = "Info";
                CreateInfoSheet(wsInfoSheet);

                SaveFileDialog myDialog = new SaveFileDialog();
                myDialog.InitialDirectory = @"C:\";
                myDialog.CheckPathExists = true;
                myDialog.DefaultExt = "xlsx";
                myDialog.Filter = "Excel Workbook|*.xlsx|" + SharedResources.FileTypesFilter;
                myDialog.FileName = "inputForm";

                // SaveAs runs in shared mode and keeps local changes on a conflict; cancelling
                // saves nothing.
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    // Saved as an Open XML workbook in shared mode.
                    wb.SaveAs(myDialog.FileName, XlFileFormat.xlOpenXMLWorkbook, System.Reflection.Missing.Value,
                                     System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                     XlSaveAsAccessMode.xlShared, XlSaveConflictResolution.xlLocalSessionChanges,
                                     System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                     System.Reflection.Missing.Value);

                }

                // Close Excel and Quit
                wb.Close();
                // Excel is quit after the workbook is closed; on an exception the catch shows it
                // and returns false.
                xlApp.Quit();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                bResult = false;
            }
            return bResult;
        }
    }
}
