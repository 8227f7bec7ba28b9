/*
 * Supplies localized text and logo images to the rest of the program through static properties.
 * Each string property asks a lazily created ResourceManager for the key matching its own name, in
 * the culture held by the shared static field culture, and each image property returns an image
 * from GeneralResources under the same name. GetString and GetEnumString find a property by name
 * through reflection. While they read it they put the requested culture into the shared field, so
 * the getter uses that culture, and afterwards they restore the previous value. GetEnumString
 * builds the property name from an enum's type and member name, and returns that name in
 * parentheses when no text comes back.
 */
namespace Midelor.Shared
{
    using MidelorResources.DesignFlexPro;
    using System;
    using System.Drawing;
    using System.Globalization;

    public partial class SharedResources
    {
        /// <summary>
        /// Culture passed to every ResourceManager lookup below, and read and written through
        /// resourceCulture. It starts as null. While it stays null, ResourceManager.GetString
        /// resolves text for the thread's CurrentUICulture. GetResourceString overwrites it for the
        /// length of one reflected property read, then sets it back.
        /// </summary>
        private static CultureInfo culture;

        /// <summary>
        /// Resolves the enum's text in whatever culture resourceCulture holds at the moment of the
        /// call, so a null shared culture means the current UI culture.
        /// </summary>
        public static string GetEnumString(Enum value)
        {
            return GetEnumString(value, resourceCulture);
        }

        /// <summary>
        /// Builds a new CultureInfo from a name such as "de-DE" on every call. An unknown name
        /// makes the CultureInfo constructor throw, and so does a null name, before any lookup
        /// happens.
        /// </summary>
        public static string GetEnumString(Enum value, string cultureName)
        {
            return GetEnumString(value, new CultureInfo(cultureName));
        }

        /// <summary>
        /// Maps an enum value to display text by building the key TypeName_MemberName and reading
        /// the property of that name. For a member Nm of an enum type named TorqueUnitType, the key
        /// is "TorqueUnitType_Nm", which matches the TorqueUnitType_Nm property further down. Its
        /// getter returns the ResourceManager text for that key in the given culture.
        /// </summary>
        public static string GetEnumString(Enum value, CultureInfo culture)
        {
            // Enum.ToString gives the member name for a defined single value. For an undefined
            // numeric value it gives digits, and for combined flags it gives a comma-separated
            // list such as "A, B". Neither form matches a property declared here, so such values
            // end in the parenthesized fallback below.
            string resourceID = value.GetType().Name + "_" + value.ToString();
            // Passes the culture on explicitly, so this lookup uses it even when it differs from
            // resourceCulture.
            string str2 = GetString(resourceID, culture);
            // The empty-string check sits beside Util.IsNull, so an empty resource entry is
            // handled like a missing key, a missing property or an image property: all of them
            // lead to the fallback text.
            if (Util.IsNull(str2) || (str2.Length == 0))
            {
                // Returns the raw key in parentheses so the caller always gets non-empty text. For
                // example, a member Pitch of a type named DiameterType has no exact match, because
                // the property is DiameterType_pitch, and comes back as "(DiameterType_Pitch)".
                str2 = "(" + resourceID + ")";
            }
            return str2;
        }

        /// <summary>
        /// Passes the shared culture unchanged, so the save, swap and restore inside
        /// GetResourceString leave the field exactly as it was.
        /// </summary>
        public static string GetString(string resourceID)
        {
            return GetResourceString(resourceID, culture);
        }

        /// <summary>
        /// Converts the name to a CultureInfo first, so it throws for an unknown or null name in
        /// the same way as the matching GetEnumString overload.
        /// </summary>
        public static string GetString(string resourceID, string cultureName)
        {
            return GetResourceString(resourceID, new CultureInfo(cultureName));
        }

        /// <summary>
        /// The parameter named culture hides the static field of the same name inside this method.
        /// The value passed on is the argument, not the shared setting.
        /// </summary>
        public static string GetString(string resourceID, CultureInfo culture)
        {
            return GetResourceString(resourceID, culture);
        }

        /// <summary>
        /// Returns the text of the public property named resourceID, evaluated under theCulture. It
        /// returns null when no such property exists or when the property does not return a string.
        /// Type.GetProperty matches names case-sensitively, so "PowerUnitType_KW" finds nothing
        /// while "PowerUnitType_kw" finds its property.
        /// </summary>
        private static string GetResourceString(string resourceID, CultureInfo theCulture)
        {
            // Stays null unless a matching string-valued property is found and read.
            string str = null;
            // Keeps the caller's shared culture so it can be put back after the reflected read.
            CultureInfo info = culture;
            // The string properties read resourceCulture instead of taking a parameter, so the
            // requested culture has to sit in the shared field while the getter runs. A null
            // theCulture makes the getter use the current UI culture.
            culture = theCulture;
            // Resolution goes by property name, so a resource key is reachable here only when a
            // public property of exactly that name exists; a new entry in the resource data alone
            // is not enough. GetProperty also finds resourceCulture itself, and the cast below
            // turns its CultureInfo value into null.
            System.Reflection.PropertyInfo property = typeof(SharedResources).GetProperty(resourceID);
            if (property != null)
            {
                // The properties are static, so the new instance is only an argument to the
                // reflection call and is ignored by the getter. The "as string" cast makes image
                // properties such as Midelor_Logo_Steel_Chevron_RGB come back as null, not as an
                // Image.
                str = property.GetValue(new SharedResources(), null) as string;
            }
            // Restores the previous culture so a one-off lookup in another culture does not change
            // the culture used by later property reads.
            culture = info;
            return str;
        }

        /// <summary>
        /// Public access to the shared culture. Setting it changes the language of every string
        /// property, and of the GetString and GetEnumString overloads without a culture argument,
        /// for all calls that follow. Setting null goes back to the thread's current UI culture.
        /// </summary>
        public static CultureInfo resourceCulture
        {
            get {return culture;}
            set { culture = value;}
        }

        /// <summary>
        /// Each image property returns the GeneralResources image of the same name. Because they
        /// are public properties too, GetString on one of these names finds the property but yields
        /// null.
        /// </summary>
        public static Image Midelor_Legacy_Chevron_Logo { get { return GeneralResources.Midelor_Legacy_Chevron_Logo; } }
        public static Image MIDELOR_Legacy_Medium_Black { get { return GeneralResources.MIDELOR_Legacy_Medium_Black; } }
        public static Image Midelor_Logo_Graphic_Arrow_small { get { return GeneralResources.Midelor_Logo_Graphic_Arrow_small; } }
        public static Image Midelor_Logo_Graphic_Arrow_smallbw { get { return GeneralResources.Midelor_Logo_Graphic_Arrow_smallbw; } }
        public static Image Midelor_Logo_Steel_Chevron_RGB { get { return GeneralResources.Midelor_Logo_Steel_Chevron_RGB; } }
        public static Image Midelor_Logo_White_Chevron_RGB { get { return GeneralResources.Midelor_Logo_White_Chevron_RGB; } }
        public static Image midelor_logo_mark_digital_black { get { return GeneralResources.midelor_logo_mark_digital_black; } }
        public static Image midelor_logo_minimum_size_75px_black { get { return GeneralResources.midelor_logo_minimum_size_75px_black; } }

        /// <summary>
        /// Created on first access and reused by every string property afterwards. The base name
        /// must match the manifest name of the embedded resources in this assembly. If it does not,
        /// the first GetString call throws MissingManifestResourceException instead of returning
        /// null.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManagerDesignFlexProResources
        {
            get {
                // The null check makes construction lazy, so loading the class does not touch the
                // resource data until a string is first requested.
                if ((resourceManDesignFlexProResources == null))
                {
                    // typeof(SharedResources).Assembly ties the lookup to the assembly containing
                    // this class, not to whichever assembly calls it. Satellite assemblies for
                    // other cultures are located relative to that assembly.
                    resourceManDesignFlexProResources = new System.Resources.ResourceManager("Midelor.Shared.MidelorResources.DesignFlexPro.DesignFlexProResources", typeof(SharedResources).Assembly);
                }
                return resourceManDesignFlexProResources;
            }
        }

        /// <summary>
        /// Backing field for ResourceManagerDesignFlexProResources, null until that property is
        /// first read.
        /// </summary>
        private static System.Resources.ResourceManager resourceManDesignFlexProResources;

        /// <summary>
        /// Every string property from here on follows one pattern: the key given to GetString
        /// equals the property's own name, and the culture is resourceCulture. Renaming a property
        /// without renaming its key string, or the reverse, breaks one of the two paths. GetString
        /// and GetEnumString go by the property name, while the getter goes by the string literal.
        /// </summary>
        public static string AirHandlingMessage
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AirHandlingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the requested culture's resources lack this key, ResourceManager falls back through
        /// the parent cultures to the neutral resources. It returns null only when no level holds
        /// the key.
        /// </summary>
        public static string Cancel
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CantDeleteFile
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CantDeleteFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CDInputMethod_ entries use the TypeName_MemberName form that GetEnumString builds. A
        /// member MinMax of an enum type named CDInputMethod therefore resolves to
        /// CDInputMethod_MinMax, and the suffix has to match the member name exactly, including
        /// case.
        /// </summary>
        public static string CDInputMethod_KnownDriveComponents
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CDInputMethod_KnownDriveComponents", resourceCulture);
            }
        }
        
        public static string CDInputMethod_MaxMinusTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CDInputMethod_MaxMinusTol", resourceCulture);
            }
        }
        
        public static string CDInputMethod_MinMax
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CDInputMethod_MinMax", resourceCulture);
            }
        }
        
        public static string CDInputMethod_MinPlusTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CDInputMethod_MinPlusTol", resourceCulture);
            }
        }
        
        public static string CDInputMethod_NomWithTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CDInputMethod_NomWithTol", resourceCulture);
            }
        }
        
        public static string ClickToEditMotor
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ClickToEditMotor", resourceCulture);
            }
        }
        
        /// <summary>
        /// A plain key with no underscore. GetEnumString always inserts an underscore between type
        /// and member, so it never produces this key; the text is read through the property or
        /// through GetString("Default").
        /// </summary>
        public static string Default
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Default", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DiameterType_ suffixes are lowercase. Matching is case-sensitive, so only enum
        /// members spelled in lowercase reach these four entries.
        /// </summary>
        public static string DiameterType_datum
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DiameterType_datum", resourceCulture);
            }
        }
        
        public static string DiameterType_outside
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DiameterType_outside", resourceCulture);
            }
        }
        
        public static string DiameterType_pitch
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DiameterType_pitch", resourceCulture);
            }
        }
        
        public static string DiameterType_teeth
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DiameterType_teeth", resourceCulture);
            }
        }
        
        public static string DIN
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DIN", resourceCulture);
            }
        }
        
        public static string Efficiency
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Efficiency", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each ElectricMotorStandardType_ key is resolved separately, so a translation missing for
        /// one member falls back to the neutral text without affecting the other two.
        /// </summary>
        public static string ElectricMotorStandardType_DinExternallyCooled
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ElectricMotorStandardType_DinExternallyCooled", resourceCulture);
            }
        }
        
        public static string ElectricMotorStandardType_DinInternallyCooled
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ElectricMotorStandardType_DinInternallyCooled", resourceCulture);
            }
        }
        
        public static string ElectricMotorStandardType_Nema
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ElectricMotorStandardType_Nema", resourceCulture);
            }
        }
        
        public static string SurveyFileExtensionFilter
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyFileExtensionFilter", resourceCulture);
            }
        }
        
        public static string FileReadError
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FileReadError", resourceCulture);
            }
        }
        
        public static string FileReadErrorTitle
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FileReadErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced with a null resourceCulture, for a member mm of an enum type named
        /// LengthUnitType: GetEnumString builds "LengthUnitType_mm", GetResourceString puts null
        /// into the shared field, and reflection reads this property. ResourceManager then resolves
        /// the key for the current UI culture, and the text is returned unchanged when it is
        /// non-empty.
        /// </summary>
        public static string LengthUnitType_inch
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LengthUnitType_inch", resourceCulture);
            }
        }
        
        public static string LengthUnitType_mm
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LengthUnitType_mm", resourceCulture);
            }
        }
        
        public static string LengthUnitType_ft
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LengthUnitType_ft", resourceCulture);
            }
        }
        
        public static string LengthUnitType_m
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LengthUnitType_m", resourceCulture);
            }
        }
        
        public static string Motor
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Motor", resourceCulture);
            }
        }
        
        public static string n_Frame
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("n_Frame", resourceCulture);
            }
        }
        
        public static string NEMA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NEMA", resourceCulture);
            }
        }
        
        public static string NewSurvey
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NewSurvey", resourceCulture);
            }
        }
        
        public static string NoneEntered
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoneEntered", resourceCulture);
            }
        }
        
        public static string OK
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("OK", resourceCulture);
            }
        }
        
        public static string PowerUnits
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnits", resourceCulture);
            }
        }
        
        public static string PowerUnitsDescription
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnitsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PowerUnitType_ keys are split around the TorqueUnitType_ group. Declaration order
        /// has no effect, because every lookup is by name.
        /// </summary>
        public static string PowerUnitType_hp
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnitType_hp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Mixed-case suffixes such as KgM, LbFt and LbIn must match the enum member's spelling
        /// character for character, or GetEnumString returns the parenthesized key.
        /// </summary>
        public static string TorqueUnitType_KgM
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorqueUnitType_KgM", resourceCulture);
            }
        }
        
        public static string TorqueUnitType_LbFt
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorqueUnitType_LbFt", resourceCulture);
            }
        }
        
        public static string TorqueUnitType_LbIn
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorqueUnitType_LbIn", resourceCulture);
            }
        }
        
        public static string TorqueUnitType_Nm
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorqueUnitType_Nm", resourceCulture);
            }
        }
        
        public static string PowerUnitType_kw
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnitType_kw", resourceCulture);
            }
        }

        public static string PowerUnitType_ps
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnitType_ps", resourceCulture);
            }
        }
        
        public static string PowerUnitType_W
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerUnitType_W", resourceCulture);
            }
        }
        
        public static string RPM
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RPM", resourceCulture);
            }
        }
        
        public static string SaveFile
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SaveFile", resourceCulture);
            }
        }
        
        public static string SaveTitle
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six SpeedInputMethod_ entries, four of which share a suffix with CDInputMethod_ entries.
        /// Each prefix is its own key set, so a translation of one does not fill in the other.
        /// </summary>
        public static string SpeedInputMethod_KnownSizes
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_KnownSizes", resourceCulture);
            }
        }
        
        public static string SpeedInputMethod_MaxMinusTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_MaxMinusTol", resourceCulture);
            }
        }
        
        public static string SpeedInputMethod_MinMax
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_MinMax", resourceCulture);
            }
        }
        
        public static string SpeedInputMethod_MinPlusTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_MinPlusTol", resourceCulture);
            }
        }
        
        public static string SpeedInputMethod_NomWithTol
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_NomWithTol", resourceCulture);
            }
        }
        
        public static string SpeedInputMethod_Ratio
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedInputMethod_Ratio", resourceCulture);
            }
        }
        
        public static string Unspecified
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Unspecified", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here it returns the stored text as it is, and applies no formatting to
        /// it.
        /// </summary>
        public static string ValidationWarningPercent
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ValidationWarningPercent", resourceCulture);
            }
        }
        
        public static string ValidationWarningPositiveNumber
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ValidationWarningPositiveNumber", resourceCulture);
            }
        }
        
        public static string ValidationWarningRequiredField
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ValidationWarningRequiredField", resourceCulture);
            }
        }
        
        /// <summary>
        /// The message and its title are separate keys with separate entries per culture. One can
        /// fall back to the neutral text while the other is translated.
        /// </summary>
        public static string Warn_SettingSpeedWithKnownPulleys
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Warn_SettingSpeedWithKnownPulleys", resourceCulture);
            }
        }
        
        public static string WarnTitle_SettingSpeedWithKnownPulleys
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("WarnTitle_SettingSpeedWithKnownPulleys", resourceCulture);
            }
        }

        /// <summary>
        /// The State_ entries are not in strict alphabetical order; for example State_XX sits
        /// between State_NY and State_NF. Position does not matter. A new entry needs a property
        /// and a resource key with the same name, and GetEnumString then reaches it for a matching
        /// member of an enum type named State.
        /// </summary>
        public static string State_AB
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_AB", resourceCulture);
            }
        }

        public static string State_AK
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_AK", resourceCulture);
            }
        }
        
        public static string State_AL
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_AL", resourceCulture);
            }
        }

        public static string State_AR
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_AR", resourceCulture);
            }
        }
        
        public static string State_AZ
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_AZ", resourceCulture);
            }
        }
        
        public static string State_BC
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_BC", resourceCulture);
            }
        }
        
        public static string State_CA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_CA", resourceCulture);
            }
        }
        
        public static string State_CO
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_CO", resourceCulture);
            }
        }

        public static string State_CT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_CT", resourceCulture);
            }
        }
        
        public static string State_DC
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_DC", resourceCulture);
            }
        }
        
        public static string State_DE
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_DE", resourceCulture);
            }
        }
        
        public static string State_FL
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_FL", resourceCulture);
            }
        }
        
        public static string State_GA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_GA", resourceCulture);
            }
        }
        
        public static string State_HI
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_HI", resourceCulture);
            }
        }
        
        public static string State_IA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_IA", resourceCulture);
            }
        }
        
        public static string State_ID
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_ID", resourceCulture);
            }
        }
        
        public static string State_IL
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_IL", resourceCulture);
            }
        }
        
        public static string State_IN
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_IN", resourceCulture);
            }
        }

        public static string State_KS
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_KS", resourceCulture);
            }
        }
        
        public static string State_KY
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_KY", resourceCulture);
            }
        }
        
        public static string State_LA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_LA", resourceCulture);
            }
        }
        
        public static string State_MA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MA", resourceCulture);
            }
        }
        
        public static string State_MB
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MB", resourceCulture);
            }
        }
        
        public static string State_MD
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MD", resourceCulture);
            }
        }
        
        public static string State_ME
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_ME", resourceCulture);
            }
        }
        
        public static string State_MI
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MI", resourceCulture);
            }
        }
        
        public static string State_MN
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MN", resourceCulture);
            }
        }
        
        public static string State_MO
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MO", resourceCulture);
            }
        }
        
        public static string State_MS
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MS", resourceCulture);
            }
        }
        
        public static string State_MT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_MT", resourceCulture);
            }
        }

        public static string State_NB
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NB", resourceCulture);
            }
        }

        public static string State_NE
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NE", resourceCulture);
            }
        }

        public static string State_NH
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NH", resourceCulture);
            }
        }
        
        public static string State_NJ
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NJ", resourceCulture);
            }
        }
        
        public static string State_NM
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NM", resourceCulture);
            }
        }
        
        public static string State_NV
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NV", resourceCulture);
            }
        }
        
        public static string State_NY
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NY", resourceCulture);
            }
        }
        
        public static string State_XX
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_XX", resourceCulture);
            }
        }
        
        public static string State_NF
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NF", resourceCulture);
            }
        }
        
        public static string State_NC
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NC", resourceCulture);
            }
        }
        
        public static string State_ND
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_ND", resourceCulture);
            }
        }
        
        public static string State_NT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NT", resourceCulture);
            }
        }
        
        public static string State_NS
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_NS", resourceCulture);
            }
        }
        
        public static string State_OH
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_OH", resourceCulture);
            }
        }
        
        public static string State_OK
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_OK", resourceCulture);
            }
        }
        
        public static string State_ON
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_ON", resourceCulture);
            }
        }
        
        public static string State_OR
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_OR", resourceCulture);
            }
        }
        
        public static string State_PA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_PA", resourceCulture);
            }
        }
        
        public static string State_PE
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_PE", resourceCulture);
            }
        }
        
        public static string State_QC
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_QC", resourceCulture);
            }
        }
        
        public static string State_RI
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_RI", resourceCulture);
            }
        }
        
        public static string State_SK
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_SK", resourceCulture);
            }
        }
        
        public static string State_SC
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_SC", resourceCulture);
            }
        }
        
        public static string State_SD
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_SD", resourceCulture);
            }
        }
        
        public static string State_TN
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_TN", resourceCulture);
            }
        }
        
        public static string State_TX
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_TX", resourceCulture);
            }
        }
        
        public static string State_UT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_UT", resourceCulture);
            }
        }
        
        public static string State_VA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_VA", resourceCulture);
            }
        }
        
        public static string State_VT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_VT", resourceCulture);
            }
        }
        
        public static string State_WA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_WA", resourceCulture);
            }
        }
        
        public static string State_WI
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_WI", resourceCulture);
            }
        }
        
        public static string State_WV
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_WV", resourceCulture);
            }
        }
        
        public static string State_WY
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_WY", resourceCulture);
            }
        }
        
        public static string State_YT
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("State_YT", resourceCulture);
            }
        }
        
        public static string ACHE_Sprockets 
        {
            get 
            {
                return ResourceManagerDesignFlexProResources.GetString("ACHE_Sprockets", resourceCulture);
            }
        }

        /// <summary>
        /// The Material_ suffixes NP, SS and Std are matched exactly, so a member spelled STD would
        /// come back as "(Material_STD)".
        /// </summary>
        public static string Material_NP
        {
            get 
            {
                return ResourceManagerDesignFlexProResources.GetString("Material_NP", resourceCulture);
            }
        }
        
        public static string Material_SS 
        {
            get 
            {
                return ResourceManagerDesignFlexProResources.GetString("Material_SS", resourceCulture);
            }
        }

        public static string Material_Std 
        {
            get 
            {
                return ResourceManagerDesignFlexProResources.GetString("Material_Std", resourceCulture);
            }
        }

        /// <summary>
        /// GetEnumString builds its key as the type name, one underscore and the member name. A key
        /// such as BushingType_MPB_Long is therefore reachable that way only if an enum type named
        /// BushingType has a member spelled MPB_Long. Otherwise the text is read through the
        /// property or GetString.
        /// </summary>
        public static string BushingType_MPB_Long {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_MPB_Long", resourceCulture);
            }
        }
        
        public static string BushingType_TL_Long {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_TL_Long", resourceCulture);
            }
        }
        
        public static string BushingType_QD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_QD", resourceCulture);
            }
        }

        public static string BushingType_MPB_Abbrev {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_MPB_Abbrev", resourceCulture);
            }
        }
        
        public static string BushingType_TL_Abbrev {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_TL_Abbrev", resourceCulture);
            }
        }
        
        public static string BushingType_NoMPB {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingType_NoMPB", resourceCulture);
            }
        }

        /// <summary>
        /// After the first lookup in a culture, ResourceManager keeps that culture's resource set
        /// cached. Calling these getters often does not reload the resource data.
        /// </summary>
        public static string ForceUnitType_lbf
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ForceUnitType_lbf", resourceCulture);
            }
        }

        public static string ForceUnitType_N
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ForceUnitType_N", resourceCulture);
            }
        }
        
        /// <summary>
        /// SpeedUnitType_ and SpeedInputMethod_ are separate prefixes; GetEnumString chooses
        /// between them only by the enum value's type name.
        /// </summary>
        public static string SpeedUnitType_MetersPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_MetersPerSec", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_FeetPerMin
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_FeetPerMin", resourceCulture);
            }
        }

        public static string SpeedUnitType_FeetPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_FeetPerSec", resourceCulture);
            }
        }

        /// <summary>
        /// The DriveCriticalFlag_, DriveNonCriticalFlag_ and DriveNoteFlag_ keys follow the
        /// enum-name form. An enum value that combines several members prints as a comma-separated
        /// list and reaches the parenthesized fallback. Text for each member comes from looking up
        /// single members one at a time.
        /// </summary>
        public static string DriveCriticalFlag_Over6500
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_Over6500", resourceCulture);
            }
        }

        public static string DriveCriticalFlag_WayOverdesigned
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_WayOverdesigned", resourceCulture);
            }
        }

        public static string DriveCriticalFlag_SBFlangesIntersect
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_SBFlangesIntersect", resourceCulture);
            }
        }

        public static string DriveCriticalFlag_PulleyIntersect
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_PulleyIntersect", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_NemaViolation
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_NemaViolation", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_NoTakeup
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_NoTakeup", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_SBNeedOneFlange
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_SBNeedOneFlange", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_TooOverdesigned
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_TooOverdesigned", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_PulleysMayIntersect
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_PulleysMayIntersect", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_PastGrayRPM
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_PastGrayRPM", resourceCulture);
            }
        }

        public static string DriveNonCriticalFlag_Underdesigned
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_Underdesigned", resourceCulture);
            }
        }

        /// <summary>
        /// The DriveNoteFlag_ keys continue further down, from DriveNoteFlag_NonStdPowerBand
        /// onward, after unrelated entries. Both runs share one prefix as far as GetEnumString is
        /// concerned.
        /// </summary>
        public static string DriveNoteFlag_NonNemaDrive
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NonNemaDrive", resourceCulture);
            }
        }

        public static string DriveNoteFlag_SpecialOrder
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_SpecialOrder", resourceCulture);
            }
        }

        public static string DriveNoteFlag_BeltHeavy
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_BeltHeavy", resourceCulture);
            }
        }

        public static string DriveNoteFlag_Overdesigned
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_Overdesigned", resourceCulture);
            }
        }

        public static string DriveNoteFlag_Noisy
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_Noisy", resourceCulture);
            }
        }

        public static string DriveNoteFlag_MatchedBelts
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_MatchedBelts", resourceCulture);
            }
        }

        public static string DriveNoteFlag_UnderDHP
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_UnderDHP", resourceCulture);
            }
        }

        public static string DriveNoteFlag_NonNEMAUnderNEMA
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NonNEMAUnderNEMA", resourceCulture);
            }
        }

        public static string frmUserMain_NotLoggedInMsg
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserMain_NotLoggedInMsg", resourceCulture);
            }
        }

        public static string frmUserMain_AddNewUser
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserMain_AddNewUser", resourceCulture);
            }
        }

        public static string frmUserMain_UserAlreadyExists
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserMain_UserAlreadyExists", resourceCulture);
            }
        }

        public static string frmUserMain_UserAlreadyExistsTitle
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserMain_UserAlreadyExistsTitle", resourceCulture);
            }
        }

        public static string frmUserEdit_Title
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_Title", resourceCulture);
            }
        }

        public static string frmUserEdit_TitleNew
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_TitleNew", resourceCulture);
            }
        }

        /// <summary>
        /// Another key without an underscore, reachable only through the property or GetString by
        /// name.
        /// </summary>
        public static string cmdSave
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("cmdSave", resourceCulture);
            }
        }

        public static string SortCriteria_NoiseFrequency
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_NoiseFrequency", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as one string however long the stored text is. The getter does no trimming or
        /// formatting.
        /// </summary>
        public static string Web_Design_Disclaimer
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Web_Design_Disclaimer", resourceCulture);
            }

        }

        public static string RangeOfValues
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RangeOfValues", resourceCulture);
            }
        }

        /// <summary>
        /// The ProductMarkets_ keys resolve like the others. A value without any entry yields null
        /// from the property and the parenthesized key from GetEnumString.
        /// </summary>
        public static string ProductMarkets_Texrope
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProductMarkets_Texrope", resourceCulture);
            }
        }

        public static string ProductMarkets_Unlaub
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProductMarkets_Unlaub", resourceCulture);
            }
        }

        public static string ProductMarkets_Asia
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProductMarkets_Asia", resourceCulture);
            }
        }

        /// <summary>
        /// When read directly, a key missing from every resource level comes back as null. Only
        /// GetEnumString substitutes the parenthesized key.
        /// </summary>
        public static string DriveCriticalFlag_HPUnknown
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_HPUnknown", resourceCulture);
            }
        }

        public static string DriveCriticalFlag_DRBushingTorqueExceeded
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_DRBushingTorqueExceeded", resourceCulture);
            }
        }

        public static string DriveCriticalFlag_DNBushingTorqueExceeded
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_DNBushingTorqueExceeded", resourceCulture);
            }
        }

        public static string DriveNoteFlag_NonStdPowerBand
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NonStdPowerBand", resourceCulture);
            }
        }

        public static string DriveNoteFlag_LoSpdHiSF
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_LoSpdHiSF", resourceCulture);
            }
        }

        public static string DriveNoteFlag_LoSpdSFTable
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_LoSpdSFTable", resourceCulture);
            }
        }

        public static string DriveNoteFlag_SFLessThanOne
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_SFLessThanOne", resourceCulture);
            }
        }

        /// <summary>
        /// Adding a string takes a resource entry and a property here with the identical name.
        /// Without the property, GetString and GetEnumString cannot find the text even though the
        /// ResourceManager holds it.
        /// </summary>
        public static string DriveNoteFlag_ManualSF
        {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_ManualSF", resourceCulture);
            }
        }
    }
}
