/*
 * Lets the user choose which drive sheets a new batch input workbook gets and which columns each
 * sheet carries, then passes both column lists and a sheet code to Batch.CreateInputForm. Each
 * list starts with every input column, with the other belt family's columns unchecked, and the
 * required columns cannot be unchecked. Closing goes through OnCloseForm, which either raises
 * CloseForm for the owner or closes the form itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Midelor.DFUI
{
    /// <summary>
    /// Builds a blank batch input workbook: the user picks the drive sheets (V-belt, synchronous
    /// or both) and the columns of each, and Batch.CreateInputForm writes the workbook. The column
    /// names are the headers the batch reader looks for.
    /// </summary>
    public class BatchInputWizard : Form
    {
        /// <summary>
        /// When subscribed, the subscriber is asked to close instead of the form closing itself.
        /// </summary>
        public event FormClosedEventHandler CloseForm;
        private Batch myBatch;

        /// <summary>
        /// Input columns in sheet order. Product Type, Product Line and Belt Section stay side by
        /// side in that order: each list validation looks up the cell to its left.
        /// </summary>
        private static readonly string[] inputColumns = { "Drive #", "Drive Id", "Application", "Market", "Product Type", "Product Line", "Belt Section", "Sort Solution by", "Motor Speed", "Motor Power", "Service Factor", "Nema standard apply?", "Gear Box Speed Ratio", "Gear Box Shaft Dia", "SpeedRatio", "Output Speed", "Belt Pitch", "Belt Length", "Belt Width", "DriveR Shaft Dia", "DriveR Teeth", "DriveR OD", "CD Min", "CD Nominal", "CD Max", "DriveN OD", "DriveN Teeth", "DriveN Shaft Dia" };
        /// <summary>Columns every sheet needs: the drive number and the motor power (a row without power is skipped).</summary>
        private static readonly string[] requiredColumns = { "Drive #", "Motor Power" };
        private static readonly string[] synchOnlyColumns = { "Belt Pitch", "DriveR Teeth", "DriveN Teeth" };
        private static readonly string[] vbeltOnlyColumns = { "DriveR OD", "DriveN OD" };

        private CheckBox checkVbelt;
        private CheckBox checkSynch;
        private CheckedListBox listVbelt;
        private CheckedListBox listSynch;
        private Button buttonCreate;
        private Button buttonCancel;

        public BatchInputWizard(Batch batch)
        {
            myBatch = batch;
            InitializeComponent();
            // The V-belt list gets the synchronous-only columns unchecked and the synchronous list
            // the V-belt-only ones; users may still check them.
            FillColumns(listVbelt, synchOnlyColumns);
            FillColumns(listSynch, vbeltOnlyColumns);
        }

        private void InitializeComponent()
        {
            this.checkVbelt = new CheckBox();
            this.checkSynch = new CheckBox();
            this.listVbelt = new CheckedListBox();
            this.listSynch = new CheckedListBox();
            this.buttonCreate = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.checkVbelt.Location = new System.Drawing.Point(12, 12);
            this.checkVbelt.Size = new System.Drawing.Size(220, 20);
            this.checkVbelt.Text = "V-belt drives sheet";
            this.checkVbelt.Checked = true;
            this.checkVbelt.CheckedChanged += new EventHandler(this.SheetChoice_CheckedChanged);
            this.checkSynch.Location = new System.Drawing.Point(250, 12);
            this.checkSynch.Size = new System.Drawing.Size(220, 20);
            this.checkSynch.Text = "Synchronous drives sheet";
            this.checkSynch.Checked = true;
            this.checkSynch.CheckedChanged += new EventHandler(this.SheetChoice_CheckedChanged);
            this.listVbelt.CheckOnClick = true;
            this.listVbelt.Location = new System.Drawing.Point(12, 38);
            this.listVbelt.Size = new System.Drawing.Size(220, 400);
            this.listVbelt.ItemCheck += new ItemCheckEventHandler(this.Columns_ItemCheck);
            this.listSynch.CheckOnClick = true;
            this.listSynch.Location = new System.Drawing.Point(250, 38);
            this.listSynch.Size = new System.Drawing.Size(220, 400);
            this.listSynch.ItemCheck += new ItemCheckEventHandler(this.Columns_ItemCheck);
            this.buttonCreate.Location = new System.Drawing.Point(250, 448);
            this.buttonCreate.Size = new System.Drawing.Size(105, 26);
            this.buttonCreate.Text = "Create...";
            this.buttonCreate.Click += new EventHandler(this.buttonCreate_Click);
            this.buttonCancel.Location = new System.Drawing.Point(365, 448);
            this.buttonCancel.Size = new System.Drawing.Size(105, 26);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonCreate;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 486);
            this.Controls.AddRange(new Control[] { this.checkVbelt, this.checkSynch, this.listVbelt, this.listSynch, this.buttonCreate, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchInputWizard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Batch Input Form";
            this.ResumeLayout(false);
        }

        /// <summary>All columns, checked except those of the other belt family.</summary>
        private static void FillColumns(CheckedListBox list, string[] otherFamilyColumns)
        {
            foreach (string column in inputColumns)
            {
                // An item is checked unless the column is in otherFamilyColumns; for example,
                // DriveR OD starts checked in the V-belt list and unchecked in the synchronous
                // list.
                list.Items.Add(column, Array.IndexOf(otherFamilyColumns, column) < 0);
            }
        }

        /// <summary>The required columns cannot be unchecked.</summary>
        private void Columns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox list = (CheckedListBox)sender;
            // Items are matched by their text, so only an exact name from requiredColumns is
            // protected.
            if (Array.IndexOf(requiredColumns, list.Items[e.Index].ToString()) >= 0)
            {
                // Overriding NewValue cancels any attempt to uncheck Drive # or Motor Power;
                // changes to other items pass through.
                e.NewValue = CheckState.Checked;
            }
        }

        private void SheetChoice_CheckedChanged(object sender, EventArgs e)
        {
            // Turning off a sheet disables its list but keeps its checks, and both lists are still
            // sent on Create.
            listVbelt.Enabled = checkVbelt.Checked;
            listSynch.Enabled = checkSynch.Checked;
            // Create is disabled when neither sheet is chosen, so the button cannot be clicked
            // with SheetSwitch at 0.
            buttonCreate.Enabled = checkVbelt.Checked || checkSynch.Checked;
        }

        /// <summary>1 = V-belt sheet only, 2 = synchronous sheet only, 3 = both (as CreateInputForm takes it).</summary>
        private int SheetSwitch
        {
            // The value is a bit sum: V-belt alone gives 1, synchronous alone 2, both 1+2 = 3, and
            // none 0.
            get { return (checkVbelt.Checked ? 1 : 0) + (checkSynch.Checked ? 2 : 0); }
        }

        private static List<string> CheckedColumns(CheckedListBox list)
        {
            List<string> columns = new List<string>();
            // CheckedItems keeps list order, so the columns come out in inputColumns order.
            foreach (object item in list.CheckedItems)
            {
                columns.Add(item.ToString());
            }
            return columns;
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // The wizard closes only when CreateInputForm returns true; on false it stays open
            // with the user's choices kept.
            if (myBatch.CreateInputForm(CheckedColumns(listVbelt), CheckedColumns(listSynch), SheetSwitch))
            {
                OnCloseForm(CloseReason.UserClosing);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OnCloseForm(CloseReason.UserClosing);
        }

        private void OnCloseForm(CloseReason reason)
        {
            // With no subscriber the form closes itself; with one, closing is left to that
            // subscriber, which receives the given reason.
            if (CloseForm != null)
                CloseForm(this, new FormClosedEventArgs(reason));
            else
                Close();
        }
    }
}
