/*
 * Supplies localized display text for the drive design tool as static read-only string properties
 * on the partial SharedResources class. The text covers drive-note flags, paired Dr and Dn
 * critical and non-critical flag messages, note items, option labels, form captions, dialog texts
 * and message-box texts. Each getter passes a fixed key and the shared resourceCulture field to
 * GetString on ResourceManagerDesignFlexProResources. Those two static members are therefore the
 * only inputs any property here reads. No result is cached, so every read is a fresh lookup, and a
 * change to resourceCulture shows up on the next read of any property. The region and group
 * comments only sort the keys for readers and change nothing at run time.
 */
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Data;

namespace Midelor.Shared
{
    #region RegionalInformation

    public partial class SharedResources
    {
        #region DesignFlexPro
        // General
        public static string DriveNoteFlag_BeltLengthUserEntered { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_BeltLengthUserEntered", resourceCulture); } }
        /// <summary>
        /// Each getter's key literal repeats its property name exactly. Here
        /// DriveNoteFlag_BeltWidthUserEntered is both the member name and the lookup key. Renaming
        /// the property alone leaves the lookup unchanged. Editing only the literal makes the
        /// getter ask for a different entry, which the resource set must then hold. The compiler
        /// checks neither side of that match.
        /// </summary>
        public static string DriveNoteFlag_BeltWidthUserEntered { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_BeltWidthUserEntered", resourceCulture); } }
        /// <summary>
        /// The getter calls GetString on every access and stores nothing. The text returned for a
        /// manually selected drive therefore follows resourceCulture as it stands at the moment of
        /// the read. A caller that keeps the returned string keeps the text of whatever culture was
        /// in force when it read it.
        /// </summary>
        public static string DriveNoteFlag_ManuallySelectedDrive { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_ManuallySelectedDrive", resourceCulture); } }
        /// <summary>
        /// ManuallySlctDriveLowHP is its own entry, separate from ManuallySelectedDrive on the line
        /// above. The shortened spelling inside the key is part of the lookup string. The resource
        /// set must carry it exactly as typed, not under the longer spelling.
        /// </summary>
        public static string DriveNoteFlag_ManuallySlctDriveLowHP { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_ManuallySlctDriveLowHP", resourceCulture); } }
        public static string DriveNoteFlag_SBNeedTwoFlange { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_SBNeedTwoFlange", resourceCulture); } }
        public static string DriveNoteFlag_SBDROverRPM { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_SBDROverRPM", resourceCulture); } }
        public static string DriveNoteFlag_VBUsePowerBand { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_VBUsePowerBand", resourceCulture); } }
        /// <summary>
        /// Adding a new drive note takes two steps: declare a property in this pattern, and add a
        /// resource entry under the same key. Declaration order inside the class has no effect on
        /// the lookup.
        /// </summary>
        public static string DriveNoteFlag_SavedOldVersion { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_SavedOldVersion", resourceCulture); } }
        public static string DriveNoteFlag_LoSpdSFNotUsed { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_LoSpdSFNotUsed", resourceCulture); } }
        public static string DriveNoteFlag_EnergySavingsNote { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_EnergySavingsNote", resourceCulture); } }
        public static string DriveNoteFlag_PolyFlexNote { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_PolyFlexNote", resourceCulture); } }
        public static string DriveNoteFlag_MinTenUsed { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_MinTenUsed", resourceCulture); } }
        /// <summary>
        /// Each property makes one independent lookup, and no property calls another. A missing or
        /// renamed resource entry therefore affects only the single getter that names it, never its
        /// neighbours.
        /// </summary>
        public static string DriveNoteFlag_NoInstall { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NoInstall", resourceCulture); } }


        /// <summary>
        /// The letter case in MisMatchedBushings, including the capital M after Mis, is part of the
        /// key passed to GetString.
        /// </summary>
        public static string DriveNoteFlag_MisMatchedBushings { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_MisMatchedBushings", resourceCulture); } }

        /// <summary>
        /// NonACHEBelt and NonACHEBeltWithACHESpkt below are two separate keys. Nothing in these
        /// getters falls back from the longer key to the shorter one, so each needs its own
        /// resource entry.
        /// </summary>
        public static string DriveNoteFlag_NonACHEBelt { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NonACHEBelt", resourceCulture); } }
        public static string DriveNoteFlag_PredatorTorqueOverload { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_PredatorTorqueOverload", resourceCulture); } }
        /// <summary>
        /// UserRequestedNonPwrBand and VBUsePowerBand in the group above are separate entries. They
        /// are read through different properties, and neither getter depends on the other.
        /// </summary>
        public static string DriveNoteFlag_UserRequestedNonPwrBand { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_UserRequestedNonPwrBand", resourceCulture); } }
        public static string DriveNoteFlag_NonACHEBeltWithACHESpkt { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NonACHEBeltWithACHESpkt", resourceCulture); } }

        /// <summary>
        /// NotRequestedWidth closes the general drive-note group. The flag groups that follow use
        /// the same getter shape but their own key prefixes.
        /// </summary>
        public static string DriveNoteFlag_NotRequestedWidth { get { return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NotRequestedWidth", resourceCulture); } }

        // DR critical flags
        public static string DrCriticalFlag_TooSmallForXsect { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_TooSmallForXsect", resourceCulture); } }
        /// <summary>
        /// The seven Dr critical keys match the seven Dn critical keys in the next group one for
        /// one by suffix; only the prefix differs. No member here turns a suffix into a prefixed
        /// key, so a caller chooses between the two sets by naming the property itself.
        /// </summary>
        public static string DrCriticalFlag_ShaftTooShort { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_ShaftTooShort", resourceCulture); } }
        public static string DrCriticalFlag_WrongBush { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_WrongBush", resourceCulture); } }
        /// <summary>
        /// The extra spaces after the property name here are layout only. The key passed is exactly
        /// DrCriticalFlag_Diameter, with no padding, so aligning the columns never changes a
        /// lookup.
        /// </summary>
        public static string DrCriticalFlag_Diameter  { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_Diameter", resourceCulture); } }
        public static string DrCriticalFlag_Wider     { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_Wider", resourceCulture); } }
        public static string DrCriticalFlag_ShaftTooBig    { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_ShaftTooBig", resourceCulture); } }
        /// <summary>
        /// ShaftTooBig and ShaftTooSmall are two separate entries rather than one text with a
        /// direction filled in. No arguments are passed alongside the key.
        /// </summary>
        public static string DrCriticalFlag_ShaftTooSmall  { get { return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_ShaftTooSmall", resourceCulture); } }

        // DN critical flags
        public static string DnCriticalFlag_TooSmallForXsect { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_TooSmallForXsect", resourceCulture); } }
        /// <summary>
        /// The Dn critical keys repeat the Dr suffixes in the same order: TooSmallForXsect,
        /// ShaftTooShort, WrongBush, Diameter, Wider, ShaftTooBig, ShaftTooSmall. A critical flag
        /// added to one prefix without the other breaks that one-for-one match.
        /// </summary>
        public static string DnCriticalFlag_ShaftTooShort { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_ShaftTooShort", resourceCulture); } }
        public static string DnCriticalFlag_WrongBush { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_WrongBush", resourceCulture); } }
        public static string DnCriticalFlag_Diameter { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_Diameter", resourceCulture); } }
        public static string DnCriticalFlag_Wider { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_Wider", resourceCulture); } }
        public static string DnCriticalFlag_ShaftTooBig { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_ShaftTooBig", resourceCulture); } }
        /// <summary>
        /// ShaftTooSmall ends the Dn critical set, which has the same seven members as the Dr set.
        /// </summary>
        public static string DnCriticalFlag_ShaftTooSmall { get { return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_ShaftTooSmall", resourceCulture); } }

        // DR non-critical flags
        public static string DrNonCriticalFlag_RequiresBoring { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_RequiresBoring", resourceCulture); } }
        /// <summary>
        /// The Dr non-critical group has nineteen keys, and the Dn non-critical group repeats all
        /// nineteen suffixes in the same order. Adding or removing a suffix on one side keeps the
        /// mirror only if the other side gets the same change.
        /// </summary>
        public static string DrNonCriticalFlag_SpecialOrder { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_SpecialOrder", resourceCulture); } }
        public static string DrNonCriticalFlag_ShallowKeyway{ get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_ShallowKeyway", resourceCulture); } }
        public static string DrNonCriticalFlag_NoKeyway { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NoKeyway", resourceCulture); } }
        public static string DrNonCriticalFlag_Heavy { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_Heavy", resourceCulture); } }
        /// <summary>
        /// WiderThanBelt is a non-critical key and is distinct from the critical Wider key above.
        /// The two are separate entries read through separate properties.
        /// </summary>
        public static string DrNonCriticalFlag_WiderThanBelt { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_WiderThanBelt", resourceCulture); } }

        /// <summary>
        /// The blank line before this entry is spacing only. MPBShaftSizeWarning belongs to the
        /// same Dr non-critical set and uses the same lookup as the entries above it.
        /// </summary>
        public static string DrNonCriticalFlag_MPBShaftSizeWarning { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_MPBShaftSizeWarning", resourceCulture); } }
        public static string DrNonCriticalFlag_NonStockUserEntered { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonStockUserEntered", resourceCulture); } }
        public static string DrNonCriticalFlag_BushingLargerThanShaft { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_BushingLargerThanShaft", resourceCulture); } }
        public static string DrNonCriticalFlag_PulleyFixed { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_PulleyFixed", resourceCulture); } }
        public static string DrNonCriticalFlag_NonACHEPulley { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonACHEPulley", resourceCulture); } }
        /// <summary>
        /// NonCorrosionResistant, NonSS and NonNP are three independent keys. Choosing which one
        /// applies is up to the caller, because the getters only return text.
        /// </summary>
        public static string DrNonCriticalFlag_NonCorrosionResistant { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonCorrosionResistant", resourceCulture); } }
        public static string DrNonCriticalFlag_NonSS { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonSS", resourceCulture); } }
        public static string DrNonCriticalFlag_NonNP { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonNP", resourceCulture); } }
        /// <summary>
        /// The Bushing-suffixed keys from here on are separate entries from the pulley-level keys
        /// of similar names. For example, NonSS and NonSSBushing are two lookups, and each needs
        /// its own resource text.
        /// </summary>
        public static string DrNonCriticalFlag_SpecialOrderBushing { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_SpecialOrderBushing", resourceCulture); } }
        public static string DrNonCriticalFlag_NonSSBushing { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonSSBushing", resourceCulture); } }
        public static string DrNonCriticalFlag_NonNPBushing { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonNPBushing", resourceCulture); } }
        /// <summary>
        /// NonSSorNPBushing is a single stored entry and is not built from NonSSBushing and
        /// NonNPBushing. No string joining happens in these getters.
        /// </summary>
        public static string DrNonCriticalFlag_NonSSorNPBushing { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonSSorNPBushing", resourceCulture); } }
        public static string DrNonCriticalFlag_NonMetricBushing { get { return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_NonMetricBushing", resourceCulture); } }
        // DN non-critical flags
        public static string DnNonCriticalFlag_RequiresBoring { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_RequiresBoring", resourceCulture); } }
        /// <summary>
        /// The Dn non-critical group mirrors the Dr set entry for entry, starting from
        /// RequiresBoring. A change to any Dr non-critical key name leaves the Dn key untouched
        /// unless both are edited.
        /// </summary>
        public static string DnNonCriticalFlag_SpecialOrder { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_SpecialOrder", resourceCulture); } }
        public static string DnNonCriticalFlag_ShallowKeyway { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_ShallowKeyway", resourceCulture); } }
        public static string DnNonCriticalFlag_NoKeyway { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NoKeyway", resourceCulture); } }
        public static string DnNonCriticalFlag_Heavy { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_Heavy", resourceCulture); } }
        public static string DnNonCriticalFlag_WiderThanBelt { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_WiderThanBelt", resourceCulture); } }

        public static string DnNonCriticalFlag_MPBShaftSizeWarning { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_MPBShaftSizeWarning", resourceCulture); } }
        public static string DnNonCriticalFlag_NonStockUserEntered { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonStockUserEntered", resourceCulture); } }
        /// <summary>
        /// BushingLargerThanShaft keeps the same position in the Dn set as in the Dr set. This
        /// makes it easy to check the two groups side by side line by line.
        /// </summary>
        public static string DnNonCriticalFlag_BushingLargerThanShaft { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_BushingLargerThanShaft", resourceCulture); } }
        public static string DnNonCriticalFlag_PulleyFixed { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_PulleyFixed", resourceCulture); } }
        public static string DnNonCriticalFlag_NonACHEPulley { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonACHEPulley", resourceCulture); } }
        public static string DnNonCriticalFlag_NonCorrosionResistant { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonCorrosionResistant", resourceCulture); } }
        public static string DnNonCriticalFlag_NonSS { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonSS", resourceCulture); } }
        public static string DnNonCriticalFlag_NonNP { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonNP", resourceCulture); } }
        public static string DnNonCriticalFlag_SpecialOrderBushing { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_SpecialOrderBushing", resourceCulture); } }
        public static string DnNonCriticalFlag_NonSSBushing { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonSSBushing", resourceCulture); } }
        public static string DnNonCriticalFlag_NonNPBushing { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonNPBushing", resourceCulture); } }
        public static string DnNonCriticalFlag_NonSSorNPBushing { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonSSorNPBushing", resourceCulture); } }
        /// <summary>
        /// NonMetricBushing is the nineteenth and last Dn non-critical key, matching the last Dr
        /// non-critical key.
        /// </summary>
        public static string DnNonCriticalFlag_NonMetricBushing { get { return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_NonMetricBushing", resourceCulture); } }
        
        // NoteItems
        public static string NoteItems_AbrasiveEnvironment { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_AbrasiveEnvironment", resourceCulture); } }
        /// <summary>
        /// The sixteen note-item keys are declared in alphabetical order of suffix, from
        /// AbrasiveEnvironment to WornSprockets. That order is for readers only, since nothing here
        /// lists or counts the properties.
        /// </summary>
        public static string NoteItems_BeltHot { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_BeltHot", resourceCulture); } }
        public static string NoteItems_ColdEnvironment { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_ColdEnvironment", resourceCulture); } }
        public static string NoteItems_HotEnvironment { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_HotEnvironment", resourceCulture); } }
        public static string NoteItems_Misaligned { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_Misaligned", resourceCulture); } }
        public static string NoteItems_NeedsAttention { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_NeedsAttention", resourceCulture); } }
        public static string NoteItems_OilyEnvironment { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_OilyEnvironment", resourceCulture); } }
        public static string NoteItems_Overtensioned { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_Overtensioned", resourceCulture); } }
        public static string NoteItems_Slipping { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_Slipping", resourceCulture); } }
        public static string NoteItems_Undertensioned { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_Undertensioned", resourceCulture); } }
        public static string NoteItems_Vibrating { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_Vibrating", resourceCulture); } }
        public static string NoteItems_WeakStructure { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_WeakStructure", resourceCulture); } }
        public static string NoteItems_WetEnvironment { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_WetEnvironment", resourceCulture); } }
        /// <summary>
        /// WornBelt, WornChain and WornSprockets are three separate keys rather than one worn-part
        /// text with the part supplied later. No formatting arguments are passed.
        /// </summary>
        public static string NoteItems_WornBelt { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_WornBelt", resourceCulture); } }
        public static string NoteItems_WornChain { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_WornChain", resourceCulture); } }
        public static string NoteItems_WornSprockets { get { return ResourceManagerDesignFlexProResources.GetString("NoteItems_WornSprockets", resourceCulture); } }
        
        // Enumerations
        public static string DRCharacteristicsType_UniformTorque { get { return ResourceManagerDesignFlexProResources.GetString("DRCharacteristicsType_UniformTorque", resourceCulture); } }
        /// <summary>
        /// The enumeration labels use a TypeName_Member key shape, for example
        /// DRCharacteristicsType_HighTorque. Nothing in these getters turns an enumeration value
        /// into a key, so the caller must pick the matching property itself.
        /// </summary>
        public static string DRCharacteristicsType_HighTorque { get { return ResourceManagerDesignFlexProResources.GetString("DRCharacteristicsType_HighTorque", resourceCulture); } }

        /// <summary>
        /// DriveServiceType has three label keys here: Intermittent, Normal and Continuous. A new
        /// service type needs both a property and a resource entry in the same shape.
        /// </summary>
        public static string DriveServiceType_Intermittent { get { return ResourceManagerDesignFlexProResources.GetString("DriveServiceType_Intermittent", resourceCulture); } }
        public static string DriveServiceType_Normal { get { return ResourceManagerDesignFlexProResources.GetString("DriveServiceType_Normal", resourceCulture); } }
        public static string DriveServiceType_Continuous { get { return ResourceManagerDesignFlexProResources.GetString("DriveServiceType_Continuous", resourceCulture); } }

        /// <summary>
        /// LoadType has eight label keys here, from Light through ExtremeShock. Each one is fetched
        /// on its own, and their position in the file carries no rank or index that the getters
        /// use.
        /// </summary>
        public static string LoadType_Light { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_Light", resourceCulture); } }
        public static string LoadType_Uniform { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_Uniform", resourceCulture); } }
        public static string LoadType_LightShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_LightShock", resourceCulture); } }
        public static string LoadType_MediumLightShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_MediumLightShock", resourceCulture); } }
        public static string LoadType_ModerateShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_ModerateShock", resourceCulture); } }
        public static string LoadType_HeavyShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_HeavyShock", resourceCulture); } }
        public static string LoadType_SevereShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_SevereShock", resourceCulture); } }
        public static string LoadType_ExtremeShock { get { return ResourceManagerDesignFlexProResources.GetString("LoadType_ExtremeShock", resourceCulture); } }


        /// <summary>
        /// BushingType_Any is the only BushingType label key declared in this group.
        /// </summary>
        public static string BushingType_Any { get { return ResourceManagerDesignFlexProResources.GetString("BushingType_Any", resourceCulture); } }
        
        // Frm Wizard

        public static string BackButton { get { return ResourceManagerDesignFlexProResources.GetString("BackButton", resourceCulture); } }
        /// <summary>
        /// BackButton, NextButton and FinishButton carry no group prefix. They share one flat key
        /// space in this resource manager with other bare keys such as Format, Units and Error. A
        /// new bare key must not reuse any of those names, or two properties would return the same
        /// entry.
        /// </summary>
        public static string NextButton { get { return ResourceManagerDesignFlexProResources.GetString("NextButton", resourceCulture); } }
        public static string FinishButton { get { return ResourceManagerDesignFlexProResources.GetString("FinishButton", resourceCulture); } }

        // Frm User Main

        public static string Country_UnitedStates  { get { return ResourceManagerDesignFlexProResources.GetString("Country_UnitedStates", resourceCulture); } }
        /// <summary>
        /// Country_Canada and Country_UnitedStates are read one by one. No list of countries is
        /// built here.
        /// </summary>
        public static string Country_Canada        { get { return ResourceManagerDesignFlexProResources.GetString("Country_Canada", resourceCulture); } }

        // Message Boxes
        public static string InvalidDesignInput                 { get { return ResourceManagerDesignFlexProResources.GetString("InvalidDesignInput", resourceCulture); } }
        /// <summary>
        /// Each message-box key returns a whole message, and the getter passes no arguments to
        /// GetString. Any placeholders in the localized text would have to be filled by the caller
        /// after the read, not by these properties.
        /// </summary>
        public static string InvalidMotorPower                  { get { return ResourceManagerDesignFlexProResources.GetString("InvalidMotorPower", resourceCulture); } }
        public static string InvalidMotorRPM                    { get { return ResourceManagerDesignFlexProResources.GetString("InvalidMotorRPM", resourceCulture); } }
        public static string InvalidServiceFactor               { get { return ResourceManagerDesignFlexProResources.GetString("InvalidServiceFactor", resourceCulture); } }
        /// <summary>
        /// InvalidGearboxRatio has its own key, separate from the speed-ratio message at the end of
        /// this group, so the two texts can differ per culture.
        /// </summary>
        public static string InvalidGearboxRatio                { get { return ResourceManagerDesignFlexProResources.GetString("InvalidGearboxRatio", resourceCulture); } }
        public static string NoBeltTypesSelectedForDesign       { get { return ResourceManagerDesignFlexProResources.GetString("NoBeltTypesSelectedForDesign", resourceCulture); } }
        public static string InvalidCenterDistance              { get { return ResourceManagerDesignFlexProResources.GetString("InvalidCenterDistance", resourceCulture); } }
        /// <summary>
        /// InvalidDriveNSpeedOrSpeedRatio is one entry covering both conditions named in its key.
        /// The getter does not split it or choose between them.
        /// </summary>
        public static string InvalidDriveNSpeedOrSpeedRatio     { get { return ResourceManagerDesignFlexProResources.GetString("InvalidDriveNSpeedOrSpeedRatio", resourceCulture); } }
        
        // File Dialog
        public static string FileTypesFilter       { get { return ResourceManagerDesignFlexProResources.GetString("FileTypesFilter", resourceCulture); } }

        // FrameSize
        public static string n_FrameSize           { get { return ResourceManagerDesignFlexProResources.GetString("n_FrameSize", resourceCulture); } }

        // FrmUserMain
        public static string frmUserMain_Title              { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_Title", resourceCulture); } }
        /// <summary>
        /// Keys in this group join the form name and a control or purpose name, as in
        /// frmUserMain_cmdClose. Renaming a control on the form does not rename its key; the
        /// literal here would have to change along with a resource entry of the same name.
        /// </summary>
        public static string frmUserMain_TitleLogin          { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_TitleLogin", resourceCulture); } }
        public static string frmUserMain_gbUserManagement    { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_gbUserManagement", resourceCulture); } }
        public static string frmUserMain_chkDefaultUser      { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_chkDefaultUser", resourceCulture); } }
        public static string frmUserMain_cmdDeleteUser       { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_cmdDeleteUser", resourceCulture); } }
        public static string frmUserMain_cmdEditUser         { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_cmdEditUser", resourceCulture); } }
        public static string frmUserMain_cmdSetDefaultUser   { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_cmdSetDefaultUser", resourceCulture); } }
        public static string frmUserMain_cmdClose            { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_cmdClose", resourceCulture); } }
        public static string frmUserMain_cmdSelectUser       { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_cmdSelectUser", resourceCulture); } }
        /// <summary>
        /// The delete confirmation is stored as two entries, a title key and a body key. A caller
        /// showing it reads both properties, and each read does its own lookup.
        /// </summary>
        public static string frmUserMain_ConfirmDeleteTitle  { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_ConfirmDeleteTitle", resourceCulture); } }
        public static string frmUserMain_ConfirmDelete       { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_ConfirmDelete", resourceCulture); } }
        /// <summary>
        /// NoUserSelectedTitle and NoUserSelectedMsg are likewise split into caption and body
        /// entries with separate getters.
        /// </summary>
        public static string frmUserMain_NoUserSelectedTitle { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_NoUserSelectedTitle", resourceCulture); } }
        public static string frmUserMain_NoUserSelectedMsg   { get { return ResourceManagerDesignFlexProResources.GetString("frmUserMain_NoUserSelectedMsg", resourceCulture); } }

        // FrmUserEdit
        public static string frmUserEdit_lblCustNo          { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblCustNo", resourceCulture); } }
        /// <summary>
        /// Each user-edit label has its own key under the frmUserEdit_lbl prefix. The order of
        /// declaration here has no link to the layout of any form.
        /// </summary>
        public static string frmUserEdit_lblMultiplierTable { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblMultiplierTable", resourceCulture); } }
        public static string frmUserEdit_lblCostPerKWh      { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblCostPerKWh", resourceCulture); } }
        public static string frmUserEdit_lblEnergyCost      { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblEnergyCost", resourceCulture); } }
        public static string frmUserEdit_lblCountry         { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblCountry", resourceCulture); } }
        public static string frmUserEdit_lblZip             { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblZip", resourceCulture); } }
        public static string frmUserEdit_lblState           { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblState", resourceCulture); } }
        public static string frmUserEdit_lblCity            { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblCity", resourceCulture); } }
        public static string frmUserEdit_lblAddr2           { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblAddr2", resourceCulture); } }
        public static string frmUserEdit_lblAddr1           { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblAddr1", resourceCulture); } }
        public static string frmUserEdit_lblFax             { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblFax", resourceCulture); } }
        public static string frmUserEdit_lblPhone           { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblPhone", resourceCulture); } }
        public static string frmUserEdit_lblCompany         { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblCompany", resourceCulture); } }
        public static string frmUserEdit_lblEMail           { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblEMail", resourceCulture); } }
        public static string frmUserEdit_lblFirstLastName   { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblFirstLastName", resourceCulture); } }
        /// <summary>
        /// frmUserEdit_lblUserID is the last user-edit label key. It uses the same uncached lookup
        /// as the rest.
        /// </summary>
        public static string frmUserEdit_lblUserID          { get { return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_lblUserID", resourceCulture); } }

        // FrmSettings
        public static string Format                                 { get { return ResourceManagerDesignFlexProResources.GetString("Format", resourceCulture); } }
        /// <summary>
        /// Most settings keys in this group come in pairs, a name key and a matching key with a
        /// Description suffix: EventLog, UseBGImage, BackColor, ForeColor, LengthUnits, LinkColor,
        /// UseFormColorsForEditFields and ProductMarket. Format, Units, Misc_Container, Error and
        /// FatalError have no Description partner.
        /// </summary>
        public static string Units                                  { get { return ResourceManagerDesignFlexProResources.GetString("Units", resourceCulture); } }
        public static string Misc_Container                         { get { return ResourceManagerDesignFlexProResources.GetString("Misc_Container", resourceCulture); } }
        public static string UseFormColorsForEditFields             { get { return ResourceManagerDesignFlexProResources.GetString("UseFormColorsForEditFields", resourceCulture); } }
        public static string EventLog                               { get { return ResourceManagerDesignFlexProResources.GetString("EventLog", resourceCulture); } }
        public static string EventLogDescription                    { get { return ResourceManagerDesignFlexProResources.GetString("EventLogDescription", resourceCulture); } }
        public static string UseBGImage                             { get { return ResourceManagerDesignFlexProResources.GetString("UseBGImage", resourceCulture); } }
        public static string UseBGImageDescription                  { get { return ResourceManagerDesignFlexProResources.GetString("UseBGImageDescription", resourceCulture); } }
        /// <summary>
        /// The static properties named BackColor and ForeColor here return localized strings and
        /// nothing else. Their values come only from GetString with the matching key.
        /// </summary>
        public static string BackColor                              { get { return ResourceManagerDesignFlexProResources.GetString("BackColor", resourceCulture); } }
        public static string BackColorDescription                   { get { return ResourceManagerDesignFlexProResources.GetString("BackColorDescription", resourceCulture); } }
        public static string ForeColor                              { get { return ResourceManagerDesignFlexProResources.GetString("ForeColor", resourceCulture); } }
        public static string ForeColorDescription                   { get { return ResourceManagerDesignFlexProResources.GetString("ForeColorDescription", resourceCulture); } }
        public static string LengthUnits                            { get { return ResourceManagerDesignFlexProResources.GetString("LengthUnits", resourceCulture); } }
        public static string LengthUnitsDescription                 { get { return ResourceManagerDesignFlexProResources.GetString("LengthUnitsDescription", resourceCulture); } }
        public static string LinkColor                              { get { return ResourceManagerDesignFlexProResources.GetString("LinkColor", resourceCulture); } }
        public static string LinkColorDescription                   { get { return ResourceManagerDesignFlexProResources.GetString("LinkColorDescription", resourceCulture); } }
        /// <summary>
        /// UseFormColorsForEditFieldsDescription is declared apart from its name key further up.
        /// The pairing rests only on the key text, not on where the properties sit in the file.
        /// </summary>
        public static string UseFormColorsForEditFieldsDescription  { get { return ResourceManagerDesignFlexProResources.GetString("UseFormColorsForEditFieldsDescription", resourceCulture); } }
        public static string ProductMarket                          { get { return ResourceManagerDesignFlexProResources.GetString("ProductMarket", resourceCulture); } }
        public static string ProductMarketDescription               { get { return ResourceManagerDesignFlexProResources.GetString("ProductMarketDescription", resourceCulture); } }
        /// <summary>
        /// Error and FatalError are two separate entries. Choosing between them is left to the
        /// caller.
        /// </summary>
        public static string Error                                  { get { return ResourceManagerDesignFlexProResources.GetString("Error", resourceCulture); } }
        public static string FatalError                             { get { return ResourceManagerDesignFlexProResources.GetString("FatalError", resourceCulture); } }
        
        // ProductMarket
        public static string ProductMarkets_NorthAmerica  { get { return ResourceManagerDesignFlexProResources.GetString("ProductMarkets_NorthAmerica", resourceCulture); } }
        /// <summary>
        /// The ProductMarkets_ keys, with a plural prefix, are distinct from the ProductMarket and
        /// ProductMarketDescription settings keys above. One letter separates the names, so both
        /// spellings must stay exact in the resource set.
        /// </summary>
        public static string ProductMarkets_Europe         { get { return ResourceManagerDesignFlexProResources.GetString("ProductMarkets_Europe", resourceCulture); } }

        // Error Frm
        public static string ErrorForm_Details         { get { return ResourceManagerDesignFlexProResources.GetString("ErrorForm_Details", resourceCulture); } }

        // File Manager
        public static string CantReadFile               { get { return ResourceManagerDesignFlexProResources.GetString("CantReadFile", resourceCulture); } }
        /// <summary>
        /// CantReadFile and InvalidFileFormat are separate messages. A caller picks one per failure
        /// case, since these getters only return text.
        /// </summary>
        public static string InvalidFileFormat          { get { return ResourceManagerDesignFlexProResources.GetString("InvalidFileFormat", resourceCulture); } }

        // Misc

        public static string Frequency_Hz               { get { return ResourceManagerDesignFlexProResources.GetString("Frequency_Hz", resourceCulture); } }


        /// <summary>
        /// Bushings is a bare key, separate from BushingType_Any. It needs its own resource entry
        /// under exactly this name.
        /// </summary>
        public static string Bushings               { get { return ResourceManagerDesignFlexProResources.GetString("Bushings", resourceCulture); } }

        #endregion

    }
    #endregion
}
