/*
 * Edits a user's contact, regional and pricing settings in a modal dialog and, on Save, writes
 * them back into the clsUser held in Usr. The caller sets Usr before showing the form to edit an
 * existing user, or leaves it null so Load creates one and the form opens in registration mode
 * with most fields disabled. In that mode, leaving the e-mail box fetches contact details for the
 * address from an update service, parses them with FindXMLValue, and refills the controls through
 * InitializeControls. Changing the country refills the state list and picks that country's product
 * market, which in turn sets the currency shown beside the energy cost.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Pricing;
using Midelor.Shared.Users;
using Midelor.Shared.Region;
using System.Text;
using System.Windows.Forms.VisualStyles;
using System.Globalization;
using Midelor.Shared.Update;
using System.Drawing.Text;

namespace Midelor.WinControls
{
    /// <summary>
    /// Summary description for FrmUserEdit.
    /// </summary>
    public class FrmUserEdit : Form
    {

        /// <summary>
        /// The user being edited. Set it before the form loads to edit an existing user; if it is
        /// null, Load creates a new clsUser. After a DialogResult of OK it holds the saved values.
        /// </summary>
        public clsUser Usr;

        /// <summary>
        /// True when Usr was supplied by the caller. It is set before InitializeControls runs,
        /// because filling the name boxes raises txtFirstLastName_TextChanged, which rewrites the
        /// user ID only while this is false.
        /// </summary>
        private bool isExistingUser;
        /// <summary>
        /// Lower-cased address of the last e-mail lookup, so leaving the box again with the same
        /// address does not query the service a second time.
        /// </summary>
        private string lookedUpEmail;
        /// <summary>
        /// When true, Load hides the multiplier-table label and combo, so the user cannot pick a
        /// pricing table.
        /// </summary>
        private bool bNoModifyPrices;

        /// <summary>
        /// Pricing schemes offered in the multiplier-table combo. It may arrive null or empty; Load
        /// then supplies a single default scheme.
        /// </summary>
        private PricingSchemeCollection schemeCollection;
        private Label lblUserID;
        private TextBox txtUserID;
        private TextBox txtFirstName;
        private Label lblFirstLastName;
        private TextBox txtLastName;
        private TextBox txtEmailAddress;
        private Label lblEMail;
        private TextBox txtCompany;
        private Label lblCompany;
        private TextBox txtPhoneNum;
        private Label lblPhone;
        private TextBox txtFaxNum;
        private Label lblFax;
        private TextBox txtAddress1;
        private Label lblAddr1;
        private TextBox txtAddress2;
        private Label lblAddr2;
        private ComboBox cboState;
        private TextBox txtCity;
        private Label lblCity;
        private Label lblState;
        private TextBox txtZipCode;
        private Label lblZip;
        private Label lblCountry;
        private ComboBox cboCountry;
        private TextBox txtEnergyUsage;
        private Label lblEnergyCost;
        private Label lblCostPerKWh;
        private ComboBox cboMultiplierTable;
        private Label lblMultiplierTable;
        private TextBox txtCustomerNum;
        private Label lblCustNo;
        private Button cmdSave;
        private Button cmdCancel;
        private TextBox txtcountries;
        private Label lblProductMarket;
        /// <summary>
        /// Picker over the ProductMarkets enum. Its selected value sets the currency in
        /// lblCostPerKWh and, on Save, Usr.ProductMarket.
        /// </summary>
        private EnumPickerCombo cboProductMarket;
        /// <summary>
        /// Prompt shown only for a new user. Pressing Enter in the e-mail box moves focus to Save,
        /// which raises the box's Leave event and starts the lookup.
        /// </summary>
        private Label lblNewUserInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// schemes fills the multiplier-table combo at Load time. The product-market picker and the
        /// country list are filled here, before Load runs, so that Load and InitializeControls can
        /// select items in them.
        /// </summary>
        public FrmUserEdit(PricingSchemeCollection pricingSchemes, bool bnoModifyPrices)
        {
            bNoModifyPrices = bnoModifyPrices;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            cboProductMarket.Initialize(typeof(ProductMarkets), "", new ProductMarketConverter());
            Nation nat = NationList.FillComboBoth(cboCountry, "US");
            schemeCollection = pricingSchemes;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Fills the multiplier-table combo, applies localized captions, then takes one of two
        /// paths: it fills the controls from an existing Usr, or it sets up a blank, mostly
        /// disabled registration form. It ends by refreshing the currency label for whatever market
        /// is selected.
        /// </summary>
        private void frmUserEdit_Load(object sender, EventArgs e)
        {
            bool bfound = false;
            // An empty collection gets one default scheme, so the loop below always has at least
            // one entry to show.
            if (schemeCollection == null) schemeCollection = new PricingSchemeCollection();
            if (schemeCollection.Schemes.Count < 1)
            {
                schemeCollection.Schemes.Add(new PricingScheme(SharedResources.Default));
                schemeCollection.CurrentSchemeIndex = 0;
            }
            foreach (PricingScheme p in schemeCollection.Schemes)
            {
                // A scheme whose settings cannot be read is skipped rather than stopping the load.
                try
                {
                    // Each scheme flagged OEM is listed and the combo is locked. If any exist, no
                    // None entry is added, and index 0 holds a scheme.
                    if (p.Settings.ContainsKey("OEM") && p.Settings["OEM"])
                    {
                        bfound = true;
                        cboMultiplierTable.Items.Add(p);
                        cboMultiplierTable.Enabled = false;
                    }
                }
                catch (KeyNotFoundException)
                {
                }
                catch
                {
                }
            }
            // With no OEM scheme, None is placed first and every scheme follows.
            // InitializeControls and SetControlsEnabledProp treat None at index 0 as the sign that
            // the user may choose a table.
            if (!bfound)
            {
                cboMultiplierTable.Items.Add(SharedResources.None);
                foreach (PricingScheme p in schemeCollection.Schemes)
                    cboMultiplierTable.Items.Add(p);
            }

            // Selects either None or the first OEM scheme. InitializeControls may override this
            // for an existing user when None is present.
            cboMultiplierTable.SelectedIndex = 0;
            this.Text = SharedResources.frmUserEdit_Title;
            cmdCancel.Text = SharedResources.Cancel;
            cmdSave.Text = SharedResources.Save;
            lblMultiplierTable.Text = SharedResources.frmUserEdit_lblMultiplierTable;
            lblEnergyCost.Text = SharedResources.frmUserEdit_lblEnergyCost;
            lblCountry.Text = SharedResources.frmUserEdit_lblCountry;
            lblZip.Text = SharedResources.frmUserEdit_lblZip;
            lblState.Text = SharedResources.frmUserEdit_lblState;
            lblCity.Text = SharedResources.frmUserEdit_lblCity;
            lblAddr2.Text = SharedResources.frmUserEdit_lblAddr2;
            lblAddr1.Text = SharedResources.frmUserEdit_lblAddr1;
            lblFax.Text = SharedResources.frmUserEdit_lblFax;
            lblPhone.Text = SharedResources.frmUserEdit_lblPhone;
            lblCompany.Text = SharedResources.frmUserEdit_lblCompany;
            lblEMail.Text = SharedResources.frmUserEdit_lblEMail;
            lblFirstLastName.Text = SharedResources.frmUserEdit_lblFirstLastName;
            // Any trailing asterisks are removed, so ValidateForm lists the user ID under this
            // caption without a required-field mark.
            lblUserID.Text = SharedResources.frmUserEdit_lblUserID.TrimEnd(new char[] { '*' });
            lblMultiplierTable.Visible = !bNoModifyPrices;
            cboMultiplierTable.Visible = !bNoModifyPrices;
            lblCustNo.Text = SharedResources.frmUserEdit_lblCustNo;
            // The customer-number row is hidden only when a branding file exists and its
            // WantCustomerNumber string is exactly "No".
            string customerNumber = OemBrandingResources.BrandingFileExists ?
                OemBrandingResources.GetString("WantCustomerNumber") : "";
            if (customerNumber == "No")
            {
                lblCustNo.Visible = false;
                txtCustomerNum.Visible = false;
            }

            // isExistingUser must be set before InitializeControls runs; see its field comment.
            if (Usr != null)
            {
                isExistingUser = true;
                InitializeControls();
            }
            else
            {
                // For a new user, the fields other than the e-mail and user-ID boxes stay disabled
                // until txtEmailAddress_Leave calls InitializeControls with its default of true.
                lblNewUserInfo.Visible = true;
                Usr = new clsUser();
                this.Text = SharedResources.frmUserEdit_TitleNew;
                // The current region's name is looked up as a country code to preselect a country.
                // The item text is built the same way as in InitializeControls so that
                // SelectedItem can find it.
                RegionInfo ri = System.Globalization.RegionInfo.CurrentRegion;
                Nation defaultNation = NationList.FindNationbyCC(ri.Name);
                Font nationCombo = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                Size stringSize = TextRenderer.MeasureText(
                    "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS KKK", nationCombo);
                string nationString = defaultNation.EnglishName;

                while (TextRenderer.MeasureText(nationString + "|", nationCombo).Width < stringSize.Width)
                {
                    nationString += " ";
                }
                nationString += defaultNation.DisplayName;
                cboCountry.SelectedItem = nationString;
                isExistingUser = false;

                // InitializeControls then selects the country again from Usr.ContactInfo.Country,
                // and it passes false so the fields stay disabled.
                InitializeControls(false);
            }

            lblCostPerKWh.Visible = ShowEnergySavings;
            lblEnergyCost.Visible = ShowEnergySavings;
            txtEnergyUsage.Visible = ShowEnergySavings;

            // Called directly, with null arguments the handler ignores, so the currency label
            // matches the initial market selection even if no selection change fired.
            cboProductMarket_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Initialize the form, using data from the current clsUser object.
        /// </summary>
        private void InitializeControls(bool bEnableControls = true)
        {
            txtUserID.Text = Usr.UserID;

            txtFirstName.Text = Usr.ContactInfo.FirstName;
            txtLastName.Text = Usr.ContactInfo.LastName;
            txtEmailAddress.Text = Usr.ContactInfo.EmailAddress;
            txtCompany.Text = Usr.ContactInfo.Company;
            txtPhoneNum.Text = Usr.ContactInfo.PhoneNum;
            txtFaxNum.Text = Usr.ContactInfo.FaxNum;
            txtAddress1.Text = Usr.ContactInfo.Address1;
            txtAddress2.Text = Usr.ContactInfo.Address2;
            txtCity.Text = Usr.ContactInfo.City;
            txtZipCode.Text = Usr.ContactInfo.ZipCode;

            // The country is selected by text, so the string must be built exactly as the combo's
            // items are. The English name is padded with spaces until it is at least as wide as
            // the reference string in this font (measured with a mark after it, as NationList does,
            // since Mono leaves out trailing spaces), and then the display name is appended.
            string nationString = Usr.ContactInfo.Country.EnglishName;
            Font nationCombo = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            Size stringSize = TextRenderer.MeasureText(
                "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS KKK", nationCombo);
            while (TextRenderer.MeasureText(nationString + "|", nationCombo).Width < stringSize.Width)
            {
                nationString += " ";
            }
            nationString += Usr.ContactInfo.Country.DisplayName;
            cboCountry.SelectedItem = nationString;

            // This works only if the State held by Usr matches an item that the country handler
            // just added.
            cboState.SelectedItem = Usr.ContactInfo.State;

            txtEnergyUsage.Text = Usr.EnergyUsage.ToString();
            // The stored table is applied only when None leads the list. With an OEM scheme, the
            // combo keeps its first scheme.
            if (cboMultiplierTable.Items[0].ToString() == SharedResources.None)
            {
                // An empty stored name shows as None; Save maps None back to an empty string.
                if (Usr.MultiplierTable.Length == 0)
                    cboMultiplierTable.Text = SharedResources.None;
                else
                    cboMultiplierTable.Text = Usr.MultiplierTable;
            }

            txtCustomerNum.Text = Usr.CustomerNum;

            SetControlsEnabledProp(bEnableControls);
            // A stored market that the picker does not hold falls back to its first entry.
            if (cboProductMarket.Items.Contains((int)Usr.ProductMarket))
                cboProductMarket.SetSelectedValue((int)Usr.ProductMarket);
            else
                cboProductMarket.SelectedIndex = 0;

        }

        /// <summary>
        /// Set the enabled property of most controls on the form.
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlsEnabledProp(bool enabled)
        {
            txtFirstName.Enabled = enabled;
            txtLastName.Enabled = enabled;
            txtCompany.Enabled = enabled;
            txtPhoneNum.Enabled = enabled;
            txtFaxNum.Enabled = enabled;
            txtAddress1.Enabled = enabled;
            txtAddress2.Enabled = enabled;
            txtCity.Enabled = enabled;
            txtZipCode.Enabled = enabled;
            cboCountry.Enabled = enabled;
            cboState.Enabled = enabled;

            txtEnergyUsage.Enabled = enabled;
            // The table can be chosen only when enabling and when None leads the list, so OEM
            // schemes always stay locked.
            cboMultiplierTable.Enabled = enabled && cboMultiplierTable.Items.Count > 0 &&
                cboMultiplierTable.Items[0].ToString() == SharedResources.None;

            txtCustomerNum.Enabled = enabled;

            // don't enable the picker if there is only one choice.
            cboProductMarket.Enabled = cboProductMarket.Items.Count > 1;

        }

        /// <summary>
        /// Asks the user to confirm the chosen market, validates the form, copies every control
        /// into Usr, and closes with OK. Answering No or failing validation leaves the form open
        /// with Usr unchanged.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            Nation nat;
            if (cboProductMarket.Items.Count > 1)
            {
                string msg = "";
                ProductMarkets mkt = (ProductMarkets)cboProductMarket.GetSelectedValue;
                // Any market other than NorthAmerica gets the European confirmation text.
                if (mkt == ProductMarkets.NorthAmerica)
                    msg = SharedResources.NASelected;
                else
                    msg = SharedResources.EuropeanSelected;
                DialogResult r = MessageBox.Show(this, msg, "", MessageBoxButtons.YesNo);

                if (r == DialogResult.No)
                {
                    return;
                }
            }
            if (!ValidateForm())
                return;

            Usr.UserID = txtUserID.Text;

            Usr.ContactInfo.FirstName = txtFirstName.Text;
            Usr.ContactInfo.LastName = txtLastName.Text;
            Usr.ContactInfo.EmailAddress = txtEmailAddress.Text;
            Usr.ContactInfo.Company = txtCompany.Text;
            Usr.ContactInfo.PhoneNum = txtPhoneNum.Text;
            Usr.ContactInfo.FaxNum = txtFaxNum.Text;
            Usr.ContactInfo.Address1 = txtAddress1.Text;
            Usr.ContactInfo.Address2 = txtAddress2.Text;
            Usr.ContactInfo.City = txtCity.Text;
            Usr.ContactInfo.State = (State)cboState.SelectedItem;

            // A blank state, or the N/A placeholder, is stored as an empty State rather than the
            // placeholder item.
            if (cboState.Text != null && cboState.Text.Trim() != "" && cboState.Text != SharedResources.NA)
            {
                Usr.ContactInfo.State = (Midelor.Shared.Region.State)cboState.SelectedItem;
            }
            else
            {
                Usr.ContactInfo.State = new Midelor.Shared.Region.State();
            }
            Usr.ContactInfo.ZipCode = txtZipCode.Text;
            // The selected item is the padded, combined string, and FindNationBoth resolves it
            // back to a Nation.
            nat = Midelor.Shared.Region.NationList.FindNationBoth(((string)cboCountry.SelectedItem));
            Usr.ContactInfo.Country = nat;
            Usr.EnergyUsage = ConverterTools.ToDouble(txtEnergyUsage.Text);
            // Negative costs are stored as zero, so "-3" is saved as 0.
            if (Usr.EnergyUsage < 0) Usr.EnergyUsage = 0;
            Usr.MultiplierTable = cboMultiplierTable.Text == SharedResources.None ?
                "" : cboMultiplierTable.Text;
            Usr.CustomerNum = txtCustomerNum.Text;

            Usr.ProductMarket = (ProductMarkets)cboProductMarket.GetSelectedValue;
            // A user without ShowDriveCost never keeps a multiplier table, whatever the combo
            // shows.
            if (!Usr.ShowDriveCost)
                Usr.MultiplierTable = "";
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Gathers the caption of each required field that is empty, one per line, and shows them
        /// all in a single message. Only zero length counts as empty, so a field holding just
        /// spaces passes. The state is required only when its combo has items and none is selected.
        /// </summary>
        private bool ValidateForm()
        {
            StringBuilder sb = new StringBuilder();

            if (txtUserID.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblUserID.Text);
            }

            if (txtEmailAddress.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblEMail.Text);
            }
            if (txtFirstName.Text.Length < 1 || txtLastName.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblFirstLastName.Text);
            }
            if (txtCompany.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblCompany.Text);
            }
            if (txtPhoneNum.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblPhone.Text);
            }
            if (txtAddress1.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblAddr1.Text);
            }
            if (txtCity.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblCity.Text);
            }
            if (txtZipCode.Text.Length < 1)
            {
                sb.Append("\n");
                sb.Append(lblZip.Text);
            }

            if (cboCountry.SelectedIndex < 0)
            {
                sb.Append("\n");
                sb.Append(lblCountry.Text);
            }
            if (cboState.Items.Count > 0 && cboState.SelectedIndex < 0)
            {
                sb.Append("\n");
                sb.Append(lblState.Text);
            }

            if (sb.Length > 0)
            {
                MessageBox.Show(SharedResources.frmUserEdit_IncompleteFields + sb.ToString(),
                    SharedResources.frmUserEdit_IncompleteFieldsTitle);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets Cancel and closes the dialog without touching Usr.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Rebuilds the state list for the newly selected country. An N/A placeholder is always
        /// first and is selected, so every country change clears the state choice. The product
        /// market then follows the country's market when the picker holds it.
        /// </summary>
        private void cboCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            Nation nat = Midelor.Shared.Region.NationList.FindNationBoth((string)cboCountry.SelectedItem);
            cboState.Items.Clear();
            Midelor.Shared.Region.State newstat = new Midelor.Shared.Region.State();
            newstat.LocalName = SharedResources.NA;
            cboState.Items.Add(newstat);
            lblCostPerKWh.Visible = ShowEnergySavings;
            lblEnergyCost.Visible = ShowEnergySavings;
            txtEnergyUsage.Visible = ShowEnergySavings;
            if (nat.HasStates)
            {
                foreach (Midelor.Shared.Region.State s in nat.StateList)
                    cboState.Items.Add(s);
            }
            cboState.SelectedItem = newstat;
            if (cboProductMarket.Items.Contains((int)nat.GetMarketAsEnum))
                cboProductMarket.SetSelectedValue((int)nat.GetMarketAsEnum);
        }

        /// <summary>
        /// Returns true, so the energy-cost label, unit label and box are made visible wherever
        /// this is read.
        /// </summary>
        private bool ShowEnergySavings
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// For a new user, the ID mirrors the two name boxes: "Ann" and "Lee" give "Ann Lee". An
        /// existing user's ID is never changed here.
        /// </summary>
        private void txtFirstLastName_TextChanged(object sender, EventArgs e)
        {
            if (!isExistingUser)
                txtUserID.Text = String.Format("{0} {1}", txtFirstName.Text, txtLastName.Text);
        }

        private void txtEmailAddress_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The lookup runs only for new users, once for each address typed. Usr is replaced by userInfo whether or not the
        /// address matched, and InitializeControls then enables the fields that Load left disabled.
        /// </summary>
        private void txtEmailAddress_Leave(object sender, EventArgs e)
        {
            // The address is compared in lower case, so changing only the case does not repeat the
            // lookup.
            if (!isExistingUser && txtEmailAddress.Text.ToLower() != lookedUpEmail)
            {
                lookedUpEmail = txtEmailAddress.Text.ToLower();
                Updater Update = new Updater();
                clsUser userInfo = new clsUser();
                userInfo.ContactInfo.RegistrationEmailAddress = txtEmailAddress.Text.ToLower();
                userInfo.ContactInfo.DisplayEmailAddress = txtEmailAddress.Text.ToLower();
                ProxyInfo pr = new ProxyInfo();
                // The service reply is read as flat text by FindXMLValue. Each field is cut from
                // between its own name and the name of the field that follows it in the reply.
                string xml = Update.GetContactInformationXML(
                    txtEmailAddress.Text.ToLower(), pr.ToWebProxy());
                // The details are used only if the address in the reply equals the typed one,
                // ignoring case. Otherwise userInfo keeps only the two e-mail fields set above.
                if (FindXMLValue(xml, "RegistrationEmailAddress", "DisplayEmailAddress").ToLower()
                    == txtEmailAddress.Text.ToLower() && userInfo.ContactInfo.FirstName == "")
                {
                    userInfo.ContactInfo.FirstName = FindXMLValue(xml, "FirstName", "LastName");
                    userInfo.ContactInfo.LastName = FindXMLValue(xml, "LastName", "RegistrationEmailAddress");
                    userInfo.ContactInfo.EmailAddress = txtEmailAddress.Text;
                    userInfo.ContactInfo.Company = FindXMLValue(xml, "Company", "Title");
                    userInfo.ContactInfo.PhoneNum = FindXMLValue(xml, "PhoneNum", "FaxNum");
                    userInfo.ContactInfo.FaxNum = FindXMLValue(xml, "FaxNum", "Address1");
                    userInfo.ContactInfo.Address1 = FindXMLValue(xml, "Address1", "Address2");
                    userInfo.ContactInfo.Address2 = FindXMLValue(xml, "Address2", "City"); ;
                    userInfo.ContactInfo.City = FindXMLValue(xml, "City", "StateName");
                    userInfo.UserID = String.Format("{0} {1}", txtFirstName.Text, txtLastName.Text);
                    userInfo.ContactInfo.ZipCode = FindXMLValue(xml, "ZipCode", "CountryCode");
                    userInfo.ContactInfo.Country = Midelor.Shared.Region.NationList.FindNationbyCC(
                        FindXMLValue(xml, "CountryCode", "CountryMarket"));
                    // A state code is matched against the country's list. If none matches, or the
                    // code is N/A, the state becomes an empty State.
                    if (userInfo.ContactInfo.Country.StateList.Count > 0 &&
                        FindXMLValue(xml, "StateCode", "ZipCode") != SharedResources.NA)
                    {
                        if (userInfo.ContactInfo.Country.StateList.Count > 0)
                        {
                            foreach (Midelor.Shared.Region.State s in userInfo.ContactInfo.Country.StateList)
                            {
                                if (s.StateCode == FindXMLValue(xml, "StateCode", "ZipCode"))
                                {
                                    userInfo.ContactInfo.State = s;
                                    break;
                                }
                            }
                        }
                        if (userInfo.ContactInfo.State.StateCode != FindXMLValue(xml, "StateCode", "ZipCode"))
                            userInfo.ContactInfo.State = new Midelor.Shared.Region.State();
                    }
                    else
                    {
                        userInfo.ContactInfo.State = new Midelor.Shared.Region.State();
                    }
                    // Only the exact text "North America" maps to NorthAmerica; anything else,
                    // including the "Not Recorded" fallback, maps to Europe.
                    if (FindXMLValue(xml, "CountryMarket", "DateModified") == "North America")
                        userInfo.ProductMarket = ProductMarkets.NorthAmerica;
                    else
                        userInfo.ProductMarket = ProductMarkets.Europe;

                    if (cboProductMarket.Items.Contains(FindXMLValue(xml, "CountryMarket", "DateModified")))
                        cboProductMarket.SelectedItem = FindXMLValue(xml, "CountryMarket", "DateModified");
                    else
                        cboProductMarket.SelectedIndex = 0;
                }
                // InitializeControls reselects the product market from userInfo.ProductMarket, so
                // the market set above decides what the picker finally shows.
                Usr = userInfo;
                InitializeControls();
            }
        }

        /// <summary>
        /// Returns the text between the first "=" after val1 and the start of val2, trimmed and
        /// stripped of double quotes. Names are found case-insensitively at their first occurrence
        /// anywhere in the text. Example: for FirstName="Ann" LastName="Lee", FirstName is at 0,
        /// LastName at 16, and "=" at 9. Substring(10, 6) gives "Ann" with its quotes and a
        /// trailing space, which becomes Ann.
        /// </summary>
        private string FindXMLValue(string xml, string val1, string val2)
        {
            // Returned for null or one-character input, for a missing name, for val2 not after
            // val1, for no "=" between them, or for an empty result.
            string retVal = "Not Recorded";
            int val1Index = -1;
            int val2Index = -1;
            if (xml == null) return retVal;
            if (xml.Length < 2) return retVal;

            if ((xml.ToLower().IndexOf(val1.ToLower()) > -1) && (xml.ToLower().IndexOf(val2.ToLower()) > -1))
            {
                val1Index = xml.ToLower().IndexOf(val1.ToLower());
                val2Index = xml.ToLower().IndexOf(val2.ToLower());
            }
            else return retVal;

            if ((val1Index >= 0) && (val2Index >= 0) && (val2Index >= (val1Index + 1)))
            {
                // check for comparator after first variable element
                if (xml.IndexOf("=", val1Index) < 0 || xml.IndexOf("=", val1Index) > val2Index)
                    return retVal;

                string s = xml.Substring(xml.IndexOf("=", val1Index) + 1, val2Index - xml.IndexOf("=", val1Index) - 1);
                s = s.Trim();
                s = s.Replace("\"", String.Empty);

                if (s.Length > 0) retVal = s;

                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Enter moves focus to Save, which raises Leave on the e-mail box and so runs the lookup.
        /// </summary>
        private void txtEmailAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\r') cmdSave.Focus();
        }

        /// <summary>
        /// Example: with Europe selected, the label reads "€/KWh".
        /// </summary>
        private void cboProductMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the text for the unit cost field to reflect the chosen product market.

            ProductMarkets pmarket = (ProductMarkets)cboProductMarket.GetSelectedValue;
            string tmptext;
            // Any unlisted market falls back to the dollar sign.
            switch (pmarket)
            {
                case ProductMarkets.NorthAmerica:
                    tmptext = "$";
                    break;
                case ProductMarkets.Europe:
                    tmptext = "€";
                    break;
                default:
                    tmptext = "$";
                    break;
            }

            lblCostPerKWh.Text = String.Format("{0}/KWh", tmptext);
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls and wires the handlers for Load, Save, country, product
        /// market, the name boxes, and the e-mail box's TextChanged, KeyPress and Leave events.
        /// Cancel closes the dialog through its DialogResult property rather than a Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblFirstLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtPhoneNum = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtFaxNum = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddr1 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblAddr2 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.txtZipCode = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtEnergyUsage = new System.Windows.Forms.TextBox();
            this.lblEnergyCost = new System.Windows.Forms.Label();
            this.lblCostPerKWh = new System.Windows.Forms.Label();
            this.cboMultiplierTable = new System.Windows.Forms.ComboBox();
            this.lblMultiplierTable = new System.Windows.Forms.Label();
            this.txtCustomerNum = new System.Windows.Forms.TextBox();
            this.lblCustNo = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.txtcountries = new System.Windows.Forms.TextBox();
            this.lblProductMarket = new System.Windows.Forms.Label();
            this.lblNewUserInfo = new System.Windows.Forms.Label();
            this.cboProductMarket = new Midelor.WinControls.EnumPickerCombo();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblUserID.Location = new System.Drawing.Point(3, 429);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(168, 13);
            this.lblUserID.TabIndex = 0;
            this.lblUserID.Text = "User ID:";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(173, 426);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(130, 20);
            this.txtUserID.TabIndex = 1;
            this.txtUserID.TabStop = false;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(173, 70);
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(130, 20);
            this.txtFirstName.TabIndex = 2;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtFirstLastName_TextChanged);
            // 
            // lblFirstLastName
            // 
            this.lblFirstLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstLastName.Location = new System.Drawing.Point(3, 73);
            this.lblFirstLastName.Name = "lblFirstLastName";
            this.lblFirstLastName.Size = new System.Drawing.Size(168, 15);
            this.lblFirstLastName.TabIndex = 2;
            this.lblFirstLastName.Text = "First/Last Name*:";
            this.lblFirstLastName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(309, 70);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(130, 20);
            this.txtLastName.TabIndex = 3;
            this.txtLastName.TextChanged += new System.EventHandler(this.txtFirstLastName_TextChanged);
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(173, 44);
            this.txtEmailAddress.MaxLength = 50;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(266, 20);
            this.txtEmailAddress.TabIndex = 1;
            this.txtEmailAddress.TextChanged += new System.EventHandler(this.txtEmailAddress_TextChanged);
            this.txtEmailAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailAddress_KeyPress);
            this.txtEmailAddress.Leave += new System.EventHandler(this.txtEmailAddress_Leave);
            // 
            // lblEMail
            // 
            this.lblEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.Location = new System.Drawing.Point(3, 47);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(168, 15);
            this.lblEMail.TabIndex = 5;
            this.lblEMail.Text = "E Mail Address*:";
            this.lblEMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(173, 96);
            this.txtCompany.MaxLength = 150;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(266, 20);
            this.txtCompany.TabIndex = 4;
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new System.Drawing.Point(3, 99);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(168, 15);
            this.lblCompany.TabIndex = 7;
            this.lblCompany.Text = "Company*:";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPhoneNum
            // 
            this.txtPhoneNum.Location = new System.Drawing.Point(173, 122);
            this.txtPhoneNum.MaxLength = 50;
            this.txtPhoneNum.Name = "txtPhoneNum";
            this.txtPhoneNum.Size = new System.Drawing.Size(130, 20);
            this.txtPhoneNum.TabIndex = 5;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new System.Drawing.Point(3, 125);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(168, 15);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.Text = "Telephone Number*:";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFaxNum
            // 
            this.txtFaxNum.Location = new System.Drawing.Point(173, 148);
            this.txtFaxNum.MaxLength = 50;
            this.txtFaxNum.Name = "txtFaxNum";
            this.txtFaxNum.Size = new System.Drawing.Size(130, 20);
            this.txtFaxNum.TabIndex = 6;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(3, 151);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(168, 15);
            this.lblFax.TabIndex = 11;
            this.lblFax.Text = "Fax Number:";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(173, 174);
            this.txtAddress1.MaxLength = 100;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(266, 20);
            this.txtAddress1.TabIndex = 7;
            // 
            // lblAddr1
            // 
            this.lblAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddr1.Location = new System.Drawing.Point(3, 177);
            this.lblAddr1.Name = "lblAddr1";
            this.lblAddr1.Size = new System.Drawing.Size(168, 15);
            this.lblAddr1.TabIndex = 13;
            this.lblAddr1.Text = "Address (1)*:";
            this.lblAddr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(173, 200);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(266, 20);
            this.txtAddress2.TabIndex = 8;
            // 
            // lblAddr2
            // 
            this.lblAddr2.Location = new System.Drawing.Point(3, 203);
            this.lblAddr2.Name = "lblAddr2";
            this.lblAddr2.Size = new System.Drawing.Size(168, 15);
            this.lblAddr2.TabIndex = 15;
            this.lblAddr2.Text = "Address (2):";
            this.lblAddr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(173, 226);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(266, 20);
            this.txtCity.TabIndex = 9;
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCity.Location = new System.Drawing.Point(3, 229);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(168, 15);
            this.lblCity.TabIndex = 17;
            this.lblCity.Text = "City*:";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(3, 282);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(168, 15);
            this.lblState.TabIndex = 19;
            this.lblState.Text = "State/Province/Region*:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZipCode
            // 
            this.txtZipCode.Location = new System.Drawing.Point(173, 305);
            this.txtZipCode.MaxLength = 50;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(130, 20);
            this.txtZipCode.TabIndex = 12;
            // 
            // lblZip
            // 
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZip.Location = new System.Drawing.Point(3, 308);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(168, 15);
            this.lblZip.TabIndex = 21;
            this.lblZip.Text = "Zip/Postal Code*:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.Location = new System.Drawing.Point(3, 255);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(168, 15);
            this.lblCountry.TabIndex = 23;
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEnergyUsage
            // 
            this.txtEnergyUsage.Location = new System.Drawing.Point(173, 375);
            this.txtEnergyUsage.Name = "txtEnergyUsage";
            this.txtEnergyUsage.Size = new System.Drawing.Size(130, 20);
            this.txtEnergyUsage.TabIndex = 16;
            // 
            // lblEnergyCost
            // 
            this.lblEnergyCost.Location = new System.Drawing.Point(3, 378);
            this.lblEnergyCost.Name = "lblEnergyCost";
            this.lblEnergyCost.Size = new System.Drawing.Size(168, 15);
            this.lblEnergyCost.TabIndex = 25;
            this.lblEnergyCost.Text = "Default Energy Cost:";
            this.lblEnergyCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCostPerKWh
            // 
            this.lblCostPerKWh.AutoSize = true;
            this.lblCostPerKWh.Location = new System.Drawing.Point(309, 378);
            this.lblCostPerKWh.Name = "lblCostPerKWh";
            this.lblCostPerKWh.Size = new System.Drawing.Size(42, 13);
            this.lblCostPerKWh.TabIndex = 27;
            this.lblCostPerKWh.Text = "¢/KWh";
            this.lblCostPerKWh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMultiplierTable
            // 
            this.cboMultiplierTable.FormattingEnabled = true;
            this.cboMultiplierTable.Location = new System.Drawing.Point(173, 400);
            this.cboMultiplierTable.Name = "cboMultiplierTable";
            this.cboMultiplierTable.Size = new System.Drawing.Size(266, 21);
            this.cboMultiplierTable.TabIndex = 13;
            // 
            // lblMultiplierTable
            // 
            this.lblMultiplierTable.Location = new System.Drawing.Point(3, 403);
            this.lblMultiplierTable.Name = "lblMultiplierTable";
            this.lblMultiplierTable.Size = new System.Drawing.Size(168, 15);
            this.lblMultiplierTable.TabIndex = 28;
            this.lblMultiplierTable.Text = "Multiplier Table:";
            this.lblMultiplierTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomerNum
            // 
            this.txtCustomerNum.Location = new System.Drawing.Point(173, 451);
            this.txtCustomerNum.Name = "txtCustomerNum";
            this.txtCustomerNum.Size = new System.Drawing.Size(130, 20);
            this.txtCustomerNum.TabIndex = 14;
            // 
            // lblCustNo
            // 
            this.lblCustNo.Location = new System.Drawing.Point(3, 454);
            this.lblCustNo.Name = "lblCustNo";
            this.lblCustNo.Size = new System.Drawing.Size(168, 15);
            this.lblCustNo.TabIndex = 30;
            this.lblCustNo.Text = "Customer Number:";
            this.lblCustNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(715, 44);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(110, 25);
            this.cmdSave.TabIndex = 0;
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(715, 73);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(110, 25);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "Cancel";
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Location = new System.Drawing.Point(173, 252);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(646, 21);
            this.cboCountry.TabIndex = 10;
            this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.Location = new System.Drawing.Point(173, 279);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(266, 21);
            this.cboState.TabIndex = 11;
            // 
            // txtcountries
            // 
            this.txtcountries.Location = new System.Drawing.Point(715, 331);
            this.txtcountries.Multiline = true;
            this.txtcountries.Name = "txtcountries";
            this.txtcountries.Size = new System.Drawing.Size(114, 164);
            this.txtcountries.TabIndex = 34;
            this.txtcountries.Visible = false;
            // 
            // lblProductMarket
            // 
            this.lblProductMarket.Location = new System.Drawing.Point(3, 333);
            this.lblProductMarket.Name = "lblProductMarket";
            this.lblProductMarket.Size = new System.Drawing.Size(168, 15);
            this.lblProductMarket.TabIndex = 35;
            this.lblProductMarket.Text = "Product Market:";
            this.lblProductMarket.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNewUserInfo
            // 
            this.lblNewUserInfo.AutoSize = true;
            this.lblNewUserInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNewUserInfo.Location = new System.Drawing.Point(102, 14);
            this.lblNewUserInfo.Name = "lblNewUserInfo";
            this.lblNewUserInfo.Size = new System.Drawing.Size(413, 16);
            this.lblNewUserInfo.TabIndex = 37;
            this.lblNewUserInfo.Text = "Please enter your email address and press Enter to start registration.";
            this.lblNewUserInfo.Visible = false;
            // 
            // cboProductMarket
            // 
            this.cboProductMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductMarket.FormattingEnabled = true;
            this.cboProductMarket.Location = new System.Drawing.Point(173, 331);
            this.cboProductMarket.Name = "cboProductMarket";
            this.cboProductMarket.Size = new System.Drawing.Size(266, 21);
            this.cboProductMarket.TabIndex = 15;
            this.cboProductMarket.SelectedIndexChanged += new System.EventHandler(this.cboProductMarket_SelectedIndexChanged);
            // 
            // FrmUserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 491);
            this.Controls.Add(this.lblNewUserInfo);
            this.Controls.Add(this.cboProductMarket);
            this.Controls.Add(this.lblProductMarket);
            this.Controls.Add(this.txtcountries);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.txtCustomerNum);
            this.Controls.Add(this.lblCustNo);
            this.Controls.Add(this.cboMultiplierTable);
            this.Controls.Add(this.lblMultiplierTable);
            this.Controls.Add(this.lblCostPerKWh);
            this.Controls.Add(this.txtEnergyUsage);
            this.Controls.Add(this.lblEnergyCost);
            this.Controls.Add(this.cboCountry);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.txtZipCode);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cboState);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblAddr2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.lblAddr1);
            this.Controls.Add(this.txtFaxNum);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.txtPhoneNum);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEMail);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblFirstLastName);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblUserID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmUserEdit";
            this.ShowIcon = false;
            this.Text = "Edit Existing User";
            this.Load += new System.EventHandler(this.frmUserEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
