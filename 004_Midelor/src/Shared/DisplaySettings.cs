using System.Dynamic;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Text.RegularExpressions;

using Midelor.Shared.Pricing;

namespace Midelor.Shared
{
    /// <summary>
    /// Attribute used to determine the visibility of properties and events
    /// based on the user type.
    /// </summary>
    [Serializable]
    public class UserVisibilityAttribute : System.Attribute
    {
        protected UserFlags _userType;
        /// <summary>
        /// Constructor for the class, used to set the properties of a single test
        /// </summary>
        /// <param name="usertype">What user type should the property be visible to</param>
        public UserVisibilityAttribute(UserFlags usertype)
        {
            this._userType = usertype;
        }

        public UserFlags UserType { get { return _userType; } }

        /// <summary>
        /// Match method compares this instance with another instance of an attribute. A boolean is returned to indicate if the two
        /// instances are equal. This method overrides the virtual method, Match, defined in the base class, Attribute.
        /// </summary>
        /// <param name="obj">an object of type Attribute to compare to this instance</param>
        /// <returns>true if the 2 instances are equal, otherwise false</returns>
        public override bool Match(
           object obj)
        {
            // Check to see if the object is actually an instance of UserVisibilityAttribute,
            // if yes then check to see if it contains the correct parameter
            if (obj.GetType() == this.GetType()
                && (((UserVisibilityAttribute)obj).UserType & this._userType) == ((UserVisibilityAttribute)obj).UserType)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// The main settings structure contains information on the default display units,
    /// the preferences for the colors of the display, the culture information - reads
    /// the info for the user's language.
    /// </summary>
    [Serializable]
	public class DisplaySettings
	{
		[Serializable]
		public enum BackgroundImageType { DesignFlexPro, None }
        public string Name;
        public int CultureID;
        Color backColor = Color.FromKnownColor(KnownColor.Control);
        Color foreColor = Color.FromKnownColor(KnownColor.ControlText);
        Color linkColor = Color.FromKnownColor(KnownColor.Blue);
        public string usunitname = "TempUS";
        public string metricunitname = "TempMetric";
		
        // The Number formatting of the culture currently set on the computer
        NumberFormatInfo numberFormat;
		

        // The default units of measurement, this reads in the default settings either xml or hardcoded.
        UnitScheme mydisplayunitscheme;
        BackgroundImageType backGroundImage;
        bool allowBeltSectionSelect;
        bool useFormColorsForEditFields;
		ProxyInfo proxyInfo;
        UserFlags userType;
        PricingSchemeCollection pricingSchemes = new PricingSchemeCollection();
        PricingScheme pricingSchemeForEnergySavings;
        PricingFactor pricingFactorForEnergySavings;
        UnitSchemeCollection unitSchemes = new UnitSchemeCollection();
        ProductMarkets productMarket;
		bool createTraceLog;
        bool compressWhenSaving = true;
        bool showLanguages;
        Size driveDetailSize = new Size(750, 550);
        Size solnSummarySize = new Size(750, 550);

        double standardDeflectionDistance;
        bool tryOtherSections = true;
        string siteCode = "";
        string installCode = "";
        UserFlags maxUserType;

		#region public properties
        /// <summary>
        /// Determine if detailed log should be sent every time design is solved
        /// </summary>
		[UserVisibility(UserFlags.None)]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("EventLog")]
        [LocalizedDescription("EventLogDescription")]
		public bool CreateTraceLog {
			get { return createTraceLog; }
			set { createTraceLog = value; }
		}
        /// <summary>
        /// Whether or not to compress the XML output. By setting this to false
        /// It can be ensured that it will serialize to XML in case other software
        /// is looking for and updating the file. that check could be overcome
        /// but this method is easier.
        /// </summary>
		[Browsable(false)]
		public bool CompressWhenSaving
        {
			get { return compressWhenSaving; }
			set { compressWhenSaving = value; }
		}
        /// <summary>
        /// Gets/sets the default unit scheme (display units) to use when the program starts
        /// </summary>
        [Browsable(false)]
        public UnitScheme displayunitscheme
        {
            get
            {
                if (Util.IsNull(mydisplayunitscheme))
                {
                    mydisplayunitscheme = new UnitScheme();
                }
                return mydisplayunitscheme;
            }
            set { mydisplayunitscheme = value; }
        }
        /// <summary>
        /// Gets/sets the UnitSchemeCollection object
        /// </summary>
        [Browsable(false)]
        public UnitSchemeCollection UnitSchemes
        {
            get { return unitSchemes; }
            set { unitSchemes = value; }
        }
        /// <summary>
        /// Gets/sets whether languages are shown
        /// </summary>
        [Browsable(false)]
        public bool ShowLanguages
        {
            get { return showLanguages; }
            set { showLanguages = value; }
        }
        /// <summary>
        /// Gets/sets the PricingSchemeCollection object
        /// </summary>
        [Browsable(false)]
        public PricingSchemeCollection PricingSchemes
        {
            get { return pricingSchemes; }
            set { pricingSchemes = value; }
        }
        /// <summary>
        /// Gets/sets the PricingScheme for use in determining energy savings.
        /// This should be the currently selected scheme
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PricingScheme PricingSchemeForEnergySavings
        {
            get { return pricingSchemeForEnergySavings; }
            set { pricingSchemeForEnergySavings = value; }
        }
        /// <summary>
        /// Gets/sets the PricingFactor object
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PricingFactor PricingFactorForEnergySavings
        {
            get { return pricingFactorForEnergySavings; }
            set { pricingFactorForEnergySavings = value; }
        }
        /// <summary>
        /// Enable/disable trying other section widths when not enough tension / sections available
        /// </summary>
        [UserVisibility(UserFlags.PA)]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("TryOtherSections")]
        [LocalizedDescription("TryOtherSectionsDescription")]
        public bool TryOtherSectionsOnDesignFailure
        {
            get { return tryOtherSections; }
            set { tryOtherSections = value; }
        }
        /// <summary>
        /// Gets/sets the default standard deflection distance property
        /// </summary>
        [UserVisibility(UserFlags.Standard)]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("StandardDeflectionValue")]
        [LocalizedDescription("StandardDeflectionValueDescription")]
        public double StandardDeflectionDistance
        {
            get { return standardDeflectionDistance; }
            set { standardDeflectionDistance = value; }
        }
        /// <summary>
        /// Gets/Sets the user type property
        /// </summary>
        [UserVisibility(UserFlags.PA)]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("UserType")]
        [LocalizedDescription("UserTypeDescription")]
        [TypeConverter(typeof(LocalizedEnumConverter<UserTypeList>))]
        [XmlIgnore]
        public UserFlags UserType
        {
            get { return userType; }
            set
            {
                if (maxUserType != UserFlags.None && (value & ~maxUserType) == UserFlags.None)
				{
                    userType = value;
                }
				else
                    throw new Exception("Invalid user type: " + value.ToString());
            }
        }
        /// <summary>
        /// Maximum user type allowed
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public UserFlags MaxUserType
        {
            get { return maxUserType; }
            set { maxUserType = value; }
        }
        /// <summary>
        /// Checks to see if the current user type has the minimum user level
        /// </summary>
        /// <param name="minimumUserLevel">The minimum user level required</param>
        /// <returns>True if the user has the minimum user level</returns>
        [Browsable(false)]
        public bool CheckUserLevel(UserFlags minimumUserLevel)
        {
            return (userType & minimumUserLevel) == minimumUserLevel;
        }
        /// <summary>
        /// used for association of background image/whether or not to use background tiles
        /// </summary>
        [Browsable(false)]
        [Description("Form background image")]
		public BackgroundImageType BackgroundImage {
			get { return backGroundImage; }
			set { backGroundImage = value; }
		}
        /// <summary>
        /// Determine if background image is displayed
        /// </summary>
        [UserVisibility(UserFlags.None)]
        [LocalizedCategory("Format")]
		[LocalizedDisplayName("UseBGImage")]
        [LocalizedDescription("UseBGImageDescription")]
		public bool UseBackgroundImage {
			get { return backGroundImage != BackgroundImageType.None; }
			set { backGroundImage = value ? BackgroundImageType.DesignFlexPro : BackgroundImageType.None; }
		}
        /// <summary>
        /// Background color of forms
        /// </summary>
        [UserVisibility(UserFlags.None)]
        [LocalizedCategory("Format")]
        [LocalizedDisplayName("BackColor")]
        [LocalizedDescription("BackColorDescription")]
        [XmlIgnore]
		public Color BackColor {
			get { return backColor; }
            set { backColor = value; }
        }
        [Browsable(false)]
        [Description("Form background color")]
        [XmlElement("BackColor")]
        public string XmlBackColor
        {
            get { return ColorHelper.ColorToXML(this.BackColor); }
            set { this.BackColor = ColorHelper.ColorFromXML(value); }
        }
        /// <summary>
        /// Foreground color of screens
        /// </summary>
        [UserVisibility(UserFlags.None)]
        [LocalizedCategory("Format")]
        [LocalizedDisplayName("ForeColor")]
        [LocalizedDescription("ForeColorDescription")]
        [XmlIgnore]
		public Color ForeColor {
			get { return foreColor; }
            set { foreColor = value; }
		}
        [Browsable(false)]
        [XmlElement("ForeColor")]
        public string XmlForeColor
        {
            get { return ColorHelper.ColorToXML(this.ForeColor); }
            set { this.ForeColor = ColorHelper.ColorFromXML(value); }
        }
        /// <summary>
        /// Gets the number format (Ex: 1,000.00) based on the set culture information
        /// </summary>
        [Browsable(false)]
        public NumberFormatInfo NumberFormat
        {
            get { return numberFormat; }
            set { numberFormat = value; }
        }
		/// <summary>
		/// Allow user to select belt section width (true) or use the default (false)
		/// </summary>
		[Browsable(false)]
		[DisplayName("Display_Belt_Sections")]
		[Description("Display_Belt_Sections_Description")]
		public bool AllowBeltSectionSelect
		{
			get { return allowBeltSectionSelect; }
			set { allowBeltSectionSelect = value; }
		}
        /// <summary>
        /// Link color for forms
        /// </summary>
        [UserVisibility(UserFlags.None)]
        [XmlIgnore]
        [LocalizedCategory("Format")]
        [LocalizedDisplayName("LinkColor")]
        [LocalizedDescription("LinkColorDescription")]
        public Color LinkColor
        {
            get { return linkColor; }
            set { linkColor = value; }
        }
        [Browsable(false)]
        [XmlElement("LinkColor")]
        public string XmlLinkColor
        {
            get { return ColorHelper.ColorToXML(this.LinkColor); }
            set { this.LinkColor = ColorHelper.ColorFromXML(value); }
        }
		/// <summary>
		/// Use form colors for edit fields
		/// </summary>
        [UserVisibility(UserFlags.None)]
        [LocalizedCategory("Format")]
        [LocalizedDisplayName("UseFormColorsForEditFields")]
        [LocalizedDescription("UseFormColorsForEditFieldsDescription")]
		public bool UseFormColorsForEditFields
        {
			get { return useFormColorsForEditFields; }
			set { useFormColorsForEditFields = value; }
		}
        /// <summary>
        /// Proxy server settings for in-product internet connections
        /// </summary>
        [Browsable(false)]
        public ProxyInfo ProxyInfo
        {
            get { return proxyInfo; }
            set { proxyInfo = value; }
        }
		#endregion

		#region constructors
        /// <summary>
        /// Default constructor used when an external source doesn't feed
        /// into the class. As a final fall-back, the values are also hardcoded
        /// into this constructor
        /// </summary>
		public DisplaySettings()
		{
			Name = "Default";
            CultureID = CultureInfo.GetCultureInfo("en-US").LCID;	// Default to English (US)
            NumberFormat = CultureInfo.CurrentCulture.NumberFormat;
			usunitname = "TempUS";
			metricunitname = "TempMetric";
			displayunitscheme = new UnitScheme(false,usunitname);	// Default to US units
			proxyInfo = new ProxyInfo(false);
            AllowBeltSectionSelect = true;
            BackgroundImage = BackgroundImageType.DesignFlexPro;
            ForeColor = Color.Black;
            LinkColor = Color.Blue;
            UseFormColorsForEditFields = false;
            PricingFactorForEnergySavings = new PricingFactor();
            productMarket = ProductMarkets.NorthAmerica;
            ShowLanguages = true;
        }
        /// <summary>
        /// Constructor used when the calling method provides the application
        /// path for the language check against the installed languages
        /// </summary>
        /// <param name="appPath">The application path</param>
        public DisplaySettings(string appPath, string USUnitsName, string MetricUnitsName) : this()
        {
			usunitname = USUnitsName;
			metricunitname = MetricUnitsName;
			foreach (CultureInfo item in GetAvailableLanguages(appPath))
			{
                if (item.TwoLetterISOLanguageName.Equals(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName))
                {
                    CultureID = item.LCID;
                    // stop if they're both netural languages (en) or both specifics (en-US)
                    if (!(item.IsNeutralCulture) && item.Name.Equals(CultureInfo.CurrentUICulture.Name))
                        break;
                }
			}
            NumberFormat = CultureInfo.CurrentCulture.NumberFormat;
            //set unit scheme based on current culture
            if (Thread.CurrentThread.CurrentCulture.Name.Equals("en-US") || Thread.CurrentThread.CurrentCulture.Name.Equals("en"))
                displayunitscheme = new UnitScheme(false,USUnitsName);
            else
                displayunitscheme = new UnitScheme(true,MetricUnitsName);
        }
        #endregion

        #region public category functions
        public void ResetCategories()
        {
            //reset these to the most basic categories

            //conatiner properties
            ResetProperty(this, "CreateTraceLog", "Misc_Container");
            ResetProperty(this, "TryOtherSectionsOnDesignFailure", "Misc_Container");
            ResetProperty(this, "StandardDeflectionDistance", "Misc_Container");
            ResetProperty(this, "UserType", "Misc_Container");
            //format properties
            ResetProperty(this, "ProductMarket", "Format");
            ResetProperty(this, "UseBackgroundImage", "Format");
            ResetProperty(this, "BackColor", "Format");
            ResetProperty(this, "ForeColor", "Format");
            ResetProperty(this, "LinkColor", "Format");
            ResetProperty(this, "UseFormColorsForEditFields", "Format");
            //unitscheme properties - container		
            ResetProperty(this.mydisplayunitscheme, "TorsionalStiffnessUnits", "Misc_Container");
            ResetProperty(this.mydisplayunitscheme, "InertiaUnits", "Misc_Container");
            ResetProperty(this.mydisplayunitscheme, "ReadOnlyUnits", "Misc_Container");
            //unitscheme properties - force
            ResetProperty(this.mydisplayunitscheme, "BeltPullUnits", "CategoryForce");
            ResetProperty(this.mydisplayunitscheme, "StaticTensionUnits", "CategoryForce");
            ResetProperty(this.mydisplayunitscheme, "DeflectionForceUnits", "CategoryForce");
            //unitscheme properties - length
            ResetProperty(this.mydisplayunitscheme, "CDUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "TWUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "BoreUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "PitchDiameterUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "DeflectionDistanceUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "LengthUnits", "CategoryLength");
            ResetProperty(this.mydisplayunitscheme, "LengthPrecision", "CategoryLength");
            //unitscheme properties - power
            ResetProperty(this.mydisplayunitscheme, "DesignPowerUnits", "CategoryPower");
            ResetProperty(this.mydisplayunitscheme, "RatedPowerUnits", "CategoryPower");
            ResetProperty(this.mydisplayunitscheme, "PowerUnits", "CategoryPower");
            ResetProperty(this.mydisplayunitscheme, "PowerPrecision", "CategoryPower");
            //unitscheme properties - speed
            ResetProperty(this.mydisplayunitscheme, "BeltSpeedUnits", "CategorySpeed");
            //unitscheme properties - torque
            ResetProperty(this.mydisplayunitscheme, "BoltTorqueUnits", "CategoryTorque");
            //unitscheme properties - weight
            ResetProperty(this.mydisplayunitscheme, "WeightUnits", "CategoryWeight");
        }
        private string GetLocalizedCategoryString(string category)
        {
            string localizedCategory=SharedResources.GetString(category);
            if (localizedCategory == null)
                localizedCategory = "\"" + category + "\"";
            return localizedCategory;
        }
        /// <summary>
        /// Calls the appropriate operations to reset the property.
        /// </summary>
        /// <param name="selectedObject"></param>
        /// <param name="property"></param>
        /// <param name="category"></param>
        private void ResetProperty(object selectedObject, string property, string category)
        {
            PropertyOverridingTypeDescriptor selectedObjectTypeDescriptor =
                new PropertyOverridingTypeDescriptor(
                TypeDescriptor.GetProvider(selectedObject).GetTypeDescriptor(selectedObject));

            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(selectedObject))
            {
                if (pd.Name == property)
                {
                    PropertyDescriptor propDesc =
                       TypeDescriptor.CreateProperty(
                       selectedObject.GetType(),
                       pd,
                       new CategoryAttribute(this.GetLocalizedCategoryString(category)));

                    selectedObjectTypeDescriptor.OverrideProperty(propDesc);
                }
            }

            TypeDescriptor.AddProvider(new TypeDescriptorOverridingProvider(
                selectedObjectTypeDescriptor), selectedObject);
        }
        #endregion

        #region serialize
        public static DisplaySettings Deserialize(FileStream fs)
        {
            XmlSerializer sx = new XmlSerializer(typeof(DisplaySettings));
            DisplaySettings ds;

            ds = (DisplaySettings)sx.Deserialize(fs);
            //iterate over all "current" lists.
            foreach (PricingScheme p in ds.PricingSchemes.Schemes)
            {
                if (!p.Settings.ContainsKey("CurrentList"))
                {
                    p.Settings.Add("CurrentList", false);
                }
                else
                    if (p.Settings["CurrentList"])
                    {
                        //the current scheme should be set "current"
                        ds.PricingSchemes.SetCurrentScheme(p.Name);
                        p.Settings["CurrentList"] = true; 
                    }
            }
            //check for override price files
            string priceFileName = Path.Combine(".", "OEMResources", "OEMPriceFile.xml"); ;   // Just look in the working directory as that is where it should be

            // Deserialize the OEM Pricing scheme if one exists
            try
            {
                XmlSerializer schemeSerializer = new XmlSerializer(typeof(PricingScheme));
                using (FileStream fsOEMPricing = new FileStream(priceFileName, FileMode.Open, FileAccess.Read))
                {
                    PricingScheme newScheme = (PricingScheme)schemeSerializer.Deserialize(fsOEMPricing);
                    if (newScheme.Belts.Count > 0)
                    {
                        ds.PricingSchemes.Schemes.Clear();
                        ds.PricingSchemes.Schemes.Add(newScheme);
                        ds.PricingSchemes.SetCurrentScheme(newScheme.Name);
                        ds.userType |= UserFlags.OEMDatabase;
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // no replacement price file
            }
            catch (DirectoryNotFoundException)
            {
                // no replacement price file
            }

            //set proxy info
            if (ds.proxyInfo == null)
                ds.proxyInfo = new ProxyInfo(false);
            //set main pricing base as default
            PricingScheme energyPS = ds.PricingSchemes.CurrentScheme;
            if (Util.IsNotNull(energyPS))
                ds.PricingSchemeForEnergySavings = energyPS;
            //make sure the market is set properly
            if (EuropeanBeltsDisabled && ds.ProductMarket == ProductMarkets.Europe)
                ds.productMarket = ProductMarkets.NorthAmerica;
            return ds;
        }
        /// <summary>
        /// Serialize the results of all the settings entered to an XML list
        /// </summary>
        /// <param name="writer">The StreamWriter object for the Serialize method</param>
        public void Serialize(StreamWriter writer)
		{
			proxyInfo = new ProxyInfo();
			XmlSerializer sx = new XmlSerializer(typeof(DisplaySettings));
			sx.Serialize(writer, this);
		}
        public void TestSerialization(StreamWriter writer)
        {
            XmlSerializer sx = new XmlSerializer(typeof(String));
            MessageBox.Show("Writing DriveDetailFormSizeString");
            sx.Serialize(writer, DriveDetailFormSizeString);

            XmlSerializer sx2 = new XmlSerializer(typeof(PricingFactor));
            MessageBox.Show("Writing PricingFactorForEnergySavings");
            sx2.Serialize(writer, PricingFactorForEnergySavings);

            XmlSerializer sx3 = new XmlSerializer(typeof(PricingScheme));
            MessageBox.Show("Writing PricingSchemeForEnergySavings");
            sx3.Serialize(writer, PricingSchemeForEnergySavings);

            XmlSerializer sx4 = new XmlSerializer(typeof(PricingSchemeCollection));
            MessageBox.Show("Writing PricingSchemes");
            sx4.Serialize(writer, PricingSchemes);

            XmlSerializer sx5 = new XmlSerializer(typeof(String));
            MessageBox.Show("Writing SolutionSummaryFormSizeString");
            sx5.Serialize(writer, SolutionSummaryFormSizeString);
        }
        #endregion

        #region public
        /// <summary>
        /// Product market. Determines which types of belts to consider in the design and the
        /// measurement units to use
        /// </summary>
        [UserVisibility(UserFlags.PA)]
		[LocalizedCategory("Format")]
        [LocalizedDisplayName("ProductMarket")]
        [LocalizedDescription("ProductMarketDescription")]
        [TypeConverter(typeof(ProductMarketConverter))]
        [XmlIgnore]
		public ProductMarkets ProductMarket
        {
			get { return productMarket; }
            set
            {
                if (!EuropeanBeltsDisabled || value != ProductMarkets.Europe)
                    productMarket = value;
            }
		}
        /// <summary>
        /// Gets (internal) name of the ProductMarket value
        /// </summary>
        [Browsable(false)]
        public String ProductMarketName
		{
			get
			{
				string name = "";
				InvariantNameAttribute[] attr = 
				(InvariantNameAttribute[])Attribute.GetCustomAttributes(
				typeof(ProductMarkets).GetField(productMarket.ToString()), typeof(InvariantNameAttribute));

				if (attr.GetLength(0) > 0)
				{
					name = attr[0].InvariantName;
				}
				return name;
			}
		}		
		public List<CultureInfo> GetAvailableLanguages(string pathToSearch)
		{
            List<CultureInfo> result = new List<CultureInfo>();
            result.Add(new CultureInfo("en"));
            try
            {
                Regex determineLocale = new Regex(@"^([a-zA-Z]{2}(-[a-zA-Z]{2})?)$");
                foreach (string dir in Directory.GetDirectories(pathToSearch, "*", SearchOption.TopDirectoryOnly))
                {
                    Match match = determineLocale.Match(Path.GetFileName(dir));
                    if (match.Success && File.Exists(Path.Combine(dir, "Midelor.Shared.resources.dll")))
                        result.Add(new CultureInfo(match.Groups[1].Value));
                }
            }
            catch (Exception) { }
			return result;
		}
        /// <summary>
        /// Determines if energy savings information should be shown
        /// according to current settings
        /// </summary>
        public bool ShowEnergySavings
        {
            get
            {
                return productMarket == ProductMarkets.NorthAmerica ||
                    CheckUserLevel(UserFlags.PA);
            }
        }
        /// <summary>
        /// Determines if prices should be shown. This used to be tied to
        /// product market but no longer
        /// </summary>
        public bool ShowDrivePrice
        {
            get { return true; }
        }
        /// <summary>
        /// Determines if detailed belt tension information should be shown
        /// </summary>
        public bool ShowDetailedTension
        {
            get { return productMarket == ProductMarkets.NorthAmerica; }
        }
        /// <summary>
        /// Size of last drive detail form to appear
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Size DriveDetailFormSize
        {
            get { return driveDetailSize; }
            set
            {
                driveDetailSize = value;
                if (driveDetailSize.Width < 600) driveDetailSize.Width = 600;
                if (driveDetailSize.Height < 400) driveDetailSize.Height = 400;
            }
        }
        [Browsable(false)]
        public String DriveDetailFormSizeString
        {
            get { return driveDetailSize.Width.ToString() + "," + driveDetailSize.Height.ToString(); }
            set
            {
                string[] size = value.Split(',');
                driveDetailSize.Width = int.Parse(size[0]);
                driveDetailSize.Height = int.Parse(size[1]);
            }
        }
        /// <summary>
        /// Size of last solution summary form to appear
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Size SolutionSummaryFormSize
        {
            get { return solnSummarySize; }
            set
            {
                solnSummarySize = value;
                if (solnSummarySize.Width < 600) solnSummarySize.Width = 600;
                if (solnSummarySize.Height < 400) solnSummarySize.Height = 400;
            }
        }
        [Browsable(false)]
        public String SolutionSummaryFormSizeString
        {
            get { return solnSummarySize.Width.ToString() + "," + solnSummarySize.Height.ToString(); }
            set
            {
                string[] size = value.Split(',');
                solnSummarySize.Width = int.Parse(size[0]);
                solnSummarySize.Height = int.Parse(size[1]);
            }
        }
        /// <summary>
        /// Site pricing code
        /// </summary>
        [Browsable(false)]
        public string SiteCode
        {
            get { return siteCode; }
            set { siteCode = value; }
        }
        /// <summary>
        /// Installation pricing code
        /// </summary>
        [Browsable(false)]
        public string InstallCode
        {
            get { return installCode; }
            set { installCode = value; }
        }
        #endregion
        public static bool EuropeanBeltsDisabled
        {
            get { return false; }
        }
	}
    /// <summary>
    /// This class allows us to hide certain values in a TypeConverter
    /// when it will display drop down values.
    /// </summary>
    [Serializable]
    public class ProductMarketConverter : LocalizedEnumConverter<EnumList>
    {
        private static List<Enum> hiddenTypes = new List<Enum>();
        public void ClearFilter() //clear hidden values
        {
            hiddenTypes.Clear();
        }

        public void HideValue(Enum val)
        {
            hiddenTypes.Add(val);
        }

        /// <summary>
        /// The native constructor for the ProductMarketConverter
        /// </summary>
        public ProductMarketConverter()
            : base(typeof(ProductMarkets))
        {
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> list = GetStandardValues(this.EnumType, this.MyListName.ListName);
            if (list.Count > 0)
                return new StandardValuesCollection(list);
            else
                return base.GetStandardValues(context);
        }

        /// <summary>
        /// Gets the standard enumeration value list for our enum list from the localized strings
        /// </summary>
        /// <param name="enumType">the type to look for</param>
        /// <param name="listName">the list name to look for</param>
        /// <returns>a localized list of the enum values</returns>
        public override List<String> GetStandardValues(Type enumType, String listName)
        {
            List<String> list = base.GetStandardValues(this.EnumType, MyListName.ListName);

            //strip out the values that should be hidden
            for (int i = list.Count - 1; i >= 0; i--)
                foreach (Enum t in hiddenTypes)
                    if (list[i].Equals((String)base.ConvertTo(t, typeof(String))))
                    {
                        list.RemoveAt(i);
                        break;
                    }
            // The members after Texrope (POWERGrip..., Industrial, DYNAMIC) are product lines the code
            // tests as markets; they are not offered as a market.
            foreach (Enum t in Enum.GetValues(typeof(ProductMarkets)))
                if ((ProductMarkets)t > ProductMarkets.Texrope)
                    list.Remove((String)base.ConvertTo(t, typeof(String)));
            return list;
        }
    }
    public class DynamicXML : DynamicObject
    {
        private string xml;

        /// <summary>
        /// Gives back the "raw" xml that was set
        /// </summary>
        public string XML
        {
            get { return xml; }
            set { xml = value; }
        }
        public DynamicXML(string XMLStr)
        {
            xml = XMLStr;
        }
        // Implementing TryGetMember is how you support GETs on a given dynamic object.
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {

            if (binder.Name == "XML")
            {
                result = xml;
                return true;
            }
            else
            {
                if (xml.Contains(String.Format("<{0}>", binder.Name))
                        && xml.Contains(String.Format("</{0}>", binder.Name)))
                {
                    result = Util.GetXmlElementByNameFromString(xml, binder.Name);
                }
                else
                    result = "";

                return true;
            }
        }

        // Implementing TrySetMember is how you support SETs on a given dynamic object.
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {

            // Only set the value if the value is a string:
            if (value is String)
            {
                //support for setting the whole XML directly
                if (binder.Name == "XML")
                {
                    xml = (String)value;
                }
                else
                {
                    //XML element format
                    string format = String.Format("<{0}>", binder.Name) +
                        "{0}" + String.Format("</{0}>", binder.Name);

                    string newElement = String.Format(format, (String)value);

                    //break up the XML to set-- remove the old
                    //element-- or add it
                    if (xml.Contains(String.Format("<{0}>", binder.Name))
                        && xml.Contains(String.Format("</{0}>", binder.Name)))
                    {
                        string replaceMe = Util.GetXmlElementByNameFromString(xml, binder.Name);
                        xml = xml.Replace(String.Format(format, replaceMe), newElement);

                    }
                    else
                    {
                        xml += newElement;
                    }
                }
                return true;
            }

            // If someone tries to assign a value that's not a string, call the base
            // implementation (which will probably just throw an exception):
            else
                return base.TrySetMember(binder, value);
        }
    }
}
