/*
 * A modal dialog for editing a design title and a customer contact, with a drop-down of previously
 * saved customers. The caller sets ContactsFile to load the saved list, sets ContactInfo to show
 * the contact being edited, and calls SetLanguage to fill in the label texts. Picking a saved
 * customer only copies its fields into the text boxes. When the dialog closes with OK, the box
 * texts are written back into the given Contact, and SaveContacts rewrites the whole file from the
 * in-memory list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Midelor.Shared;

namespace Midelor.DFUI
{
    /// <summary>
    /// Edits the design title and the customer contact of a survey. Saved customers are kept in
    /// ContactsFile (one &lt;contact/&gt; element each, as Contact.ToXML writes them); OK writes the
    /// edited contact into the given Contact and adds or replaces it in that file.
    /// </summary>
    public class ContactEdit : Form
    {
        private readonly TextBox txtAppTitle = new TextBox(), txtFirst = new TextBox(), txtLast = new TextBox(), txtCompany = new TextBox(),
            txtAddr1 = new TextBox(), txtAddr2 = new TextBox(), txtCity = new TextBox(), txtZip = new TextBox(),
            txtPhone = new TextBox(), txtFax = new TextBox(), txtEmail = new TextBox();
        private readonly Label lblAppTitle = new Label(), lblName = new Label(), lblCompany = new Label(), lblAddr = new Label(), lblCity = new Label(),
            lblZip = new Label(), lblPhone = new Label(), lblFax = new Label(), lblEmail = new Label(), lblSaved = new Label();
        private readonly ComboBox cboSaved = new ComboBox();
        private readonly Button btnOK = new Button(), btnCancel = new Button();
        private readonly List<Contact> saved = new List<Contact>();
        /// <summary>
        /// The Contact object that OK writes into. When it is null, closing with OK changes and
        /// saves nothing.
        /// </summary>
        private Contact contact;
        private string contactsFile;

        public ContactEdit()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(430, 350);
            // Running top of the next row. Each Row call advances it by 26, so after the eleven
            // rows it ends at 296, and the buttons sit just below that.
            int y = 10;
            Row(lblSaved, cboSaved, ref y);
            Row(lblAppTitle, txtAppTitle, ref y);
            Row(lblName, txtFirst, ref y);
            // Narrows the first-name box so that the last-name box fits on the same row. First
            // name spans 140 to 270, and last name spans 275 to 420. Row has already advanced y,
            // so txtFirst.Top is used for this row.
            txtFirst.Width = 130;
            txtLast.SetBounds(275, txtFirst.Top, 145, 20);
            Controls.Add(txtLast);
            Row(lblCompany, txtCompany, ref y);
            Row(lblAddr, txtAddr1, ref y);
            // The second address line gets an unnamed, empty label, so the box stays aligned with
            // the column.
            Row(new Label(), txtAddr2, ref y);
            Row(lblCity, txtCity, ref y);
            Row(lblZip, txtZip, ref y);
            Row(lblPhone, txtPhone, ref y);
            Row(lblFax, txtFax, ref y);
            Row(lblEmail, txtEmail, ref y);
            cboSaved.DropDownStyle = ComboBoxStyle.DropDownList;
            // Indexes into saved. This works because the ContactsFile setter fills saved and the
            // combo items in the same order. An index of -1, as after the items are cleared, is
            // ignored.
            cboSaved.SelectedIndexChanged += delegate { if (cboSaved.SelectedIndex >= 0) Show(saved[cboSaved.SelectedIndex]); };
            btnOK.SetBounds(260, y + 4, 75, 26);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.SetBounds(345, y + 4, 75, 26);
            btnCancel.Text = SharedResources.MaxPulleySizes_btnCancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
        }

        /// <summary>
        /// Lays out one label and box pair. Example: at y = 10, the label is at (10, 13) and the
        /// box is at (140, 10), 280 wide; y then becomes 36.
        /// </summary>
        private void Row(Label label, Control box, ref int y)
        {
            label.SetBounds(10, y + 3, 125, 18);
            box.SetBounds(140, y, 280, 20);
            Controls.Add(label);
            Controls.Add(box);
            y += 26;
        }

        /// <summary>
        /// The constructor sets no label or window texts, so they stay empty until this is called.
        /// </summary>
        public void SetLanguage()
        {
            Text = SharedResources.ContactEdit_Title;
            lblSaved.Text = SharedResources.ContactEdit_lblSavedCustomers;
            lblAppTitle.Text = SharedResources.ContactEdit_txtAppTitle;
            lblName.Text = SharedResources.ContactEdit_lblFirstLastName;
            lblCompany.Text = SharedResources.ContactEdit_lblCompany;
            lblAddr.Text = SharedResources.ContactEdit_lblAddr1;
            lblCity.Text = SharedResources.ContactEdit_lblCity;
            lblZip.Text = SharedResources.ContactEdit_lblZip;
            lblPhone.Text = SharedResources.ContactEdit_lblPhone;
            lblFax.Text = SharedResources.ContactEdit_lblFax;
            lblEmail.Text = SharedResources.ContactEdit_lblEMail;
        }

        public string AppTitle
        {
            get { return txtAppTitle.Text; }
            set { txtAppTitle.Text = value; }
        }

        public Contact ContactInfo
        {
            get { return contact; }
            // Assigning null leaves the boxes showing whatever they held before.
            set { contact = value; if (value != null) Show(value); }
        }

        /// <summary>The saved-customers file; setting it fills the list from it.</summary>
        public string ContactsFile
        {
            get { return contactsFile; }
            set
            {
                contactsFile = value;
                // Clears both lists before reading, so assigning a new path replaces the entries
                // instead of appending to them. A missing file leaves the list empty.
                saved.Clear();
                cboSaved.Items.Clear();
                try
                {
                    if (File.Exists(value))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(value);
                        foreach (XmlNode node in doc.SelectNodes("//contact"))
                            saved.Add(new Contact(node));
                    }
                }
                catch (Exception ex)
                {
                    // A load or parse failure is only traced. Any contacts read before the failure
                    // stay in the list.
                    System.Diagnostics.Trace.WriteLine("Contacts file not read: " + ex.Message);
                }
                foreach (Contact c in saved)
                    cboSaved.Items.Add(c.Company + " - " + c.FirstName + " " + c.LastName);
            }
        }

        private void Show(Contact c)
        {
            txtFirst.Text = c.FirstName; txtLast.Text = c.LastName; txtCompany.Text = c.Company;
            txtAddr1.Text = c.Address1; txtAddr2.Text = c.Address2; txtCity.Text = c.City; txtZip.Text = c.ZipCode;
            txtPhone.Text = c.PhoneNum; txtFax.Text = c.FaxNum; txtEmail.Text = c.DisplayEmailAddress;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && contact != null)
            {
                // Copies the edited texts into the contact only on OK. AppTitle is not copied here
                // and is read back through its property.
                contact.FirstName = txtFirst.Text; contact.LastName = txtLast.Text; contact.Company = txtCompany.Text;
                contact.Address1 = txtAddr1.Text; contact.Address2 = txtAddr2.Text; contact.City = txtCity.Text; contact.ZipCode = txtZip.Text;
                contact.PhoneNum = txtPhone.Text; contact.FaxNum = txtFax.Text; contact.DisplayEmailAddress = txtEmail.Text;
                SaveContacts();
            }
            base.OnFormClosing(e);
        }

        private void SaveContacts()
        {
            // Returns without saving when no file is set, or when company, first name and last
            // name together are blank. A contact with only a company, such as "Acme", is still
            // saved.
            if (string.IsNullOrEmpty(contactsFile) || (contact.Company + contact.FirstName + contact.LastName).Trim().Length == 0)
                return;
            // A saved entry is the same customer only when company, first name and last name all
            // match exactly. A replaced entry is removed and re-added, so it moves to the end of
            // the list.
            saved.RemoveAll(c => c.Company == contact.Company && c.FirstName == contact.FirstName && c.LastName == contact.LastName);
            saved.Add(contact);
            StringBuilder sb = new StringBuilder("<contacts>");
            foreach (Contact c in saved)
                sb.Append(c.ToXML());
            sb.Append("</contacts>");
            try
            {
                File.WriteAllText(contactsFile, sb.ToString());
            }
            catch (Exception ex)
            {
                // A write failure is only traced. The in-memory list and the edited contact keep
                // their new values.
                System.Diagnostics.Trace.WriteLine("Contacts file not written: " + ex.Message);
            }
        }
    }
}
