/*
 * Lets the user step through the drives of a shared Batch, keep one drive current and see a
 * non-modal solution summary for it. Menu items forward file, mode and selection actions to that
 * Batch, and their check marks mirror its flags. The navigation handlers change currDrive and then
 * call UpdateControl, which checks the index, shows the one-based drive number, replaces the
 * summary window and raises CurrDriveChanged. Init reads the menu items, so it can only run after
 * InitializeComponent has created them. Closing clears the survey, raises CloseForm and then
 * removes the control from Parent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using Midelor.DF;
using Midelor.Shared;
using ClosedXML.Excel;


namespace Midelor.DFUI
{
    public partial class BatchCtrlFrm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised at the end of UpdateControl with an empty EventArgs, so handlers get no drive
        /// index from the event.
        /// </summary>
        public event EventHandler CurrDriveChanged;

        /// <summary>
        /// Zero-based index into Survey.DriveList; the text box shows it plus one.
        /// </summary>
        int currDrive;
        public event FormClosedEventHandler CloseForm;
        private DrivePropertyManager myDriveMgr;
        /// <summary>
        /// The open summary window for the current drive, or null. OnSolutionSummaryClosed sets it
        /// back to null when the user closes the window, so UpdateControl never tries to close it a
        /// second time.
        /// </summary>
        private Form solnSummary;
        Batch myBatch;
        BatchPowerTest myBatchPowerTest;
        BatchInputWizard myBatchInputWizard;

        private void OnDriveChangeEventHandler()
        {
            if (CurrDriveChanged != null)
                CurrDriveChanged(this, new EventArgs());
        }

        /// <summary>
        /// Stores the collaborators before building the controls, then Init copies the batch flags
        /// into the newly created menu items.
        /// </summary>
        public BatchCtrlFrm(Form ctrl, Batch batch, BatchPowerTest batchPowerTest, DrivePropertyManager driveMgr)
        {            
            this.myBatch = batch;
            this.myBatchPowerTest = batchPowerTest;
            this.Parent = ctrl;
            this.myDriveMgr = driveMgr;
            this.currDrive = 0;

            this.InitializeComponent();
            this.myBatchInputWizard = null;
            this.Init();
        }

        /// <summary>
        /// Gives the current drive a new list that holds a copy of the selections, so later changes
        /// to the caller's list do not reach the drive.
        /// </summary>
        public void UpdateSelectedSolution(List<int> selections)
        {
            // Modifies the list in the DriveProblemBase class
            myBatch.Survey.DriveList[currDrive].SelectedSolutions = new List<int>();
            myBatch.Survey.DriveList[currDrive].SelectedSolutions.AddRange(selections);
        }

        /// <summary>
        /// Shows the batch's modes in the menus and starts at the first drive.
        /// </summary>
        private void Init()
        {
            Tension.Checked = myBatch.IsForTension;
            Replacement.Checked = myBatch.IsForReplacement;
            testToolStripMenuItem.Checked = myBatch.IsForTest;
            autoSelectMenuItem.Checked = myBatch.AutoSelect;
            currDrive = 0;
        }

        private void NextDrive_Click(object sender, EventArgs e)
        {
            if(myBatch.Survey.DriveList != null)
            {
                // Wraps around: with 3 drives, index 2 goes back to 0.
                if (currDrive < myBatch.Survey.DriveList.Count() - 1)
                {
                    ++currDrive;
                }
                else
                {
                    currDrive = 0;
                }
                UpdateControl();
            }
            else
            {
                MessageBox.Show("No Batch file Loaded");
            }            
        }

        private void PreviousDrive_Click(object sender, EventArgs e)
        {
            if(myBatch.Survey.DriveList != null)
            {
                if (currDrive > 0)
                {
                    --currDrive;
                }
                else
                {
                    // Wraps backwards: with 3 drives, index 0 goes to 2.
                    currDrive = myBatch.Survey.DriveList.Count() - 1;
                }
                UpdateControl();
            }
            else
            {
                MessageBox.Show("No Batch file Loaded");
            }            
        }

        /// <summary>
        /// Shows the current drive: its number in the drive box and, when it has been designed,
        /// its solution list, and tells the host that the drive changed.
        /// </summary>
        public void UpdateControl()
        {
            // Returns before the event is raised, so listeners hear nothing while the survey is
            // absent or empty.
            if (myBatch.Survey == null || myBatch.Survey.DriveList.Count == 0)
            {
                DriveSelectionText.Text = "No batch file loaded";
                return;
            }
            // Resets an index that no longer fits, such as one left over from a longer batch, to
            // the first drive.
            if (currDrive < 0 || currDrive >= myBatch.Survey.DriveList.Count)
            {
                currDrive = 0;
            }
            DriveSelectionText.Text = (currDrive + 1).ToString();

            // Unhooks the handler before closing, so this deliberate close does not run
            // OnSolutionSummaryClosed; the field is then cleared here.
            if (solnSummary != null)
            {
                solnSummary.FormClosed -= new FormClosedEventHandler(this.OnSolutionSummaryClosed);
                solnSummary.Close();
                solnSummary = null;
            }
            DriveProblemBase drive = myBatch.Survey.DriveList[currDrive];
            // A summary is shown only when the drive has at least one solution; otherwise no
            // summary window is left open for it.
            if (drive.DSProblemSolution != null && drive.DSProblemSolution.DriveSolutions.Count > 0)
            {
                solnSummary = new SolutionSummary(drive.DSProblemSolution, drive, myBatch.Survey, false);
                solnSummary.FormClosed += new FormClosedEventHandler(this.OnSolutionSummaryClosed);
                // Non-modal, so the user can keep moving between drives while it is open.
                FormTools.ShowDialog(solnSummary, Parent, Modality.NonModal);
            }
            OnDriveChangeEventHandler();
        }

        private void OnSolutionSummaryClosed(Object sender, FormClosedEventArgs e)
        {
            solnSummary = null;
        }

        private void GotoDrive_Click(object sender, EventArgs e)
        {
            if (myBatch.Survey.DriveList != null && myBatch.Survey.DriveList.Count > 0)
            {
                string inputString = DriveSelectionText.Text;
                int result = -1;

                if (int.TryParse(inputString, out result))
                {

                    // Input "3" becomes index 2. A number outside 1..Count is ignored and the
                    // typed text is left in place.
                    int selectedDrive = int.Parse(inputString) - 1;
                    if (selectedDrive >= 0 && selectedDrive < myBatch.Survey.DriveList.Count())

                    {
                        currDrive = selectedDrive;
                        UpdateControl();
                    }
                }
                else
                {
                    // Replaces the typed text, so the user must type the number again.
                    DriveSelectionText.Text = "Not an Interger";
                }
            }
            else
            {
                DriveSelectionText.Text = "No batch file loaded";
            }

        }

        private void SaveToExcel_Click(object sender, EventArgs e)
        {
            myBatch.SaveBatchFileExcel(myBatch.Survey);
        }



        public void CloseSurveyProcessor_Click(object sender, EventArgs e)
        {

            // The survey is cleared before CloseForm is raised, so handlers see an empty survey.
            // Parent must still be set for the final remove.
            myBatch.Survey.Clear();
            // Raised with UserClosing after the survey has been cleared.
            if (CloseForm != null)
                CloseForm(this, new FormClosedEventArgs(CloseReason.UserClosing));
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Flips the batch flag and the check mark together, so they stay equal.
        /// </summary>
        private void Tension_Click(object sender, EventArgs e)
        {
            if (Tension.Checked == false)
            {
                myBatch.IsForTension = true;
                Tension.Checked = true;
            }
            else
            {
                myBatch.IsForTension = false;
                Tension.Checked = false;
            }
        }

        /// <summary>
        /// Same toggle as Tension, for the replacement flag.
        /// </summary>
        private void Replacement_Click(object sender, EventArgs e)
        {
            if (Replacement.Checked == false)
            {
                myBatch.IsForReplacement = true;
                Replacement.Checked = true;
            }
            else
            {
                myBatch.IsForReplacement = false;
                Replacement.Checked = false;
            }
        }

        private void SaveSDF_Click(object sender, EventArgs e)
        {
            myBatch.SaveBatchFileSDF();
        }


        private void pDFsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myBatch.SaveSolutionsToPDF();
        }

        /// <summary>
        /// Same toggle, for the test flag.
        /// </summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.testToolStripMenuItem.Checked == false)
            {
                myBatch.IsForTest = true;
                this.testToolStripMenuItem.Checked = true;
            }
            else
            {
                myBatch.IsForTest = false;
                this.testToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Turning auto-select on picks solutions at once; turning it off leaves the selections
        /// already made.
        /// </summary>
        private void autoSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.autoSelectMenuItem.Checked == false)
            {
                this.autoSelectMenuItem.Checked = true;
                myBatch.AutoSelect = true;
                myBatch.AutoSelectSolutions();
            }
            else
            {
                this.autoSelectMenuItem.Checked = false;
                myBatch.AutoSelect = false;
            }
        }

        /// <summary>
        /// Clears the selected solutions of every drive.
        /// </summary>
        private void clearSolutionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myBatch.Survey.DriveList != null)
            {
                foreach (DriveProblemBase drive in myBatch.Survey.DriveList)
                {
                    drive.SelectedSolutions.Clear();
                }

                autoSelectMenuItem.Checked = false;

                // Init reads the menu checks again from the batch flags, which this handler does
                // not change, and moves back to the first drive before the view is refreshed.
                this.Init();
                this.UpdateControl();
            }
            else
            {
                autoSelectMenuItem.Checked = false;
            }
        }

        private void clearCurrentSolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears only the current drive, and only when a batch file is loaded.
            if ((myBatch.HasBatchFile == true) && (myBatch.Survey.DriveList[currDrive] != null))
            {
                myBatch.Survey.DriveList[currDrive].SelectedSolutions.Clear();
            }

            // Unchecks the menu item without changing myBatch.AutoSelect.
            autoSelectMenuItem.Checked = false;
        }


        /// <summary>
        /// Refreshes the view for the existing index, which UpdateControl resets if the new batch
        /// has fewer drives.
        /// </summary>
        private void OpenExcelBatchFile_Click(object sender, EventArgs e)
        {
            myBatch.OpenBatchFromExcel();
            UpdateControl();
        }

        private void OpenBatchFileSDF_Click(object sender, EventArgs e)
        {
            myBatch.OpenBatchFromSDF();
            UpdateControl();
        }

        private void ProcessBatch_Click(object sender, EventArgs e)
        {
            myBatch.ProcessBatch();
        }

        /// <summary>
        /// Runs when the wizard raises its own CloseForm event, and closes the wizard form.
        /// </summary>
        private void OnBatchWizardClose(object sender, FormClosedEventArgs e)
        {
            myBatchInputWizard.Close();
        }

        /// <summary>
        /// A new wizard is built on each click and is tied to this control's close handler.
        /// </summary>
        private void NewBatchInputForm_Click(object sender, EventArgs e)
        {
            myBatchInputWizard = new BatchInputWizard(myBatch);
            this.myBatchInputWizard.CloseForm += new System.Windows.Forms.FormClosedEventHandler(this.OnBatchWizardClose);
            FormTools.ShowDialog(myBatchInputWizard, Parent);
            myBatchInputWizard.BringToFront();
        }

        /// <summary>
        /// Loads the power-test batch from Excel and writes it straight back to Excel.
        /// </summary>
        private void btnPowerTest_Click(object sender, EventArgs e)
        {
            myBatchPowerTest.OpenBatchFromExcel();
            myBatchPowerTest.SaveBatchFileExcel(myBatchPowerTest.Survey);
        }

    }

    /// <summary>
    /// Event data that carries a drive index, which can be both read and set.
    /// </summary>
    public class DriveEventArgs : System.EventArgs
    {
        private int myCurrDrive;

        public DriveEventArgs(int currentDrive)
        {
            myCurrDrive = currentDrive;
        }
        public int CurrDrive
        {
            get { return myCurrDrive; }
            set { myCurrDrive = value; }
        }
    }

}
