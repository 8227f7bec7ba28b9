using Midelor.Shared;

using Midelor.Shared.SF;
using Midelor.Shared.Units;

namespace Midelor.DF
{
    /// <summary>
    /// Basic problem construct for a drive product problem.
    /// </summary>
    [System.Serializable]
    public class DriveProblemBase
    {

        /// <summary>
        /// Holds information about solutions which matched the inputs of the present problem.
        /// </summary>
        public Midelor.WWDFService.DSProblemSolution myDSProblemSolution;
        /// <summary>
        /// Overall problem ID field.  There is no validation on content as of 06/11.
        /// </summary>
        protected string mycsDriveID;
        /// <summary>
        /// General comment field.
        /// </summary>
        protected string mycsDescription;
        /// <summary>
        /// List of note specific notes.  Deprecated 06/11.
        /// </summary>
        protected System.Collections.Generic.List<DriveNote> mycsNotes;
        /// <summary>
        /// NEMA frame size.
        /// </summary>
        protected string mycsNemaFrame;
        /// <summary>
        /// If true, gearbox data is populated.
        /// </summary>
        protected bool mybUseGB;
        /// <summary>
        /// Manufacturer of the installed gear reducer.
        /// </summary>
        protected string mycsGBMfg;
        /// <summary>
        /// Gearbox Model Number
        /// </summary>
        protected string mycsGBModel;
        /// <summary>
        /// Speed reduction of gear box.
        /// </summary>
        protected double mydGBRatio;
        /// <summary>
        /// Rated effeciency of the gear box.
        /// </summary>
        protected double mydGBEfficiency;
        /// <summary>
        /// Motor shaft diameter
        /// </summary>
        protected Length myGBShaftDia;
        /// <summary>
        /// Known Cross Section.  Default = new CrossSect()
        /// </summary>
        protected CrossSect myKnownXSect;
        /// <summary>
        /// Used to specify drive designs in which we need a minimum or maximum overall belt length.
        /// </summary>
        protected BeltLen myKnownBeltLength;
        /// <summary>
        /// Used to specify drive designs in which we need a minimum or maximum overall belt width.
        /// </summary>
        protected BeltWidth myKnownBeltWidth;
        /// <summary>
        /// This is used to store the cross section limited by KnownBelt and and mismatches gattered from the cosntraint fields.
        /// </summary>
        protected BeltType myiKnownBeltCategory;
        /// <summary>
        /// Part Number for pulley type, i.e. multi-duty, standard, etc.  
        /// Used for pulley size matching, pre-delivery 10.3.  Not sure why it has been left in.
        /// </summary>
        protected int myiDefaultPulleyCatNumber;
        /// <summary>
        /// Set to true when driver pulleys are known.  Not used as of 10.3, 06/11.
        /// </summary>
        protected bool mybDrUsingVP;
        /// <summary>
        /// Set to true when driven pulleys are known.  Not used as of 10.3, 06/11.
        /// </summary>
        protected bool mybDnUsingVP;
        /// <summary>
        /// Specific driver used or required to fit constraints.  
        /// </summary>
        protected int myiDrPulleyCatNumber;
        /// <summary>
        /// Specific driven used or required to fit constraints.  
        /// </summary>
        protected int myiDnPulleyCatNumber;
        /// <summary>
        /// True if the synchronous belt drive is to be used for air handling.
        /// </summary>
        protected bool mybACHESpkts;
        /// <summary>
        /// True if the V-belt drive is to be used for air handling.
        /// </summary>
        protected bool mybACHEBelts;
        /// <summary>
        /// Motor nameplate horsepower or Watts.
        /// </summary>
        protected Load myHPNominal;
        /// <summary>
        /// Wallops or peak hp or Watts.
        /// </summary>
        protected Load myHPPeak;
        /// <summary>
        /// Rotor inertia of the installed motor.
        /// </summary>
        protected Inertia myMotorInertia;
        /// <summary>
        /// Output shaft inertia of the installed gear reducer.
        /// </summary>
        protected Inertia myGBInertia;
        /// <summary>
        /// Output shaft inertia of the installed load.  Only approximate drive behavior if
        /// this value is set.
        /// </summary>
        protected Inertia myLoadInertia;
        /// <summary>
        /// Default empty driver inertia.  Used for text output of drive descriptions.
        /// </summary>
        protected Inertia myDriveRInertia;
        /// <summary>
        /// Default empty driver inertia.  Used for text output of drive descriptions.
        /// </summary>
        protected Inertia myDriveNInertia;
        /// <summary>
        /// Nominal Motor RPM for Dynamic balance condition.
        /// </summary>
        protected double mydMRPMNominal;
        /// <summary>
        /// Peak Motor RPM for Dynamic balance condition.
        /// </summary>
        protected double mydMRPMPeak;
        /// <summary>
        /// [Deprecated]
        /// </summary>
        protected double myVelLoopBW;
        /// <summary>
        /// Nominal RPM of the installed motor.
        /// </summary>
        protected double myddRRPMNominal;
        /// <summary>
        /// Peak RPM of the installed motor.
        /// </summary>
        protected double myddRRPMPeak;
        /// <summary>
        /// True means we are using default NEMA frame sizes.  Else the NEMA Frame size has been specified.
        /// </summary>
        protected bool mybDefaultFrameSize;
        /// <summary>
        /// Default motor shaft diameter as specified by the NEMA design frame size.
        /// </summary>
        protected Length mydNemaShaftDia;
        /// <summary>
        /// Default motor shaft length as specified by the NEMA design frame size.
        /// </summary>
        protected Length mydNemaShaftLen;
        /// <summary>
        /// Motor shaft diameter if known driver is used.
        /// </summary>
        protected Length mydRShaftDia;
        /// <summary>
        /// Motor shaft length if known driver is used.
        /// </summary>
        protected Length mydRShaftLen;
        /// <summary>
        /// True if the sheave/sprocket is known
        /// </summary>
        protected bool mybKnownDrSize;
        /// <summary>
        /// True if the known driver size is used to myCalc drive performance.
        /// </summary>
        protected bool mybNonStockDr;
        /// <summary>
        /// If true, use the dynamic balance equation.
        /// </summary>
        protected bool mybUseDynamicBalanceEquation;
        /// <summary>
        /// If true, then only solutions from the Chain calculation engine will be shown.
        /// </summary>
        protected bool mybCalcRCHPOnly;
        /// <summary>
        /// use for dynamic balance. if true, HP is torque from a 3-phase motor output
        /// </summary>
        protected bool mybIs3Phase;
        /// <summary>
        /// use for dynamic balance. if true, HP is output from a VFD
        /// indicates the drive is being used to turn off fans or pulleys only
        /// used after AHED 12.x
        /// </summary>
        protected bool mybIsVFD;
        /// <summary>
        /// If true, driver is belt only.
        /// </summary>
        protected bool mybDRUseABSheaves = true;
        /// <summary>
        /// If true, driven is belt only.
        /// </summary>
        protected bool mybDNUseABSheaves = true;
        /// <summary>
        /// [Deprecated]
        /// </summary>
        protected bool mybIsElectricMotor = true;
        /// <summary>
        /// Unique arbitrary diameter of the driver.
        /// </summary>
        protected Diameter mydRSize;
        /// <summary>
        /// Outside diameter of driver if it is specifid as a known input
        /// </summary>
        protected Length mydRMaxDia;
        /// <summary>
        /// Driver width
        /// </summary>
        protected Length mydRWidth;
        /// <summary>
        /// Driven to driver speed ratio.
        /// </summary>
        protected double mydSpdRatio;
        /// <summary>
        /// True means that driven turns faster than driver.
        /// </summary>
        protected bool mybSpdUp;
        /// <summary>
        /// Nominal load speed entered when odnDriveSpeedNom is selected for the
        /// SpeedInputMethod enum.
        /// </summary>
        protected double myddNRPM;
        /// <summary>
        /// Nominal load speed maintained independent of driver configuration when SpeedType is
        /// odnDriveSpeedNom.
        /// </summary>
        protected double myddNRPM2;
        /// <summary>
        /// Minimum driven RPM.  Synonymous with Distance Equation Low RPM.
        /// </summary>
        protected double mydDnRpmMin;
        /// <summary>
        /// Maximum driven RPM.  Synonymous with Distnace Equation High RPM.
        /// </summary>
        protected double mydDnRpmMax;
        /// <summary>
        /// Allowable Driven rpm deviation for speed ratio calculations.
        /// </summary>
        protected double mydSpdRatioTolNeg;
        /// <summary>
        /// Allowable Driven rpm deviation for speed ratio calculations.
        /// </summary>
        protected double mydSpdRatioTolPos;
        /// <summary>
        /// Primary speed input method.
        /// </summary>
        protected SpeedInputMethod myiSpeedInputMethod;
        /// <summary>
        /// Driven shaft diameter
        /// </summary>
        protected Length mydNShaftDia;
        /// <summary>
        /// Driven sahft length
        /// </summary>
        protected Length mydNShaftLen;
        /// <summary>
        /// Driven Maximum Diameter
        /// </summary>
        protected Length mydNMaxDia;
        /// <summary>
        /// Driven Width
        /// </summary>
        protected Length mydNWidth;
        /// <summary>
        /// True if the driven size value is a database entry.
        /// </summary>
        protected bool mybKnownDnSize;
        /// <summary>
        /// True if the driven size is not a database entry.
        /// </summary>
        protected bool mybNonStockDn;
        /// <summary>
        /// Driven Arbitrary Size
        /// </summary>
        protected Diameter mydNSize;
        /// <summary>
        /// Center distance input
        /// </summary>
        protected Length myCD;
        /// <summary>
        /// Maximum allowable center distance, to be used if CDInputMethod is set to CDMinMax
        /// </summary>
        protected Length myCDMax;
        /// <summary>
        /// Minimum allowable center distance, to be used if CDInputMethod is set to CDMinMax
        /// </summary>
        protected Length myCDMin;
        /// <summary>
        /// Plus tolerance on the center distance when CDInputMethod is set to CDNomWithTol
        /// </summary>
        protected double myCDTolPos;
        /// <summary>
        /// Minus tolerance on the center distance when CDInputMethod is set to CDNomWithTol
        /// </summary>
        protected double myCDTolNeg;
        /// <summary>
        /// Input method enum of the center distance input. Nominal, Nominal w/ Tolerance, or Minimum/Maximum
        /// </summary>
        public CDInputMethod myiCDInputFlags;
        /// <summary>
        /// Flags field used for pre-formatted collections and options for the employment of conditional statements based
        /// on input parameters.
        /// </summary>
        /// <seealso cref="Midelor.DF.DriveProblemBase.NoteItems"/>
        protected bool[] myNoteArray;

        /// <summary>
        /// Used to input costs on next generation belt drives.  Input includes, time of operation both for the new and old drive product, 
        /// power costs, usage, and horsepower.
        /// </summary>
        /// <seealso cref="Midelor.DF.EnergyUse"/>
        protected EnergyUse myEnergyUse;
        /// <summary>
        /// Only used to update the retail value of a drive package for retail and sales purposes.  Serves as a cost input for the
        /// generate DriveProblem report, DriveProblemReport.cs, 10.02.
        /// </summary>
        protected RollerChainCost myRollerChainInput;
        /// <summary>
        /// Energy sub system for savings energy inputs and calculations.
        /// </summary>
        /// <seealso cref="Midelor.DF.DriveEnergyNumbers"/>
        public DriveEnergyNumbers myDEN;
        /// <summary>
        /// Service factor table used for specialized service factor input.
        /// </summary>
        /// <seealso cref="Midelor.Shared.SF.ServiceFactorTable"/>
        protected ServiceFactorTable mySFTable;
        /// <summary>
        /// True when we use the minimum service factor rule for low speed shafts.
        /// </summary>
        protected bool mybUseLowSpdSf;
        /// <summary>
        /// Defaults to english units.  This could change beased on locality.
        /// </summary>
        protected LengthUnitType myDefaultLengthUnits;
        /// <summary>
        /// Rated motor efficiency.
        /// </summary>
        protected double mydMotorEff;
        /// <summary>
        /// If true, then the known belt and drive combination will be evaluated first.
        /// </summary>
        protected bool mybKnownBelt;
        /// <summary>
        /// If true, then only solutions will solutions spanning the length specified will be returned.
        /// </summary>
        protected bool mybKnownBeltLength;
        /// <summary>
        /// If true, then only solutions with the specified number of sidebands will be returned.
        /// </summary>
        protected bool mybKnownBeltWidth;
        /// <summary>
        /// If true the diagnostic information will be displayed for each solution.
        /// </summary>
        protected bool mybDiagDump;
        /// <summary>
        /// Prefered timing belt pitch.  Must be set if install belts are used.
        /// </summary>
        protected Length myKnownBeltPitch;
        /// <summary>
        /// True if Known Driver Size is Nema.
        /// </summary>
        protected ElectricMotorStandardType myMotorStandards;
        /// <summary>
        /// True if a drive is used for HVAC fans.
        /// </summary>
        protected bool myAirHandlingDrive;

        /// <summary>
        /// DS standard or any other wierd requirement.
        /// </summary>
        /// <seealso cref="Midelor.DF.DesignTypeFlags"/>
        protected DesignTypeFlags myDesignType;
        /// <summary>
        /// Flag enum field for knowing which type of bushing to consider.
        /// </summary>
        /// <seealso cref="Midelor.DF.BushingTypeFlags"/>
        protected BushingTypeFlags myBushingsToConsider;
        /// <summary>
        /// Flag enum field for knowing which types of pulleys are admissable.
        /// </summary>
        /// <seealso cref="Midelor.DF.PulleyFlags"/>
        protected PulleyFlags myPulleyMaterialsToConsider;
        /// <summary>
        /// List of cross sections.  Not critical, as we need know nothing more than the recommended
        /// too many cross sections as there is some bias on our evaluation.
        /// </summary>
        /// <seealso cref="Midelor.DF.CrossSect"/>
        protected System.Collections.Generic.List<CrossSect> myDesiredCrossSections;
        /// <summary>
        /// Sync belt service factor.
        /// </summary>
        protected ServiceFactor mySB_SF = new ServiceFactor(1.5);
        /// <summary>
        /// V-belt service factor.
        /// </summary>
        protected ServiceFactor myVB_SF = new ServiceFactor(1.2);
        /// <summary>
        /// Low speed service factor.
        /// </summary>
        protected ServiceFactor myLowSpd_SF = new ServiceFactor(1.2);

        public DriveProblemBase()
        {
            myDEN = new DriveEnergyNumbers();
            ClearDrive();
        }

        public DriveProblemBase(UnitScheme us)
        {
            myDEN = new DriveEnergyNumbers();
            ClearDrive(us);
        }

        public DriveProblemBase(DriveProblemBase src)
        {
            myDEN = new DriveEnergyNumbers();
            ClearDrive(src.DisplayUnits);
            Copy(src);
        }

        public DriveProblemBase(Midelor.WWDFService.DSProblemSolution probsol)
        {
            myDEN = new DriveEnergyNumbers();
            ClearDrive();
            CopyPS(probsol);
        }

        /// <summary>
        /// Holds information about solutions which matched the inputs of the present problem.
        /// </summary>
        public Midelor.WWDFService.DSProblemSolution DSProblemSolution
        {
            get { return myDSProblemSolution; }
            // Replacing the solution set clears the selection and sets the displayed solution to
            // -1, so indexes from the old set are not reused.
            set { myDSProblemSolution = value; mySelectedSolutions = new System.Collections.Generic.List<int>(); myDisplayedSolution = -1; Modified = true; }
        }

        /// <summary>
        /// Maximum allowable rim speed in Feet per Minute.
        /// </summary>
        public Speed MaxRimSpeed
        {
            get { return myMaxRimSpeed; }
            set { myMaxRimSpeed = value; Modified = true; }
        }

        /// <summary>
        /// Stores the current sort configuration for soluction specific tables.
        /// </summary>
        /// <seealso cref="Midelor.DF.SolutionGridColumn"/>
        public SolutionGridColumn SolutionSortColumn
        {
            get { return mySolutionSortColumn; }
            set { mySolutionSortColumn = value; }
        }

        /// <summary>
        /// Used to determine the sort direction of a sortable table.
        /// </summary>
        public bool SolutionSortAscending
        {
            get { return mySolutionSortAscending; }
            set { mySolutionSortAscending = value; }
        }

        /// <summary>
        /// Alias for SolutionGridColumn, used to preside from XML storage.  For full grid functionality use
        /// the SolutionGridColumn Enum.
        /// </summary>
        /// <seealso cref="Midelor.DF.SolutionGridColumn"/>
        public SortCriteria SolutionSortCriteria
        {
            get
            {
                return mySolutionSortCriteria;
            }
            set
            {
                // Several sort criteria map onto the same grid column: TorsStiff sorts by Noise
                // and ResFreq sorts by Freq. Any criterion not listed falls back to relative cost.
                SolutionGridColumn col = SolutionGridColumn.RelCost;
                switch (value)
                {
                    case SortCriteria.CD:
                        col = SolutionGridColumn.deltaCD;
                        break;
                    case SortCriteria.DrivenRpm:
                        col = SolutionGridColumn.deltaRPM;
                        break;
                    case SortCriteria.Noise:
                        col = SolutionGridColumn.Noise;
                        break;
                    case SortCriteria.NoiseFrequency:
                        col = SolutionGridColumn.Freq;
                        break;
                    case SortCriteria.RelativeCost:
                        col = SolutionGridColumn.RelCost;
                        break;
                    case SortCriteria.ShaftPull:
                        col = SolutionGridColumn.BeltPull;
                        break;
                    case SortCriteria.TorsStiff:
                        col = SolutionGridColumn.Noise;
                        break;
                    case SortCriteria.ResFreq:
                        col = SolutionGridColumn.Freq;
                        break;
                    case SortCriteria.BWRatio:
                        col = SolutionGridColumn.BWRatio;
                        break;
                    default:
                        col = SolutionGridColumn.RelCost;
                        break;
                }
                SolutionSortColumn = col;
                // Setting a criterion always resets the sort direction to ascending.
                SolutionSortAscending = true;
                mySolutionSortCriteria = value;
            }
        }

        /// <summary>
        /// Problem number for sequential outputs.
        /// </summary>
        public int ProblemNumber
        {
            get { return myProblemNumber; }
            set { myProblemNumber = value; Modified = true; }
        }
        /// <summary>
        /// User defined Drive ID.
        /// </summary>
        public string DriveID
        {
            get { return mycsDriveID; }
            // The string setters call Equals on the current value, so they assume the stored
            // string is never null. ClearDrv sets all of these fields to non-null values.
            set { if (!mycsDriveID.Equals(value)) { mycsDriveID = value; this.Modified = true; } }
        }
        /// <summary>
        /// User defined Drive Description.
        /// </summary>
        public string Description
        {
            get { return mycsDescription; }
            set { if (!mycsDescription.Equals(value)) { mycsDescription = value; this.Modified = true; } }
        }
        /// <summary>
        /// Collection of notes. Only used for web input.  Was to be used for variable note input or future.
        /// </summary>
        public System.Collections.Generic.List<DriveNote> Notes
        {
            get { return mycsNotes; }
            set { if (mycsNotes != value) { Modified = true; } mycsNotes = value; }
        }
        /// <summary>
        /// DesignFrameSize. 
        /// </summary>
        public string NemaFrame
        {
            get { return mycsNemaFrame; }
            set { if (!mycsNemaFrame.Equals(value)) { mycsNemaFrame = value; Modified = true; } }
        }

        /// <summary>
        /// List of available cross sections.  Only used for internal speedsheet usage.  Off limits for users.
        /// This needs to be reorganized with the bushing and pulley type considerations.
        /// </summary>
        [System.Xml.Serialization.XmlElement(typeof(CrossSect), ElementName = "DesiredCrossSect")]
        public System.Collections.Generic.List<CrossSect> DesiredCrossSections
        {
            get
            {
                return myDesiredCrossSections;
            }
            set
            {
                myDesiredCrossSections = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Unique constraint for a specific cross section.  Requires a reference to belt PN, ProdLine object,
        /// Corresponding nomimal horsepower rating and Part Description String.
        /// </summary>
        /// <seealso cref="Midelor.DF.CrossSect"/>
        public CrossSect KnownXSect
        {
            get { return myKnownXSect; }
            set { if (!myKnownXSect.Equals(value)) { myKnownXSect = value; Modified = true; } }
        }
        /// <summary>
        /// Belt length specified for inputs and outputs.
        /// </summary>
        public BeltLen KnownBeltLength
        {
            get { return myKnownBeltLength; }
            set { if (!myKnownBeltLength.Equals(value)) { myKnownBeltLength = value; Modified = true; } }
        }
        /// <summary>
        /// Requires sideband reference to return correct solutions when dealing with miltiple belts and x sections.
        /// </summary>
        /// <seealso cref="Midelor.DF.BeltWidth"/>
        public BeltWidth KnownBeltWidth
        {
            get { return myKnownBeltWidth; }
            set { if (!myKnownBeltWidth.Equals(value)) { myKnownBeltWidth = value; Modified = true; } }
        }
        /// <summary>
        /// True if Synchronous HVAC belts are used for fan drives.
        /// </summary>
        public bool ACHESpkts
        {
            get { return mybACHESpkts; }
            set { if (!mybACHESpkts.Equals(value)) { mybACHESpkts = value; Modified = true; } }
        }
        /// <summary>
        /// True if Triple-V HVAC Belts are used for Fan drives.
        /// </summary>
        public bool ACHEBelts
        {
            get { return mybACHEBelts; }
            set { if (!mybACHEBelts.Equals(value)) { mybACHEBelts = value; Modified = true; } }
        }
        /// <summary>
        /// Design Life.
        /// </summary>
        public DesignLife TargetLife
        {
            get { return myTargetLife; }
            set { myTargetLife = value; Modified = true; }
        }


        /// <summary>
        /// Manufacturer of installed gear reducer.  Literal input.
        /// </summary>
        public string GearBoxMfg
        {
            get { return mycsGBMfg; }
            set { if (!mycsGBMfg.Equals(value)) { mycsGBMfg = value; Modified = true; } }
        }
        /// <summary>
        /// Installed Gear Reducer model number
        /// </summary>
        public string GearBoxModel
        {
            get { return mycsGBModel; }
            set { if (!mycsGBModel.Equals(value)) { mycsGBModel = value; Modified = true; } }
        }


        /// <summary>
        /// True if roller chain is known constrained.
        /// </summary>
        public bool RollerChain
        {
            // The category counts as roller chain if it was set to roller chain directly, or if
            // the selected known belt's product line is roller chain.
            get { return myiKnownBeltCategory == BeltType.RollerChain || (mybKnownBelt && myKnownXSect != null && myKnownXSect.ProdLine.Type == BeltType.RollerChain); }
            set { myiKnownBeltCategory = (value ? BeltType.RollerChain : BeltType.Unknown); }
        }

        /// <summary>
        /// Undefined.
        /// </summary>
        public Inertia MotorInertia
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myMotorInertia))
                {
                    myMotorInertia = new Inertia(0, InertiaUnitType.lbinss);
                }
                return myMotorInertia;
            }
            // The new object's change event is wired to this problem, so later edits inside the
            // object also mark the problem as modified. The previous object stays subscribed.
            set { if (myMotorInertia != value) { myMotorInertia = value; myMotorInertia.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }

        /// <summary>
        /// Gear box inertia.  Sent to webservice to myCalc drive response.  (Updated 10.00)
        /// </summary>
        public Inertia GBInertia
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myGBInertia))
                {
                    myGBInertia = new Inertia(0, InertiaUnitType.lbinss);
                }
                return myGBInertia;
            }
            set { if (myGBInertia != value) { myGBInertia = value; myGBInertia.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }

        /// <summary>
        /// Load Inertia.
        /// </summary>
        public Inertia LoadInertia
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myLoadInertia))
                {
                    myLoadInertia = new Inertia(0, InertiaUnitType.lbinss);
                }
                return myLoadInertia;
            }
            set { if (myLoadInertia != value) { myLoadInertia = value; myLoadInertia.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }
        
        /// <summary>
        /// Drive Loading force. HP and HP Peak; HP converted in lb/f in web service call.
        /// </summary>
        public Load HP
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myHPNominal))
                {
                    myHPNominal = new Load(0, LoadUnitType.hp);
                }
                return myHPNominal;
            }
            set { if (myHPNominal != value) { myHPNominal = value; myHPNominal.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }
        /// <summary>
        /// Velocity loop bandwidth.
        /// </summary>
        public double VelLoopBW
        {
            get
            {
                // Where the field is a double, the 5.0 default depends on what Util.IsNull returns
                // for a numeric value.
                if (Midelor.Shared.Util.IsNull(this.myVelLoopBW))
                {
                    this.myVelLoopBW = 5.0;
                }
                return myVelLoopBW;
            }
            set
            {
                myVelLoopBW = value;
            }
        }
        
        /// <summary>
        /// Load Horsepower (required).
        /// </summary>
        public Load HPPeak
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myHPPeak))
                {
                    myHPPeak = new Load(0, LoadUnitType.hp);
                }
                return myHPPeak;
            }
            set { if (myHPPeak != value) { myHPPeak = value; myHPPeak.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }
        /// <summary>
        /// Motor Nominal RPM (required).
        /// </summary>
        public double MotorRPM
        {
            get { return mydMRPMNominal; }
            set { if (mydMRPMNominal != value) { mydMRPMNominal = value; Modified = true; } }
        }
        /// <summary>
        /// Motor rpm.
        /// </summary>
        public double MotorRPMPeak
        {
            get { return mydMRPMPeak; }
            set { if (mydMRPMPeak != value) { mydMRPMPeak = value; Modified = true; } }
        }
        /// <summary>
        /// Motor rpm. Deprecated.  Set same as Motor rpm.
        /// </summary>
        public double DriverRPM
        {
            get { return myddRRPMNominal; }
            set { if (myddRRPMNominal != value) { myddRRPMNominal = value; Modified = true; } }
        }
        /// <summary>
        /// Motor rpm.  RESERVED
        /// </summary>
        public double DriverRPMPeak
        {
            get { return myddRRPMPeak; }
            set { if (myddRRPMPeak != value) { myddRRPMPeak = value; Modified = true; } }
        }

        /// <summary>
        /// Nema Motor Type.
        /// </summary>
        public bool Nema
        {
            get { return myMotorStandards == ElectricMotorStandardType.Nema; }
            set
            {
                if (value)
                {
                    myMotorStandards = ElectricMotorStandardType.Nema;
                }
                else
                {
                    myMotorStandards = ElectricMotorStandardType.Unknown;
                }
            }
        }
        /// <summary>
        /// Backs out the NEMA shaft size and length based on the motor power and rpm.
        /// </summary>
        private void SetNemaSize()
        {
            if (UseMechatronics)
            {
                return;
            }
            // A frame lookup is attempted only for a NEMA motor that uses default frame sizes and
            // has power in English units.
            if (Nema && mybDefaultFrameSize && myHPNominal.Units == LoadUnitType.hp)
            {
                Length len;
                Length sd;
                string szframe;
                // If GetFrame fails, the method returns without changing the shaft sizes, the
                // frame or the efficiency.
                if (NemaData.GetFrame(ElectricMotorStandardType.Nema, this.HP, this.MotorRPM, out len, out sd, out szframe))
                {
                    // The driver shaft follows the NEMA shaft only when it still matched the
                    // previous NEMA values or was never entered, meaning both values are zero. A
                    // shaft size the user typed in is kept.
                    bool bccb = mydNemaShaftDia.Equals(mydRShaftDia) && mydNemaShaftLen.Equals(mydRShaftLen) || (mydRShaftDia.Value == 0 && mydRShaftLen.Value == 0);
                    mydNemaShaftDia = new Length(len);
                    mydNemaShaftLen = new Length(sd);
                    if (bccb)
                    {
                        mydRShaftDia = new Length(mydNemaShaftDia);
                        mydRShaftLen = new Length(mydNemaShaftLen);
                    }
                    mycsNemaFrame = szframe;
                    double db = NemaData.NemaEfficiencyHigh(this.myHPNominal.Value);
                    // An efficiency value at or below 0.0001 means the lookup found nothing, so
                    // the default of 0.92 is used instead.
                    if (db > .0001)
                    {
                        mydMotorEff = db;
                    }
                    else
                    {
                        mydMotorEff = .92;
                    }
                    return;
                }
            }
            else
            {
                // When any NEMA default condition is not met, the frame defaults are cleared and
                // default framing is switched off.
                mybDefaultFrameSize = false;
                mycsNemaFrame = string.Empty;
                mydNemaShaftDia = new Length(0, LengthUnitType.inch);
                mydNemaShaftLen = new Length(0, LengthUnitType.inch);
            }
        }
        /// <summary>
        ///  If true, then uses Common NEMA frame dimensions, determined from rpm and power.  If false, myCalc from sheave data.
        /// </summary>
        public bool UseDefaultFrameSize
        {
            get { return mybDefaultFrameSize; }
            set { if (mybDefaultFrameSize != value) { mybDefaultFrameSize = value; Modified = true; } }
        }

        /// <summary>
        /// If True, drive setup constructor populates the known drive outside diameter based on pitch diameter input.  If False,
        /// OD is myCalculated.Input.
        /// </summary>
        public bool KnownDrSize
        {
            get { return mybKnownDrSize; }
            set { if (mybKnownDrSize != value) { mybKnownDrSize = value; Modified = true; } }
        }
        public bool DRUseABSheaves
        {
            get
            {
                return mybDRUseABSheaves;
            }
            set
            {
                if (mybDRUseABSheaves != value)
                {
                    mybDRUseABSheaves = value;
                }
            }
        }
        public bool DNUseABSheaves
        {
            get
            {
                return mybDNUseABSheaves;
            }
            set
            {
                if (mybDNUseABSheaves != value)
                {
                    mybDNUseABSheaves = value;
                }
            }

        }
        public bool UseDynamicBalanceEquation
        {
            get
            {
                return mybUseDynamicBalanceEquation;
            }
            set
            {
                if (mybUseDynamicBalanceEquation != value)
                {
                    mybUseDynamicBalanceEquation = value;
                }
            }
        }
        public bool CalcRCHPOnly
        {
            get
            {
                return mybCalcRCHPOnly;
            }
            set
            {
                if (mybCalcRCHPOnly != value)
                {
                    mybCalcRCHPOnly = value;
                }
            }
        }
        public bool isElectricMotor
        {
            get
            {
                return mybIsElectricMotor;
            }
            set
            {
                if (mybIsElectricMotor != value)
                {
                    mybIsElectricMotor = value;
                }
            }
        }
        public bool is3Phase
        {
            get
            {
                return mybIs3Phase;
            }
            set
            {
                if (mybIs3Phase != value)
                {
                    mybIs3Phase = value;
                }
            }
        }
        public bool isVFD
        {
            get
            {
                return mybIsVFD;
            }
            set
            {
                if (mybIsVFD != value)
                {
                    mybIsVFD = value;
                }
            }
        }

        /// <summary>
        /// If true, driver is listed as stock.  Unlike complimentary driven setting this is rhetorical
        /// at the problem level as of v10.3 (06/11);
        /// </summary>
        public bool NonStockDr
        {
            get { return mybNonStockDr; }
            set { if (mybNonStockDr != value) { mybNonStockDr = value; Modified = true; } }
        }
        /// <summary>
        /// If True, drive setup constructor populates the known drive outside diameter based on pitch diameter input.  If False,
        /// OD is calculated.
        /// </summary>
        public bool KnownDnSize
        {
            get { return mybKnownDnSize; }
            set { if (mybKnownDnSize != value) { mybKnownDnSize = value; Modified = true; } }
        }
        /// <summary>
        /// If true, driven is listed as stock.  Unlike complimentary driver setting this is significant
        /// at the problem level as of v 10.3 (06/11)
        /// (Only Used for web input).  Excerpt used for sorting.
        /// </summary>
        public bool NonStockDn
        {
            get { return mybNonStockDn; }
            set { if (mybNonStockDn != value) { mybNonStockDn = value; Modified = true; } }
        }
        /// <summary>
        /// If true, enables speed ratio input boxes.
        /// </summary>
        public bool SRInputEnabled

        {
            // Speed ratio entry is disabled only when both driver and driven sizes are known,
            // because the two sizes then fix the ratio.
            get { return (!KnownDnSize || !KnownDrSize); }
        }

        /// <summary>
        /// If true, then entered values are within range for pitch diameter input.
        /// </summary>
        public bool CDInputEnabled
        {
            // Center distance entry is disabled only when both pulley sizes and a positive belt
            // length are all known.
            get { return (!KnownDnSize || !KnownDrSize || !(KnownBeltLength.Len.Value > 0)); }
        }
        /// <summary>
        /// Driver motor shaft diameter.  May be used for clamp type bushings.
        /// </summary>
        public Length DRShaftDia
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(mydRShaftDia))
                {
                    mydRShaftDia = new Length(0, LengthUnitType.inch);
                }
                return mydRShaftDia;
            }
            set { SetSize(ref mydRShaftDia, value); }
        }
        /// <summary>
        /// Drive shaft length.  May be used for clamp type bushings.
        /// </summary>
        public Length DRShaftLen
        {
            get { return mydRShaftLen; }
            set { SetSize(ref mydRShaftLen, value); }
        }
        /// <summary>
        /// Default Nema Motor Diameter.
        /// </summary>
        public Length NemaShaftDia
        {
            get { return mydNemaShaftDia; }
            set { SetSize(ref mydNemaShaftDia, value); }
        }
        /// <summary>
        /// Default Nema motor shaft length.
        /// </summary>
        public Length NemaShaftLen
        {
            get { return mydNemaShaftLen; }
            set { SetSize(ref mydNemaShaftLen, value); }
        }
        /// <summary>
        /// If true, gearbox is installed.
        /// </summary>
        public bool UseGearBox
        {
            get { return mybUseGB; }
            set { if (mybUseGB != value) { mybUseGB = value; Modified = true; } }
        }
        /// <summary>
        /// Gearbox ratio.
        /// </summary>
        public double GBRatio
        {
            get { return mydGBRatio; }
            set { if (mydGBRatio != value) { mydGBRatio = value; Modified = true; } }
        }
        /// <summary>
        /// Arbitrary Drive type identifier.  Stock.  Need reorganized.
        /// </summary>
        public int iDefaultPulleyCatNumber
        {
            get { return myiDefaultPulleyCatNumber; }
            set { myiDefaultPulleyCatNumber = value; }
        }
        /// <summary>
        /// If true, then known driver has stock drive PN.
        /// </summary>
        public bool bDrUsingVP
        {
            get { return mybDrUsingVP; }
            set { mybDrUsingVP = value; }
        }
        /// <summary>
        /// If true, then driven has stock drive PN.
        /// </summary>
        public bool bDnUsingVP
        {
            get { return mybDnUsingVP; }
            set { mybDnUsingVP = value; }
        }
        /// <summary>
        /// Catalog Number in internal array.  May consider at some point to use a structure
        /// to avoid searching.
        /// </summary>
        public int iDrPulleyCatNumber
        {
            get { return this.myiDrPulleyCatNumber; }
            set { this.myiDrPulleyCatNumber = value; }
        }
        /// <summary>
        /// Catalog Number in internal array.  May consider at some point to use a structure
        /// to avoid searching.
        /// </summary>
        public int iDnPulleyCatNumber
        {
            get { return myiDnPulleyCatNumber; }
            set { myiDnPulleyCatNumber = value; }
        }


        /// <summary>
        /// gear box efficiency
        /// </summary>
        public double GBEfficiency
        {
            get { return mydGBEfficiency; }
            set
            {
                if (!mydGBEfficiency.Equals(value))
                {
                    mydGBEfficiency = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// motor shaft diameter. (For clamp-type bushing calc.) Literal input
        /// </summary>
        public Length GBShaftDia
        {
            get { return myGBShaftDia; }
            set
            {
                if (!myGBShaftDia.Equals(value))
                {
                    SetSize(ref myGBShaftDia, value);
                }
            }
        }
        /// <summary>
        /// Drive Size (Stock) sheave or sprocket.  Used to lookup specific drive data for inputs and
        /// outputs
        /// </summary>
        public Diameter DRSize
        {
            get { return mydRSize; }
            set { SetSize(ref mydRSize, value); }
        }
        /// <summary>
        /// Driver outside diameter for known drive ODs.
        /// </summary>
        public Length DRMaxDia
        {
            get { return mydRMaxDia; }
            set { SetSize(ref mydRMaxDia, value); }
        }
        /// <summary>
        /// Driver width.  Requires a sheave or sprocket id for this to work.  Otherwise is just an input.
        /// </summary>
        public Length DRWidth
        {
            get { return mydRWidth; }
            set { SetSize(ref mydRWidth, value); }
        }
        /// <summary>
        /// Set the speed ratio directly.  Usually nominal driver rpm is used, but in transient drive loading
        /// this may be changed.  This value can be input directly or is myCalculated from driver and driven
        /// rpm's.
        /// </summary>
        public double SpeedRatio
        {
            get { return mydSpdRatio; }
            set { if (mydSpdRatio != value) { mydSpdRatio = value; Modified = true; } }
        }
        /// <summary>
        /// Allows specific rpm variation in solution selections.  Drives outside of speed ratio tolerances are
        /// discarded.
        /// </summary>
        public double SpeedRatioTolNeg
        {
            get { return mydSpdRatioTolNeg; }
            set { if (mydSpdRatioTolNeg != value) { mydSpdRatioTolNeg = value; Modified = true; } }
        }
        /// <summary>
        /// Allows specific rpm variation in solution selections.  Drives outside of speed ratio tolerances are
        /// discarded.
        /// </summary>
        public double SpeedRatioTolPos
        {
            get { return mydSpdRatioTolPos; }
            set { if (mydSpdRatioTolPos != value) { mydSpdRatioTolPos = value; Modified = true; } }
        }


        /// <summary>
        /// True if driven is faster than driver.
        /// </summary>
        public bool SpeedUp
        {
            get { return this.mybSpdUp; }
            set { if (mybSpdUp != value) { mybSpdUp = value; Modified = true; } }

        }
        /// <summary>
        /// False if driven is faster than driver.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool SpeedDown
        {
            get { return !this.mybSpdUp; }
            // SpeedDown is the inverse of SpeedUp, so setting it to true stores SpeedUp as false.
            set { if (mybSpdUp == value) { mybSpdUp = !value; Modified = true; } }

        }
        /// <summary>
        /// Reflected Nominal Driven RPM.  This value is set when inputs are specified as nominal
        /// driver rpm and desired rpm, or just driven rpm.
        /// </summary>
        public double DrivenRPM
        {
            get { return myddNRPM; }
            set { if (myddNRPM != value) { myddNRPM = value; Modified = true; } }
        }
        /// <summary>
        /// Maintained Nominal Driven RPM.  This value is set only when just driven rpm is provided as an input.
        /// </summary>
        public double DrivenRPM2
        {
            get { return myddNRPM2; }
            set { if (myddNRPM2 != value) { myddNRPM2 = value; Modified = true; } }
        }
        /// <summary>
        /// Minimum driven rpm.  (Low Rpm from Distance Equation)
        /// </summary>
        public double DrivenRpmMin
        {
            get { return mydDnRpmMin; }
            set { if (mydDnRpmMin != value) { mydDnRpmMin = value; Modified = true; } }
        }
        /// <summary>
        /// Maximum driven rpm.  (High Rpm from Distance Equation)
        /// </summary>
        public double DrivenRpmMax
        {
            get { return mydDnRpmMax; }
            set { if (mydDnRpmMax != value) { mydDnRpmMax = value; Modified = true; } }
        }
        /// <summary>
        /// Driven inputs.
        /// </summary>
        public Length DNShaftDia
        {
            get { return mydNShaftDia; }
            set { SetSize(ref mydNShaftDia, value); }
        }
        /// <summary>
        /// Driven inputs.
        /// </summary>
        public Length DNShaftLen
        {
            get { return mydNShaftLen; }
            set { SetSize(ref mydNShaftLen, value); }
        }
        /// <summary>
        /// Driven inputs.
        /// </summary>
        public Length DNMaxDia
        {
            get { return mydNMaxDia; }
            set { SetSize(ref mydNMaxDia, value); }
        }
        /// <summary>
        /// Driven inputs.
        /// </summary>
        public Length DNWidth
        {
            get { return mydNWidth; }
            set { SetSize(ref mydNWidth, value); }
        }
        /// <summary>
        /// Driven inputs.
        /// </summary>
        public Diameter DNSize
        {
            get { return mydNSize; }
            set { SetSize(ref mydNSize, value); }
        }
        /// <summary>
        /// Dimension is adjusted by the Velocity ratio in the conventional belt model calculator (drive model only).
        /// </summary>
        public Length CD
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myCD))
                {
                    myCD = new Length(0, LengthUnitType.inch);
                }
                return myCD;
            }
            set { SetSize(ref myCD, value); }
        }
        /// <summary>
        /// Maximum Center Distance for range inputs.
        /// </summary>
        public Length CDMax
        {
            get { return myCDMax; }
            set { SetSize(ref myCDMax, value); }
        }
        /// <summary>
        /// Minimum Center Distance for range inputs.
        /// </summary>
        public Length CDMin
        {
            get { return myCDMin; }
            set
            {
                SetSize(ref myCDMin, value);
            }
        }
        /// <summary>
        /// Positive tolerance when nominal center distance with tolerances input is selected.
        /// </summary>
        public double CDTolPos
        {
            get
            {
                return myCDTolPos;
            }
            set
            {
                if (myCDTolPos != value)
                {
                    myCDTolPos = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Negative tolerance when nominal center distance with tolerances input is selected.
        /// </summary>
        public double CDTolNeg
        {
            get
            {
                return myCDTolNeg;
            }
            set
            {
                if (myCDTolNeg != value)
                {
                    myCDTolNeg = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Nominal with tolerance or minimum and maximum center distance selection.
        /// </summary>
        public CDInputMethod CDInputFlags
        {
            get
            {
                return myiCDInputFlags;
            }
            set
            {
                if (myiCDInputFlags != value)
                {
                    myiCDInputFlags = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Driven speed input method.
        /// </summary>
        public SpeedInputMethod DnSpeedInputMethod
        {
            get { return myiSpeedInputMethod; }
            set
            {
                if (myiSpeedInputMethod != value)
                {
                    myiSpeedInputMethod = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Notes array.
        /// </summary>
        /// <seealso cref="Midelor.DF.DriveProblemBase.NoteItems"/>
        [System.Xml.Serialization.XmlArray(ElementName = "NoteArray")]
        [System.Xml.Serialization.XmlArrayItem(ElementName = "Flag", Type = typeof(bool))]
        public bool[] NoteArray
        {
            get { return myNoteArray; }
            set
            {
                myNoteArray = value;
                Modified = true;
            }
        }
        /// <summary>
        /// Compile User notes.
        /// </summary>
        /// <returns>
        /// String output of notes.
        /// </returns>
        public string UserNotes()
        {
            if (CompleteNotes())
            {
                string szNotes = string.Empty;
                for (int i = 0; i < this.Notes.Count; i++)
                {
                    // Each note is written as its date, a separator and its text, with one line
                    // per note.
                    szNotes += this.Notes[i].NoteDate + " -- " + this.Notes[i].Note + System.Environment.NewLine;
                }
                return szNotes;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns notes in boolean arra as L,L,L,... from the Notes Enum.
        /// This is used for Speedsheet.
        /// 
        /// [Deprecated] Should not be used anywhere.
        /// </summary>
        /// <returns>
        /// String list of drive notes.
        /// </returns>
        /// <seealso cref="Midelor.DF.DriveProblemBase.NoteItems"/>
        public string DriveConditionNotes()
        {
            string DriveNotes = string.Empty;
            foreach (string szdn in DriveConditionNotesList())
            {
                Midelor.Shared.Util.AddStringToList(ref DriveNotes, szdn, ", ");
            }
            return DriveNotes;
        }

        /// <summary>
        /// String collection of notes prposed to be included in Webservice calculations.  This method should
        /// replace the webservice notes calculation method.
        /// 
        /// [Deprecated] Maybe...
        /// </summary>
        /// <returns>
        /// List of NoteItems as ClassName.MemberName[].
        /// </returns>
        /// <seealso cref="Midelor.DF.DriveProblemBase.NoteItems"/>
        public System.Collections.Generic.List<string> DriveConditionNotesList()
        {
            System.Collections.Generic.List<string> szNotes = new System.Collections.Generic.List<string>();
            // The note array index is cast to NoteItems. Indexes 16 to 30 have no named member and
            // produce whatever GetEnumString returns for an unnamed value.
            for (int eidx = 0; eidx < this.NoteArray.GetLength(0); eidx++)
            {
                if (this.NoteArray[eidx])
                {
                    szNotes.Add(SharedResources.GetEnumString((DriveProblemBase.NoteItems)eidx));
                }
            }
            return szNotes;
        }
        /// <summary>
        /// Returns production lines which are adminatle by the current constraints.
        /// </summary>
        /// <returns>
        /// String collection of the evaluatable product lines.
        /// </returns>
        public System.Collections.Generic.List<string> ProductLinesConsideredString()
        {
            System.Collections.Generic.List<string> szProdLines = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> szVProdLines = new System.Collections.Generic.List<string>();
            // If the known belt is roller chain, or no belt is known, the desired cross sections
            // are listed. Sync and unknown product lines come first, then V product lines, with
            // duplicate names removed.
            if (!this.KnownBelt || (Util.IsNotNull(KnownXSect) && KnownXSect.ProdLine.Type == BeltType.RollerChain))
            {
                foreach (CrossSect csect in this.DesiredCrossSections)
                {
                    if (csect.ProdLine.Type == BeltType.Sync || csect.ProdLine.Type == BeltType.Unknown)
                    {
                        if (!szProdLines.Contains(csect.ProdLine.Name))
                        {
                            szProdLines.Add(csect.ProdLine.Name);
                        }
                    }
                    if (csect.ProdLine.Type == BeltType.V)
                    {
                        if (!szVProdLines.Contains(csect.ProdLine.Name))
                        {
                            szVProdLines.Add(csect.ProdLine.Name);
                        }
                    }
                }
            }
            else if (Util.IsNotNull(KnownXSect) && Util.IsNotNull(KnownXSect.ProdLine))
            {
                szProdLines.Add(KnownXSect.ProdLine.Name);
            }
            System.Collections.Generic.List<string> szPL = szProdLines;
            szPL.AddRange(szVProdLines);
            if (szPL.Count == 0)
            {
                // An empty result holds the localized "None" string, so callers always get at
                // least one entry.
                szPL.Add(SharedResources.None);
            }

            return szPL;
        }
        /// <summary>
        /// Returns a string representation of the motor design standard.  May be used for data outputs
        /// or input displays.
        /// </summary>
        /// <returns>
        /// String designation for motor standard.
        /// </returns>
        public string MotorStandardsString()
        {
            string szMotor = string.Empty;
            string szFrame = string.Empty;
            Length zero = new Length();
            if (this.MotorStandards != ElectricMotorStandardType.Unknown)
            {
                string szType = SharedResources.GetEnumString(this.MotorStandards);
                if (this.NemaFrame.Length > 0)
                {
                    szFrame = string.Format(SharedResources.n_FrameSize, this.NemaFrame);
                }
                string szZero = string.Empty;
                // The value built with new Length() is not changed afterwards, so this branch is
                // taken only if the parameterless constructor gives a positive value.
                if (zero.Value > 0)
                {
                    szZero = zero.ToString();
                }
                szMotor = szType;
                if (szFrame.Length > 0)
                {
                    szMotor += ", " + szFrame;
                }
                if (szZero.Length > 0)
                {
                    szMotor += ", " + szZero;
                }
            }
            return szMotor;
        }

        /// <summary>
        /// Design descriptive string as depicted in target problem flags.  
        /// </summary>
        /// <returns>Returns a bushing description required for Speedsheet output.</returns>
        /// <seealso cref="Midelor.DF.BushingTypeFlags"/>
        public string BushingsToConsiderString()
        {
            string szBushings = string.Empty;
            // Having no bushing flags at all, or having all three set, is treated as "any".
            if (BushingsToConsider == (BushingTypeFlags)0ul || BushingsToConsider == (BushingTypeFlags.MPB | BushingTypeFlags.TL | BushingTypeFlags.QD))
            {
                szBushings = SharedResources.BushingType_Any;
            }
            else if (BushingsToConsider == (BushingTypeFlags.TL | BushingTypeFlags.QD))
            {
                szBushings = SharedResources.BushingType_NoMPB;
            }
            else
            {
                if ((int)(this.BushingsToConsider & BushingTypeFlags.QD) != 0)
                {
                    if (szBushings.Length > 0)
                    {
                        szBushings += ", ";
                    }
                    szBushings += SharedResources.BushingType_QD;
                }
                if ((int)(this.BushingsToConsider & BushingTypeFlags.TL) != 0)
                {
                    if (szBushings.Length > 0)
                    {
                        szBushings += ", ";
                    }
                    szBushings += SharedResources.BushingType_TL_Abbrev;
                }
                // If the MPB flag is clear, the "no MPB" text is added. If it is set, the MPB
                // abbreviation is added instead.
                if ((int)(this.BushingsToConsider & BushingTypeFlags.MPB) == 0)
                {
                    if (szBushings.Length > 0)
                    {
                        szBushings += ", ";
                    }
                    szBushings += SharedResources.BushingType_NoMPB;
                }
                else
                {
                    if (szBushings.Length > 0)
                    {
                        szBushings += ", ";
                    }
                    szBushings += SharedResources.BushingType_MPB_Abbrev;
                }
            }
            return szBushings;
        }
        
        /// <summary>
        ///  Used for DesignStandard setup and search infromation.
        ///  Typically used for design retail directed drive info.
        /// </summary>
        public DesignTypeFlags DesignType
        {
            get { return myDesignType; }
            set { myDesignType = value; Modified = true; }
        }

        /// <summary>
        /// Bushing constraints.
        /// </summary>
        /// <seealso cref="Midelor.DF.BushingTypeFlags"/>
        public BushingTypeFlags BushingsToConsider
        {
            get { return myBushingsToConsider; }
            set { myBushingsToConsider = value; Modified = true; }
        }
        /// <summary>
        /// Pulley type constraints.
        /// </summary>
        /// <seealso cref="Midelor.DF.PulleyFlags"/>
        public PulleyFlags PulleyMaterialsToConsider
        {
            get { return myPulleyMaterialsToConsider; }
            set { myPulleyMaterialsToConsider = value; Modified = true; }
        }
        /// <summary>
        ///  If true, power banded drives are not considered.
        /// </summary>
        public bool NoPowerBand
        {
            get { return !mybConsiderPwrBand; }
            set { mybConsiderPwrBand = !value; Modified = true; }
        }

        public bool UseMechatronics
        {
            get { return mybUseMechatronics; }
            set { mybUseMechatronics = value; Modified = true; }
        }
        /// <summary>
        /// If ture, allows solutions with a single belt belt or chain.
        /// </summary>
        public bool ConsiderSingles
        {
            get { return mybConsiderSingles; }
            set { mybConsiderSingles = value; Modified = true; }
        }

        /// <summary>
        /// True if we consider power banded drives.
        /// </summary>
        public bool ConsiderPwrBand
        {
            get { return mybConsiderPwrBand; }
            set { mybConsiderPwrBand = value; Modified = true; }
        }
        /// <summary>
        /// true if HVAC is used.
        /// </summary>
        public bool HVACApplication
        {
            get { return mybHVACApplication; }
            set { mybHVACApplication = value; Modified = true; }
        }

        /// <summary>
        /// Problem condition flags built from the current inputs.
        /// </summary>
        public DriveProblemFlags DriveProblemConditions
        {
            get
            {
                DriveProblemFlags Conditions = 0;
                if ((this.DesignType & DesignTypeFlags.KnownDrive) == DesignTypeFlags.KnownDrive)
                {
                    Conditions |= DriveProblemFlags.AppKnownDrive;
                }
                if (myKnownBeltLength.Len.Value > 0 && mybKnownBeltLength)
                {
                    Conditions |= DriveProblemFlags.AppKnownBeltLength;
                }
                if (myKnownBeltWidth.Width.Value > 0 && mybKnownBeltWidth)
                {
                    Conditions |= DriveProblemFlags.AppKnownBeltWidth;
                }

                if (mybUseGB)
                {
                    Conditions |= DriveProblemFlags.AppGearBox;
                }
                if (Nema)
                {
                    Conditions |= DriveProblemFlags.AppUseNEMA;
                }
                if (mybKnownDrSize)
                {
                    Conditions |= DriveProblemFlags.AppKnownDriveR;
                }
                if (mybKnownDnSize)
                {
                    Conditions |= DriveProblemFlags.AppKnownDriveN;
                }
                if (mybACHEBelts)
                {
                    Conditions |= DriveProblemFlags.AppACHEBelts;
                }
                if (mybACHESpkts)
                {
                    Conditions |= DriveProblemFlags.AppACHESpkts;
                }

                if (this.SFTable.UseLowSpd)
                {
                    Conditions |= DriveProblemFlags.AppUseLowSpeedSF;
                }

                if (this.mybConsiderPwrBand)
                {
                    Conditions |= DriveProblemFlags.AppConsiderPowerBand;
                }
                if (this.mybHVACApplication)
                {
                    Conditions |= DriveProblemFlags.UseHVACRatings;
                }

                if (mybConsiderSingles)
                {
                    Conditions |= DriveProblemFlags.AppConsiderSingles;
                }

                if (UseMechatronics)
                {
                    Conditions |= DriveProblemFlags.UseMechatronics;
                }

                if (MotorStandards == ElectricMotorStandardType.Nema)
                {
                    Conditions |= DriveProblemFlags.AppUseNEMAFrame;
                }
                if (mybKnownBelt)
                {
                    if (myKnownXSect != null && myKnownXSect.ProdLine.Type == BeltType.RollerChain)
                    {
                        Conditions |= DriveProblemFlags.AppRollerChain;
                    }
                }
                if (myTargetLife == DesignLife.Life6K)
                {
                    Conditions |= DriveProblemFlags.Use6KLife;
                }
                if (myTargetLife == DesignLife.Life12K)
                {
                    Conditions |= DriveProblemFlags.Use12KLife;
                }

                if (mybDRUseABSheaves)
                {
                    Conditions |= DriveProblemFlags.AppDRUseABSheaves;
                }
                if (mybDNUseABSheaves)
                {
                    Conditions |= DriveProblemFlags.AppDNUseABSheaves;
                }

                if (mybCalcRCHPOnly)
                {
                    Conditions |= DriveProblemFlags.CalcRCHPOnly;
                }
                if (mybUseDynamicBalanceEquation)
                {
                    Conditions |= DriveProblemFlags.AppUseDynamicBalanceEquation;
                }

                if (mybDrUsingVP)
                {
                    Conditions |= DriveProblemFlags.AppDRIsVP;
                }
                if (mybDnUsingVP)
                {
                    Conditions |= DriveProblemFlags.AppDNIsVP;
                }

                // The materials are checked in order, and only one of them is reported: rust-proof
                // when both stainless and nickel-plated are set, otherwise nickel plate, otherwise
                // stainless.
                if ((PulleyMaterialsToConsider & (PulleyFlags.Stainless | DF.PulleyFlags.NickelPlated)) == (DF.PulleyFlags.Stainless | PulleyFlags.NickelPlated))
                {
                    Conditions |= DriveProblemFlags.MaterialRustProof;
                }
                else if ((PulleyMaterialsToConsider & DF.PulleyFlags.NickelPlated) == DF.PulleyFlags.NickelPlated)
                {
                    Conditions |= DriveProblemFlags.MaterialNickelPlate;
                }
                else if ((PulleyMaterialsToConsider & DF.PulleyFlags.Stainless) == DF.PulleyFlags.Stainless)
                {
                    Conditions |= DriveProblemFlags.MaterialStainless;
                }
                if ((PulleyMaterialsToConsider & DF.PulleyFlags.VBLightDuty) == DF.PulleyFlags.VBLightDuty)
                {
                    Conditions |= DriveProblemFlags.AppUseLightDutyPulleys;
                }
                if ((PulleyMaterialsToConsider & DF.PulleyFlags.VBMultiDuty) == DF.PulleyFlags.VBMultiDuty)
                {
                    Conditions |= DriveProblemFlags.AppUseMediumDutyPulleys;
                }

                // An empty bushing mask does not set BushNoMPB. Any other mask without MPB does
                // set it.
                if (BushingsToConsider != (BushingTypeFlags)0ul && (BushingsToConsider & BushingTypeFlags.MPB) != BushingTypeFlags.MPB)
                {
                    Conditions |= DriveProblemFlags.BushNoMPB;
                }
                // Only one bushing preference is set. Having both QD and TL, or an empty mask,
                // takes priority, followed by QD, then TL, then MPB.
                if (BushingsToConsider == (BushingTypeFlags)0ul || (BushingsToConsider & (BushingTypeFlags.QD | BushingTypeFlags.TL)) == (BushingTypeFlags.QD | BushingTypeFlags.TL))
                {
                    Conditions |= DriveProblemFlags.BushDontCare;
                }
                else if ((BushingsToConsider & BushingTypeFlags.QD) == BushingTypeFlags.QD)
                {
                    Conditions |= DriveProblemFlags.BushQD;
                }
                else if ((BushingsToConsider & BushingTypeFlags.TL) == BushingTypeFlags.TL)
                {
                    Conditions |= DriveProblemFlags.BushTL;
                }
                else if ((BushingsToConsider & BushingTypeFlags.MPB) == BushingTypeFlags.MPB)
                {
                    Conditions |= DriveProblemFlags.BushMPB;
                }
                // The metric flags are set only for shaft diameters that are positive and
                // expressed in metric units.
                if (this.DRShaftDia.Value > 0 && this.DRShaftDia.Units == LengthUnitType.mm)
                {
                    Conditions |= DriveProblemFlags.BushDRMetric;
                }
                if (this.DNShaftDia.Value > 0 && this.DNShaftDia.Units == LengthUnitType.mm)
                {
                    Conditions |= DriveProblemFlags.BushDNMetric;
                }
                return Conditions;
            }
        }
        /// <summary>
        /// Iterates XSect specified or XSerctions in DesiredCrossSections and checks for HasAlternateLife, which
        /// is true if one or more secondary life values is populated.
        /// </summary>
        /// <returns>True if AlternateLife if set the Webservice solutionset.</returns>
        public bool ShowAlternateLife()
        {
            bool ret = true;
            if (this.KnownBelt)
            {
                // For a known belt, the answer comes from that cross section alone. Otherwise
                // every desired cross section has to have alternate life data, and an empty list
                // gives false.
                ret = KnownXSect.HasAlternateLife;
            }
            else
            {
                if (this.DesiredCrossSections.Count == 0)
                {
                    ret = false;
                }
                else
                {
                    foreach (CrossSect xs in DesiredCrossSections)
                    {
                        if (!xs.HasAlternateLife)
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Iterates XSect specified or XSerctions in DesiredCrossSections and checks for HasHVAC, which
        /// is true if one or more HVAC values is populated.
        /// </summary>
        /// <returns>True if HVAC if set the Webservice solutionset.</returns>
        public bool ShowHVAC()
        {
            bool ret = true;
            if (this.KnownBelt)
            {
                // The HVAC check follows the same rule as ShowAlternateLife: it uses the known
                // belt alone, or requires every desired section to have HVAC data, and gives false
                // for an empty list.
                ret = KnownXSect.HasHVAC;
            }
            else
            {
                if (this.DesiredCrossSections.Count == 0)
                {
                    ret = false;
                }
                else
                {
                    foreach (CrossSect xs in DesiredCrossSections)
                    {
                        if (!xs.HasHVAC)
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns string representation of the DesignLife enum.
        /// </summary>
        /// <returns>Readable string output for datalife level.</returns>
        /// <seealso cref="Midelor.DF.DesignLife"/>
        public string TargetLifeString()
        {
            string szlife = SharedResources.xNone;
            switch (this.TargetLife)
            {
                case DF.DesignLife.Life12K:
                    szlife = SharedResources.s12000Hours;
                    break;
                case DF.DesignLife.Life6K:
                    szlife = SharedResources.s6000Hours;
                    break;
                default:
                    break;
            }
            return szlife;
        }

        /// <summary>
        ///  Use self referencing numbers for design, pulley, bushing, and problem conditions. 
        /// </summary>
        public ulong ProblemFlags
        {
            // Design type takes bits 0-9; the bushing and pulley choices go in as their bits 10 and
            // up of DriveProblemConditions.
            get { return (ulong)DesignType | (ulong)DriveProblemConditions; }
        }

        /// <summary>
        /// If true, then the known belt and drive combination will be evaluated first.
        /// </summary>
        public bool KnownBelt
        {
            get { return mybKnownBelt; }
            set { mybKnownBelt = value; Modified = true; }
        }
        /// <summary>
        /// If true, then only solutions will solutions spanning the length specified will be returned.
        /// </summary>
        public bool hasKnownBeltLength
        {
            get { return mybKnownBeltLength; }
            set { mybKnownBeltLength = value; Modified = true; }
        }
        /// <summary>
        /// If true, then only solutions with the specified number of sidebands will be returned.
        /// </summary>
        public bool hasKnownBeltWidth
        {
            get { return mybKnownBeltWidth; }
            set { mybKnownBeltWidth = value; Modified = true; }
        }
        /// <summary>
        /// True if Diagnostics are dumped for evaluated solutions.
        /// </summary>
        public bool DumpDiagnostics
        {
            get { return mybDiagDump; }
            set { mybDiagDump = value; Modified = true; }
        }

        /// <summary>
        /// Input structure for driven energy savings costs.
        /// </summary>
        /// <seealso cref="Midelor.DF.EnergyUse"/>
        public EnergyUse EnergySavingsInput
        {
            get { return myEnergyUse; }
            set { if (myEnergyUse != value) { myEnergyUse = value; myEnergyUse.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }
        /// <summary>
        /// Input structure for roller chain retail cost.
        /// </summary>
        /// <seealso cref="Midelor.DF.RollerChainCost"/>
        public RollerChainCost RollerChainSavingsInput
        {
            get { return myRollerChainInput; }
            set { if (myRollerChainInput != value) { myRollerChainInput = value; myRollerChainInput.ModifiedChanged += new System.EventHandler(this.ChildModified); Modified = true; } }
        }
        /// <summary>
        /// Single V service factor input.
        /// </summary>
        public ServiceFactor VB_SF
        {
            get { return myVB_SF; }
            set { if (myVB_SF != value) { value.ModifiedChanged += new System.EventHandler(this.ChildModified); myVB_SF = value; Modified = true; } }
        }
        /// <summary>
        /// Sync belt service factor input.
        /// </summary>
        public ServiceFactor SB_SF
        {
            get { return mySB_SF; }
            set { if (mySB_SF != value) { value.ModifiedChanged += new System.EventHandler(this.ChildModified); mySB_SF = value; Modified = true; } }
        }
        /// <summary>
        /// Low speed service factor (DEPRECATED).
        /// </summary>
        public ServiceFactor LowSpd_SF
        {
            get { return myLowSpd_SF; }
            set { if (myLowSpd_SF != value) { value.ModifiedChanged += new System.EventHandler(this.ChildModified); myLowSpd_SF = value; Modified = true; } }
        }
        /// <summary>
        /// Complex service factor table (DEPRECATED).
        /// </summary>
        public ServiceFactorTable SFTable
        {
            get
            {
                return mySFTable;
            }
            set
            {
                if (mySFTable != value)
                {
                    value.ModifiedChanged += new System.EventHandler(this.ChildModified);
                    mySFTable = value;
                    Modified = true;
                }
            }
        }

        public LengthUnitType DefaultLengthUnits
        {
            get { return myDefaultLengthUnits; }
        }

        public LoadUnitType DefaultPowerUnits
        {
            get { return myHPNominal.Units; }
        }

        /// <summary>
        /// Motor efficiency for energy savings calculations.  Not valid without alternate drive TOP
        /// entered and some resource to approximate the actual mherror in the proposed drive.  This
        /// would be a very complex calculation, which may need consideration in FY 2013, 06/11.
        /// </summary>
        public double MotorEff
        {
            get { return mydMotorEff; }
            set { if (mydMotorEff != value) { mydMotorEff = value; Modified = true; } }
        }

        private void SetSize(ref Length oldlen, Length newval)
        {
            // These compare references, not values, so a different object holding an equal size
            // still counts as a change and gets its own subscription.
            if (oldlen != newval)
            {
                oldlen = newval;
                oldlen.ModifiedChanged += new System.EventHandler(this.ChildModified);
                Modified = true;
            }
        }
        private void SetSize(ref Diameter olddiam, Diameter newdiam)
        {
            if (olddiam != newdiam)
            {
                olddiam = newdiam;
                olddiam.ModifiedChanged += new System.EventHandler(this.ChildModified);
                Modified = true;
            }

        }

        /// <summary>
        /// Preferred pitch of belt.  Must be populated for synchronous belt installs.
        /// </summary>
        public Length KnownBeltPitch
        {
            get
            {
                return myKnownBeltPitch;
            }
            set
            {
                myKnownBeltPitch = value;
            }
        }

        public ElectricMotorStandardType MotorStandards
        {
            get { return myMotorStandards; }
            set { myMotorStandards = value; }
        }

        public bool AirHandlingDrive
        {
            get { return myAirHandlingDrive; }
            set { myAirHandlingDrive = value; }
        }

        public Midelor.Shared.UnitScheme DisplayUnits
        {
            get
            {
                if (Midelor.Shared.Util.IsNull(myDisplayUnits))
                {
                    myDisplayUnits = new Midelor.Shared.UnitScheme();
                }
                return myDisplayUnits;
            }
            set
            {
                myDisplayUnits = value;
            }
        }

        public System.Collections.Generic.List<int> SelectedSolutions
        {
            get
            {
                return mySelectedSolutions;
            }
            set
            {
                mySelectedSolutions = value;
            }
        }

        public int DisplayedSolution
        {
            get
            {
                return myDisplayedSolution;
            }
            set
            {
                myDisplayedSolution = value;
            }
        }

        #region Control Props

        private UnitScheme myDisplayUnits;
        private System.Collections.Generic.List<int> mySelectedSolutions;
        private int myDisplayedSolution;
        private int myProblemNumber;
        private SolutionGridColumn mySolutionSortColumn = SolutionGridColumn.RelCost;
        private bool mySolutionSortAscending = true;
        private Speed myMaxRimSpeed;
        private bool mybHVACApplication;
        private bool mybUseMechatronics;
        private bool mybConsiderSingles;
        private bool mybConsiderPwrBand;
        private DesignLife myTargetLife;
        private SortCriteria mySolutionSortCriteria;
        public event System.EventHandler ModifiedChanged;
        protected bool mybModified = false;
        
        /// <summary>
        /// True if any problem inputs have changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Modified
        {
            get
            {
                return mybModified;
            }
            set
            {
                mybModified = value;
                // Only a change to true raises ModifiedChanged, and only when notifications are
                // not suspended. Any exception thrown by a handler is swallowed.
                if (value)
                {
                    if (this.ModifiedChanged != null)
                    {
                        if (!mybSuspendRefresh)
                        {
                            try
                            {
                                this.ModifiedChanged(this, null);
                            }
                            catch (System.Exception) { }
                        }
                    }
                }
            }
        }
        protected void ChildModified(object sender, System.EventArgs e)
        {
            this.Modified = true;
        }
        protected bool mybSuspendRefresh = false;
        /// <summary>
        /// Maintain a blank state, no refresh.
        /// </summary>
        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Set back to normal state.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            // Writing the current flag back raises one pending notification if the problem was
            // modified while notifications were suspended.
            Modified = mybModified;
        }
        #endregion


        public void ClearDrive(Midelor.Shared.UnitScheme us)
        {
            this.DisplayUnits = new UnitScheme(us);
            ClearDrv();
        }

        public void ClearDrive()
        {
            DisplayUnits = new UnitScheme();
            ClearDrv();
        }

        /// <summary>
        /// ClearDrv resets every input to its default without raising Modified through the fields.
        /// The defaults for power, rpm, center distance, rim speed and motor standard depend on
        /// DisplayUnits, so DisplayUnits must be set before this is called.
        /// </summary>
        public void ClearDrv()
        {
            mySolutionSortAscending = true;
            mySolutionSortColumn = SolutionGridColumn.RelCost;
            mybDiagDump = false;
            myAirHandlingDrive = false;
            myProblemNumber = 1;
            myTargetLife = DesignLife.Life25K;
            myDesiredCrossSections = new System.Collections.Generic.List<CrossSect>();
            this.mybConsiderPwrBand = true;
            mybUseMechatronics = false;
            mybHVACApplication = false;
            mybConsiderSingles = true;
            mybACHESpkts = false;
            mybACHEBelts = false;
            mybKnownBelt = false;
            mybKnownBeltLength = false;
            mybKnownBeltWidth = false;
            mybKnownDrSize = false;
            mybKnownDnSize = false;
            mybNonStockDr = false;
            mybNonStockDn = false;
            mybDRUseABSheaves = true;
            mybDNUseABSheaves = true;
            mybUseDynamicBalanceEquation = false;
            mybCalcRCHPOnly = false;
            mybIsElectricMotor = true;
            mybIs3Phase = false;
            mybIsVFD = false;

            myiSpeedInputMethod = SpeedInputMethod.Ratio;
            mycsDriveID = SharedResources.defaultApplicationTitle;
            mycsDescription = string.Empty;
            mybUseGB = false;
            mycsGBMfg = string.Empty;
            mycsGBModel = string.Empty;
            myiDefaultPulleyCatNumber = 0;
            mybDrUsingVP = false;
            mybDnUsingVP = false;
            myiDrPulleyCatNumber = -1;
            myiDnPulleyCatNumber = -1;
            mydGBRatio = 1.0;
            mydSpdRatio = 1.0;
            mydSpdRatioTolPos = 4.0;
            mydSpdRatioTolNeg = 4.0;
            mydGBEfficiency = 0.97;
            myGBShaftDia = new Length(0, this.DisplayUnits.BoreUnits);
            myGBShaftDia.ModifiedChanged += new System.EventHandler(this.ChildModified);

            // The English defaults are 10 hp nominal, 15 hp peak, 1750 rpm and a 30 center
            // distance with a 27 to 33 range. The other unit scheme uses 11 nominal, 15 peak, 1500
            // rpm and an 800 center distance with a 720 to 880 range. Each range is the nominal
            // center distance plus or minus 10 percent, which matches the default CD tolerances.
            if (DisplayUnits.DesignPowerUnits == LoadUnitType.hp)
            {
                this.myHPNominal = new Load(10, this.DisplayUnits.DesignPowerUnits);
                this.myHPPeak = new Load(15, this.DisplayUnits.DesignPowerUnits);
                mydMRPMNominal = 1750;
                mydMRPMPeak = 1750;
                myCD = new Midelor.Shared.Units.Length(30, this.DisplayUnits.CDUnits);
                myCDMax = new Length(33.0, this.DisplayUnits.CDUnits);
                myCDMin = new Length(27.0, this.DisplayUnits.CDUnits);
            }
            else
            {
                this.myHPNominal = new Load(11, this.DisplayUnits.DesignPowerUnits);
                myHPPeak = new Load(15, this.DisplayUnits.DesignPowerUnits);
                mydMRPMNominal = 1500;
                mydMRPMPeak = 1500;
                myCD = new Midelor.Shared.Units.Length(800, this.DisplayUnits.CDUnits);
                myCDMax = new Midelor.Shared.Units.Length(880, this.DisplayUnits.CDUnits);
                myCDMin = new Midelor.Shared.Units.Length(720, this.DisplayUnits.CDUnits);
            }
            myCD.ModifiedChanged += new System.EventHandler(this.ChildModified);
            myCDMax.ModifiedChanged += new System.EventHandler(this.ChildModified);
            myCDMin.ModifiedChanged += new System.EventHandler(this.ChildModified);

            myVelLoopBW = 5.0;
            myHPNominal.ShowUnits = false;
            myHPNominal.ModifiedChanged += new System.EventHandler(this.ChildModified);
            myHPPeak.ShowUnits = false;
            myHPPeak.ModifiedChanged += new System.EventHandler(this.ChildModified);
            // Driver rpm starts equal to motor rpm, and the driven rpm then starts equal to the
            // driver rpm, which matches the default speed ratio of 1.0.
            myddRRPMNominal = mydMRPMNominal;
            myddRRPMPeak = mydMRPMPeak;

            myddNRPM = myddRRPMNominal;
            myddNRPM2 = myddRRPMNominal;
            // The driven rpm window is the nominal driven rpm widened by the percent tolerances.
            // For example, 1750 rpm with 4 percent each way gives a maximum of 1820 and a minimum
            // of 1680.
            mydDnRpmMax = myddNRPM * (1.0 + mydSpdRatioTolPos / 100.0);
            mydDnRpmMin = myddNRPM * (1.0 - mydSpdRatioTolNeg / 100.0);

            mydRShaftDia = new Length(0, this.DisplayUnits.BoreUnits);
            mydRShaftDia.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydRShaftLen = new Length(0, this.DisplayUnits.BoreUnits);
            mydRShaftLen.ModifiedChanged += new System.EventHandler(this.ChildModified);

            mydRWidth = new Length(0, this.DisplayUnits.TWUnits);
            mydRWidth.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydRSize = new Diameter(new Length(0, this.DisplayUnits.PitchDiameterUnits), 0, DiameterType.pitch);
            mydRSize.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydRMaxDia = new Length(0, this.DisplayUnits.PitchDiameterUnits);
            mydRMaxDia.ModifiedChanged += new System.EventHandler(this.ChildModified);

            mydNShaftDia = new Length(0, this.DisplayUnits.BoreUnits);
            mydNShaftDia.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydNShaftLen = new Length(0, this.DisplayUnits.BoreUnits);
            mydNShaftLen.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydNMaxDia = new Length(0, this.DisplayUnits.PitchDiameterUnits);
            mydNMaxDia.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydNWidth = new Length(0, this.DisplayUnits.TWUnits);
            mydNWidth.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydNSize = new Diameter(new Length(0, this.DisplayUnits.PitchDiameterUnits), 0, DiameterType.pitch);
            mydNSize.ModifiedChanged += new System.EventHandler(this.ChildModified);

            myCDTolPos = 10.0;
            myCDTolNeg = 10.0;
            myiCDInputFlags = CDInputMethod.NomWithTol;
            mybDefaultFrameSize = false;
            mybSpdUp = false;
            mycsNotes = new System.Collections.Generic.List<DriveNote>();
            // The note array is always 32 flags long, so that index 31, PauseBatchProcessing,
            // fits. Copy depends on this length.
            myNoteArray = new bool[32];
            mycsNemaFrame = SharedResources.None;

            mydNemaShaftDia = new Length(0, this.DisplayUnits.BoreUnits);
            mydNemaShaftDia.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydNemaShaftLen = new Length(0, this.DisplayUnits.BoreUnits);
            mydNemaShaftLen.ModifiedChanged += new System.EventHandler(this.ChildModified);

            myEnergyUse = new EnergyUse();
            myRollerChainInput = new RollerChainCost();
            myDEN = new DriveEnergyNumbers();
            mySFTable = new ServiceFactorTable(false);
            mySFTable.ModifiedChanged += new System.EventHandler(this.ChildModified);
            // The sync belt, V-belt and low speed service factors are seeded from the freshly
            // built table, which replaces the 1.5, 1.2 and 1.2 values given in the field
            // initializers.
            mySB_SF = new ServiceFactor(mySFTable.SyncBeltSF());
            mySB_SF.ModifiedChanged += new System.EventHandler(this.ChildModified);
            myVB_SF = new ServiceFactor(mySFTable.VBeltSF());
            myVB_SF.ModifiedChanged += new System.EventHandler(this.ChildModified);
            myLowSpd_SF = new ServiceFactor(mySFTable.LowSpeedSyncSF());
            myLowSpd_SF.ModifiedChanged += new System.EventHandler(this.ChildModified);
            mydMotorEff = 0.92;
            myMotorInertia = new Inertia();
            myDriveNInertia = new Inertia();
            myDriveRInertia = new Inertia();
            myGBInertia = new Inertia();
            myLoadInertia = new Inertia();
            myKnownXSect = new CrossSect();
            myKnownBeltLength = new BeltLen();
            myKnownBeltWidth = new BeltWidth();
            myiKnownBeltCategory = BeltType.Unknown;
            myKnownBeltPitch = new Length(0, LengthUnitType.inch);
            myPulleyMaterialsToConsider = PulleyFlags.Standard | PulleyFlags.VBMultiDuty;
            myBushingsToConsider = BushingTypeFlags.Unspecified;
            mySelectedSolutions = new System.Collections.Generic.List<int>();
            myDisplayedSolution = -1;
            myDSProblemSolution = null;

            // This overwrites the Standard | VBMultiDuty value assigned a few lines above, so a
            // cleared problem considers only VBMultiDuty pulleys.
            myPulleyMaterialsToConsider = PulleyFlags.VBMultiDuty;

            // The rim speed limit follows the center distance units: 6500 feet per minute for
            // English units, otherwise 33 meters per second.
            if (DisplayUnits.CDUnits == LengthUnitType.inch)
            {
                myMaxRimSpeed = new Speed(6500, SpeedUnitType.FeetPerMin);
            }
            else
            {
                myMaxRimSpeed = new Speed(33, SpeedUnitType.MetersPerSec);
            }
            // NEMA frame defaults are applied only when the thread culture is en-US and power is
            // in English units; every other culture or unit scheme starts with an unknown motor
            // standard.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US") && DisplayUnits.DesignPowerUnits == LoadUnitType.hp)
            {
                this.MotorStandards = ElectricMotorStandardType.Nema;
                mybDefaultFrameSize = false;
                // SetNemaSize runs here while mybDefaultFrameSize is false, so it takes its else
                // branch: it leaves mybDefaultFrameSize false, sets the frame name to empty and
                // zeroes the NEMA shaft diameter and length.
                SetNemaSize();
                // The driver shaft diameter and length are zeroed again after SetNemaSize, so a
                // fresh en-US problem starts with no shaft size entered.
                mydRShaftDia.Value = 0;
                mydRShaftLen.Value = 0;
            }
            else
            {
                this.MotorStandards = ElectricMotorStandardType.Unknown;
            }
            // Going through the SolutionSortCriteria setter, and not the field, also sets the sort
            // column to RelCost and makes the sort ascending.
            SolutionSortCriteria = SortCriteria.RelativeCost;
        }

        /// <summary>
        /// Copy this problem
        /// </summary>
        /// <param name="dpb"></param>
        public void Copy(DriveProblemBase dpb)
        {
            // Change notifications are suspended while fields are copied, and Refresh at the end
            // raises at most one ModifiedChanged event.
            this.SuspendRefresh();
            this.myMotorStandards = dpb.myMotorStandards;
            this.mybKnownDrSize = dpb.mybKnownDrSize;
            this.mybKnownDnSize = dpb.mybKnownDnSize;
            this.mybNonStockDr = dpb.mybNonStockDr;
            this.mybNonStockDn = dpb.mybNonStockDn;
            this.mybDRUseABSheaves = dpb.mybDRUseABSheaves;
            this.mybDNUseABSheaves = dpb.mybDNUseABSheaves;
            this.mybCalcRCHPOnly = dpb.mybCalcRCHPOnly;
            this.mybUseDynamicBalanceEquation = dpb.mybUseDynamicBalanceEquation;
            this.mybIsElectricMotor = dpb.mybIsElectricMotor;
            this.mybIs3Phase = dpb.mybIs3Phase;
            this.mybIsVFD = dpb.mybIsVFD;
            this.myiSpeedInputMethod = dpb.myiSpeedInputMethod;
            this.mycsDriveID = dpb.mycsDriveID;
            this.mycsDescription = dpb.mycsDescription;
            this.myBushingsToConsider = dpb.myBushingsToConsider;
            this.myPulleyMaterialsToConsider = dpb.myPulleyMaterialsToConsider;
            this.mybUseGB = dpb.mybUseGB;
            this.mycsGBMfg = dpb.mycsGBMfg;
            this.mycsGBModel = dpb.mycsGBModel;
            this.mydGBEfficiency = dpb.mydGBEfficiency;
            this.myGBShaftDia = new Length(dpb.myGBShaftDia);
            this.mydGBRatio = dpb.mydGBRatio;
            this.myiDefaultPulleyCatNumber = dpb.myiDefaultPulleyCatNumber;
            this.mybDrUsingVP = dpb.mybDrUsingVP;
            this.mybDnUsingVP = dpb.mybDnUsingVP;
            this.myiDrPulleyCatNumber = dpb.myiDrPulleyCatNumber;
            this.myiDnPulleyCatNumber = dpb.myiDnPulleyCatNumber;

            this.mydSpdRatio = dpb.mydSpdRatio;
            this.mydSpdRatioTolPos = dpb.mydSpdRatioTolPos;
            this.mydSpdRatioTolNeg = dpb.mydSpdRatioTolNeg;

            this.myHPNominal = new Load(dpb.myHPNominal);
            this.myHPPeak = new Load(dpb.myHPPeak);
            this.mydMRPMNominal = dpb.mydMRPMNominal;
            this.myddRRPMNominal = dpb.myddRRPMNominal;
            this.mydMRPMPeak = dpb.mydMRPMPeak;
            this.myddRRPMPeak = dpb.myddRRPMPeak;

            this.myddNRPM2 = dpb.myddNRPM2;
            this.mydDnRpmMax = dpb.mydDnRpmMax;
            this.mydDnRpmMin = dpb.mydDnRpmMin;

            // Length, Diameter, service factor and cost members are assigned as new objects
            // through their property setters. This gives the copy its own instances and hooks
            // their change events up to this problem.
            this.DRShaftDia = new Length(dpb.mydRShaftDia);
            this.DRShaftLen = new Length(dpb.mydRShaftLen);
            this.DRMaxDia = new Length(dpb.mydRMaxDia);
            this.DRWidth = new Length(dpb.mydRWidth);
            this.DRSize = new Diameter(dpb.mydRSize);

            // The nominal driven rpm is copied directly from the field, unlike the other values
            // nearby, so no recalculation takes place.
            this.myddNRPM = dpb.myddNRPM;

            this.DNShaftDia = new Length(dpb.mydNShaftDia);
            this.DNShaftLen = new Length(dpb.mydNShaftLen);
            this.DNMaxDia = new Length(dpb.mydNMaxDia);
            this.DNWidth = new Length(dpb.mydNWidth);
            this.DNSize = new Diameter(dpb.mydNSize);

            this.CD = new Midelor.Shared.Units.Length(dpb.myCD);
            this.CDMin = new Midelor.Shared.Units.Length(dpb.myCDMin);
            this.CDMax = new Midelor.Shared.Units.Length(dpb.myCDMax);
            this.myCDTolPos = dpb.myCDTolPos;
            this.myCDTolNeg = dpb.myCDTolNeg;
            this.mybDefaultFrameSize = dpb.mybDefaultFrameSize;
            this.mybSpdUp = dpb.mybSpdUp;
            // The notes list is shared by reference with the source problem, whereas the note
            // flags are copied into a new 32-element array.
            this.mycsNotes = dpb.mycsNotes;
            this.myNoteArray = new bool[32];
            // This assumes the source note array holds at least 32 elements. A shorter array makes
            // Array.Copy throw.
            System.Array.Copy(dpb.myNoteArray, this.myNoteArray, 32);

            this.NemaShaftDia = new Length(dpb.mydNemaShaftDia);
            this.NemaShaftLen = new Length(dpb.mydNemaShaftLen);
            this.mycsNemaFrame = dpb.mycsNemaFrame;

            this.EnergySavingsInput = new EnergyUse(dpb.myEnergyUse);
            this.RollerChainSavingsInput = new RollerChainCost(dpb.myRollerChainInput);
            this.myDEN = new DriveEnergyNumbers(dpb.myDEN);
            this.VB_SF = new ServiceFactor(dpb.myVB_SF);

            this.SB_SF = new ServiceFactor(dpb.mySB_SF);
            this.LowSpd_SF = new ServiceFactor(dpb.myLowSpd_SF);
            this.SFTable = new ServiceFactorTable(dpb.mySFTable);
            mydMotorEff = dpb.mydMotorEff;
            this.myKnownXSect = new CrossSect(dpb.myKnownXSect);
            this.mybKnownBelt = dpb.mybKnownBelt;
            this.mybKnownBeltLength = dpb.mybKnownBeltLength;
            this.mybKnownBeltWidth = dpb.mybKnownBeltWidth;

            // The known belt length and width objects are assigned by reference, not copied as new
            // objects.
            this.myKnownBeltLength = dpb.myKnownBeltLength;
            this.myKnownBeltWidth = dpb.myKnownBeltWidth;
            this.myiKnownBeltCategory = dpb.myiKnownBeltCategory;
            myKnownBeltPitch = new Length(dpb.myKnownBeltPitch);
            // This builds a new list, but the CrossSect elements inside it are still the ones the
            // source problem holds.
            this.myDesiredCrossSections = new System.Collections.Generic.List<CrossSect>(dpb.DesiredCrossSections);
            mybConsiderSingles = dpb.mybConsiderSingles;
            mybUseMechatronics = dpb.mybUseMechatronics;
            mybConsiderPwrBand = dpb.mybConsiderPwrBand;
            mybHVACApplication = dpb.mybHVACApplication;
            mybACHESpkts = dpb.mybACHESpkts;
            mybACHEBelts = dpb.mybACHEBelts;
            this.myMaxRimSpeed = dpb.myMaxRimSpeed;
            myTargetLife = dpb.myTargetLife;
            // Assigning RollerChain sets the known belt category only to RollerChain or Unknown,
            // so any other category stored in the source problem becomes Unknown.
            RollerChain = dpb.RollerChain;
            myDisplayedSolution = dpb.myDisplayedSolution;
            this.Refresh();
        }

        public void CopyPS(Midelor.WWDFService.DSProblemSolution ps)
        {
            this.SuspendRefresh();
            // Only the first row of DriveProblems is read, so the result set must contain at least
            // one problem row.
            Midelor.WWDFService.DSProblemSolution.DriveProblemsRow problemRow = ps.DriveProblems[0];
            this.LowSpd_SF = new Midelor.Shared.SF.ServiceFactor(problemRow.dLSSBSF);
            // A positive low speed service factor from the service is marked with a table value of
            // -1.0. This is presumably meant to separate an entered value from a table value.
            if (problemRow.dLSSBSF > 0)
            {
                this.LowSpd_SF.TableSF = -1.0;
            }

            this.SB_SF = new Midelor.Shared.SF.ServiceFactor(problemRow.dSBSF);
            this.VB_SF = new Midelor.Shared.SF.ServiceFactor(problemRow.dVBSF);

            this.myHPNominal = new Load(problemRow.dDRHP, LoadUnitType.hp);
            this.myHPPeak = new Load(problemRow.dDRHPPeak, LoadUnitType.hp);
            this.mydMRPMNominal = problemRow.dMotorRPM;
            this.mydMRPMPeak = problemRow.dMotorRPMPeak;
            this.myddRRPMNominal = problemRow.dDRRPM;
            // Both driver nominal rpm and driver peak rpm take the same dDRRPM value.
            this.myddRRPMPeak = problemRow.dDRRPM;
            this.mydMotorEff = problemRow.dMotorEfficiency;
            this.mydGBEfficiency = problemRow.dGBEfficiency;
            // A loaded problem always uses the MinMax speed input method, and the center rpm fills
            // both driven rpm fields.
            this.myiSpeedInputMethod = SpeedInputMethod.MinMax;
            this.mydDnRpmMax = problemRow.dDNMaxRPM;
            this.mydDnRpmMin = problemRow.dDNMinRPM;
            this.myddNRPM2 = problemRow.dDNCenterRPM;
            myddNRPM = myddNRPM2;
            this.mydSpdRatio = problemRow.dSpeedRatio;
            this.mydSpdRatioTolPos = problemRow.dDNRPMVariation;
            // The service provides a single rpm variation and a single center distance variation,
            // so each one is used for both the positive and the negative tolerance.
            this.mydSpdRatioTolNeg = mydSpdRatioTolPos;
            // The direction is derived from the two speeds: the drive is a speed-up only when the
            // driven center rpm is higher than the nominal driver rpm.
            this.mybSpdUp = (myddNRPM > myddRRPMNominal);


            this.CD = new Midelor.Shared.Units.Length(problemRow.dCenterDistance, LengthUnitType.inch);
            this.CDMax = new Midelor.Shared.Units.Length(problemRow.dMaxCenterDistance, LengthUnitType.inch);
            this.CDMin = new Midelor.Shared.Units.Length(problemRow.dMinCenterDistance, LengthUnitType.inch);
            this.myCDTolPos = problemRow.dCenterDistanceVariation;
            this.myCDTolNeg = myCDTolPos;

            this.DNMaxDia = new Length(problemRow.dDNMaxDia, LengthUnitType.inch);
            this.DNShaftDia = new Length(problemRow.dDNShaftSize, LengthUnitType.inch);

            this.DRMaxDia = new Length(problemRow.dDRMaxDia, LengthUnitType.inch);
            this.DRShaftDia = new Length(problemRow.dDRShaftSize, LengthUnitType.inch);
            this.DRShaftLen = new Length(problemRow.dDRShaftLength, LengthUnitType.inch);

            this.mycsNemaFrame = problemRow.sNEMAFrame;
            #region Update for web service stuff needed for the DefaultFrame Size current..
            // A frame string longer than two characters is taken to mean a frame was supplied. In
            // that case the NEMA shaft size is copied from the driver shaft that was just loaded.
            if (this.mycsNemaFrame.Length > 2)
            {
                this.mybIsElectricMotor = true;
                this.mybDefaultFrameSize = true;
                this.NemaShaftDia = new Length(this.DRShaftDia);
                this.NemaShaftLen = new Length(this.DRShaftLen);
            }
            #endregion

            // The drive ID is built by appending the problem number to a localized prefix.
            this.mycsDriveID = Midelor.Shared.SharedResources.Design_n + problemRow.iProblemNumber.ToString();
            this.myiDefaultPulleyCatNumber = problemRow.iDrPulleyCatNumber;
            this.myiDrPulleyCatNumber = problemRow.iDrPulleyCatNumber;
            this.myiDnPulleyCatNumber = problemRow.iDnPulleyCatNumber;

            this.Refresh();
        }

        /// <summary>
        /// [Deprecated]
        /// This method works for speedsheet but is just want slows down the actual operation of the
        /// program with all its If, Els and Thens.
        /// </summary>
        /// <returns>Returns if problem is blank, that is no values are input at all.</returns>
        public bool IsBlank()
        {
            // A problem counts as blank only when every validity and completeness check fails and
            // no gearbox is in use.
            return (
                !mybUseGB &&
                !ValidDrivenSpeed() &&
                !ValidCD() &&
                !CompleteDriverConstraints() &&
                !CompleteDrivenConstraints() &&
                !CompleteNotes()
                );
        }
        public bool ValidDriveID()
        {
            return (mycsDriveID.Length >= 2 ? true : false);
        }
        public bool ValidGearBoxInfo()
        {
            if (UseGearBox)
            {
                // When a gearbox is in use, a ratio of exactly 1.0 is treated as not entered.
                if (mydGBRatio == 1.0)
                {
                    return false;
                }
            }
            return true;
        }
        public bool CompleteGearBoxInfo()
        {
            if ((mydGBRatio > 1.0) &&
                (mydGBEfficiency > .001))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool ValidDrivenSpeed()
        {
            // Driven speed must be between 0.00001 and 40000 rpm, and the ratio between 0.0001 and
            // 200. The gearbox ratio must be at least 1.
            bool speedsValid = (mydGBRatio >= 1.0 && myddNRPM > .00001 && myddNRPM < 40000.0 && mydSpdRatio > 0.0001 && mydSpdRatio < 200.0);
            if (UseMechatronics)
            {
                speedsValid = (mydGBRatio >= 1.0 && myddNRPM > .00001 && myddNRPM < 40000.0 && mydSpdRatio > 0.0001 && mydSpdRatio < 200.0);
            }

            return speedsValid;
        }
        public bool ValidMotor()
        {
            if (ValidMotorPower() && ValidSF() && ValidMotorRpm())
            {
                return true;
            }
            return false;
        }
        public bool ValidMotorPower()
        {
            // Power is converted to English units at the matching rpm, with the peak value
            // converted at peak rpm. Peak power is checked only for mechatronics problems.
            double motHP = HP.ConvertTo(LoadUnitType.hp, MotorRPM);
            double motPHP = HPPeak.ConvertTo(LoadUnitType.hp, MotorRPMPeak);
            bool powerValid = (motHP > .00001 && motHP < 10000.0);
            if (UseMechatronics)
            {
                //valid power input limit is 10000 hp
                powerValid = (motHP > .00001 && motHP < 10000.0 && motPHP > .00001 && motPHP < 10000.0);
            }
            return powerValid;
        }
        public bool ValidMotorRpm()
        {
            bool speedsValid = (mydMRPMNominal > .00001 && mydMRPMNominal < 40000.0);
            if (UseMechatronics)
            {
                speedsValid = (mydMRPMNominal > .00001 && mydMRPMNominal < 40000.0 && mydMRPMPeak > 0.0001 && mydMRPMPeak < 40000.0);
            }
            return speedsValid;
        }

        public bool ValidSF()
        {
            bool bUseSync = false;
            bool bUseVB = false;

            bool bUseLowSpd = this.SFTable.UseLowSpd;

            if (this.KnownBelt)
            {
                if (KnownXSect.ProdLine.Type == BeltType.V)
                {
                    bUseVB = true;
                }
                if (KnownXSect.ProdLine.Type == BeltType.Sync)
                {
                    bUseSync = true;
                }
            }
            else
            {
                foreach (CrossSect xs in this.DesiredCrossSections)
                {
                    if (xs.ProdLine.Type == BeltType.V)
                    {
                        bUseVB = true;
                    }
                    if (xs.ProdLine.Type == BeltType.Sync)
                    {
                        bUseSync = true;
                    }
                    if (bUseSync && bUseVB)
                    {
                        break;
                    }
                }
            }
            // A service factor must be between 0.1 and 19.999, but only for a belt family that is
            // actually in use. The low speed factor is checked only when the table enables it.
            if (!bUseVB || (VB_SF.SF > .1 && VB_SF.SF < 19.999))
            {
                if (!bUseSync || (SB_SF.SF > .1 && SB_SF.SF < 19.999))
                {
                    if (!bUseLowSpd || (LowSpd_SF.SF > .1 && LowSpd_SF.SF < 19.999))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public bool ValidCD()
        {
            // All three center distances are compared in English units. The values must satisfy 0
            // ≤ min ≤ nominal ≤ max < 330, with the max strictly above the min.
            double dCD = myCD.ConvertTo(LengthUnitType.inch);
            double dCDMax = myCDMax.ConvertTo(LengthUnitType.inch);
            double dCDMin = myCDMin.ConvertTo(LengthUnitType.inch);
            return (dCDMin >= 0.0 && dCD >= dCDMin && dCDMax >= dCD && dCDMax > dCDMin && dCDMax < 330.0);
        }
        public bool CompleteDriverConstraints()
        {
            if ((mydRShaftDia.Value > 0.00001) &&
                (mydRMaxDia.Value > 0.00001) &&
                (mydRWidth.Value > 0.00001))
            {
                return true;
            }
            return false;
        }

        public bool CompleteDrivenConstraints()
        {
            if ((mydNShaftDia.Value > 0.00001) &&
                (mydNMaxDia.Value > 0.00001) &&
                (mydNWidth.Value > 0.00001))
            {
                return true;
            }
            return false;
        }

        public bool CompleteNotes()
        {
            if (this.mycsNotes.Count > 0)
            {
                return true;
            }
            return false;
        }

        public DriveProblemStatus Status()
        {
            if (IsBlank())
            {
                return DriveProblemStatus.Blank;
            }
            if (!ValidDriveID() ||
                !ValidGearBoxInfo() ||
                !ValidDrivenSpeed() ||
                !ValidMotor() ||
                !ValidCD())
            {
                return DriveProblemStatus.Incomplete;
            }
            // The statuses are ranked from Blank to Incomplete, OK, Good and Complete. Missing
            // shaft, diameter or width constraints on either pulley stop the status at OK.
            if (!CompleteDriverConstraints() ||
                !CompleteDrivenConstraints())
            {
                return DriveProblemStatus.OK;
            }
            if (mybUseGB)
            {
                // With a gearbox in use, both complete gearbox data and at least one note are
                // needed to reach Complete.
                if (!CompleteGearBoxInfo() || !CompleteNotes())
                {
                    return DriveProblemStatus.Good;
                }
            }
            return DriveProblemStatus.Complete;
        }

        [System.Serializable]
        public enum NoteItems
        {
            WornBelt = 0,
            WornSprockets,
            WornChain,
            BeltHot,
            Misaligned,
            Overtensioned,
            Undertensioned,
            Slipping,
            Vibrating,
            WeakStructure,
            AbrasiveEnvironment,
            ColdEnvironment,
            HotEnvironment,
            OilyEnvironment,
            WetEnvironment,
            NeedsAttention,
            /// <summary>
            /// Value 31 is the last index of the 32-flag note array.
            /// </summary>
            PauseBatchProcessing = 31
        }

    }
}
