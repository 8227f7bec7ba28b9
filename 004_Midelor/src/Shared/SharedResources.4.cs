/*
 * Exposes text entries as static read-only string properties. Each one calls
 * ResourceManagerDesignFlexProResources.GetString with one fixed key and the shared
 * resourceCulture field. No property caches its result, so every read does a fresh lookup and
 * reflects whatever resourceCulture holds at that moment. The entries cover drive and pulley flag
 * messages, angle and stiffness unit labels, report captions, hour captions and user flag names.
 * After the class, UserTypeList derives from EnumList and only sets its list name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Drawing.Printing;


namespace Midelor.Shared
{
    public partial class SharedResources
    {

        /// <summary>
        ///   Looks up a localized string similar to Minimum Required Output Torque not met by this drive..
        /// </summary>
        public static string DnNonCriticalFlag_MTOMinReqd
        {
            // Each getter below has the same shape: one lookup, no fallback text and no
            // formatting, so whatever the lookup yields goes straight to the caller.
            get
            {
                // The key literal must equal the stored entry name exactly. Renaming the property
                // leaves the key unchanged, so the two are edited together when either one moves.
                return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_MTOMinReqd", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Company Email address has changed. You have to verify your Email address to use the system!
        /// </summary>
        public static string WarningUserEmailChanged
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("WarningUserEmailChanged", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized string similar to Smaller Pulley must have a flange .
        /// </summary>
        public static string DriveCriticalFlag_SmallerPulleyMustHaveFlange
        {
            get
            {
                // The critical and non-critical narrowness messages are stored under distinct keys
                // below, so their wording can differ per culture. Choose the property that matches
                // the flag severity.
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_SmallerPulleyMustHaveFlange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smaller Pulley must be narrower.
        /// </summary>
        public static string DriveCriticalFlag_SmallerPulleyMustBeNarrower
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_SmallerPulleyMustBeNarrower", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized string similar to Smaller Pulley should be narrower.
        /// </summary>
        public static string DriveNonCriticalFlag_SmallerPulleyMustBeNarrower
        {
            get
            {
                // Differs from the critical property above only by the NonCritical prefix in its
                // key. Mixing the two up shows the wrong severity text with no error raised.
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_SmallerPulleyMustBeNarrower", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized string similar to rad.
        /// </summary>
        public static string AngleUnitType_rad
        {
            get
            {
                // Only the unit label is looked up here; no value is converted between radians and
                // degrees.
                return ResourceManagerDesignFlexProResources.GetString("AngleUnitType_rad", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to "deg".
        /// </summary>
        public static string AngleUnitType_deg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AngleUnitType_deg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Belt not designed for dynamic drive below {0} RPM..
        /// </summary>
        public static string BeltMinRPMMessage
        {
            get
            {
                // The summary shows a {0} placeholder, so the caller passes this text to
                // string.Format with the RPM figure. Shown unformatted, it prints the braces.
                return ResourceManagerDesignFlexProResources.GetString("BeltMinRPMMessage", resourceCulture);
            }
        }

        public static string StandardDeflectionValue
        {
            get
            {
                // Like every entry here, this comes back as a string, so a caller needing a number
                // must parse it itself.
                return ResourceManagerDesignFlexProResources.GetString("StandardDeflectionValue", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Standard World Deflection (N/linear-in).
        /// </summary>
        public static string StandardDeflectionValueDescription
        {
            // Supplies the label shown with StandardDeflectionValue, so the two keys are kept in
            // step when either is renamed.
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("StandardDeflectionValueDescription", resourceCulture);
            }
        }

        /// <summary>
        /// Terms of Sale
        /// </summary>
        public static string TermsOfSale
        {
            get
            {
                // The report captions from TermsOfSale through SeeNotesAtEnd are independent keys.
                // Adding another caption means adding both a resource entry and a matching
                // property in this shape.
                return ResourceManagerDesignFlexProResources.GetString("TermsOfSale", resourceCulture);
            }
        }

        /// <summary>
        /// Midelor Confidential
        /// </summary>
        public static string MidelorConfidential
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MidelorConfidential", resourceCulture);
            }
        }

        /// <summary>
        /// Download Printout
        /// </summary>
        public static string DownloadPrintout
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("DownloadPrintout", resourceCulture);
            }
        }

        /// <summary>
        /// Show License Agreement
        /// </summary>
        public static string ShowLicenseAgreement
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ShowLicenseAgreement", resourceCulture);
            }
        }

        /// <summary>
        /// See Notes At End Of Report
        /// </summary>
        public static string SeeNotesAtEnd
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SeeNotesAtEnd", resourceCulture);
            }
        }


        /// <summary>
        /// Multiple Groove if Grabon Helical Insert is ordered
        /// </summary>
        public static string DriveNoteFlag_GBOHLMsg
        {
            get
            {
                // The key ends in GBOHLMsg exactly as written here; that string, not the summary
                // text, is what locates the entry.
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_GBOHLMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GT4 Green buss bar.
        /// </summary>
        public static string DriveNoteFlag_GT4NotAvailable
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_GT4NotAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Torque At Bushing.
        /// </summary>
        public static string TorqueAtBushing
        {
            get
            {
                // TorqueAtBushing and MaxBushingTorque read separate keys, so each caption can be
                // translated on its own.
                return ResourceManagerDesignFlexProResources.GetString("TorqueAtBushing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max Bushing Torque.
        /// </summary>
        public static string MaxBushingTorque
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxBushingTorque", resourceCulture);
            }
        }


        public static string xNone
        {
            get
            {
                // Lookup uses this literal with its leading x unchanged.
                return ResourceManagerDesignFlexProResources.GetString("xNone", resourceCulture);
            }
        }

        public static string s6000Hours
        {
            get
            {
                // The hour figure exists only in the key and the caption text. Nothing here turns
                // it into a number, so code comparing durations needs its own values.
                return ResourceManagerDesignFlexProResources.GetString("s6000Hours", resourceCulture);
            }
        }

        public static string s12000Hours
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("s12000Hours", resourceCulture);
            }
        }

        public static string UnitScheme_ReadOnlyUnitsDescription
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_ReadOnlyUnitsDescription", resourceCulture);
            }
        }

        public static string LinearStiffnessUnitType_lbfpermm
        {
            get
            {
                // The two stiffness labels differ only in force unit. Nothing here picks one, so
                // the caller chooses the key that matches the active unit scheme.
                return ResourceManagerDesignFlexProResources.GetString("LinearStiffnessUnitType_lbfpermm", resourceCulture);
            }
        }

        public static string LinearStiffnessUnitType_Npermm
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("LinearStiffnessUnitType_Npermm", resourceCulture);
            }
        }

        public static string UserFlags_Standard
        {
            get
            {
                // Each UserFlags_ property from here to the end of the class returns the caption
                // for one user flag, read with the same culture as the other entries.
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_Standard", resourceCulture);
            }
        }

        public static string UserFlags_BatchProcessing
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_BatchProcessing", resourceCulture);
            }
        }

        public static string UserFlags_PA
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_PA", resourceCulture);
            }
        }

        public static string UserFlags_DiagPA
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_DiagPA", resourceCulture);
            }
        }

        public static string UserFlags_UnlimitedDeveloper
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_UnlimitedDeveloper", resourceCulture);
            }
        }

        public static string UserFlags_UserShiske
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_UserShiske", resourceCulture);
            }
        }

        public static string UserFlags_UserWhiskey
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_UserWhiskey", resourceCulture);
            }
        }

        public static string UserFlags_UserVodka
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_UserVodka", resourceCulture);
            }
        }

        public static string UserFlags_AllUnlocked
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_AllUnlocked", resourceCulture);
            }
        }

        public static string UserFlags_DesignOptions
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_DesignOptions", resourceCulture);
            }
        }

        public static string UserFlags_print_ODR
        {
            get
            {
                // The key mixes case as print_ODR and must be given exactly as stored.
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_print_ODR", resourceCulture);
            }
        }

        public static string UserFlags_Dyn
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_Dyn", resourceCulture);
            }
        }

        public static string UserFlags_AdvDiag
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_AdvDiag", resourceCulture);
            }
        }

        public static string UserFlags_Mach
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_Mach", resourceCulture);
            }
        }

        public static string UserFlags_CostEng
        {
            get
            {
                // Last lookup in the class; a new entry added after it follows the same getter
                // shape with its own key.
                return ResourceManagerDesignFlexProResources.GetString("UserFlags_CostEng", resourceCulture);
            }
        }
    }
    /// <summary>
    /// Serializable lets runtime formatters persist instances, so any field added to this type also
    /// becomes part of its serialized form.
    /// </summary>
    [Serializable]
    public class UserTypeList : EnumList
    {
        public UserTypeList()
        {
            // The constructor only assigns the class's own name to the inherited listName; it adds
            // no entries itself.
            listName = "UserTypeList";
        }

    }
}
