/*
 * Holds a person's contact details, tracks whether they were changed, and converts them to and
 * from a single XML element. Each property setter passes the old and new value to HandleModified,
 * which sets the modified flag and stamps DateModified only when the value actually differs. The
 * XmlNode constructor reads the attributes that ToXML writes. It accepts the older EmailAddress
 * attribute and defaults country, state and date when they are absent. The copy constructor, used
 * by both Clone methods, duplicates state and country through their own copy methods.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Text;

namespace Midelor.Shared
{
  [Serializable]
  public class Contact : ICloneable
  {
    #region Constructors
    /// <summary>
    /// Default constructor.
    /// </summary>
    public Contact()
    {
      // Strings start empty rather than null, so ToStringMultiLine and ToXML can read their
      // lengths directly; state and country start as fresh empty objects.
      firstName = "";
      lastName = "";
      registrationemailAddress = "";
      displayemailAddress = "";
      company = "";
      phoneNum = "";
      faxNum = "";
      address1 = "";
      address2 = "";
      city = "";
      state = new Region.State();
      zipCode = "";
      country = new Region.Nation();
      title = "";

      // DateModified starts at creation time while Modified stays false.
      dateModified = DateTime.Now;
    }
    /// <summary>
    /// Copy constructor.
    /// </summary>
    public Contact(Contact contact)
    {
      // Copies fields directly and bypasses the setters, so DateModified is kept. The modified
      // flag is not copied, so the copy starts with Modified false.
      firstName = contact.firstName;
      lastName = contact.lastName;
      registrationemailAddress = contact.registrationemailAddress;
      displayemailAddress = contact.displayemailAddress;
      company = contact.company;
      phoneNum = contact.phoneNum;
      faxNum = contact.faxNum;
      address1 = contact.address1;
      address2 = contact.address2;
      city = contact.city;
      // State and country are duplicated through Region's Clone and CloneWithoutStateList rather
      // than assigned.
      state = contact.state.Clone();
      zipCode = contact.zipCode;
      country = contact.country.CloneWithoutStateList();
      title = contact.title;
      dateModified = contact.dateModified;
    }
    /// <summary>
    /// Constructor to create contact given an xml node.
    /// </summary>
    public Contact(XmlNode node)
    {
      // GetNamedItem returns null for a missing attribute, so a node lacking FirstName, LastName,
      // Company, PhoneNum, FaxNum, Address1, Address2, City or ZipCode throws
      // NullReferenceException.
      firstName = node.Attributes.GetNamedItem("FirstName").Value;
      lastName = node.Attributes.GetNamedItem("LastName").Value;
      // Older XML has a single EmailAddress attribute, which is used for both addresses; otherwise
      // DisplayEmailAddress must be present too. Assigning through the RegistrationEmailAddress
      // setter marks the contact modified, because the field is still null at that point;
      // DateModified is reassigned further down.
      if (node.Attributes.GetNamedItem("RegistrationEmailAddress") == null)
      {
        RegistrationEmailAddress = node.Attributes.GetNamedItem("EmailAddress").Value;
        displayemailAddress = RegistrationEmailAddress;
      }
      else
      {
        registrationemailAddress = node.Attributes.GetNamedItem("RegistrationEmailAddress").Value;
        displayemailAddress = node.Attributes.GetNamedItem("DisplayEmailAddress").Value;
      }

      company = node.Attributes.GetNamedItem("Company").Value;
      phoneNum = node.Attributes.GetNamedItem("PhoneNum").Value;
      faxNum = node.Attributes.GetNamedItem("FaxNum").Value;
      address1 = node.Attributes.GetNamedItem("Address1").Value;
      address2 = node.Attributes.GetNamedItem("Address2").Value;
      city = node.Attributes.GetNamedItem("City").Value;

      state = new Region.State();
      XmlNode stateName = node.Attributes.GetNamedItem("StateName");
      XmlNode stateCode = node.Attributes.GetNamedItem("StateCode");
      // State is filled only when both name and code are non-empty; otherwise it stays an empty
      // State, not null.
      if (Util.IsNotNull(stateName) && stateName.Value.Length > 0 && Util.IsNotNull(stateCode) && stateCode.Value.Length > 0)
      {
        state.LocalName = stateName.Value;
        state.StateCode = stateCode.Value;
      }
      zipCode = node.Attributes.GetNamedItem("ZipCode").Value;
      //Defaults to us if no country is found in the xml.
      XmlNode country = node.Attributes.GetNamedItem("CountryCode");
      XmlNode market = node.Attributes.GetNamedItem("CountryMarket");

      // Country and market must both be non-empty to be used; in any other case the contact falls
      // back to US in North America.
      if (Util.IsNotNull(country) && country.Value.Length > 0 && Util.IsNotNull(market) && market.Value.Length > 0)
      {
        this.country = new Region.Nation(country.Value, market.Value);
      }
      else
      {
        this.country = new Region.Nation("US", "North America");
      }

      XmlNode nodeDateModified = node.Attributes.GetNamedItem("DateModified");
      // The date is parsed only when it is present, non-empty and does not contain the text Not;
      // otherwise the load time is used. DateTime.Parse throws on any other unreadable text.
      if (Util.IsNotNull(nodeDateModified) && nodeDateModified.Value.Length > 0 && !nodeDateModified.Value.Contains("Not"))
      {
        dateModified = DateTime.Parse(nodeDateModified.Value);
      }
      else
      {
        dateModified = DateTime.Now;
      }
      // Title is optional and defaults to empty.
      title = XmlHelper.GetStringAttribute(node, "Title", "");
    }
    #endregion
    #region HandleModified
    /// <summary>
    /// Null-aware change test: null to non-null counts as a change, otherwise Equals on the old
    /// value decides. Setting a property to its current value therefore leaves Modified and
    /// DateModified untouched.
    /// </summary>
    private void HandleModified<T>(T firstValue, T newValue)
    {
      if (firstValue == null ? newValue != null : !firstValue.Equals(newValue))
      {
        this.modified = true;
        this.dateModified = DateTime.Now;
      }
    }
    #endregion
    #region Private Member Variables
    private string firstName;
    private string lastName;
    private string title;

    private string displayemailAddress;
    private string registrationemailAddress;
    private string company;
    private string phoneNum;
    private string faxNum;
    private string address1;
    private string address2;
    private string city;
    private Region.State state;
    private string zipCode;
    private Region.Nation country;
    /// <summary>
    /// Set by any property change; cleared only through the Modified setter.
    /// </summary>
    private bool modified;
    private DateTime dateModified;
    #endregion
    #region Properties
    public string FirstName { get { return firstName; } set { this.HandleModified(firstName, value); firstName = value; } }
    public string LastName { get { return lastName; } set { this.HandleModified(lastName, value); lastName = value; } }
    public string Title { get { return title; } set { this.HandleModified(title, value); title = value; } }

    /// <summary>
    /// This is email address that midelor shows in the contact tab.
    /// </summary>
    public string DisplayEmailAddress { get { return displayemailAddress; } set { this.HandleModified(displayemailAddress, value); displayemailAddress = value; } }

    /// <summary>
    /// Legacy naming of registration email address.
    /// </summary>
    public string EmailAddress { get { return registrationemailAddress; } set { this.HandleModified(registrationemailAddress, value); registrationemailAddress = value; } }

    /// <summary>
    /// This is the email address for the profie.
    /// </summary>
    public string RegistrationEmailAddress { get { return registrationemailAddress; } set { this.HandleModified(registrationemailAddress, value); registrationemailAddress = value; } }

    public string Company { get { return company; } set { this.HandleModified(company, value); company = value; } }
    public string PhoneNum { get { return phoneNum; } set { this.HandleModified(phoneNum, value); phoneNum = value; } }
    public string FaxNum { get { return faxNum; } set { this.HandleModified(faxNum, value); faxNum = value; } }
    public string Address1 { get { return address1; } set { this.HandleModified(address1, value); address1 = value; } }
    public string Address2 { get { return address2; } set { this.HandleModified(address2, value); address2 = value; } }
    public string City { get { return city; } set { this.HandleModified(city, value); city = value; } }
    /// <summary>
    /// For State and Country the change test relies on those types' Equals.
    /// </summary>
    public Region.State State { get { return state; } set { this.HandleModified(state, value); state = value; } }
    public string ZipCode { get { return zipCode; } set { this.HandleModified(zipCode, value); zipCode = value; } }
    public Region.Nation Country { get { return country; } set { this.HandleModified(country, value); country = value; } }

    /// <summary>
    /// Setting true stamps DateModified with the current time; setting false clears the flag and
    /// leaves the timestamp as it was.
    /// </summary>
    public bool Modified
    {
      get { return modified; }
      set
      {
        if (value == true)
        {
          dateModified = DateTime.Now;
        }

        modified = value;
      }
    }
    public DateTime DateModified { get { return dateModified; } }
    #endregion

    /// <summary>
    /// Returns just the name pair; with both names empty this is a single space.
    /// </summary>
    public override string ToString()
    {
      return FirstName + " " + LastName;
    }

    public string ToStringMultiLine()
    {
      // A contact without both a first and a last name prints only the Unspecified resource text.
      if (FirstName.Length == 0 || LastName.Length == 0)
        return SharedResources.Unspecified;

      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("{0} {1}", FirstName, LastName);
      if (Title.Length > 0)
        sb.Append("\n" + Title);
      if (Company.Length > 0)
        sb.Append("\n" + Company);
      if (Address1.Length > 0)
        sb.Append("\n" + Address1);
      if (Address2.Length > 0)
        sb.Append("\n" + Address2);
      // Builds one line from whichever parts are present. City A, state B and an empty zip give
      // "A, B " with a trailing space; with all three empty the line is skipped.
      string cityStateZip = City.Length > 0 ? City + ", " : "";
      if (Util.IsNotNull(State) && State.LocalName.Length > 0)
        cityStateZip += State.LocalName + " ";
      cityStateZip += ZipCode;

      if (cityStateZip.Length > 0)
        sb.Append("\n" + cityStateZip);

      // The country's native name is always appended, so Country must not be null here.
      sb.Append("\n" + this.Country.NativeName);
      if (PhoneNum.Length > 0)
        sb.AppendFormat("\n {0} {1}", SharedResources.frmUserEdit_lblPhone.Replace("*", ""), PhoneNum);
      if (FaxNum.Length > 0)
        sb.AppendFormat("\n {0} {1}", SharedResources.frmUserEdit_lblFax, FaxNum);
      if (DisplayEmailAddress.Length > 0)
        sb.Append("\n" + DisplayEmailAddress);

      return sb.ToString();
    }

    /// <summary>
    /// Escapes the five XML special characters for attribute values. Ampersand goes first so the
    /// entities added afterwards are not escaped again; null becomes an empty string.
    /// </summary>
    private string HtmlEncode(string val)
    {
      if (Util.IsNull(val))
        val = "";
      return val.Replace("&", "&amp;")
        .Replace("\"", "&quot;")
        .Replace("'", "&apos;")
        .Replace("<", "&lt;")
        .Replace(">", "&gt;");
    }
    /// <summary>
    /// Returns the contact in XML.
    /// </summary>
    public string ToXML()
    {
      // Attribute names match what the XmlNode constructor reads, so the output can be loaded
      // back. The new-style email attributes are always written, never the legacy EmailAddress.
      StringBuilder buf = new StringBuilder();
      buf.Append("<contact");
      buf.AppendFormat(" FirstName=\"{0}\"", HtmlEncode(FirstName));
      buf.AppendFormat(" LastName=\"{0}\"", HtmlEncode(LastName));
      buf.AppendFormat(" RegistrationEmailAddress=\"{0}\"", HtmlEncode(this.RegistrationEmailAddress));
      buf.AppendFormat(" DisplayEmailAddress=\"{0}\"", HtmlEncode(this.DisplayEmailAddress));
      buf.AppendFormat(" Company=\"{0}\"", HtmlEncode(Company));
      buf.AppendFormat(" Title=\"{0}\"", HtmlEncode(Title));
      buf.AppendFormat(" PhoneNum=\"{0}\"", HtmlEncode(PhoneNum));
      buf.AppendFormat(" FaxNum=\"{0}\"", HtmlEncode(FaxNum));
      buf.AppendFormat(" Address1=\"{0}\"", HtmlEncode(Address1));
      buf.AppendFormat(" Address2=\"{0}\"", HtmlEncode(Address2));
      buf.AppendFormat(" City=\"{0}\"", HtmlEncode(City));
      // With a null State the state attributes are omitted, and loading yields an empty State.
      if (Util.IsNotNull(this.State))
      {
        buf.AppendFormat(" StateName=\"{0}\"", HtmlEncode(this.State.LocalName));
        buf.AppendFormat(" StateCode=\"{0}\"", HtmlEncode(this.State.StateCode));
      }

      buf.AppendFormat(" ZipCode=\"{0}\"", HtmlEncode(ZipCode));
      buf.AppendFormat(" CountryCode=\"{0}\"", HtmlEncode(this.Country.CountryCode));
      buf.AppendFormat(" CountryMarket=\"{0}\"", HtmlEncode(this.Country.Market));
      // The s format gives a sortable timestamp with whole seconds that DateTime.Parse reads back;
      // fractions of a second are dropped.
      buf.AppendFormat(" DateModified=\"{0}\"", HtmlEncode(dateModified.ToString("s")));
      buf.Append("/>");
      return buf.ToString();
    }

    #region ICloneable Members

    /// <summary>
    /// Both clone methods go through the copy constructor.
    /// </summary>
    Object ICloneable.Clone()
    {
      return new Contact(this);
    }

    public Contact Clone()
    {
      return new Contact(this);
    }
    #endregion
  }
}
