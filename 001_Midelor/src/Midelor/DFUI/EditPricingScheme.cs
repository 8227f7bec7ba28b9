/*
 * Dialog over the program settings' pricing scheme collection, which it edits in place. Choosing a
 * scheme in the combo box makes it current and refills the grid with one row per belt, pulley and
 * bushing factor. Grid edits write straight into the current scheme's tables through Table. New
 * and delete change the collection and refill the combo box. Closing the form, however it closes,
 * saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Pricing;

namespace Midelor.DFUI
{
    /// <summary>
    /// Pricing tables: picks the current scheme, adds or deletes schemes and edits or adds the
    /// vendor discount multiplier and customer markup of a part type (B belt, P pulley, U bushing)
    /// and product line. Done saves the program settings.
    /// </summary>
    public class EditPricingScheme : Form
    {
        private readonly ComboBox cboScheme = new ComboBox();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnNew = new Button(), btnDelete = new Button(), btnDone = new Button();
        private PricingSchemeCollection schemes;

        public EditPricingScheme()
        {
            schemes = Program.ProgramSettings.PricingSchemes;
            Text = SharedResources.EditPricingScheme_Title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            cboScheme.SetBounds(10, 10, 250, 21);
            cboScheme.DropDownStyle = ComboBoxStyle.DropDownList;
            btnNew.SetBounds(270, 8, 110, 25);
            btnNew.Text = SharedResources.EditPricingScheme_cmdNew;
            btnDelete.SetBounds(390, 8, 120, 25);
            btnDelete.Text = SharedResources.Delete;
            grid.SetBounds(10, 42, 500, 330);
            grid.AllowUserToDeleteRows = false;
            grid.Columns.Add("Type", "B/P/U");
            grid.Columns.Add("Line", "");
            grid.Columns.Add("Discount", SharedResources.Pricing_VendorDiscountMultiplier);
            grid.Columns.Add("Markup", SharedResources.Pricing_CustomerMarkup);
            btnDone.SetBounds(435, 385, 75, 26);
            btnDone.Text = SharedResources.EditPricingScheme_cmdDone;
            btnDone.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { cboScheme, btnNew, btnDelete, grid, btnDone });

            cboScheme.SelectedIndexChanged += delegate
            {
                schemes.CurrentSchemeIndex = cboScheme.SelectedIndex;
                ShowScheme();
            };
            btnNew.Click += delegate
            {
                // A new scheme copies the current one when there is one, and is named by the count
                // after adding; with 2 schemes, the new one ends in "3".
                PricingScheme sch = schemes.CurrentScheme != null ? schemes.CurrentScheme.Clone() : new PricingScheme();
                sch.Name = SharedResources.Pricing_NewPricingScheme + " " + (schemes.Schemes.Count + 1);
                schemes.Schemes.Add(sch);
                FillSchemes(schemes.Schemes.Count - 1);
            };
            btnDelete.Click += delegate
            {
                // At least one scheme must remain.
                if (schemes.Schemes.Count <= 1)
                {
                    MessageBox.Show(this, SharedResources.Pricing_CantDeleteLastScheme, SharedResources.Pricing_CantDeletePricingSchemeTitle);
                    return;
                }
                if (MessageBox.Show(this, SharedResources.ConfirmDeletePricingScheme, Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                // The scheme removed is the one shown in the combo box; the selection then goes
                // back to the first scheme.
                schemes.Schemes.RemoveAt(cboScheme.SelectedIndex);
                FillSchemes(0);
            };
            grid.CellValueChanged += OnCellValueChanged;
            FillSchemes(schemes.CurrentSchemeIndex);
        }

        private void FillSchemes(int select)
        {
            cboScheme.Items.Clear();
            foreach (PricingScheme sch in schemes.Schemes)
                cboScheme.Items.Add(sch);
            if (cboScheme.Items.Count > 0)
                cboScheme.SelectedIndex = Math.Max(0, Math.Min(select, cboScheme.Items.Count - 1));
        }

        private IDictionary<string, PricingFactor> Table(string type)
        {
            PricingScheme sch = schemes.CurrentScheme;
            // Any type other than "B" or "P" maps to the bushing table; callers pass only "B", "P"
            // or "U".
            return type == "B" ? sch.Belts : type == "P" ? sch.Pulleys : (IDictionary<string, PricingFactor>)sch.Bushings;
        }

        private void ShowScheme()
        {
            grid.Rows.Clear();
            if (schemes.CurrentScheme == null)
                return;
            foreach (string type in new string[] { "B", "P", "U" })
                foreach (KeyValuePair<string, PricingFactor> kv in Table(type))
                    grid.Rows.Add(type, kv.Key, kv.Value.VendorDiscount, kv.Value.CustomerMarkup);
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || schemes.CurrentScheme == null)
                return;
            DataGridViewRow row = grid.Rows[e.RowIndex];
            // Empty cells convert to "", and the type is trimmed and upper-cased, so " p " counts
            // as "P"; a row is ignored until it has a valid type and a line.
            string type = Convert.ToString(row.Cells[0].Value).Trim().ToUpper();
            string line = Convert.ToString(row.Cells[1].Value).Trim();
            if ((type != "B" && type != "P" && type != "U") || line.Length == 0)
                return;
            PricingFactor f;
            // A line not yet in the table gets a new factor, so typing a new row adds an entry.
            if (!Table(type).TryGetValue(line, out f))
                Table(type)[line] = f = new PricingFactor();
            double value;
            // Each number is parsed with the current culture; text that does not parse leaves the
            // stored value as it was.
            if (double.TryParse(Convert.ToString(row.Cells[2].Value), out value)) f.VendorDiscount = value;
            if (double.TryParse(Convert.ToString(row.Cells[3].Value), out value)) f.CustomerMarkup = value;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Done and the title bar close both reach here, so scheme changes are saved either
            // way.
            Program.SaveProgramSettings();
            base.OnFormClosed(e);
        }
    }
}
