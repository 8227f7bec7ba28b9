using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Midelor.Shared.Units;

namespace Midelor.DF {
    /// <summary>
    /// 'Belts' are sold in different cross-sections (5V, 3V, HC...) and
    /// defined by a 'Product Line' (Metric, US...)
    /// This CrossSection object contains some global characteristics
    ///   of the particular belt xsection as well as containing the
    ///   important belt length and width lists...  
    ///   The belt length list contains the 1st level dependency, that
    ///   is, length vs. available width sizes
    /// </summary>
    [Serializable]
    public class CrossSect {
        /// <summary>
        /// Type of xsection: 5V, 3V, HC...
        /// </summary>
        [XmlAttribute]
        public string Name;

        /// <summary>
        /// Distance between grooves in the V belt (referred to as pitch)
        /// </summary>
        public Midelor.Shared.Units.Length Pitch;

        /// <summary>
        /// Maximum number of grooves for this belt xsection  (only applies to
        /// certain v belts and cogged v belts)
        /// </summary>
        [XmlAttribute]
        public int MaxGrooves;

        /// <summary>
        /// List of available belt lengths (1st level dependency,
        ///  length is associate variable, widths are dependent
        /// </summary>
        [XmlElement(typeof(BeltLen), ElementName = "BeltLen")]
        public List<BeltLen> LengthList;
        /// <summary>
        /// List of available widths at widest point of sheave [for HC, use the width
        /// at the center of the belt]  (widths are second level dependencies of
        /// length)
        /// </summary>
        [XmlElement(typeof(BeltWidth), ElementName = "BeltWidth")]
        public List<BeltWidth> WidthList;

        //product line associated with this xsection [reference to product line
        // in product line list; I don't have to worry about having newly created
        // ProductLine objects in multiple xsecs b/c there is some other place in the
        // program that replaces the reference with a reference to the xsec and the 
        // product line objects are deleted]
        private ProductLine prodLine;
        /// <summary>
        /// If it has an ACHE notch on the belt (important for fluid drive HC belts)
        /// </summary>
        public bool HasBeltACHE;
        /// <summary>
        /// If it has an ACHE notch on the pulley (important for highly-tensioned HC)
        /// </summary>
        public bool HasPulleyACHE;
        /// <summary>
        /// If it's an Micropositive belt for Aerospace
        /// </summary>
        public bool HasMPB;
        /// <summary>
        /// If it has a quick disconnect
        /// </summary>
        public bool HasQD;
        /// <summary>
        /// If it's a tapered-lug belt
        /// </summary>
        public bool HasTL;
        /// <summary>
        /// If it's a variable-pitch v belt
        /// </summary>
        public bool HasVBVariablePitch;
        /// <summary>
        /// If it's a light-duty vee belt
        /// </summary>
        public bool HasVBLightDuty;
        /// <summary>
        /// If it's a multi-duty vee belt
        /// </summary>
        public bool HasVBMultiDuty;
        /// <summary>
        /// If it's a nickel-plated belt
        /// </summary>
        public bool HasNickelPlated;
        /// <summary>
        /// If it has a stainless steel tensile member
        /// </summary>
        public bool HasStainlessSteel;
        /// <summary>
        /// If it's in current production
        /// </summary>
        public bool IsProduction;
        /// <summary>
        /// If it's on the mechatronics site
        /// </summary>
        public bool XSCandDoMechatronics;
        /// <summary>
        /// If it's added by default, or after levl of complexity reached
        /// </summary>
        public bool IsPreferred;
        /// <summary>
        /// Only used as a tensioning device
        /// </summary>
        public bool IsTensionOnly;
        public bool IsPAOnly;
        /// <summary>
        /// If it's a roller chain replacement, the rc and rc final drive calcs need to be augmented
        /// </summary>
        public bool IsRollerChainReplacement;
        /// <summary>
        /// if the belt is light power
        /// </summary>
        public bool IsLightPower;
        /// <summary>
        /// if it has an alternate dynamic life stated in catalog
        /// </summary>
        public bool HasAlternateLife;
        /// <summary>
        /// if the belt can be used in an HVAC drive
        /// </summary>
        public bool HasHVAC;
        /// <summary>
        /// if the belt is a synchronous belt
        /// </summary>
        public bool HasPowerBands;
        /// <summary>
        /// Belts with only singles, not doubles
        /// </summary>
        public bool HasSingles;
        /// <summary>
        /// If it is a MicroV belt
        /// </summary>
        public bool IsMicroV;
        /// <summary>
        /// If true override the uses 1 and 2-groove minimum diameter limitations by using
        /// the datum diameter rather than the pitch diameter
        /// </summary>
        public bool UseDatumDiameters;
        /// <summary>
        /// Some belt xsec standards require the use of the pitch diameter to compare against all the minimum diameter
        /// limits.  If this is true this the pitch diameter will be checked against all minimum limits. (This OVERRIDES
        /// the other min diameter features.)
        /// </summary>
        public bool UsePitchAsPreferredDiameter;
        /// <summary>
        /// Often need to convert between adjustment distance and pitch diameters,
        /// these constants are used for that conversion
        /// </summary>
        public DiameterConversionConstants DiaConstants;
        /// <summary>
        /// If belt speed exceeds the constant, the belt is considered high speed and a warning message is displayed
        /// </summary>
        public int MinRPM;
        /// <summary>
        /// this is a link applied on the webstie to the particular cross section
        /// </summary>
        public string XSWebSite;
        /// <summary>
        /// this is the relative path to the image file to use with this cross section
        /// on the website
        /// </summary>
        public string XSImageFile;

        /// <summary>
        /// Default ctor
        /// </summary>
        public CrossSect()
        : this(string.Empty) { }
        /// <summary>
        /// Overload of default ctor, allows setting of name in ctor
        /// </summary>
        /// <param name="strName"></param>
        public CrossSect(string strName) {
            // The lists start empty so callers can add lengths and widths straight away, and Pitch
            // starts at zero inches until it is set. The parameterless constructor chains here,
            // which XmlSerializer needs in order to create instances.
            Name = strName;
            LengthList = new List<BeltLen>();
            WidthList = new List<BeltWidth>();
            Pitch = new Length(0.0, LengthUnitType.inch);
        }

        /// <summary>
        /// Copy ctor
        /// </summary>
        /// <param name="src"></param>
        public CrossSect(CrossSect src)
        : this(string.Empty) {
            // Copies the flags and scalar settings only. LengthList, WidthList and DiaConstants
            // are not copied, so the copy keeps the empty lists and unset constants from the
            // chained constructor.
            HasBeltACHE = src.HasBeltACHE;
            HasMPB = src.HasMPB;
            HasNickelPlated = src.HasNickelPlated;
            HasPulleyACHE = src.HasPulleyACHE;
            HasQD = src.HasQD;
            HasStainlessSteel = src.HasStainlessSteel;
            HasTL = src.HasTL;
            HasVBLightDuty = src.HasVBLightDuty;
            HasVBMultiDuty = src.HasVBMultiDuty;
            HasVBVariablePitch = src.HasVBVariablePitch;
            IsProduction = src.IsProduction;
            XSCandDoMechatronics = src.XSCandDoMechatronics;
            MaxGrooves = src.MaxGrooves;
            Name = src.Name;
            Pitch = src.Pitch;
            // This reads through the ProdLine getter, so the copy gets a new ProductLine built
            // from the source's product line rather than the source's reference.
            ProdLine = src.ProdLine;
            IsPreferred = src.IsPreferred;
            IsTensionOnly = src.IsTensionOnly;
            IsPAOnly = src.IsPAOnly;
            IsLightPower = src.IsLightPower;
            HasAlternateLife = src.HasAlternateLife;
            HasHVAC = src.HasHVAC;
            HasPowerBands = src.HasPowerBands;
            MinRPM = src.MinRPM;
            HasSingles = src.HasSingles;
            IsMicroV = src.IsMicroV;
            IsRollerChainReplacement = src.IsRollerChainReplacement;
            UseDatumDiameters = src.UseDatumDiameters;
            UsePitchAsPreferredDiameter = src.UsePitchAsPreferredDiameter;
            XSImageFile = src.XSImageFile;
            XSWebSite = src.XSWebSite;
        }
        /// <summary>
        /// Display contents in a string
        /// </summary>
        /// <returns>the belt name</returns>
        public override string ToString() {
            // Returns only the name, so anything that displays a cross-section through ToString
            // shows just its name.
            return this.Name;
        }
        /// <summary>
        /// Standard override
        /// </summary>
        /// <param name="obj">the object to compare with</param>
        /// <returns>true if they are equal</returns>
        public override bool Equals(object obj) {
            // Two cross-sections count as equal on Name and product line alone. Pitch, the flags
            // and both lists play no part in the comparison.
            CrossSect rhs = obj as CrossSect;
            if (rhs == null) return false;
            return (Name.Equals(rhs.Name) &&
                ((ProdLine == null && rhs.ProdLine == null) ||
                 (ProdLine.Equals(rhs.ProdLine))));
        }
        /// <summary>
        /// Standard override
        /// </summary>
        /// <returns>The hash code</returns>
        public override int GetHashCode() {
            return Name == null ? 0 : Name.GetHashCode();
        }

        /// <summary>
        /// Public interface for accessing member data
        /// </summary>
        public ProductLine ProdLine {
            // Every read returns a new ProductLine built from the stored one, so changes made to
            // the returned object do not reach this cross-section. The setter stores the given
            // reference as it is.
            get { return new ProductLine(this.prodLine); }
            set { prodLine = value; }
        }
    }
}
