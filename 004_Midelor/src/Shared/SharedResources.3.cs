/*
 * Exposes localized text for dialogs and reports as static string properties, each a read-only
 * getter that asks one shared lookup object for one key. Every getter passes a literal key spelled
 * exactly like its property name, together with the shared resourceCulture value, so the culture
 * in effect at the moment of the read decides which text comes back. Nothing is cached, checked or
 * formatted here: each read is a fresh lookup and its result is returned as is. The properties do
 * not depend on one another and can be read in any order; only the culture value has to be in
 * place before a read.
 */
using System.Resources;

namespace Midelor.Shared
{
    public partial class SharedResources
    {
        /// <summary>
        /// The key literal "EnergySavings_label3" must match a resource entry name character for
        /// character. It is kept identical to the property name, so renaming one without the other
        /// leaves the getter asking for a key the resources may not hold.
        /// </summary>
        public static string EnergySavings_label3
        {
            get
            {
                // resourceCulture is read at call time rather than captured once, so a culture
                // change applies to the next read of this property. For example, reading it,
                // changing resourceCulture, then reading it again can return two different texts.
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_label3", resourceCulture);
            }
        }

        /// <summary>
        /// The EnergySavings keys run label3 then label2. Property order has no effect on lookups,
        /// so new keys may be added anywhere in the class.
        /// </summary>
        public static string EnergySavings_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_label2", resourceCulture);
            }
        }

        /// <summary>
        /// The GBForm labels are listed from label7 down to label1. GBForm_lblShaftDia, which has
        /// the same prefix, sits much further down next to DriveInput_btnBeltAdvanced, so finding
        /// all of a form's keys takes a search by prefix, not by position.
        /// </summary>
        public static string GBForm_label7
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label7", resourceCulture);
            }
        }

        public static string GBForm_label6
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label6", resourceCulture);
            }
        }

        public static string GBForm_label5
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label5", resourceCulture);
            }
        }

        public static string GBForm_label4
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label4", resourceCulture);
            }
        }

        public static string GBForm_label3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label3", resourceCulture);
            }
        }

        public static string GBForm_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label2", resourceCulture);
            }
        }

        /// <summary>
        /// Keys are fixed string literals, so only the seven numbered GBForm labels from 1 to 7 can
        /// be reached through properties. Any other number needs a new property and a matching
        /// resource entry.
        /// </summary>
        public static string GBForm_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_label1", resourceCulture);
            }
        }

        /// <summary>
        /// Keys ending in _this are used here and for MotorSpecs, Options, ServiceFactorFrm,
        /// SolutionSummary, SurveyInfo, AllowableRimSpeed and DriveInput. They go through the same
        /// lookup as every other key; the suffix is just part of the literal, and the part after
        /// the underscore gets no special parsing.
        /// </summary>
        public static string MaxPulleySizes_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_this", resourceCulture);
            }
        }

        /// <summary>
        /// MaxPulleySizes has both a btnCancel key and a btnOK key (the latter further down).
        /// MotorSpecs, Options and AllowableRimSpeed each have only an OK key in this class.
        /// </summary>
        public static string MaxPulleySizes_btnCancel
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_btnCancel", resourceCulture);
            }
        }

        public static string MaxPulleySizes_groupBox1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_groupBox1", resourceCulture);
            }
        }

        /// <summary>
        /// The MaxPulleySizes check box keys are interleaved with group box keys rather than
        /// numbered in order: checkBox7, grpBoxMaterial, 6, 2, 1, grpBoxBushing, 5, 4, 3. All seven
        /// numbers from 1 to 7 are present. An entry missing from the resources shows up only when
        /// its own property is read.
        /// </summary>
        public static string MaxPulleySizes_checkBox7
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox7", resourceCulture);
            }
        }

        public static string MaxPulleySizes_grpBoxMaterial
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_grpBoxMaterial", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox6
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox6", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox2", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox1", resourceCulture);
            }
        }

        public static string MaxPulleySizes_grpBoxBushing
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_grpBoxBushing", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox5
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox5", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox4
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox4", resourceCulture);
            }
        }

        public static string MaxPulleySizes_checkBox3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_checkBox3", resourceCulture);
            }
        }

        public static string MaxPulleySizes_btnOK
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_btnOK", resourceCulture);
            }
        }

        /// <summary>
        /// Besides the two named grpBox keys, MaxPulleySizes has group boxes keyed groupBox1,
        /// groupBox2 and groupBox3. In this listing groupBox2 is followed by labels 39 and 40, and
        /// groupBox3 by labels 45 and 46.
        /// </summary>
        public static string MaxPulleySizes_groupBox2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_groupBox2", resourceCulture);
            }
        }

        /// <summary>
        /// Label numbers here are not contiguous: 39, 40, 45 and 46 are the only MaxPulleySizes
        /// labels, so numbers 41 to 44 have no properties.
        /// </summary>
        public static string MaxPulleySizes_label39
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_label39", resourceCulture);
            }
        }

        public static string MaxPulleySizes_label40
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_label40", resourceCulture);
            }
        }

        public static string MaxPulleySizes_groupBox3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_groupBox3", resourceCulture);
            }
        }

        public static string MaxPulleySizes_label45
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_label45", resourceCulture);
            }
        }

        public static string MaxPulleySizes_label46
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MaxPulleySizes_label46", resourceCulture);
            }
        }

        /// <summary>
        /// The MotorSpecs keys run from here through label1. The three radioButtonEff keys (Other,
        /// High, Std) are separate entries, so each can hold its own text for every culture.
        /// </summary>
        public static string MotorSpecs_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_this", resourceCulture);
            }
        }

        /// <summary>
        /// Spelled buttonOK, unlike the btnOK keys of Options, MaxPulleySizes and
        /// AllowableRimSpeed. Lookups match the exact literal, so a search for btnOK alone misses
        /// this key.
        /// </summary>
        public static string MotorSpecs_buttonOK
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_buttonOK", resourceCulture);
            }
        }

        public static string MotorSpecs_label5
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_label5", resourceCulture);
            }
        }

        public static string MotorSpecs_groupBox1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_groupBox1", resourceCulture);
            }
        }

        public static string MotorSpecs_radioButtonEffOther
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_radioButtonEffOther", resourceCulture);
            }
        }

        public static string MotorSpecs_radioButtonEffHigh
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_radioButtonEffHigh", resourceCulture);
            }
        }

        public static string MotorSpecs_radioButtonEffStd
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_radioButtonEffStd", resourceCulture);
            }
        }

        public static string MotorSpecs_checkAirHandling
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_checkAirHandling", resourceCulture);
            }
        }

        /// <summary>
        /// The MotorSpecs labels run 5, then 4 down to 1, after the radio and check box keys. All
        /// five numbers from 1 to 5 are present.
        /// </summary>
        public static string MotorSpecs_label4
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_label4", resourceCulture);
            }
        }

        public static string MotorSpecs_label3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_label3", resourceCulture);
            }
        }

        public static string MotorSpecs_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_label2", resourceCulture);
            }
        }

        public static string MotorSpecs_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_label1", resourceCulture);
            }
        }

        /// <summary>
        /// Options has only two keys in this class, the _this key and btnOK.
        /// </summary>
        public static string Options_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Options_this", resourceCulture);
            }
        }

        public static string Options_btnOK
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Options_btnOK", resourceCulture);
            }
        }

        /// <summary>
        /// RollerChainSavings has no _this key. Its five keys are this check box and labels 1 to 4,
        /// with label1 placed before 4, 3 and 2.
        /// </summary>
        public static string RollerChainSavings_chkInheritRollerChainInput
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_chkInheritRollerChainInput", resourceCulture);
            }
        }

        public static string RollerChainSavings_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_label1", resourceCulture);
            }
        }

        public static string RollerChainSavings_label4
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_label4", resourceCulture);
            }
        }

        public static string RollerChainSavings_label3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_label3", resourceCulture);
            }
        }

        public static string RollerChainSavings_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_label2", resourceCulture);
            }
        }

        /// <summary>
        /// ServiceFactorFrm mixes named label keys (labelSFLowSpd, labelSFSync, labelSFV,
        /// lblUseLowSpeed) with numbered ones (label5, label2, label1). Labels 3 and 4 have no
        /// properties.
        /// </summary>
        public static string ServiceFactorFrm_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_this", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_groupBox1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_groupBox1", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_labelSFLowSpd
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_labelSFLowSpd", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_labelSFSync
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_labelSFSync", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_labelSFV
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_labelSFV", resourceCulture);
            }
        }

        /// <summary>
        /// lblUseLowSpeed uses the lbl spelling, while the three keys before it use label. Both
        /// spellings are exact keys and must be written the same way in the resource entries.
        /// </summary>
        public static string ServiceFactorFrm_lblUseLowSpeed
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_lblUseLowSpeed", resourceCulture);
            }
        }

        /// <summary>
        /// The text for this link key is fetched like any label's. Whatever it holds is returned as
        /// stored, since the getter neither trims nor formats the result.
        /// </summary>
        public static string ServiceFactorFrm_linkSFCharacteristics
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_linkSFCharacteristics", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_label5
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_label5", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_label2", resourceCulture);
            }
        }

        public static string ServiceFactorFrm_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorFrm_label1", resourceCulture);
            }
        }

        /// <summary>
        /// SolutionSummary has four keys: the _this key, label1, and two tab pages numbered 1 and
        /// 2.
        /// </summary>
        public static string SolutionSummary_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SolutionSummary_this", resourceCulture);
            }
        }

        public static string SolutionSummary_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SolutionSummary_label1", resourceCulture);
            }
        }

        public static string SolutionSummary_tabPage1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SolutionSummary_tabPage1", resourceCulture);
            }
        }

        public static string SolutionSummary_tabPage2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SolutionSummary_tabPage2", resourceCulture);
            }
        }

        /// <summary>
        /// The SurveyInfo keys cover lblSurveyFilename, two buttons (btnRollerChain and button3)
        /// and labels 6, 1, 5, 4, 3, 2. Each is an independent lookup, so the listed order carries
        /// no meaning for retrieval.
        /// </summary>
        public static string SurveyInfo_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_this", resourceCulture);
            }
        }

        public static string SurveyInfo_lblSurveyFilename
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_lblSurveyFilename", resourceCulture);
            }
        }

        /// <summary>
        /// This key is separate from the RollerChainSavings keys above. Sharing the words
        /// RollerChain creates no link between the lookups.
        /// </summary>
        public static string SurveyInfo_btnRollerChain
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_btnRollerChain", resourceCulture);
            }
        }

        public static string SurveyInfo_button3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_button3", resourceCulture);
            }
        }

        public static string SurveyInfo_label6
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label6", resourceCulture);
            }
        }

        public static string SurveyInfo_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label1", resourceCulture);
            }
        }

        public static string SurveyInfo_label5
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label5", resourceCulture);
            }
        }

        public static string SurveyInfo_label4
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label4", resourceCulture);
            }
        }

        public static string SurveyInfo_label3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label3", resourceCulture);
            }
        }

        public static string SurveyInfo_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SurveyInfo_label2", resourceCulture);
            }
        }

        /// <summary>
        /// The AllowableRimSpeed keys are the _this key, labels 3 down to 1, and btnOK.
        /// </summary>
        public static string AllowableRimSpeed_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AllowableRimSpeed_this", resourceCulture);
            }
        }

        public static string AllowableRimSpeed_label3
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AllowableRimSpeed_label3", resourceCulture);
            }
        }

        public static string AllowableRimSpeed_label2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AllowableRimSpeed_label2", resourceCulture);
            }
        }

        public static string AllowableRimSpeed_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AllowableRimSpeed_label1", resourceCulture);
            }
        }

        public static string AllowableRimSpeed_btnOK
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("AllowableRimSpeed_btnOK", resourceCulture);
            }
        }

        /// <summary>
        /// Only two DriveInput keys exist in this class: this one and DriveInput_btnBeltAdvanced
        /// near the end, so a prefix search is needed to find both.
        /// </summary>
        public static string DriveInput_this
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_this", resourceCulture);
            }
        }

        /// <summary>
        /// EnergySavingsWizard uses a _Title key instead of _this. The group has twenty-two keys,
        /// from here through btnPricing.
        /// </summary>
        public static string EnergySavingsWizard_Title
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_Title", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblSavingsNote
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblSavingsNote", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBox1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBox1", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblSavings
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblSavings", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblUsage
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblUsage", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxEnergySav
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxEnergySav", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblReplaceEntireDrive
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblReplaceEntireDrive", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblReplaceVBelt
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblReplaceVBelt", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblExistingDriveOperational
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblExistingDriveOperational", resourceCulture);
            }
        }

        /// <summary>
        /// Spelled labelCostDiff, while most of its neighbours use lbl. The key is matched exactly,
        /// so the spelling of its prefix matters when adding a resource entry for it.
        /// </summary>
        public static string EnergySavingsWizard_labelCostDiff
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_labelCostDiff", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblPaybackPeriod
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblPaybackPeriod", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_btnPrint
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_btnPrint", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblResults
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblResults", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblVDriveInfo
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblVDriveInfo", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_btnSelectNewDrive
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_btnSelectNewDrive", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_radioSelectVDrive
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_radioSelectVDrive", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_radioNewDesign
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_radioNewDesign", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblSelectV
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblSelectV", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxCompareDrives
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxCompareDrives", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblSyncDriveInfo
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblSyncDriveInfo", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblPriceTable
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblPriceTable", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_btnPricing
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_btnPricing", resourceCulture);
            }
        }

        /// <summary>
        /// About has no _this or _Title key here. Its keys are nine label keys followed by
        /// btnGetNewVersion and two keys without a control prefix, NewVersionDownloadMsg and
        /// AttachToGateNetwork.
        /// </summary>
        public static string About_labelCopyright
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelCopyright", resourceCulture);
            }
        }

        public static string About_labelNewerVersion
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelNewerVersion", resourceCulture);
            }
        }

        public static string About_labelProgPath
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelProgPath", resourceCulture);
            }
        }

        public static string About_labelUserPath
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelUserPath", resourceCulture);
            }
        }

        public static string About_labelCurrentUser
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelCurrentUser", resourceCulture);
            }
        }

        public static string About_labelReg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelReg", resourceCulture);
            }
        }

        public static string About_labelExp
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelExp", resourceCulture);
            }
        }

        public static string About_labelVersion
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelVersion", resourceCulture);
            }
        }

        public static string About_labelContactInfo
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_labelContactInfo", resourceCulture);
            }
        }

        public static string About_btnGetNewVersion
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_btnGetNewVersion", resourceCulture);
            }
        }

        public static string About_NewVersionDownloadMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_NewVersionDownloadMsg", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter, this returns the stored text unchanged. If the entry contains
        /// placeholders, nothing here fills them in.
        /// </summary>
        public static string About_AttachToGateNetwork
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("About_AttachToGateNetwork", resourceCulture);
            }
        }

        /// <summary>
        /// ContactEdit has a _Title key, txtAppTitle, label1, and six lbl keys listed from
        /// lblCountry back to lblAddr1.
        /// </summary>
        public static string ContactEdit_Title
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_Title", resourceCulture);
            }
        }

        public static string ContactEdit_txtAppTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_txtAppTitle", resourceCulture);
            }
        }

        public static string ContactEdit_label1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_label1", resourceCulture);
            }
        }

        public static string ContactEdit_lblCountry
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblCountry", resourceCulture);
            }
        }

        public static string ContactEdit_lblZip
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblZip", resourceCulture);
            }
        }

        public static string ContactEdit_lblState
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblState", resourceCulture);
            }
        }

        public static string ContactEdit_lblCity
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblCity", resourceCulture);
            }
        }

        public static string ContactEdit_lblAddr2
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblAddr2", resourceCulture);
            }
        }

        public static string ContactEdit_lblAddr1
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblAddr1", resourceCulture);
            }
        }

        /// <summary>
        /// The EnergySavingsReport keys fall into three runs: these twelve; then seven starting at
        /// EnergySavingsReport_Title, after the SendMail, UnitScheme, Pricing, DriveInput and
        /// GBForm keys; then seven more after SectionTitle_Results. All share one prefix and one
        /// lookup.
        /// </summary>
        public static string EnergySavingsReport_KWhPerYearRange
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_KWhPerYearRange", resourceCulture);
            }
        }

        /// <summary>
        /// The two Range keys are separate entries from KWhPerYear and SavingsPerYear further down.
        /// Each of the four is looked up on its own, and none is derived from another here.
        /// </summary>
        public static string EnergySavingsReport_SavingsPerYearRange
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_SavingsPerYearRange", resourceCulture);
            }
        }

        /// <summary>
        /// After the underscore, both the property name and the key begin with a digit. C# allows
        /// this because the identifier still starts with a letter, and the key literal repeats the
        /// same text.
        /// </summary>
        public static string EnergySavingsReport_3YrSavings
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_3YrSavings", resourceCulture);
            }
        }

        public static string EnergySavingsReport_3YrSavingsNoMaintCost
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_3YrSavingsNoMaintCost", resourceCulture);
            }
        }

        public static string EnergySavingsReport_LostProduction
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_LostProduction", resourceCulture);
            }
        }

        /// <summary>
        /// This is a different key from EnergySavingsReport_TotalEnergyCost near the end of the
        /// class; each is fetched on its own.
        /// </summary>
        public static string EnergySavingsReport_TotalCost
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_TotalCost", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Payback
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Payback", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Difference
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Difference", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Period
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Period", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Operational
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Operational", resourceCulture);
            }
        }

        /// <summary>
        /// Operational, BeltNeedsReplacement and DriveNeedsReplacement are report keys, apart from
        /// the wizard keys lblExistingDriveOperational, lblReplaceVBelt and lblReplaceEntireDrive.
        /// Report text and wizard text are therefore separate entries.
        /// </summary>
        public static string EnergySavingsReport_BeltNeedsReplacement
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_BeltNeedsReplacement", resourceCulture);
            }
        }

        public static string EnergySavingsReport_DriveNeedsReplacement
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_DriveNeedsReplacement", resourceCulture);
            }
        }

        /// <summary>
        /// The SendMail keys are Subject, Send, To, CC, BCC and Attachments, a _Title key, then
        /// Title and Msg pairs for MissingAddress, MissingSubject and SendFailed. Each half of a
        /// pair is its own lookup, so a culture that lacks one half is not caught by reading the
        /// other.
        /// </summary>
        public static string SendMail_Subject
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_Subject", resourceCulture);
            }
        }

        public static string SendMail_Send
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_Send", resourceCulture);
            }
        }

        public static string SendMail_To
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_To", resourceCulture);
            }
        }

        public static string SendMail_CC
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_CC", resourceCulture);
            }
        }

        public static string SendMail_BCC
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_BCC", resourceCulture);
            }
        }

        public static string SendMail_Attachments
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_Attachments", resourceCulture);
            }
        }

        public static string SendMail_Title
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_Title", resourceCulture);
            }
        }

        public static string SendMail_MissingAddressTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_MissingAddressTitle", resourceCulture);
            }
        }

        public static string SendMail_MissingAddressMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_MissingAddressMsg", resourceCulture);
            }
        }

        public static string SendMail_MissingSubjectTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_MissingSubjectTitle", resourceCulture);
            }
        }

        public static string SendMail_MissingSubjectMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_MissingSubjectMsg", resourceCulture);
            }
        }

        public static string SendMail_SendFailedTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_SendFailedTitle", resourceCulture);
            }
        }

        public static string SendMail_SendFailedMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SendMail_SendFailedMsg", resourceCulture);
            }
        }

        /// <summary>
        /// UnitScheme_SI and UnitScheme_USCustomary are plain text lookups like the rest. These
        /// getters return only display text and do not select or change any unit setting.
        /// </summary>
        public static string UnitScheme_SI
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_SI", resourceCulture);
            }
        }

        public static string UnitScheme_USCustomary
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_USCustomary", resourceCulture);
            }
        }

        /// <summary>
        /// Three Title and Msg pairs follow: MissingName, LockedScheme and ConfirmOverwrite. Each
        /// half is a separate key.
        /// </summary>
        public static string UnitScheme_MissingNameTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_MissingNameTitle", resourceCulture);
            }
        }

        public static string UnitScheme_MissingNameMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_MissingNameMsg", resourceCulture);
            }
        }

        public static string UnitScheme_LockedSchemeTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_LockedSchemeTitle", resourceCulture);
            }
        }

        public static string UnitScheme_LockedSchemeMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_LockedSchemeMsg", resourceCulture);
            }
        }

        public static string UnitScheme_ConfirmOverwriteTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_ConfirmOverwriteTitle", resourceCulture);
            }
        }

        public static string UnitScheme_ConfirmOverwriteMsg
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_ConfirmOverwriteMsg", resourceCulture);
            }
        }

        /// <summary>
        /// The Pricing getters return caption text only. No discount or markup number is computed
        /// or stored by them, whatever the key names suggest.
        /// </summary>
        public static string Pricing_VendorDiscountMultiplier
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Pricing_VendorDiscountMultiplier", resourceCulture);
            }
        }

        public static string Pricing_CustomerMarkup
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Pricing_CustomerMarkup", resourceCulture);
            }
        }

        public static string Pricing_NewPricingScheme
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Pricing_NewPricingScheme", resourceCulture);
            }
        }

        /// <summary>
        /// This key pairs by name with Pricing_CantDeletePricingSchemeTitle below. Unlike the
        /// SendMail and UnitScheme pairs, its message key carries no Msg suffix, so a search for
        /// the Msg pattern misses it.
        /// </summary>
        public static string Pricing_CantDeleteLastScheme
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Pricing_CantDeleteLastScheme", resourceCulture);
            }
        }

        public static string Pricing_CantDeletePricingSchemeTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("Pricing_CantDeletePricingSchemeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second DriveInput key, placed far from DriveInput_this; position does not
        /// matter for lookups.
        /// </summary>
        public static string DriveInput_btnBeltAdvanced
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnBeltAdvanced", resourceCulture);
            }
        }

        /// <summary>
        /// This is the eighth GBForm key, separate from the numbered GBForm labels near the top of
        /// the class.
        /// </summary>
        public static string GBForm_lblShaftDia
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("GBForm_lblShaftDia", resourceCulture);
            }
        }

        /// <summary>
        /// Starts the second EnergySavingsReport run. EnergySavingsReport_Title and
        /// EnergySavingsWizard_Title are distinct keys, so changing one text leaves the other
        /// unchanged.
        /// </summary>
        public static string EnergySavingsReport_Title
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Title", resourceCulture);
            }
        }

        /// <summary>
        /// RPMWarning, CDWarning and PowerWarning are three separate keys. The getters only fetch
        /// text and check no value themselves.
        /// </summary>
        public static string EnergySavingsReport_RPMWarning
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_RPMWarning", resourceCulture);
            }
        }

        public static string EnergySavingsReport_CDWarning
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_CDWarning", resourceCulture);
            }
        }

        public static string EnergySavingsReport_PowerWarning
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_PowerWarning", resourceCulture);
            }
        }

        /// <summary>
        /// The disclaimer text comes back exactly as stored for the culture in effect, with no
        /// trimming or line handling here.
        /// </summary>
        public static string EnergySavingsReport_Disclaimer
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Disclaimer", resourceCulture);
            }
        }

        public static string EnergySavingsReport_ContactPA
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_ContactPA", resourceCulture);
            }
        }

        public static string EnergySavingsReport_DrivesSectionTitle
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_DrivesSectionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the only key in the class with the SectionTitle prefix, and it sits between
        /// EnergySavingsReport runs. Its text comes from the same lookup and culture as all the
        /// others.
        /// </summary>
        public static string SectionTitle_Results
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Results", resourceCulture);
            }
        }

        /// <summary>
        /// Begins the third EnergySavingsReport run, which continues through PaybackAnalysis at the
        /// end of the class.
        /// </summary>
        public static string EnergySavingsReport_YearlyUsage
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_YearlyUsage", resourceCulture);
            }
        }

        public static string EnergySavingsReport_HoursPerYear
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_HoursPerYear", resourceCulture);
            }
        }

        /// <summary>
        /// This is distinct from EnergySavingsReport_KWhPerYearRange near the middle of the class;
        /// the two keys are fetched independently.
        /// </summary>
        public static string EnergySavingsReport_KWhPerYear
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_KWhPerYear", resourceCulture);
            }
        }

        /// <summary>
        /// The getter takes no argument and computes nothing, so it supplies only the caption,
        /// never a cost figure.
        /// </summary>
        public static string EnergySavingsReport_EnergyCostPerKWh
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_EnergyCostPerKWh", resourceCulture);
            }
        }

        public static string EnergySavingsReport_TotalEnergyCost
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_TotalEnergyCost", resourceCulture);
            }
        }

        public static string EnergySavingsReport_SavingsPerYear
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_SavingsPerYear", resourceCulture);
            }
        }

        /// <summary>
        /// Last key in the class. A new string is added by writing another getter of this shape,
        /// with a literal equal to the new property name, and by adding that same name to the
        /// resources for each culture that should show it.
        /// </summary>
        public static string EnergySavingsReport_PaybackAnalysis
        {
            get
            {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_PaybackAnalysis", resourceCulture);
            }
        }
    }
}
