using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using someWrittenDlls = Midelor.Shared.SF;
using Midelor.WWDFService;
using Midelor.Shared;
using Midelor.Shared.Units;
using Units = Midelor.Shared.Units;

namespace Midelor.DF
{
    /// <summary>
    /// Wraps one DriveProblemBase and is the single place where drive inputs are changed, so every
    /// edit can raise ModifiedChanged with a DriveChangeCategory. It also keeps dependent values in
    /// step: driver RPM from motor RPM, driven RPM from ratio, CD min and max from tolerance, and
    /// the NEMA shaft from power and speed.
    /// </summary>
    public class DrivePropertyManager
    {
        #region Private Fields

        /// <summary>
        /// Handler list. It is replaced atomically by the add and remove accessors and never
        /// changed in place.
        /// </summary>
        private EventHandler modified;
        private bool modifiedFlag;
        /// <summary>
        /// Categories collected while notifications are held. OnModified clears them when it raises
        /// the event.
        /// </summary>
        private DriveChangeCategory changedPropertiesFlags;
        /// <summary>
        /// True while any caller has suspended notifications. The per-caller flags below decide
        /// when it can be released.
        /// </summary>
        private bool suspendNotifications;
        public bool bCDCalcFailed;
        private bool motorChanged;
        private bool beltChanged;
        private bool driveChanged;
        private bool inputChanged;
        private bool pulleyChanged;
        private DriveProblemBase myDrive;
        private DiameterConversionConstants m_conversionConstants = new DiameterConversionConstants();
        #endregion

        #region Public Events and Methods
        /// <summary>
        /// Constructor. Initializes DrivePropertyManager with a drive.
        /// </summary>
        /// <param name="drive"></param>
        public DrivePropertyManager(DriveProblemBase drive)
        {
            // The drive is never replaced after construction, so every accessor reads and writes
            // this one instance.
            myDrive = drive;
            suspendNotifications = false;
            // All per-caller suspend flags start cleared, so the first Resume with no Suspend
            // releases at once.
            beltChanged = driveChanged = motorChanged = inputChanged = pulleyChanged = bCDCalcFailed = false;

        }


        /// <summary>
        /// An event which is raised whenever the data in the drive changes.
        /// If notifications are suspended and then resumed, this event will be raised with the aggregate changes.
        /// </summary>
        public event EventHandler ModifiedChanged
        {
            // Lock-free add. The combined delegate is published only if no other thread swapped
            // the field since it was read; otherwise the loop retries with the newer list.
            add
            {
                // A snapshot of the current list. The loop compares against it to detect a
                // concurrent change.
                EventHandler current = modified;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found. If that is not the snapshot,
                    // another add or remove won and this pass repeats.
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref modified, combined, previous);
                } while (current != previous);
            }
            // Same compare-and-swap loop as add, so concurrent subscribe and unsubscribe calls
            // cannot lose each other's handlers.
            remove
            {
                EventHandler current = modified;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref modified, reduced, previous);
                } while (current != previous);
            }
        }
        /// <summary>
        /// Indicates whether there are unsaved changes to the drive. If this is set to
        /// true someone should call the Save()
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get { return modifiedFlag; }
        }

        #region Change Notification Controls
        /// <summary>
        /// Allows for temporary halting of change notifications from the drive.
        /// </summary>
        public void SuspendChangeNotifications(DriveChangeCaller dcc)
        {
            // Holding starts for any caller value. Only the five known callers set a flag that a
            // later Resume must clear.
            suspendNotifications = true;
            // Each caller kind has its own flag, so nested suspends from different parts of the UI
            // are all honored. A second suspend from the same kind shares one flag.
            switch (dcc)
            {
                case DriveChangeCaller.CNBelt:
                    beltChanged = true;
                    break;
                case DriveChangeCaller.CNDrive:
                    driveChanged = true;
                    break;
                case DriveChangeCaller.CNInput:
                    inputChanged = true;
                    break;
                case DriveChangeCaller.CNMotor:
                    motorChanged = true;
                    break;
                case DriveChangeCaller.CNPulley:
                    pulleyChanged = true;
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// After a call to SuspendChangeNotifications, a call to ResumeChangeNotifications
        /// releases the hold on change notification.  If there were any changes made after 
        /// the call to SuspendNotifications they will be broadcast with the change arguments.
        /// </summary>
        public void ResumeChangeNotifications(DriveChangeCaller dcc)
        {
            // Clears only the flag of this caller. Other callers that are still suspended keep
            // notifications held.
            switch (dcc)
            {
                case DriveChangeCaller.CNBelt:
                    beltChanged = false;
                    break;
                case DriveChangeCaller.CNDrive:
                    driveChanged = false;
                    break;
                case DriveChangeCaller.CNInput:
                    inputChanged = false;
                    break;
                case DriveChangeCaller.CNMotor:
                    motorChanged = false;
                    break;
                case DriveChangeCaller.CNPulley:
                    pulleyChanged = false;
                    break;
            }
            // Only clear suspendNotifications if all the resume flags have been cleared
            if (!(beltChanged || driveChanged || inputChanged || motorChanged || pulleyChanged))
            {
                // Released only when no caller flag is left. The None category then flushes
                // whatever accumulated while held.
                suspendNotifications = false;
                // Passing None adds nothing new. It only triggers delivery of the categories
                // collected during the suspension.
                OnModified(DriveChangeCategory.None);
            }
        }

        /// <summary>
        /// Notifies any event handlers that a property has changed.
        /// </summary>
        public void OnModified(DriveChangeCategory category)
        {
            // The unsaved-changes flag is set even when nobody listens or notifications are held.
            modifiedFlag = true;

            // Only raise the event if there are event handlers and we are not suspended
            if (modified != null)
            {
                // Categories are collected only when a handler exists. Changes made with no
                // subscriber are not replayed to a later subscriber.
                changedPropertiesFlags |= category;

                // With nothing collected, for example a Resume with no changes in between, no
                // event is raised.
                if (!suspendNotifications && changedPropertiesFlags != DriveChangeCategory.None)
                {
                    // The collected flags are copied and cleared before the call, so a handler
                    // that edits the drive starts a fresh set instead of being re-sent the old
                    // one.
                    DriveChangeCategory cat = changedPropertiesFlags;
                    changedPropertiesFlags = DriveChangeCategory.None;
                    modified(this, new DriveModifiedEventArgs(cat));
                }
            }
        }

        /// <summary>
        /// Relays a plain EventArgs, without a change category, and bypasses the suspend mechanism.
        /// </summary>
        protected void myDrive_Modified(object sender, EventArgs e)
        {
            if (modified != null)
            {
                modified(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Updates the length units kept statically for each displayed length.
        /// </summary>
        /// <param name="us"></param>
        public void UpdateLengthUnits(UnitScheme us)
        {
            // The CD units follow the scheme only while no center distance is entered, so a typed
            // CD keeps the units it was entered in.
            if (CD.Value <= 0)
                SetCDUnits(us.CDUnits);

            // Each length takes the scheme unit only while it is zero or negative. Entered values
            // keep their own units.
            SetLengthUnitIfNone(DNMaxDia, us.PitchDiameterUnits);
            SetLengthUnitIfNone(DNShaftDia, us.BoreUnits);
            SetLengthUnitIfNone(DNShaftLen, us.BoreUnits);
            SetLengthUnitIfNone(DNSize.Dia, us.PitchDiameterUnits);
            SetLengthUnitIfNone(DNWidth, us.TWUnits);
            SetLengthUnitIfNone(DRMaxDia, us.PitchDiameterUnits);
            SetLengthUnitIfNone(DRShaftDia, us.BoreUnits);
            SetLengthUnitIfNone(DRShaftLen, us.BoreUnits);
            SetLengthUnitIfNone(DRSize.Dia, us.PitchDiameterUnits);
            SetLengthUnitIfNone(DRWidth, us.TWUnits);
            SetLengthUnitIfNone(GBShaftDia, us.BoreUnits);
        }

        /// <summary>
        /// Sets the units of this length if it is currently 0 and not already units
        /// </summary>
        /// <param name="len"></param>
        /// <param name="units"></param>
        private void SetLengthUnitIfNone(Length len, LengthUnitType units)
        {
            // Only the unit changes, not the value. No notification is raised.
            if (len.Value <= 0)
                len.Units = units;
        }
        #endregion

        #region    ***** Public Properties *****

        /// <summary>
        /// Accessor for the Drive Property Manager's DriveProblem.
        /// </summary>
        public DriveProblemBase DriveProblem
        {
            get { return myDrive; }
        }

        /// <summary>
        /// Returns or sets the user defined drive problem ID.
        /// Returns blank string is never set.
        /// </summary>
        public string DriveID
        {
            get { return myDrive.DriveID; }
            set
            {
                // The setters below compare before storing, so writing an unchanged value marks
                // nothing modified. A null current value would throw on Equals.
                if (!myDrive.DriveID.Equals(value))
                {
                    myDrive.DriveID = value;
                    OnModified(DriveChangeCategory.Info);
                }
            }
        }

        /// <summary>
        /// Returns or sets the user defined drive problem description.
        /// Returns blank string if never set.
        /// </summary>
        public string Description
        {
            get { return myDrive.Description; }
            set
            {
                if (!myDrive.Description.Equals(value))
                {
                    myDrive.Description = value;
                    OnModified(DriveChangeCategory.Info);
                }
            }
        }

        /// <summary>
        /// Returns or sets the user defined notes.
        /// Returns blank string if never set.
        /// </summary>
        public List<DriveNote> Notes
        {
            get { return myDrive.Notes; }
            set
            {
                if (!myDrive.Notes.Equals(value))
                {
                    myDrive.Notes = value;
                    OnModified(DriveChangeCategory.Notes);
                }
            }
        }

        /// <summary>
        /// Accessor for the NEMA frame of the electric motor - if electric.  It is set/updated by
        /// calls to Set_Motor_Data or Solve_Best_Drive.
        /// </summary>
        public string NemaFrame
        {
            get { return myDrive.NemaFrame; }
            set
            {
                if (!myDrive.NemaFrame.Equals(value))
                {
                    myDrive.NemaFrame = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Toggles between ACHE spaket-based and AGMA-based ACHE design.  Defaults to 
        /// spaket based design.
        /// </summary>
        public bool ACHESpkts
        {
            get { return myDrive.ACHESpkts; }
            set
            {
                if (!myDrive.ACHESpkts.Equals(value))
                {
                    myDrive.ACHESpkts = value;
                    // Switching to sprocket-based design affects both pulleys, so both the DR and
                    // DN categories are raised.
                    OnModified(DriveChangeCategory.DR | DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// Indicates design for applications requiring ACHE or Gilmer belts:
        /// spaketed, fan mounted, exhaust fan, etc...
        /// </summary>
        public bool ACHEBelts
        {
            get { return myDrive.ACHEBelts; }
            set
            {
                if (!myDrive.ACHEBelts.Equals(value))
                {
                    myDrive.ACHEBelts = value;
                    OnModified(DriveChangeCategory.Belt);
                }
            }
        }

        public CrossSect KnownXSect
        {
            get
            {
                return myDrive.KnownXSect;
            }
            set
            {
                if (!myDrive.KnownXSect.Equals(value))
                {
                    myDrive.KnownXSect = value;
                    OnModified(DriveChangeCategory.Belt);
                }
            }
        }
        
        /// <summary>
        /// Returns the Known Belt Length as a Length.
        /// </summary>
        public BeltLen KnownBeltLength
        {
            get
            {
                return myDrive.KnownBeltLength;
            }
            set
            {
                if (!myDrive.KnownBeltLength.Equals(value))
                {
                    myDrive.KnownBeltLength = value;
                    // false means only the center-distance input mode is re-evaluated. A belt
                    // length does not fix the speed ratio, the pulley sizes do.
                    OnKnownSizesChanged(false);
                }
            }
        }

        /// <summary>
        /// The same belt may be cut to different widths or with a 
        /// partial wrap to achieve various ribs.
        /// </summary>
        public BeltWidth KnownBeltWidth
        {
            get { return myDrive.KnownBeltWidth; }
            set
            {
                if (!myDrive.KnownBeltWidth.Equals(value))
                {
                    myDrive.KnownBeltWidth = value;
                    OnModified(DriveChangeCategory.Belt);
                }
            }
        }

        /// <summary>
        /// Accessor for the desired cross sections (section and product line combination).
        /// </summary>
        public List<CrossSect> DesiredCrossSections
        {
            get { return myDrive.DesiredCrossSections; }
        }

        /// <summary>
        /// Tells whether the drive is designed for a V-style belt.
        /// </summary>
        public bool UsingV
        {
            get
            {
                // With a known belt only its own product line counts. Otherwise one V section
                // among the desired ones is enough.
                if (KnownBelt)
                {
                    return KnownXSect.ProdLine.Type == BeltType.V;
                }
                else
                {
                    foreach (CrossSect xSect in DriveProblem.DesiredCrossSections)
                    {
                        // if at least one cross section is V - we are considering V belts
                        if (xSect.ProdLine.Type == BeltType.V)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Tells whether the drive is designed for a Synchronous belt.
        /// </summary>
        public bool UsingSync
        {
            get
            {
                if (KnownBelt)
                {
                    // A known roller chain counts as synchronous here, but among desired sections
                    // only Synch is checked.
                    return KnownXSect.ProdLine.Type == BeltType.Sync || KnownXSect.ProdLine.Type == BeltType.RollerChain;
                }
                else
                {
                    foreach (CrossSect xSect in DriveProblem.DesiredCrossSections)
                    {
                        // if at least one cross section is Synchronous - we are considering Sync belts
                        if (xSect.ProdLine.Type == BeltType.Sync)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Accessor for the manufacturer of the gear box.  Its data is not used in any calculations.
        /// </summary>
        public string GearBoxMfg
        {
            get { return myDrive.GearBoxMfg; }
            set
            {
                if (!myDrive.GearBoxMfg.Equals(value))
                {
                    myDrive.GearBoxMfg = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the description/model of the gear box.  Its data is not used in any calculations.
        /// </summary>
        public string GearBoxModel
        {
            get { return myDrive.GearBoxModel; }
            set
            {
                if (!myDrive.GearBoxModel.Equals(value))
                {
                    myDrive.GearBoxModel = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Toggles between RollerChain and belt designs - affects the units displayed
        /// on the "Desired Cross Section" tab (i.e. section units versus profile).
        /// </summary>
        public bool RollerChain
        {
            get { return myDrive.RollerChain; }
            // Stored without change notification.
            set { myDrive.RollerChain = value; }
        }

        /// <summary>
        /// Accessor for the reflected Inertia of the load on the drive at the
        /// driven pulley speed.  It's single drive calculating interface only.  It does
        /// nothing if left empty otherwise.  Its data is not used in any other calculations.
        /// </summary>
        public Inertia LoadInertia
        {
            get { return myDrive.LoadInertia; }
            set
            {
                // Value and units are compared separately, so the same inertia in other units
                // counts as a change and is stored.
                if (!myDrive.LoadInertia.Value.Equals(value.Value) || !myDrive.LoadInertia.Units.Equals(value.Units))
                {
                    myDrive.LoadInertia = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the inertia of the gear box.  It's single drive calculating interface only.
        /// It does nothing if left empty otherwise.  Its data is not used in any other calculations.
        /// </summary>
        public Inertia GBInertia
        {
            get { return myDrive.GBInertia; }
            set
            {
                if (!myDrive.GBInertia.Value.Equals(value.Value) || !myDrive.GBInertia.Units.Equals(value.Units))
                {
                    myDrive.GBInertia = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the inertia of the electric motor rotor.  It's used in the calculation
        /// of the time it takes to accelerate the load.  Future update possibilities include
        /// making this a single drive calculating property and automatically setting the motor
        /// inertia based on NEMA tables, PD, and HP.
        /// </summary>
        public Inertia MotorInertia
        {
            get { return myDrive.MotorInertia; }
            set
            {
                if (!myDrive.MotorInertia.Value.Equals(value.Value) || !myDrive.MotorInertia.Units.Equals(value.Units))
                {
                    myDrive.MotorInertia = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the desired nominal drive power.  Set or Updated by calls to
        /// Set_Motor_Data or Solve_Best_Drive.
        /// </summary>
        public Load HPNominal
        {
            get { return myDrive.HP; }
            set
            {
                // The comparison is on value and units, not on the object reference.
                if (!myDrive.HP.Value.Equals(value.Value) || !myDrive.HP.Units.Equals(value.Units))
                {
                    // As in PowerValueNominal, the frame follows only a default or unset shaft.
                    bool usingDefaultShaft = IsUsingDefaultShaft();
                    myDrive.HP = value;
                    if (usingDefaultShaft)
                    {
                        UpdateNemaFrame();
                    }
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the desired nominal drive power as a double. Most of the app should display
        /// nominal and peak values on the same block using units from the DriveProblem.
        /// </summary>
        public double PowerValueNominal
        {
            get { return myDrive.HP.Value; }
            set
            {
                if (!myDrive.HP.Value.Equals(value))
                {
                    // Captured before the power changes. The NEMA shaft depends on power, and
                    // afterwards the driver shaft would no longer match it.
                    bool usingDefaultShaft = IsUsingDefaultShaft();
                    myDrive.HP.Value = value;
                    // The frame is refreshed only if the driver shaft was following the NEMA shaft
                    // or was unset, so shafts the user entered are preserved.
                    if (usingDefaultShaft)
                    {
                        UpdateNemaFrame();
                    }
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// (Specified Velocity Loop Bandwidth.)  This is only used for determining the proper power for
        /// the motor when HVAC calculations are being run.  It's available to the user to specify in Design Options.
        /// The Bandwidth (the time constant of the first order system response) for the HVAC motor's speed
        /// controller in Hz.  
        /// 
        /// A lower number produces a slower starting motor.  Typically 0.5Hz to 2Hz.
        /// </summary>
        public double VelLoopBandWidth
        {
            get { return myDrive.VelLoopBW; }
            set 
            {
                myDrive.VelLoopBW = value;
            }
        }

        /// <summary>
        /// Accessor for the maximum desired drive power.  
        /// </summary>
        public Load HPPeak
        {
            get { return myDrive.HPPeak; }
            set
            {
                if (!myDrive.HPPeak.Value.Equals(value.Value) || !myDrive.HPPeak.Units.Equals(value.Units))
                {
                    // Peak power is stored without raising ModifiedChanged.
                    myDrive.HPPeak = value;
                }
            }
        }

        /// <summary>
        /// Accessor for the maximum desired drive power as a double. Most of the app should display
        /// nominal and peak values on the same block using units from the DriveProblem.
        /// </summary>
        public double PowerValuePeak
        {
            get { return myDrive.HPPeak.Value; }
            set
            {
                if (!myDrive.HPPeak.Value.Equals(value))
                {
                    myDrive.HPPeak.Value = value;
                }
            }
        }

        /// <summary>
        /// accessor for the power units used in the drive.  
        /// </summary>
        public LoadUnitType PowerUnits
        {
            get { return myDrive.HP.Units; }
            set
            {
                if (!myDrive.HP.Units.Equals(value))
                {
                    // Under mechatronics the NEMA frame is not refreshed when the units change.
                    bool usingDefaultShaft = IsUsingDefaultShaft() && !myDrive.UseMechatronics;
                    myDrive.HP.Units = value;
                    // Nominal and peak power always share one unit.
                    myDrive.HPPeak.Units = value;
                    if (usingDefaultShaft)
                    {
                        UpdateNemaFrame();
                    }
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// returns the units used to display Inertia for the motor. 
        /// </summary>
        public InertiaUnitType InertiaUnitsMotor
        {
            get { return myDrive.MotorInertia.Units; }
            set
            {
                if (!myDrive.MotorInertia.Units.Equals(value))
                {
                    myDrive.MotorInertia.Units = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// returns the units set by the user for display of Gearbox interia.
        /// </summary>
        public InertiaUnitType InertiaUnitsGB
        {
            get { return myDrive.GBInertia.Units; }
            set
            {
                if (!myDrive.GBInertia.Units.Equals(value))
                {
                    myDrive.GBInertia.Units = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Inertia units used to display result of load inertia calculation 
        /// and to input user specified load inertia value.
        /// </summary>
        public InertiaUnitType InertiaUnitsLoad
        {
            get { return myDrive.LoadInertia.Units; }
            set
            {
                if (!myDrive.LoadInertia.Units.Equals(value))
                {
                    myDrive.LoadInertia.Units = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the type of electric motor standards.
        /// Only National Electrical Manufacturers Associations 
        /// standards are currently supported by the precision builder calculation engine.
        /// </summary>
        public ElectricMotorStandardType MotorStandards
        {
            get { return myDrive.MotorStandards; }
            set
            {
                // Read before the standard changes, for the same reason as in PowerValueNominal.
                bool DrShaftIsFrameSize = IsUsingDefaultShaft();
                if (!myDrive.MotorStandards.Equals(value))
                {
                    myDrive.MotorStandards = value;

                    // Dropping motor standards clears all NEMA-derived data. The driver shaft is
                    // cleared too, but only if it was the NEMA shaft.
                    if (value == ElectricMotorStandardType.Unknown)
                    {
                        if (DrShaftIsFrameSize)
                        {
                            myDrive.DRShaftDia.Value = 0;
                            myDrive.DRShaftLen.Value = 0;
                        }
                        myDrive.UseDefaultFrameSize = false;
                        myDrive.NemaShaftDia.Value = 0;
                        myDrive.NemaShaftLen.Value = 0;
                        myDrive.NemaFrame = string.Empty;
                        // DR is raised on its own as well, so listeners to pulley changes also see
                        // the cleared shaft.
                        OnModified(DriveChangeCategory.DR);
                    }

                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the nominal motor RPM.
        /// </summary>
        public double MotorRPMNominal
        {
            get { return myDrive.MotorRPM; }
            set
            {
                if (myDrive.MotorRPM != value)
                {
                    myDrive.MotorRPM = value;
                    // Driver speeds are re-derived through the gearbox on every motor speed
                    // change.
                    setRPM_PowerToDr_Helper();
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the peak (maximum planned) motor RPM.
        /// </summary>
        public double MotorRPMPeak
        {
            get { return myDrive.MotorRPMPeak; }
            set
            {
                if (myDrive.MotorRPMPeak != value)
                {
                    myDrive.MotorRPMPeak = value;
                    // Peak motor speed changes also re-derive the driver speeds but raise no
                    // change of their own.
                    setRPM_PowerToDr_Helper();
                }
            }
        }

        /// <summary>
        /// Converts HP and RPM from Motor to Driver - mostly to deal with gear boxes.
        /// </summary>
        private void setRPM_PowerToDr_Helper()
        {

            // Without a gearbox, or with a ratio of 1 or less, the driver turns at motor speed.
            // Example: motor 1750 RPM, gearbox 5 gives a driver speed of 350 RPM.
            double ratio = 1;
            if (myDrive.UseGearBox && myDrive.GBRatio > 1)
                ratio = myDrive.GBRatio;

            // Assigning through the properties, not the fields, re-runs the driven speed and NEMA
            // logic of DriverRPM.
            DriverRPM = myDrive.MotorRPM / ratio;
            DriverRPMPeak = myDrive.MotorRPMPeak / ratio;
        }

        /// <summary>
        /// Accessor for the RPM delivered by the drive to the dirve pulley.  If it is set 
        /// without changing the desired output speed, the ratio will be updated and the creator
        /// will be expected to make appropriate changes (usually select new pulleys).
        /// </summary>
        public double DriverRPM
        {
            get { return myDrive.DriverRPM; }
            set
            {
                if (myDrive.DriverRPM != value)
                {
                    // Captured before the speed changes, because the NEMA frame depends on motor
                    // speed.
                    bool usingDefaultShaft = IsUsingDefaultShaft();
                    myDrive.DriverRPM = value;
                    // Runs before the frame update, so driven speeds already follow the new driver
                    // speed when listeners are told.
                    setDnSpeedHelper_RPMChange();
                    if (usingDefaultShaft)
                    {
                        UpdateNemaFrame();
                    }
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the RPM delivered by the drive to the dirven pulley at "peak" power.  
        /// </summary>
        public double DriverRPMPeak
        {
            get { return myDrive.DriverRPMPeak; }
            set
            {
                if (myDrive.DriverRPMPeak != value)
                {
                    myDrive.DriverRPMPeak = value;
                }
            }
        }

        /// <summary>
        /// Updates the DN speeds if the speed ratio is the input method (i.e. the pulleys do not change)
        /// when th DRIVER RPM changes.  This is devoid of any status or usingDefaultShaft logic and should only
        /// be called from the RPM accessor.
        /// </summary>
        private void setDnSpeedHelper_RPMChange()
        {
            // Only in Ratio mode is the ratio held and driven RPM recomputed. In the other modes
            // the driven speeds stay and the ratio goes stale until recalculated.
            if (myDrive.DnSpeedInputMethod == SpeedInputMethod.Ratio)
            {
                // A ratio this small counts as unset, and the driven speeds are zeroed instead of
                // being divided out.
                if (myDrive.SpeedRatio > .001)
                {
                    // Passing the positive tolerance makes both tolerances equal to it, since
                    // SetSpeedRatio is symmetric.
                    SetSpeedRatio(myDrive.SpeedRatio, myDrive.SpeedUp, myDrive.SpeedRatioTolPos);
                }
                else
                {
                    myDrive.DrivenRPM = myDrive.DrivenRpmMin = myDrive.DrivenRpmMax = 0;
                }
            }
            // Raised in every mode, including when nothing was recomputed.
            OnModified(DriveChangeCategory.Speed);
        }

        /// <summary>
        /// Returns whether or not drive power and speed are within the acceptable bounds for NEMA motor standards.
        /// </summary>
        public bool Nema
        {
            get { return myDrive.Nema; }
        }


        /// <summary>
        /// Updates the NEMA frame values.  This serves the TWO PURPOSES:
        ///     1) Determine the NEMA standard frame size(s) based on speed and HP
        ///     2) Update the frame size INFO for the database, if the frame is based on motor standards
        /// CANNOT be used to simply get NEMA info!!!
        /// </summary>
        public void UpdateNemaFrame()
        {
            Length shaftDia;
            Length shaftLength;
            String frame;

            // The frame is kept unchanged when no NEMA frame is found. The shaft values below are
            // still overwritten.
            if (NemaData.GetFrame(myDrive.MotorStandards, myDrive.HP, myDrive.MotorRPM, out shaftDia, out shaftLength, out frame))
                myDrive.NemaFrame = frame;

            // A missing shaft becomes 0 rather than keeping the old value.
            myDrive.NemaShaftDia.Value = (shaftDia != null) ? shaftDia.Value : 0.0;
            myDrive.NemaShaftLen.Value = (shaftLength != null) ? shaftLength.Value : 0.0;

            // Efficiency is reset on every frame update, which overwrites any efficiency the user
            // entered.
            double motorEffRs = NemaData.NemaEfficiencyHigh(myDrive.HP.Value);
            // A lookup of about zero falls back to 0.92.
            if (motorEffRs > 0.0001)
                myDrive.MotorEff = motorEffRs;
            else
                myDrive.MotorEff = .92;

            // With the default frame the driver shaft gets new Length copies of the NEMA shaft,
            // not shared references, so later edits to one do not move the other.
            if (myDrive.UseDefaultFrameSize)
            {
                myDrive.DRShaftDia = new Length(myDrive.NemaShaftDia);
                myDrive.DRShaftLen = new Length(myDrive.NemaShaftLen);
            }
            else
            {
                myDrive.DRShaftDia.Value = 0.0;
                myDrive.DRShaftLen.Value = 0.0;
            }

            OnModified(DriveChangeCategory.DR);
        }

        /// <summary>
        /// Tells whether the drive pulley shaft is the default (NEMA) shaft or not set.
        /// </summary>
        public bool IsUsingDefaultShaft()
        {
            // True when the driver shaft matches the NEMA shaft in both diameter and length, or
            // when no shaft dimensions are entered. Callers use it to decide whether NEMA updates
            // may overwrite the driver shaft.
            return ((myDrive.NemaShaftDia.Equals(myDrive.DRShaftDia)) && (myDrive.NemaShaftLen.Equals(myDrive.DRShaftLen)) ||
                    (myDrive.DRShaftDia.Value <= 0 && myDrive.DRShaftLen.Value <= 0));
        }

        /// <summary>
        /// Accessor for whether precision builder is to use the Mechatronics features in design calculations.
        /// </summary>
        public bool UseMechatronics
        {
            get { return myDrive.UseMechatronics; }
            set { myDrive.UseMechatronics = value; }
        }

        public bool ConsiderSingles
        {
            get { return myDrive.ConsiderSingles; }
            set
            {
                myDrive.ConsiderSingles = value;
            }
        }

        public bool ConsiderPwrBand
        {
            get { return myDrive.ConsiderPwrBand; }
            set { myDrive.ConsiderPwrBand = value; }
        }

        public bool HVACApplication
        {
            get { return myDrive.HVACApplication; }
            set { myDrive.HVACApplication = value; }
        }

        /// <summary>
        /// Treats frame size as the drive sheave shaft ONLY if the drive uses ANSI NEMA standards.
        /// </summary>
        public bool UseDefaultFrameSize
        {
            get { return myDrive.UseDefaultFrameSize; }
            set
            {
                if (myDrive.UseDefaultFrameSize != value)
                {
                    myDrive.UseDefaultFrameSize = value;
                    // Enabling the default frame copies the NEMA shaft into the driver shaft at
                    // once.
                    if (value)
                    {
                        UpdateNemaFrame();
                    }
                    else if (IsUsingDefaultShaft())
                    {
                        myDrive.DRShaftDia.Value = 0;
                        myDrive.DRShaftLen.Value = 0;
                        OnModified(DriveChangeCategory.DR);
                    }
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        public bool KnownDrSize
        {
            get { return myDrive.KnownDrSize; }
            set
            {
                if (myDrive.KnownDrSize != value)
                {
                    myDrive.KnownDrSize = value;
                    // true lets the known size decide whether the speed ratio is still an input.
                    OnKnownSizesChanged(true);
                }
            }
        }

        public bool DRUseABSheaves
        {
            get { return myDrive.DRUseABSheaves; }
            set
            {
                if (myDrive.DRUseABSheaves != value)
                {
                    // Stored without change notification. The same applies to the plain flags that
                    // follow.
                    myDrive.DRUseABSheaves = value;
                }
            }
        }

        public bool DNUseABSheaves
        {
            get { return myDrive.DNUseABSheaves; }
            set
            {
                if (myDrive.DNUseABSheaves != value)
                {
                    myDrive.DNUseABSheaves = value;
                }
            }
        }

        public bool UseDynamicBalanceEquation
        {
            get { return myDrive.UseDynamicBalanceEquation; }
            set
            {
                if (myDrive.UseDynamicBalanceEquation != value)
                {
                    myDrive.UseDynamicBalanceEquation = value;
                }
            }
        }

        public bool CalcRCHPOnly
        {
            get { return myDrive.CalcRCHPOnly; }
            set
            {
                if (myDrive.CalcRCHPOnly != value)
                {
                    myDrive.CalcRCHPOnly = value;
                }
            }
        }

        public bool IsElectricMotor
        {
            get { return myDrive.isElectricMotor; }
            set
            {
                if (myDrive.isElectricMotor != value)
                {
                    myDrive.isElectricMotor = value;
                }
            }
        }

        public bool Is3Phase
        {
            get { return myDrive.is3Phase; }
            set
            {
                if (myDrive.is3Phase != value)
                {
                    myDrive.is3Phase = value;
                }
            }
        }

        public bool IsVFD
        {
            get { return myDrive.isVFD; }
            set
            {
                if (myDrive.isVFD != value)
                {
                    myDrive.isVFD = value;
                }
            }
        }

        public bool NonStockDr
        {
            get { return myDrive.NonStockDr; }
            set
            {
                if (myDrive.NonStockDr != value)
                {
                    myDrive.NonStockDr = value;
                }
            }
        }

        public bool KnownDnSize
        {
            get { return myDrive.KnownDnSize; }
            set
            {
                if (myDrive.KnownDnSize != value)
                {
                    myDrive.KnownDnSize = value;
                    OnKnownSizesChanged(true);
                }
            }
        }

        public bool NonStockDn
        {
            get { return myDrive.NonStockDn; }
            set
            {
                if (myDrive.NonStockDn != value)
                {
                    myDrive.NonStockDn = value;
                }
            }
        }

        public bool SRInputEnabled
        {
            // The ratio is an input unless both pulley sizes are known. Two known pulleys fix the
            // ratio.
            get { return (!myDrive.KnownDnSize || !myDrive.KnownDrSize); }
        }

        public bool CDInputEnabled
        {
            // The center distance is an input unless both pulleys and a belt length are known.
            // Those three fix the CD.
            get { return (!KnownDnSize || !KnownDrSize || KnownBeltLength.Len.Value <= 0); }
        }

        /// <summary>
        /// Accessor to the diameter of the drive pulley shaft.
        /// </summary>
        public Length DRShaftDia
        {
            get { return myDrive.DRShaftDia; }
            set
            {
                if (!myDrive.DRShaftDia.Equals(value))
                {
                    // The value is copied into the existing Length, so references held elsewhere
                    // see the change.
                    SetLength(myDrive.DRShaftDia, value);
                    // A user-entered driver shaft stops following the NEMA frame.
                    myDrive.UseDefaultFrameSize = false;
                    OnModified(DriveChangeCategory.DR);
                }
            }
        }

        /// <summary>
        /// Accessor to the length of the drive pulley shaft.
        /// </summary>
        public Length DRShaftLen
        {
            get { return myDrive.DRShaftLen; }
            set
            {
                if (!myDrive.DRShaftLen.Equals(value))
                {
                    SetLength(myDrive.DRShaftLen, value);
                    myDrive.UseDefaultFrameSize = false;
                    OnModified(DriveChangeCategory.DR);
                }
            }
        }

        /// <summary>
        /// Accessor for the diameter of the standard NEMA motor shaft.  This is not
        /// used for anything besides motor sizing.
        /// </summary>
        public Length NemaShaftDia
        {
            get { return myDrive.NemaShaftDia; }
            set
            {
                if (!myDrive.NemaShaftDia.Equals(value))
                {
                    SetLength(myDrive.NemaShaftDia, value);
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the length of the standard NEMA motor shaft.  This is not
        /// used for anything besides motor sizing.
        /// </summary>
        public Length NemaShaftLen
        {
            get { return myDrive.NemaShaftLen; }
            set
            {
                if (!myDrive.NemaShaftLen.Equals(value))
                {
                    SetLength(myDrive.NemaShaftLen, value);
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Toggles have or have not a gear box.
        /// </summary>
        public bool UseGearBox
        {
            get { return myDrive.UseGearBox; }
            set
            {
                if (myDrive.UseGearBox != value)
                {
                    myDrive.UseGearBox = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Returns or sets the ratio of the gear box.
        /// </summary>
        public double GBRatio
        {
            get { return myDrive.GBRatio; }
            set
            {
                if (myDrive.GBRatio != value)
                {
                    myDrive.GBRatio = value;
                    setRPM_PowerToDr_Helper();
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Returns or sets the efficiency of the gear box.
        /// </summary>
        public double GBEfficiency
        {
            get { return myDrive.GBEfficiency; }
            set
            {
                if (!myDrive.GBEfficiency.Equals(value))
                {
                    myDrive.GBEfficiency = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Returns or sets the input shaft diameter of the gear box.
        /// This doesn't go directly into the database.
        /// </summary>
        public Length GBShaftDia
        {
            get { return myDrive.GBShaftDia; }
            set
            {
                if (!myDrive.GBShaftDia.Equals(value))
                {
                    SetLength(myDrive.GBShaftDia, value);
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the drive sheave bushed-bore diameter.  If provided, 
        /// DRSize.Teeth extracted from pulley catalog will take precedence.
        /// When finished, DRSize.Teeth should indicate the actual drive sheave diameter.
        /// </summary>
        public Diameter DRSize
        {
            get { return myDrive.DRSize; }
            set
            {
                if (!myDrive.DRSize.Equals(value))
                {
                    // The teeth and diameter type are copied along with the diameter.
                    SetLength(myDrive.DRSize, value);
                    // A changed known pulley size may switch the speed and CD input modes to or
                    // from KnownSizes.
                    OnKnownSizesChanged(true);
                }
            }
        }

        /// <summary>
        ///  Accessor for the maximum allowable pulley diameter, as determined by the design,
        ///  for the drive sheave e.g. motor frame size can be limiting.
        /// </summary>
        public Length DRMaxDia
        {
            get { return myDrive.DRMaxDia; }
            set
            {
                if (!myDrive.DRMaxDia.Equals(value))
                {
                    // Stored without change notification.
                    SetLength(myDrive.DRMaxDia, value);
                }
            }
        }

        /// <summary>
        /// Accessor for the maximum drive sheave width imposed by constraints of the design.
        /// </summary>
        public Length DRWidth
        {
            get { return myDrive.DRWidth; }
            set
            {
                if (!myDrive.DRWidth.Equals(value))
                {
                    SetLength(myDrive.DRWidth, value);
                    OnModified(DriveChangeCategory.DR);
                }
            }
        }

        /// <summary>
        /// This is the input shaft diameter for a driven pulley.
        /// </summary>
        public Length DNShaftDia
        {
            get { return myDrive.DNShaftDia; }
            set
            {
                if (!myDrive.DNShaftDia.Equals(value))
                {
                    SetLength(myDrive.DNShaftDia, value);
                    OnModified(DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// This is the input shaft length for a driven pulley.
        /// </summary>
        public Length DNShaftLen
        {
            get { return myDrive.DNShaftLen; }
            set
            {
                if (!myDrive.DNShaftLen.Equals(value))
                {
                    SetLength(myDrive.DNShaftLen, value);
                    OnModified(DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// This is the maximum pulley diameter that the machine design can accommodate
        /// for a driven pulley.
        /// </summary>
        public Length DNMaxDia
        {
            get { return myDrive.DNMaxDia; }
            set
            {
                if (!myDrive.DNMaxDia.Equals(value))
                {
                    SetLength(myDrive.DNMaxDia, value);
                    OnModified(DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// This is the maximum width that the machine design will accommodate
        /// for a driven pulley.
        /// </summary>
        public Length DNWidth
        {
            get { return myDrive.DNWidth; }
            set
            {
                if (!myDrive.DNWidth.Equals(value))
                {
                    SetLength(myDrive.DNWidth, value);
                    OnModified(DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// Pulley diameter information for the known sizes of a driven pulley.
        /// </summary>
        public Diameter DNSize
        {
            get { return myDrive.DNSize; }
            set
            {
                if (!myDrive.DNSize.Equals(value))
                {
                    SetLength(myDrive.DNSize, value);
                    OnKnownSizesChanged(true);
                }
            }
        }

        /// <summary>
        /// Array which tells the truth of true/false notes held in DriveProblem.notes.
        /// </summary>
        [XmlArray(ElementName = "NoteArray")]
        [XmlArrayItem(ElementName = "Flag", Type = typeof(bool))]
        public bool[] NoteArray
        {
            get { return myDrive.NoteArray; }
            set
            {
                bool changed = false;
                // Only as many elements as the current array holds are compared. A shorter
                // incoming array throws, and extra entries in a longer one are not checked.
                for (int i = 0; i < myDrive.NoteArray.Length; i++)
                {
                    if (myDrive.NoteArray[i] != value[i])
                    {
                        changed = true;
                        break;
                    }
                }
                if (changed)
                {
                    // The incoming array itself is stored, not a copy.
                    myDrive.NoteArray = value;
                    OnModified(DriveChangeCategory.Notes);
                }
            }
        }

        /// <summary>
        /// What the user hs selected as the purpose of the design, e.g. single design, comparison or optional belts.
        /// </summary>
        public DesignTypeFlags DesignType
        {
            get { return myDrive.DesignType; }
            set
            {
                if (!myDrive.DesignType.Equals(value))
                {
                    // Stored without change notification. AddProblemRow also overwrites it.
                    myDrive.DesignType = value;
                }
            }
        }

        /// <summary>
        /// The default pulley category - if any of the pulley dimensions change.
        /// </summary>
        public int iDefaultPulleyCatNumber
        {
            get { return myDrive.iDefaultPulleyCatNumber; }
            set { myDrive.iDefaultPulleyCatNumber = value; }
        }

        /// <summary>
        /// Has the Drive pulley die-cast VP bushed bore or no known bushing.
        /// </summary>
        public bool bDrUsingVP
        {
            get { return myDrive.bDrUsingVP; }
            set 
            {
                myDrive.bDrUsingVP = value;
            }
        }

        /// <summary>
        ///  Has the Driven pulley die-cast VP bushed bore or no known bushing.
        /// </summary>
        public bool bDnUsingVP
        {
            get { return myDrive.bDnUsingVP; }
            set { myDrive.bDnUsingVP = value; }
        }

        /// <summary>
        /// Pulley catalog index number for the drive pulley - this drive pulley
        /// must match this valid catalog item regardless how the catalong number
        /// was defined.  Can be a reliable alternative to using the diameter 
        /// value in pulley selection.
        /// </summary>
        public int iDrPulleyCatNumber
        {
            get { return myDrive.iDrPulleyCatNumber; }
            set { myDrive.iDrPulleyCatNumber = value; }
        }

        /// <summary>
        /// Pulley catalog index number for the driven pulley - this driven pulley
        /// must match this valid catalog item regardless how the catalong number
        /// was defined.  Can be a reliable alternative to using the diameter 
        /// value in pulley selection.
        /// </summary>
        public int iDnPulleyCatNumber
        {
            get { return myDrive.iDnPulleyCatNumber; }
            set { myDrive.iDnPulleyCatNumber = value; }
        }

       /// <summary>
       /// Accessor for the problem number.  The DriveProblems are numbered in the order
       /// they were created, starting at 1 and counting up by 1.
       /// </summary>
        public int ProblemNumber
        {
            get { return myDrive.ProblemNumber; }
            set
            {
                if (myDrive.ProblemNumber != value)
                {
                    myDrive.ProblemNumber = value;
                }
            }
        }

        /// <summary>
        /// Queries the DriveProblem to see if the user has specified the bushings to consider
        /// for the design.  Will return true if the default bushing types are being considered.
        /// There are three available default options.
        /// </summary>
        public bool isUsingDefaultBushings
        {
            get
            {
                // No flags, or all three of QD, TL and MPB, count as the default set.
                return (myDrive.BushingsToConsider == BushingTypeFlags.Unspecified ||
                        Util.CheckEnumFlag(myDrive.BushingsToConsider, BushingTypeFlags.QD | BushingTypeFlags.TL | BushingTypeFlags.MPB));
            }
        }

        /// <summary>
        /// Returns a string description of the bushings to consider.  If the
        /// user has not extended the design to consider QD bushings, it is not
        /// included in the string even if it was specifically set in the past.
        /// </summary>
        public string BushingsToConsiderString
        {
            get
            {
                String status = String.Empty;
                if (isUsingDefaultBushings)
                {
                    status = SharedResources.BushingType_Any;
                }
                else
                {
                    if (Util.CheckEnumFlag(myDrive.BushingsToConsider, BushingTypeFlags.TL))
                    {
                        Util.AddStringToList(ref status, SharedResources.BushingType_TL_Abbrev, ", ");
                    }
                    if (Util.CheckEnumFlag(myDrive.BushingsToConsider, BushingTypeFlags.QD))
                    {
                        Util.AddStringToList(ref status, SharedResources.BushingType_QD, ", ");
                    }
                    // The MPB entry is added when MPB is excluded, so the text names what is left
                    // out.
                    if (!Util.CheckEnumFlag(myDrive.BushingsToConsider, BushingTypeFlags.MPB))
                    {
                        Util.AddStringToList(ref status, SharedResources.BushingType_NoMPB, ", ");
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// Accessor for the bushing types the user would like PB to consider as a Flags Enum.
        /// Use the isUsingDefualtBushings to see if the user is using the defaults.
        /// </summary>
        public BushingTypeFlags BushingsToConsider
        {
            get { return myDrive.BushingsToConsider; }
            set
            {
                if (!myDrive.BushingsToConsider.Equals(value))
                {
                    myDrive.BushingsToConsider = value;
                    OnModified(DriveChangeCategory.DR | DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// Queries the DriveProblem to see if the user has specified the pulley materials to consider
        /// for the design.  Will return true if the standard pulley material options are being considered.
        /// </summary>
        public bool isUsingDefaultPulleys
        {
            get
            {
                // No flags, or the Standard flag, count as the default materials.
                return (myDrive.PulleyMaterialsToConsider == PulleyFlags.Unspecified ||
                        Util.CheckEnumFlag(myDrive.PulleyMaterialsToConsider, PulleyFlags.Standard));
            }
        }

        /// <summary>
        /// Returns a string description of the pulley materials to consider.  If the
        /// user has not extended the design to consider NP or SS pulleys, it is not
        /// included in the string.
        /// </summary>
        public string PulleysToConsiderString
        {
            get
            {
                String status = String.Empty;
                if (isUsingDefaultPulleys)
                {
                    status = SharedResources.Material_Std;
                }
                else
                {
                    if (Util.CheckEnumFlag(myDrive.PulleyMaterialsToConsider, PulleyFlags.NickelPlated))
                    {
                        Util.AddStringToList(ref status, SharedResources.Material_NP, ", ");
                    }
                    if (Util.CheckEnumFlag(myDrive.PulleyMaterialsToConsider, PulleyFlags.Stainless))
                    {
                        Util.AddStringToList(ref status, SharedResources.Material_SS, ", ");
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// Accessor for the pulley materials the user would like PB to consider as a Flags Enum.
        /// Use the isUsingDefualtPulleys to see if the user is using the defaults.
        /// </summary>
        public PulleyFlags PulleyMaterialsToConsider
        {
            get { return myDrive.PulleyMaterialsToConsider; }
            set
            {
                if (!myDrive.PulleyMaterialsToConsider.Equals(value))
                {
                    myDrive.PulleyMaterialsToConsider = value;
                    OnModified(DriveChangeCategory.DR | DriveChangeCategory.DN);
                }
            }
        }

        /// <summary>
        /// Accessor for the Final Problem Solution.
        /// </summary>
        public DSProblemSolution dpmDSProblemSolution
        {
            get { return myDrive.DSProblemSolution; }
            
            set 
            {                
                myDrive.DSProblemSolution = value;
            }
        }

        /// <summary>
        /// Indicates design with a known belt. When true the program will expect 
        /// "Known Belt" parameters to be populated and (drive, driven) pulleys to be specified/fixed.
        /// </summary>
        public bool KnownBelt
        {
            get { return myDrive.KnownBelt; }
            set
            {
                if (!myDrive.KnownBelt.Equals(value))
                {
                    myDrive.KnownBelt = value;
                    OnModified(DriveChangeCategory.Belt);
                }
            }
        }
        /// <summary>
        /// Accessor for whether the drive problem has a known belt length (buy length or special order length).
        /// </summary>
        public bool hasKnownBeltLength
        {
            get { return myDrive.hasKnownBeltLength; }
            set { myDrive.hasKnownBeltLength = value; }
        }

        /// <summary>
        /// Accessor for whether the drive problem has a known belt width 
        /// (does not necessarily mean that the width was different than default).
        /// </summary>
        public bool hasKnownBeltWidth
        {
            get { return myDrive.hasKnownBeltWidth; }
            set { myDrive.hasKnownBeltWidth = value; }
        }

        /// <summary>
        /// Accessor for the diagnostics flag.  Diagnostics are not humanly readable and are
        /// for technical support staff only.
        /// </summary>
        public bool DumpDiagnostices
        {
            get { return myDrive.DumpDiagnostics; }
            set
            {
                if (!myDrive.DumpDiagnostics.Equals(value))
                {
                    myDrive.DumpDiagnostics = value;
                }
            }
        }


        /// <summary>
        /// Accessor for the calculation input when Energy Use was specified.
        /// </summary>
        public EnergyUse EnergySavingsInput
        {
            get { return myDrive.EnergySavingsInput; }
            set
            {
                if (myDrive.EnergySavingsInput != value)
                {
                    myDrive.EnergySavingsInput = value;
                    OnModified(DriveChangeCategory.Info);
                }
            }
        }

        /// <summary>
        /// Accessor for the calculation input when RC Cost Saving was specified.
        /// </summary>
        public RollerChainCost RollerChainSavingsInput
        {
            get { return myDrive.RollerChainSavingsInput; }
            set
            {
                if (myDrive.RollerChainSavingsInput != value)
                {
                    myDrive.RollerChainSavingsInput = value;
                    OnModified(DriveChangeCategory.Info);
                }
            }
        }

        /// <summary>
        /// A ServiceFactor object which [if not manually set] uses the "V Belt" 
        /// service factor table (DriveProblem.Config.SF) to determine its SF value.
        /// </summary>
        public someWrittenDlls.ServiceFactor VB_SF
        {
            get { return myDrive.VB_SF; }
            set
            {
                if (!myDrive.VB_SF.Equals(value))
                {
                    myDrive.VB_SF = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// A ServiceFactor object which [if not manually set] uses the "Synchronous Belt / Roller Chain" 
        /// service factor table (DriveProblem.Config.SFSY) to determine its SF value.
        /// </summary>
        public someWrittenDlls.ServiceFactor SB_SF
        {
            get { return myDrive.SB_SF; }
            set
            {
                if (!myDrive.SB_SF.Equals(value))
                {
                    myDrive.SB_SF = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Low-speed Service Factor, if applicable.
        /// </summary>
        public someWrittenDlls.ServiceFactor LowSpd_SF
        {
            get { return myDrive.LowSpd_SF; }
            set
            {
                if (!myDrive.LowSpd_SF.Equals(value))
                {
                    myDrive.LowSpd_SF = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the ServiceFactorTable for the drive. This is important
        /// because rear applications (chocolate mixers) can turn on the
        /// low speed service factor table when using V-belts.
        /// </summary>
        public someWrittenDlls.ServiceFactorTable SFTable
        {
            get { return myDrive.SFTable; }
            set
            {
                if (!myDrive.SFTable.Equals(value))
                {
                    myDrive.SFTable = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// The default length units of the underlying DriveProblem.
        /// </summary>
        public LengthUnitType DefaultLengthUnits { get { return myDrive.DefaultLengthUnits; } }

        /// <summary>
        /// The power units of the underlying DriveProblem.
        /// </summary>
        public LoadUnitType DefaultPowerUnits { get { return myDrive.HP.Units; } }

        /// <summary>
        /// The motor efficiency of the underlying DriveProblem.
        /// </summary>
        public double MotorEff
        {
            get { return myDrive.MotorEff; }
            set
            {
                if (myDrive.MotorEff != value)
                {
                    myDrive.MotorEff = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// A flat that determines if the drive is an Air Handling drive. That is whether or not
        /// (a) Efficiency should be applied to the HP needed by the belt and pulleys, and
        /// (b) Load Inertia should be calculated.
        /// </summary>
        public bool AirHandlingDrive
        {
            get { return myDrive.AirHandlingDrive; }
            set
            {
                if (myDrive.AirHandlingDrive != value)
                {
                    myDrive.AirHandlingDrive = value;
                    OnModified(DriveChangeCategory.Drive);
                }
            }
        }

        /// <summary>
        /// Accessor for the display units within the design wizard.
        /// </summary>
        public UnitScheme DisplayUnits
        {
            get { return myDrive.DisplayUnits; }
            set
            {
                if (myDrive.DisplayUnits != value)
                {
                    myDrive.DisplayUnits = value;
                }
            }
        }

        public Speed MaxRimSpeed
        {
            get { return myDrive.MaxRimSpeed; }
            set { myDrive.MaxRimSpeed = value; }
        }

        /// <summary>
        /// Tells whether or not the drive is a low speed PC, SKPC or Urethane V belt drive. 0-500 RPM only for now.
        /// Used to configure the Low Speed Service Factor.
        /// </summary>
        public bool IsLowSpeedPcDrive
        {
            get
            {
                bool r = false;
                
                //low speed PC is 0-500 RPM
                if (DrivenRPM <= 500 && DriverRPM <= 500)
                {
                    // A known belt counts when its product line name starts with "PC2".
                    if (KnownBelt && KnownXSect.ProdLine.Name.IndexOf("PC2") == 0)
                    {
                        r = true;
                    }
                    else if (!KnownBelt || KnownXSect.ProdLine.Type == BeltType.RollerChain)
                    {
                        foreach (String s in DriveProblem.ProductLinesConsideredString())
                        {
                            if (s.IndexOf("PC2") == 0)
                            {
                                r = true;
                                break;
                            }
                        }
                    }
                }
                return r;
            }
        }


        /// <summary>
        /// Returns true if the design constrains the pulleys.  This includes specifying them
        /// in the known belt length tab or a maximum diameter or width on the pulley constraints
        /// tab.
        /// </summary>
        /// <returns></returns>
        public bool DrPulleyContraintsSet()
        {
            // The pulley is unconstrained only when no max diameter or width is set, sprockets are
            // off, and the materials are default. The bushing choice then decides.
            if (DRMaxDia.Value <= 0 &&
                DRWidth.Value <= 0 &&
                !myDrive.ACHESpkts &&
                (Util.CheckEnumFlag(myDrive.PulleyMaterialsToConsider, PulleyFlags.Standard) ||
                 myDrive.PulleyMaterialsToConsider == PulleyFlags.Unspecified))
                return myDrive.BushingsToConsider != BushingTypeFlags.Unspecified;

            return true;
        }

        /// <summary>
        /// Returns true if the design constrains the pulleys.  This includes specifying them
        /// in the known belt length tab or a maximum diameter or width on the pulley constraints
        /// tab.
        /// </summary>
        /// <returns></returns>
        public bool DnPulleyContraintsSet()
        {
            if (DNMaxDia.Value <= 0 &&
                DNWidth.Value <= 0 &&
                !myDrive.ACHESpkts &&
                (Util.CheckEnumFlag(myDrive.PulleyMaterialsToConsider, PulleyFlags.Standard) ||
                 myDrive.PulleyMaterialsToConsider == PulleyFlags.Unspecified))
                return myDrive.BushingsToConsider != BushingTypeFlags.Unspecified;

            return true;
        }

        #region Free-standing properties setter methods

        public void SetLengthValue(Length len, double val, DriveChangeCategory propertyCategory)
        {
            if (len.Value != val)
            {
                len.Value = val;
                OnModified(propertyCategory);
            }
        }

        public void SetLengthValueRounded(Length len, String strVal, DriveChangeCategory propertyCategory)
        {
            // The entered text is rounded to a step that depends on the units: whole units for
            // mm, 1/16 for inches, 0.0001 otherwise. Example: "3.53" in inches
            // becomes a multiple of 0.0625.
            double precision = 1;
            switch (len.Units)
            {
                case LengthUnitType.mm:
                    precision = 1;
                    break;
                case LengthUnitType.inch:
                    precision = 0.0625; //16ths
                    break;
                default:
                    precision = 0.0001;
                    break;
            }

            double val = ConverterTools.ToDouble(strVal, precision);
            if (len.Value != val)
            {
                len.Value = val;
                OnModified(propertyCategory);
            }
        }

        public void SetLengthUnits(Length len, LengthUnitType units, DriveChangeCategory propertyCategory)
        {
            if (len.Units != units)
            {
                len.Units = units; 
                OnModified(propertyCategory);
            }
        }

        /// <summary>
        /// Copies the value and units of one length into another.
        /// </summary>
        private void SetLength(Length target, Length source)
        {
            // Copying a Length onto itself is skipped.
            if (!object.ReferenceEquals(target, source))
            {
                target.Value = source.Value;
                target.Units = source.Units;
            }
        }

        /// <summary>
        /// Copies the diameter, teeth and diameter type of one diameter into another.
        /// </summary>
        private void SetLength(Diameter target, Diameter source)
        {
            if (!object.ReferenceEquals(target, source))
            {
                SetLength(target.Dia, source.Dia);
                // Teeth and diameter type travel with the diameter, so a timing pulley stays in
                // teeth.
                target.Teeth = source.Teeth;
                target.DiaType = source.DiaType;
            }
        }

        #endregion

        /// <summary>
        /// The effective PD of the belt - not the actual geometric PD.
        /// Gilmer & Poly belt Effective PD > Actual Geometric PD.
        /// Energy Efficient V-belts and CV belts Effective PD < Actual Geometric PD.
        /// FHP and other Special Effects belts - effective PD is the desired design effect of the belt.
        /// </summary>
        public Length KnownBeltPitch
        {
            get { return myDrive.KnownBeltPitch; }
            set { myDrive.KnownBeltPitch = value; }
        }

        /// <summary>
        /// Returns value from the DriveProblem Helper fn to determine status.
        /// </summary>
        /// <returns></returns>
        public DriveProblemStatus Status()
        {
            return myDrive.Status();
        }

        #region SF Setters
        /// <summary>
        /// Sets the VB Service Factor for the underlying DriveProblem. Converts double
        /// units to the underlying DriveProblem SF class used for Help Information.
        /// </summary>
        /// <param name="sf"></param>
        public void SetSF_VB(double sf)
        {
            SetManualServiceFactor(sf, DriveProblem.VB_SF);
        }

        /// <summary>
        /// Sets the SB Service Factor for the underlying DriveProblem. Converts double
        /// units to the underlying DriveProblem SF class used for Help Information.
        /// </summary>
        /// <param name="sf"></param>
        public void SetSF_SB(double sf)
        {
            SetManualServiceFactor(sf, DriveProblem.SB_SF);
        }

        /// <summary>
        /// Sets the Low Spd Service Factor for the underlying DriveProblem. Converts double
        /// units to the underlying DriveProblem SF class used for Help Information.
        /// </summary>
        /// <param name="sf"></param>
        public void SetSF_LowSpd(double sf)
        {
            SetManualServiceFactor(sf, DriveProblem.LowSpd_SF);
        }

        /// <summary>
        /// Transfer function to move data between underlying DriveProblem SF class
        /// and the double value manipulated by the DisplayHandler.
        /// Turns the manual SF on; a negative SF is stored as 0.
        /// </summary>
        /// <param name="sf"></param>
        /// <param name="SfDriveProblem"></param>
        void SetManualServiceFactor(double sf, someWrittenDlls.ServiceFactor SfDriveProblem)
        {
            // Also fires when the value matches but manual selection was off, so the first call
            // always switches to manual.
            if (!SfDriveProblem.ManualSelection || (SfDriveProblem.ManualSF != sf))
            {
                // A negative factor is stored as 0.
                if (sf < 0)
                    sf = 0;
                SfDriveProblem.ManualSelection = true;
                SfDriveProblem.ManualSF = sf;
                OnModified(DriveChangeCategory.Drive);
            }
        }
        #endregion
        #region Speed and ratio Getters and Setters

        public SpeedInputMethod DnSpeedInputMethod
        {
            get { return DriveProblem.DnSpeedInputMethod; }
            set
            {
                if (DriveProblem.DnSpeedInputMethod != value)
                {
                    DriveProblem.DnSpeedInputMethod = value;
                    // The larger of the two tolerances carries over to the new mode. Example: +3 /
                    // -5 switched to MaxMinusTol becomes (0, 5).
                    double tol = Math.Max(SpeedRatioTolPos, SpeedRatioTolNeg);

                    switch (value)
                    {
                        case SpeedInputMethod.MaxMinusTol:
                            SetDnSpeedTolerance(0, tol);
                            break;
                        case SpeedInputMethod.MinMax:
                            SetDnSpeedTolerance(SpeedRatioTolPos, SpeedRatioTolNeg); break;
                        case SpeedInputMethod.MinPlusTol:
                            SetDnSpeedTolerance(tol, 0);
                            break;
                        case SpeedInputMethod.NomWithTol:
                            SetDnSpeedTolerance(tol, tol);
                            break;
                        case SpeedInputMethod.Ratio:
                            // In Ratio mode the tolerances become symmetric.
                            SetDnSpeedTolerance(tol, tol);
                            break;
                    }
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// Accessor for the product line name of the known cross section.  Returns empty string if not set.
        /// </summary>
        public string KnownPL
        {
            get
            {
                if ((KnownXSect != null) && (KnownXSect.ProdLine != null))
                {
                    return KnownXSect.ProdLine.Name;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Accessor for the product line category of the known cross section.  Returns Unknown if not set.
        /// </summary>
        public BeltType KnownBeltCategory
        {
            get
            {
                if ((KnownXSect != null) && (KnownXSect.ProdLine != null))
                {
                    return KnownXSect.ProdLine.Type;
                }
                else
                {
                    return BeltType.Unknown;
                }
            }
        }


        /// <summary>
        /// Sets CD input - nominal, minimum or maximum.
        /// </summary>
        /// <param name="value"></param>
        public void SetCDField1(double value, CDInputMethod currentInputMethod)
        {
            // A negative entry is not stored. The notification makes the display re-read the
            // unchanged CD.
            if (value < 0)
            {
                OnModified(DriveChangeCategory.CD);
                return;
            }

            switch (currentInputMethod)
            {
                // Which CD value the first field stands for depends on the input method.
                // KnownDriveComponents leaves it unused.
                case CDInputMethod.NomWithTol:
                    SetNominalCD(value); break;
                case CDInputMethod.MinMax:
                    SetMinCD(value); break;
                case CDInputMethod.MinPlusTol:
                    SetMinCD(value); break;
                case CDInputMethod.MaxMinusTol:
                    SetMaxCD(value); break;
            }
        }


        /// <summary>
        /// Sets CD input - Tolerance + or Tolerance -.
        /// </summary>
        /// <param name="value"></param>
        public void SetCDField2(double value, CDInputMethod currentInputMethod)
        {
            if (value < 0)
            {
                OnModified(DriveChangeCategory.CD);
                return;
            }

            switch (currentInputMethod)
            {

                case CDInputMethod.NomWithTol:
                    // In nominal mode one tolerance value is applied to both sides.
                    SetCDTolerance(value, value); break;
                case CDInputMethod.MinMax:
                    SetMaxCD(value); break;
                case CDInputMethod.MinPlusTol:
                    SetCDTolerance(value, 0); break;
                case CDInputMethod.MaxMinusTol:
                    SetCDTolerance(0, value); break;
            }
        }

        /// <summary>
        /// Sets the rim speed units.
        /// </summary>
        public void SetRimSpeedUnits(SpeedUnitType units)
        {
            // Only the units change, not the value, and no notification is raised.
            MaxRimSpeed.Units = units;
        }

        /// <summary>
        /// Sets the rim speed value.
        /// </summary>
        public void SetRimSpeed(double speed)
        {
            MaxRimSpeed.Value = speed;
        }

        #region Center Distance Getters and Setters

        /// <summary>
        /// Sets the CD units (inches or millimeter) and updates all three CD values.
        /// </summary>
        public void SetCDUnits(Units.LengthUnitType units)
        {
            // Only the units change, so entered numbers are reinterpreted, not converted.
            CD.Units = units;
            CDMax.Units = units;
            CDMin.Units = units;
            OnModified(DriveChangeCategory.CD);
        }

        public void SetCDValues(double min, double nom, double max)
        {
            // Stored as given. The tolerances are recomputed only if min ≤ nominal ≤ max and
            // nominal > 0.
            myDrive.CDMin.Value = min;
            myDrive.CDMax.Value = max;
            myDrive.CD.Value = nom;

            CalcCDTolerance();
        }

        /// <summary>
        /// (Avg CD )Sets the min and max CD and recalculates the nominal and tolerance CD.
        /// </summary>
        /// <param name="Min"></param>
        /// <param name="Max"></param>
        protected void SetMinMaxCD(double Min, double Max)
        {
            myDrive.CDMin.Value = Min;
            myDrive.CDMax.Value = Max;
            CalcAvgCD(Min, Max);
        }

        /// <summary>
        /// Sets the nominal CD and recalculates the min and max CD and occasionally the tolerance values.
        /// </summary>
        /// <param name="nominalCD"></param>
        public void SetNominalCD(double nominalCD)
        {
            if (nominalCD != myDrive.CD.Value)
            {
                // Passing the current tolerances keeps them, so min and max move with the nominal
                // CD.
                SetNominalCD(nominalCD, myDrive.CDTolPos, myDrive.CDTolNeg);
                OnModified(DriveChangeCategory.CD);
            }
        }

        /// <summary>
        /// Setting the center distance to the nominal, while keeping the tolerance.  Min and Max are adjusted though not saved.
        /// </summary>
        /// <param name="nominalCD"></param>
        protected void SetNominalCD(double nominalCD, double tolerancePositive, double toleranceNegative)
        {
            myDrive.CD.Value = nominalCD;
            CalcMinMaxCD(nominalCD, tolerancePositive, toleranceNegative);
        }


        /// <summary>
        /// Sets the minimum center distance, while keeping the maximum. Recalculates the nominal and tolerance
        /// values.
        /// </summary>
        /// <param name="min"></param>
        public void SetMinCD(double min)
        {
            if (min != myDrive.CDMin.Value)
            {
                SetMinCD(min, myDrive.CDTolPos, myDrive.CDTolNeg);
                OnModified(DriveChangeCategory.CD);
            }
        }

        /// <summary>
        /// Sets the minimum center distance, while maintaining either the nominal CD or the positive tolerance
        /// depending on whether the user is entering a nominal or a tolerance center distance.
        /// </summary>
        /// <param name="min"></param>
        protected void SetMinCD(double min, double tolerancePositive, double toleranceNegative)
        {
            if (min < 0) return;

            // In MinMax the minimum is stored and the nominal CD becomes the average.
            if (myDrive.myiCDInputFlags == CDInputMethod.MinMax)
            {
                SetMinMaxCD(min, myDrive.CDMax.Value);
            }
            else if (myDrive.myiCDInputFlags == CDInputMethod.MinPlusTol &&
                     tolerancePositive >= 0 && tolerancePositive < 100)
            {
                SetNominalCD(min, tolerancePositive, 0);
            }
            else
            {
                // In other modes only the minimum is stored, and the nominal CD and tolerances are
                // left as they are.
                myDrive.CDMin.Value = min;
            }
        }


        /// <summary>
        /// Sets the maximum center distance, while maintaining the minimum. Recalculates the nominal and tolerance
        /// values.
        /// </summary>
        /// <param name="max"></param>
        public void SetMaxCD(double max)
        {
            if (max != myDrive.CDMax.Value)
            {
                SetMaxCD(max, myDrive.CDTolPos, myDrive.CDTolNeg);
                OnModified(DriveChangeCategory.CD);
            }
        }

        /// <summary>
        /// Sets the maximum center distance, while maintaining either the nominal CD or the negative tolerance
        /// depending on whether the user is entering a nominal or a tolerance center distance.
        /// </summary>
        /// <param name="max"></param> 
        protected void SetMaxCD(double max, double tolerancePositive, double toleranceNegative)
        {
            if (max < 0) return;

            // Mirrors SetMinCD. In MaxMinusTol the entered maximum becomes the nominal CD with
            // only a negative tolerance.
            if (myDrive.myiCDInputFlags == CDInputMethod.MinMax)
            {
                SetMinMaxCD(myDrive.CDMin.Value, max);
            }
            else if (myDrive.myiCDInputFlags == CDInputMethod.MaxMinusTol &&
                     toleranceNegative >= 0 && toleranceNegative < 100)
            {
                SetNominalCD(max, 0, toleranceNegative);
            }
            else
            {
                myDrive.CDMax.Value = max;
            }
        }

        /// <summary>
        /// Sets both tolerance positive and tolerance negative, while maintaining the nominal CD and recalculating
        /// the minimum and maximum CD values.
        /// </summary>
        public void SetCDTolerance(double tolPositive, double tolNegative)
        {
            if (tolPositive != myDrive.CDTolPos || tolNegative != myDrive.CDTolNeg)
            {
                // The nominal CD is held and min and max are rebuilt from the new tolerances.
                SetNominalCD(myDrive.CD.Value, tolPositive, tolNegative);
                OnModified(DriveChangeCategory.CD);
            }
        }


        /// <summary>
        /// Put the Average CD and calculated tolerances into all three CD values.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        protected void CalcAvgCD(double min, double max)
        {
            // Example: min 20, max 24 gives CD 22. An inverted or negative range gives 0.
            if (min >= 0 && max >= min)
                myDrive.CD.Value = ((min + max) * 0.5);  //Avg
            else
                myDrive.CD.Value = 0;

            CalcCDTolerance();
        }

        /// <summary>
        /// Calculates the tolerance positive and tolerance negative based on the nominal, minimum and maximum
        /// center distances. Called from CalcAvgCD() and SetCDValues(). 
        /// </summary>
        protected void CalcCDTolerance()
        {
            // Tolerances change only for a consistent min ≤ CD ≤ max with CD > 0. Otherwise the
            // old tolerances are left.
            if (myDrive.CDMin.Value >= 0 &&
                myDrive.CD.Value >= myDrive.CDMin.Value &&
                myDrive.CDMax.Value >= myDrive.CD.Value
                && myDrive.CD.Value > 0)
            {
                // Percent of nominal. Example: CD 22, min 20, max 24 gives -9.09% and +9.09%.
                myDrive.CDTolNeg = 100 * (myDrive.CD.Value - myDrive.CDMin.Value) / myDrive.CD.Value;
                myDrive.CDTolPos = 100 * (myDrive.CDMax.Value - myDrive.CD.Value) / myDrive.CD.Value;
            }
        }

        /// <summary>
        /// Calculates and sets the min and max center distances based on the center distance, tolerance positive and the tolerance
        /// negative.
        /// </summary>
        /// <param name="nominalCD"></param>
        /// <param name="tolerancePositive"></param>
        /// <param name="toleranceNegative"></param>
        protected void CalcMinMaxCD(double nominalCD, double tolerancePositive, double toleranceNegative)
        {
            // Tolerances must be in [0, 100) so the minimum stays positive. Example: CD 22 at ±5%
            // gives min 20.9 and max 23.1.
            if ((nominalCD > 0) &&
                tolerancePositive >= 0 && tolerancePositive < 100 &&
                toleranceNegative >= 0 && toleranceNegative < 100)
            {
                myDrive.CDMin.Value = nominalCD * (1 - toleranceNegative / 100);
                myDrive.CDMax.Value = nominalCD * (1 + tolerancePositive / 100);
            }
            else
            {
                // With a zero CD or an out-of-range tolerance the range collapses to the nominal
                // value, but the given tolerances are still stored.
                myDrive.CDMin.Value = nominalCD;
                myDrive.CDMax.Value = nominalCD;
            }
            myDrive.CDTolNeg = toleranceNegative;
            myDrive.CDTolPos = tolerancePositive;

        }

        public bool CDEnabled
        {
            get { return (!myDrive.KnownDnSize || !myDrive.KnownDrSize || myDrive.KnownBeltLength.Len.Value <= 0); }
        }

        /// <summary>
        /// CenterDistance in precision builder
        /// </summary>
        public Length CD
        {
            get { return myDrive.CD; }
        }

        public Length CDMax
        {
            get { return myDrive.CDMax; }
        }

        public Length CDMin
        {
            get { return myDrive.CDMin; }
        }

        public double CDTolPos
        {
            get { return myDrive.CDTolPos; }
            set
            {
                if (myDrive.CDTolPos != value)
                {
                    myDrive.CDTolPos = value;
                    OnModified(DriveChangeCategory.CD);
                }
            }
        }

        public double CDTolNeg
        {
            get { return myDrive.CDTolNeg; }
            set
            {
                if (myDrive.CDTolNeg != value)
                {
                    myDrive.CDTolNeg = value;
                    OnModified(DriveChangeCategory.CD);
                }
            }
        }


        /// <summary>
        /// CenterDistanceInputType
        /// </summary>
        public CDInputMethod CDInputFlags
        {
            get { return myDrive.CDInputFlags; }
            set
            {
                if (myDrive.CDInputFlags != value)
                {
                    myDrive.CDInputFlags = value;
                    // The larger tolerance carries into the new method, as in DnSpeedInputMethod.
                    // KnownDriveComponents leaves the tolerances alone.
                    double tol = Math.Max(CDTolNeg, CDTolPos);
                    switch (value)
                    {
                        case CDInputMethod.MaxMinusTol:
                            SetCDTolerance(0, tol);
                            break;
                        case CDInputMethod.MinMax:
                            SetCDTolerance(CDTolPos, CDTolNeg);
                            break;
                        case CDInputMethod.MinPlusTol:
                            SetCDTolerance(tol, 0);
                            break;
                        case CDInputMethod.NomWithTol:
                            SetCDTolerance(tol, tol);
                            break;
                    }
                    OnModified(DriveChangeCategory.CD);

                }
            }
        }


        /// <summary>
        /// Sets Driven Speed input - ratio, nominal, minimum or maximum
        /// </summary>
        /// <param name="value"></param>
        public void SetDnSpeedField1(double value, SpeedInputMethod currentInputMethod)
        {
            if (value < 0)
            {
                OnModified(DriveChangeCategory.Speed);
                return;
            }

            switch (currentInputMethod)
            {
                // The first speed field holds the ratio in Ratio mode and a driven RPM in the
                // other modes.
                case SpeedInputMethod.Ratio:
                    SetSpeedRatio(value); break;
                case SpeedInputMethod.NomWithTol:
                    SetDnNominalSpeed(value); break;
                case SpeedInputMethod.MinMax:
                    SetDnMinSpeed(value); break;
                case SpeedInputMethod.MinPlusTol:
                    SetDnMinSpeed(value); break;
                case SpeedInputMethod.MaxMinusTol:
                    SetDnMaxSpeed(value); break;
            }
        }


        /// <summary>
        /// Sets Driven Speed input - Tolerance + or Tolerance -
        /// </summary>
        /// <param name="value"></param>
        public void SetDnSpeedField2(double value, SpeedInputMethod currentInputMethod)
        {
            if (value < 0)
            {
                OnModified(DriveChangeCategory.Speed);
                return;
            }

            switch (currentInputMethod)
            {
                case SpeedInputMethod.Ratio:
                    // Ratio and nominal modes take one symmetric tolerance.
                    SetDnSpeedTolerance(value, value); break;
                case SpeedInputMethod.NomWithTol:
                    SetDnSpeedTolerance(value, value); break;
                case SpeedInputMethod.MinMax:
                    SetDnMaxSpeed(value); break;
                case SpeedInputMethod.MinPlusTol:
                    SetDnSpeedTolerance(value, 0); break;
                case SpeedInputMethod.MaxMinusTol:
                    SetDnSpeedTolerance(0, value); break;
            }
        }

        #region Driven Speed getters and setters
        /// <summary> (Set Min-Max) Set Min and Max Driven Speeds - the program calculates Nominal Driven RPM.
        /// Min-Max RPM.  Avg Driven RPM = (Min+Max)/2. Recalculates nominal and tolerance and ratio.
        /// </summary>
        /// <param name="Min"></param>
        /// <param name="Max"></param>
        protected void SetDnMinMaxSpeed(double Min, double Max)
        {
            myDrive.DrivenRpmMin = Min;
            myDrive.DrivenRpmMax = Max;
            CalcDnAvgSpeed(Min, Max);
        }

        /// <summary>
        /// Sets the drven rpm, calculates the ratio and min and max speeds.
        /// </summary>
        /// <param name="nominalSpeed"></param>
        public void SetDnNominalSpeed(double nominalSpeed)
        {
            // The user is asked to confirm before overriding a ratio fixed by known pulleys.
            // Answering No discards the entry.
            if (nominalSpeed != myDrive.DrivenRPM && !CancelOverrideOfKnownSizes())
            {
                SetDnNominalSpeed(nominalSpeed, myDrive.SpeedRatioTolPos, myDrive.SpeedRatioTolNeg);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Recalculates the ratio and min and max speeds from the current drven rpm.
        /// </summary>
        public void SetDnNominalSpeed()
        {
            if (!CancelOverrideOfKnownSizes())
            {
                SetDnNominalSpeed(myDrive.DrivenRPM, myDrive.SpeedRatioTolPos, myDrive.SpeedRatioTolNeg);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Sets the nominal speed and recalculates the min and max speeds and the ratio.
        /// </summary>
        /// <param name="nominalSpeed"></param>
        protected void SetDnNominalSpeed(double nominalSpeed, double tolerancePositive, double toleranceNegative)
        {
            // The ratio is derived from the driven speed here, the reverse of Ratio mode.
            myDrive.DrivenRPM = nominalSpeed;
            CalcDnMinMaxSpeed(nominalSpeed, tolerancePositive, toleranceNegative);
            CalcRatio();
        }

        /// <summary>
        /// Sets the value to speed up or speed down. If necessary, changes the ratio to ensure that the ratio is always greater than 1.0.
        /// </summary>
        /// <param name="speedup"></param>
        public void SetSpeedUp(bool speedup)
        {
            if (speedup != myDrive.SpeedUp && !CancelOverrideOfKnownSizes())
            {
                // The ratio is re-applied with the new direction, so the driven RPM flips about
                // the driver RPM.
                SetSpeedRatio(myDrive.SpeedRatio, speedup, myDrive.SpeedRatioTolPos);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Sets the ratio and ratio tolerance and calculates the min and max driven rpm.
        /// </summary>
        /// <param name="ratio"></param>
        public void SetSpeedRatio(double ratio)
        {
            if (ratio != myDrive.SpeedRatio && !CancelOverrideOfKnownSizes())
            {
                SetSpeedRatio(ratio, myDrive.SpeedUp, myDrive.SpeedRatioTolPos);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Sets the ratio, direction and tolerance and calculates the driven rpm
        /// and the min and max speeds.
        /// </summary>
        public void SetSpeedRatio(double ratio, bool speedUp, double tolerance)
        {
            // Nothing changes without a positive ratio and a driver speed, or with a tolerance
            // outside [0, 100).
            if (ratio <= 0 || myDrive.DriverRPM <= 0 || tolerance < 0 || tolerance >= 100)
                return;
            if (ratio < 0.001)
                ratio = 1;

            // A ratio below 1 is stored inverted with the direction flipped, so the stored ratio
            // is always at least 1. Example: 0.5 down becomes 2 up.
            if (ratio < 1)
            {
                ratio = 1 / ratio;
                speedUp = !speedUp;
            }

            myDrive.SpeedUp = speedUp;
            myDrive.SpeedRatio = ratio;
            // The tolerance is applied to both sides.
            myDrive.SpeedRatioTolPos = tolerance;
            myDrive.SpeedRatioTolNeg = tolerance;
            // Example: driver 1750 at ratio 2 gives 875 when speeding down and 3500 when speeding
            // up.
            myDrive.DrivenRPM = myDrive.DriverRPM / (speedUp ? 1 / ratio : ratio);
            CalcDnMinMaxSpeed(myDrive.DrivenRPM, tolerance, tolerance);
        }

        public void SetSpeedRatio(double ratio, bool speedUp)
        {
            // Switches to Ratio mode even when the method returns early. Only the ratio and
            // direction are stored, and driven speeds are not recomputed.
            myDrive.DnSpeedInputMethod = SpeedInputMethod.Ratio;

            if (ratio == myDrive.SpeedRatio && speedUp == myDrive.SpeedUp)
                return;

            if (ratio <= 0 || myDrive.DriverRPM <= 0)
                return;

            if (ratio < .001)
                ratio = 1;

            if (ratio < 1)
            {
                ratio = 1 / ratio;
                speedUp = !speedUp;
            }
            myDrive.SpeedUp = speedUp;
            myDrive.SpeedRatio = ratio;
        }

        /// <summary>
        /// Used to calculate the DNRPM's from the driver rpm's and the ratio.
        /// </summary>
        public void CalcDNSpeeds()
        {
            // Needs a positive SpeedRatio. A zero ratio gives a zero or non-finite driven speed.
            myDrive.DrivenRPM = myDrive.DriverRPM / (myDrive.SpeedUp ? 1 / myDrive.SpeedRatio : myDrive.SpeedRatio);
            CalcDnMinMaxSpeed(myDrive.DrivenRPM, myDrive.SpeedRatioTolPos, myDrive.SpeedRatioTolNeg);
        }

        /// <summary>
        /// Sets the min driven rpm and calculates the nominal speed, ratio, and tolerance positive.
        /// </summary>
        /// <param name="min"></param>
        public void SetDnMinSpeed(double min)
        {
            if (min != myDrive.DrivenRpmMin && !CancelOverrideOfKnownSizes())
            {
                SetDnMinSpeed(min, myDrive.SpeedRatioTolPos, myDrive.SpeedRatioTolNeg);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Sets the min driven rpm and recalculates the tolerances.
        /// </summary>
        public void SetDnMinRPM(double min)
        {
            // These helpers skip the known-size prompt and notification, and they force MinMax
            // mode.
            myDrive.DrivenRpmMin = min;
            CalcDnSpeedTolerance();
        }

        /// <summary>
        /// Sets the max driven rpm and recalculates the tolerances.
        /// </summary>
        public void SetDnMaxRPM(double max)
        {
            myDrive.DrivenRpmMax = max;
            CalcDnSpeedTolerance();
        }

        /// <summary>
        /// Sets the min driven rpm, while keeping either the nominal rpm or the positive tolerance
        /// depending on whether the user is entering a nominal or a tolerance driven rpm.
        /// </summary>
        /// <param name="min"></param>
        protected void SetDnMinSpeed(double min, double tolerancePositive, double toleranceNegative)
        {
            // In Ratio mode the nominal speed is kept and the distance to the minimum becomes a
            // symmetric tolerance. Example: driven 875, min 850 gives ±2.857%, so max is 900.
            if (min <= 0) return;

            if (myDrive.DnSpeedInputMethod == SpeedInputMethod.MinMax)
            {
                SetDnMinMaxSpeed(min, myDrive.DrivenRpmMax);
            }
            else if (myDrive.DnSpeedInputMethod == SpeedInputMethod.Ratio &&
                     min <= myDrive.DrivenRPM)
            {
                double tol = 100 * (myDrive.DrivenRPM - min) / myDrive.DrivenRPM;
                CalcDnMinMaxSpeed(myDrive.DrivenRPM, tol, tol);
            }
            else if (myDrive.DnSpeedInputMethod == SpeedInputMethod.MinPlusTol &&
                     tolerancePositive > 0 && tolerancePositive < 100)
            {
                SetDnNominalSpeed(min, tolerancePositive, 0);
            }
            else
            {
                // The fallback switches the input method to MinMax through CalcDnSpeedTolerance.
                myDrive.DrivenRpmMin = min;
                CalcDnSpeedTolerance();
            }
        }

        /// <summary>
        /// Sets the max driven rpm and calculates the nominal speed, ratio, and tolerance negative.
        /// </summary>
        public void SetDnMaxSpeed(double max)
        {
            if (max != myDrive.DrivenRpmMax && !CancelOverrideOfKnownSizes())
            {
                SetDnMaxSpeed(max, myDrive.SpeedRatioTolPos, myDrive.SpeedRatioTolNeg);
                OnModified(DriveChangeCategory.Speed);
            }
        }

        /// <summary>
        /// Sets the max driven rpm, while maintaining either the nomial rpm or the negative tolerance
        /// depending on whether the user is entering a nominal or a tolerance driven rpm.
        /// </summary>
        /// <param name="max"></param>
        protected void SetDnMaxSpeed(double max, double tolerancePositive, double toleranceNegative)
        {
            if (max <= 0) return;

            if (myDrive.DnSpeedInputMethod == SpeedInputMethod.MinMax)
            {
                SetDnMinMaxSpeed(myDrive.DrivenRpmMin, max);
            }
            else if (myDrive.DnSpeedInputMethod == SpeedInputMethod.Ratio && max >= myDrive.DrivenRPM)
            {
                // Mirror of the minimum case. The distance to the maximum sets a symmetric
                // tolerance.
                double tol = 100 * (max - myDrive.DrivenRPM) / myDrive.DrivenRPM;
                CalcDnMinMaxSpeed(myDrive.DrivenRPM, tol, tol);
            }
            else if (myDrive.DnSpeedInputMethod == SpeedInputMethod.MaxMinusTol &&
                     toleranceNegative > 0 && toleranceNegative < 100)
            {
                SetDnNominalSpeed(max, 0, toleranceNegative);
            }
            else
            {
                myDrive.DrivenRpmMax = max;
                CalcDnSpeedTolerance();
            }
        }


        public void SetDnSpeedTolerance(double tolPositive, double tolNegative)
        {
            if (tolPositive != myDrive.SpeedRatioTolPos || tolNegative != myDrive.SpeedRatioTolNeg)
            {
                if (!CancelOverrideOfKnownSizes())
                {
                    // In Ratio mode only the positive tolerance is used, applied to both sides.
                    if (myDrive.DnSpeedInputMethod == SpeedInputMethod.Ratio)
                    {
                        SetSpeedRatio(myDrive.SpeedRatio, myDrive.SpeedUp, tolPositive);
                    }
                    else
                    {
                        SetDnNominalSpeed(myDrive.DrivenRPM, tolPositive, tolNegative);
                    }
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// Calculates the nominal speed and ratio and calls CalcDnSpeddTolerance to complete
        /// the other fields.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        protected void CalcDnAvgSpeed(double min, double max)
        {
            // Example: 850 and 900 give a nominal speed of 875. A zero or inverted range gives 0
            // and a zero ratio.
            if (min > 0 && max >= min)
                myDrive.DrivenRPM = (min + max) * 0.5;
            else
                myDrive.DrivenRPM = 0;

            CalcRatio();
            CalcDnSpeedTolerance();
        }

        /// <summary>
        /// Calculates the speed ratio and whether the drive is speeding up or speeding down.
        /// </summary>
        protected void CalcRatio()
        {
            // Zeroed first, so a missing speed leaves the ratio at 0 rather than a stale value.
            myDrive.SpeedRatio = 0;
            myDrive.SpeedUp = false;
            if (myDrive.DriverRPM > 0 && myDrive.DrivenRPM > 0)
            {
                // Example: driver 1750, driven 3500 gives 0.5, stored as 2 speed-up.
                myDrive.SpeedRatio = myDrive.DriverRPM / myDrive.DrivenRPM;
                if (myDrive.SpeedRatio < 1)
                {
                    myDrive.SpeedRatio = 1 / myDrive.SpeedRatio;
                    myDrive.SpeedUp = true;
                }
            }
        }

        ///<summary>
        /// Calculates the tolerance positive and tolerance negative based on the nominal, minimum and maximum
        /// driven speeds. 
        ///</summary>
        protected void CalcDnSpeedTolerance()
        {
            // Always switches the input method to MinMax, whatever it was.
            myDrive.DnSpeedInputMethod = SpeedInputMethod.MinMax;
            if (myDrive.DrivenRpmMin > 0 && myDrive.DrivenRPM >= myDrive.DrivenRpmMin &&
                myDrive.DrivenRpmMax >= myDrive.DrivenRPM)
            {
                myDrive.SpeedRatioTolNeg = 100 * (myDrive.DrivenRPM - myDrive.DrivenRpmMin) / myDrive.DrivenRPM;
                myDrive.SpeedRatioTolPos = 100 * (myDrive.DrivenRpmMax - myDrive.DrivenRPM) / myDrive.DrivenRPM;
            }
            else
            {
                // An inconsistent range zeroes both tolerances. CalcCDTolerance would leave them
                // unchanged instead.
                myDrive.SpeedRatioTolNeg = myDrive.SpeedRatioTolPos = 0;
            }
        }

        /// <summary>
        /// Calculates and sets the min and max speeds based on the nominal driven speed,
        /// tolerance positive and the tolerance negative.
        /// </summary>
        /// <param name="nominalSpeed"></param>
        /// <param name="tolerancePositive"></param>
        /// <param name="toleranceNegative"></param>
        public void CalcDnMinMaxSpeed(double nominalSpeed, double tolerancePositive, double toleranceNegative)
        {
            if (nominalSpeed > 0 &&
                tolerancePositive >= 0 && tolerancePositive < 100 &&
                toleranceNegative >= 0 && toleranceNegative < 100)
            {
                myDrive.DrivenRpmMin = nominalSpeed * (1 - toleranceNegative / 100);
                myDrive.DrivenRpmMax = nominalSpeed * (1 + tolerancePositive / 100);
                myDrive.SpeedRatioTolNeg = toleranceNegative;
                myDrive.SpeedRatioTolPos = tolerancePositive;
            }
            else
            {
                // A collapsed range also zeroes the tolerances, unlike CalcMinMaxCD.
                myDrive.DrivenRpmMin = nominalSpeed;
                myDrive.DrivenRpmMax = nominalSpeed;
                myDrive.SpeedRatioTolPos = 0;
                myDrive.SpeedRatioTolNeg = 0;
            }

        }

        /// <summary>
        /// Sets all DNRPM values. Used for a single datapoint and for a dual datapoint that is "SpeedRatio".
        /// </summary>
        public void SetRPMs(double min, double nom, double max, double sr, bool spdup, double mintol, double maxtol)
        {
            // Stored as given, with no checks, derivation or notification. The caller supplies
            // consistent values.
            myDrive.DrivenRpmMin = min;
            myDrive.DrivenRPM = nom;
            myDrive.DrivenRpmMax = max;
            myDrive.SpeedRatio = sr;
            myDrive.SpeedUp = spdup;
            myDrive.SpeedRatioTolNeg = mintol;
            myDrive.SpeedRatioTolPos = maxtol;
        }

        #endregion
        #endregion
        #endregion

        #region Functions and methods used when drivenrpm sets ratio
        /// <summary>
        /// Structure holds default PB/user specified measurement units and provides conversions to other
        /// unit systems combined with information stored on the DriveProblem.
        /// </summary>
        public DiameterConversionConstants DiameterInfo
        {
            get { return m_conversionConstants; }
            set { m_conversionConstants = value; }
        }

        /// <summary>
        /// Allows specify ratio flags to be reset when known sizes are changed.
        /// </summary>
        /// <param name="sr"></param>
        protected void OnKnownSizesChanged(bool sr)
        {
            if (sr)
            {
                // Both pulleys known means the speed comes from them. The first change that frees
                // one returns the mode to Ratio.
                if (!SRInputEnabled)
                {
                    myDrive.DnSpeedInputMethod = SpeedInputMethod.KnownSizes;
                }
                else if (myDrive.DnSpeedInputMethod == SpeedInputMethod.KnownSizes)
                {
                    myDrive.DnSpeedInputMethod = SpeedInputMethod.Ratio;
                }
            }

            // When pulleys and belt length fix the CD, the CD mode becomes KnownDriveComponents.
            // Freeing any of them returns it to MinMax.
            if (!myDrive.CDInputEnabled)
            {
                myDrive.CDInputFlags = CDInputMethod.KnownDriveComponents;
                OnModified(DriveChangeCategory.KnownComponents);
            }
            else if (myDrive.CDInputFlags == CDInputMethod.KnownDriveComponents)
            {
                myDrive.CDInputFlags = CDInputMethod.MinMax;
            }
        }

        /// <summary>
        /// Calculates the driven RPM and the ratio from the known drive and driven pulley sizes.
        /// </summary>
        public void CalcDnSpeedFromKnownSizes()
        {
            Diameter dDia = myDrive.DRSize;
            Diameter dnDia = myDrive.DNSize;
            double speedRatio = 1;
            // With both pulleys in teeth (EA) the ratio is the tooth ratio. Example: 40 over 20
            // gives 2. Otherwise pitch diameters are compared.
            if (dDia.DiaType == DiameterType.teeth && dnDia.DiaType == DiameterType.teeth)
            {
                if (dnDia.Teeth > 0 && dDia.Teeth > 0)
                {
                    speedRatio = ((double)dnDia.Teeth) / dDia.Teeth;
                }
            }
            else
            { // drive and driven pulleyleys are not timing belts
                if (myDrive.KnownBeltPitch.Value > 0)
                {
                    // A known belt pitch is written into the shared conversion constants, so it
                    // also affects later conversions that use DiameterInfo.
                    m_conversionConstants.BeltPitch = myDrive.KnownBeltPitch;
                }
                double driveDia = dDia.PDInInches(m_conversionConstants);
                double driveDnDia = dnDia.PDInInches(m_conversionConstants);
                if (driveDia > 0 && driveDnDia > 0)
                {
                    speedRatio = driveDnDia / driveDia;
                }
            }
            // Always applied as speed-down with ±4%. Ratios below 1 are flipped to speed-up by
            // SetSpeedRatio. The value is kept at 1 when a size is missing.
            SetSpeedRatio(speedRatio, false, 4);
            // Set after SetSpeedRatio, because that method does not change the input method.
            myDrive.DnSpeedInputMethod = SpeedInputMethod.KnownSizes;
        }

        /// <summary>
        /// Shows a modal Yes/No box while speeds are fixed by known pulleys. Returns true only when
        /// the user answers No, and callers then drop the change.
        /// </summary>
        protected bool CancelOverrideOfKnownSizes()
        {
            if (myDrive.DnSpeedInputMethod == SpeedInputMethod.KnownSizes)
            {
                if (System.Windows.Forms.MessageBox.Show(SharedResources.Warn_SettingSpeedWithKnownPulleys, SharedResources.WarnTitle_SettingSpeedWithKnownPulleys,
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates if only those parameters necessary to calculate ratio - not driven rpm - are input.
        /// </summary>
        public bool SpeedRatioEnabled
        {
            // Only a driver speed is needed for a ratio to yield driven speeds.
            get { return (myDrive.DriverRPM > 0); }
        }


        /// <summary>
        /// (RDR) The ratio of the driven rpm to the driver rpm (whichever is greater).
        /// </summary>
        public double SpeedRatio
        {
            get { return myDrive.SpeedRatio; }
            set
            {
                if (myDrive.SpeedRatio != value)
                {
                    myDrive.SpeedRatio = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// The ratio of the max driven rpm to the nominal driven rpm if the ratio is speed-up.
        /// Ratio of nominal driven rpm to the min driven speed if the ratio is speed-down.
        /// </summary>
        public double SpeedRatioTolPos
        {
            get { return myDrive.SpeedRatioTolPos; }
            set
            {
                if (myDrive.SpeedRatioTolPos != value)
                {
                    myDrive.SpeedRatioTolPos = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        ///  The negative version of tolerance positive above.
        /// </summary>
        public double SpeedRatioTolNeg
        {
            get { return myDrive.SpeedRatioTolNeg; }
            set
            {
                if (myDrive.SpeedRatioTolNeg != value)
                {
                    myDrive.SpeedRatioTolNeg = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// Toggle value for whether it is speeding up or speeding down.
        /// </summary>
        public bool SpeedUp
        {
            get { return myDrive.SpeedUp; }
            set
            {
                if (myDrive.SpeedUp != value)
                {
                    myDrive.SpeedUp = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// Opposite value for whether it is speeding up or speeding down.
        /// </summary>
        [XmlIgnore()]
        public bool SpeedDown
        {
            get { return !myDrive.SpeedUp; }
            set
            {
                // The value is stored only when it differs, since SpeedDown is the inverse of
                // SpeedUp.
                if (myDrive.SpeedUp == value)
                {
                    myDrive.SpeedUp = !value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// (desired_atp) When specifying the driven speed, the nominal (or reference) driven pulley speed.
        /// </summary>
        public double DrivenRPM
        {
            get { return myDrive.DrivenRPM; }
            set
            {
                if (myDrive.DrivenRPM != value)
                {
                    myDrive.DrivenRPM = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// (rpm_min) When specifying driven speed using minimum and maximum, then this is the minimum acceptable driven speed.
        /// </summary>
        public double DrivenRpmMin
        {
            get { return myDrive.DrivenRpmMin; }
            set
            {
                if (myDrive.DrivenRpmMin != value)
                {
                    myDrive.DrivenRpmMin = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        /// <summary>
        /// (rpmmax) When specifying driven speed using minimum and maximum, then this is the maximum acceptable driven speed.
        /// </summary>
        public double DrivenRpmMax
        {
            get { return myDrive.DrivenRpmMax; }
            set
            {
                if (myDrive.DrivenRpmMax != value)
                {
                    myDrive.DrivenRpmMax = value;
                    OnModified(DriveChangeCategory.Speed);
                }
            }
        }

        #endregion

        #region Helper fns

        /// <summary>
        /// Adds a drive problem row and its product line rows to the given tables.
        /// </summary>
        public Midelor.WWDFService.DSProblemSolution.DriveProblemsRow AddProblemRow(
            Midelor.WWDFService.DSProblemSolution.DriveProblemsDataTable probTable,
            Midelor.WWDFService.DSProblemSolution.ProblemProductLinesDataTable prodLineTable,
            DesignTypeFlags designType)
        {
            // low spd SF only applies to low speed PC drives
            myDrive.SFTable.UseLowSpd = myDrive.SFTable.UseLowSpd && IsLowSpeedPcDrive;

            DSProblemSolution.DriveProblemsRow dpr = probTable.NewDriveProblemsRow();
            dpr.bUseNEMA = myDrive.MotorStandards == ElectricMotorStandardType.Nema;
            // All lengths go to the service in LengthUnitType.inch, whatever units they were
            // entered in.
            dpr.dCenterDistance = (double)myDrive.CD.ConvertTo(LengthUnitType.inch);
            dpr.dCenterCenterDistance = dpr.dCenterDistance;
            dpr.dCenterDistanceVariation = 0;
            dpr.dCenterSpeedRatio = myDrive.SpeedRatio;

            // At exactly 1:1 the driven range is widened to ±0.1 RPM. Example: 1750 gives 1749.9
            // to 1750.1.
            if (myDrive.SpeedRatio == 1)
            {
                dpr.dDNMaxRPM = myDrive.DrivenRPM + 0.1;
                dpr.dDNMinRPM = myDrive.DrivenRPM - 0.1;
            }
            else
            {
                dpr.dDNMaxRPM = myDrive.DrivenRpmMax;
                dpr.dDNMinRPM = myDrive.DrivenRpmMin;
            }

            dpr.dDNCenterRPM = myDrive.DrivenRPM;
            dpr.dDNMaxWidth = (double)myDrive.DNWidth.ConvertTo(LengthUnitType.inch);
            dpr.dDNMaxDia = (double)myDrive.DNMaxDia.ConvertTo(LengthUnitType.inch);

            dpr.dDNRPMVariation = 0;
            dpr.dDNShaftLength = (double)myDrive.DNShaftLen.ConvertTo(LengthUnitType.inch);
            dpr.dDNShaftSize = (double)myDrive.DNShaftDia.ConvertTo(LengthUnitType.inch);
            // Power goes out in hp, as the engine works. The conversion takes the matching motor speed.
            dpr.dDRHP = myDrive.HP.ConvertTo(LoadUnitType.hp, myDrive.MotorRPM);
            dpr.dDRHPPeak = myDrive.HPPeak.ConvertTo(LoadUnitType.hp, myDrive.MotorRPMPeak);
            dpr.dMotorEfficiency = myDrive.MotorEff;
            dpr.dGBEfficiency = myDrive.GBEfficiency;
            dpr.dVelLoopBW = myDrive.VelLoopBW;
            dpr.dDRMaxDia = (double)myDrive.DRMaxDia.ConvertTo(LengthUnitType.inch);
            dpr.dDRMaxWidth = (double)myDrive.DRWidth.ConvertTo(LengthUnitType.inch);
            dpr.dDRRPM = myDrive.DriverRPM;
            dpr.dDRShaftLength = (double)myDrive.DRShaftLen.ConvertTo(LengthUnitType.inch);
            dpr.dDRShaftSize = (double)myDrive.DRShaftDia.ConvertTo(LengthUnitType.inch);
            dpr.dESCostPerKilowatt = myDrive.myDEN.dPowerCost;
            dpr.dGearBoxRatio = myDrive.GBRatio;
            dpr.dGearBoxTorque = 0;
            dpr.dMaxRimSpeedFPM = (double)myDrive.MaxRimSpeed.ConvertTo(SpeedUnitType.FeetPerMin);
            dpr.dKnownDNDiaOrTeeth = 0;
            dpr.sKnownDNType = string.Empty;
            dpr.dKnownDRDiaOrTeeth = 0;
            dpr.sKnownDRType = string.Empty;
            dpr.iDrPulleyCatNumber = (short)myDrive.iDrPulleyCatNumber;
            dpr.iDnPulleyCatNumber = (short)myDrive.iDnPulleyCatNumber;

            if (myDrive.KnownDnSize)
            {
                if (myDrive.DNSize.DiaType == DiameterType.teeth)
                {
                    dpr.dKnownDNDiaOrTeeth = (double)myDrive.DNSize.Teeth;
                }
                else
                {
                    dpr.dKnownDNDiaOrTeeth = (double)myDrive.DNSize.Dia.ConvertTo(LengthUnitType.inch);
                }
                dpr.sKnownDNType = myDrive.DNSize.DiaType.ToString();
                // The catalog numbers are assigned unconditionally above, so these lines write the
                // same values again.
                dpr.iDrPulleyCatNumber = (short)myDrive.iDrPulleyCatNumber;
            }
            // The same known belt width is sent for the driven and the drive pulley.
            dpr.dKnownDNWidth = (double)myDrive.KnownBeltWidth.Width.ConvertTo(LengthUnitType.inch);

            if (myDrive.KnownDrSize)
            {
                if (myDrive.DRSize.DiaType == DiameterType.teeth)
                {
                    dpr.dKnownDRDiaOrTeeth = (double)myDrive.DRSize.Teeth;
                }
                else
                {
                    dpr.dKnownDRDiaOrTeeth = (double)myDrive.DRSize.Dia.ConvertTo(LengthUnitType.inch);
                }
                dpr.sKnownDRType = myDrive.DRSize.DiaType.ToString();
                dpr.iDnPulleyCatNumber = (short)myDrive.iDnPulleyCatNumber;
            }
            dpr.dKnownDRWidth = (double)myDrive.KnownBeltWidth.Width.ConvertTo(LengthUnitType.inch);
            // The low-speed factor is sent only when its table value is negative. Otherwise 0 is
            // sent.
            dpr.dLSSBSF = (myDrive.LowSpd_SF.TableSF < 0.0 ? myDrive.LowSpd_SF.SF : 0);
            // Double division. A zero minimum driven speed gives infinity here instead of
            // throwing.
            dpr.dMaxSpeedRatio = myDrive.DriverRPM / myDrive.DrivenRpmMin;

            // With both pulleys and a belt length known, the CD is fully determined, so no CD
            // range is sent.
            if (myDrive.KnownDrSize && myDrive.KnownDnSize && myDrive.KnownBeltLength.Len.Value > 0)
            {
                dpr.dMaxCenterDistance = 0.0;
                dpr.dMinCenterDistance = 0.0;
            }
            else
            {
                dpr.dMaxCenterDistance = (double)myDrive.CDMax.ConvertTo(LengthUnitType.inch);
                dpr.dMinCenterDistance = (double)myDrive.CDMin.ConvertTo(LengthUnitType.inch);
            }
            dpr.dMinSpeedRatio = myDrive.DriverRPM / myDrive.DrivenRpmMax;
            dpr.dMotorRPM = myDrive.MotorRPM;
            dpr.dMotorRPMPeak = myDrive.MotorRPMPeak;
            dpr.dNEMAShaftLength = (double)myDrive.NemaShaftLen.ConvertTo(LengthUnitType.inch);

            dpr.dRCMaintCostPerHour = 0;
            dpr.dRCMaintHoursPerYear = 0;
            dpr.dRCMaintLostProductivityCost = 0;

            dpr.dSBSF = myDrive.SB_SF.SF;
            dpr.dSpeedRatio = myDrive.SpeedRatio;
            dpr.dVBSF = myDrive.VB_SF.SF;
            dpr.iESDaysPerWeek = 0;
            dpr.iESHoursPerDay = 0;
            dpr.iESWeeksPerYear = 0;
            dpr.iProblemNumber = ProblemNumber;
            dpr.sCustomerID = string.Empty;
            dpr.sDescription = myDrive.Description;
            dpr.sGearBoxMfg = myDrive.GearBoxMfg;
            dpr.sGearBoxModel = myDrive.GearBoxModel;
            dpr.sNEMAFrame = myDrive.NemaFrame;
            dpr.sProblemID = myDrive.DriveID;

            dpr.sProblemNotes = myDrive.UserNotes();

            dpr.sSpeedRatioUpDown = myDrive.SpeedUp ? "Up" : "Down";
            dpr.uiConditionFlags = 0;

            // A new design with a known belt, and not a roller chain, is upgraded to also
            // calculate the drive.
            if (designType == DesignTypeFlags.NewDesign && //only updates when brand new and not a calc
                myDrive.KnownBelt && Util.IsNotNull(myDrive.KnownBeltLength) && !myDrive.RollerChain)
            {
                designType = DesignTypeFlags.NewDesign | DesignTypeFlags.CalcDrive;
            }

            if (myDrive.DumpDiagnostics)
                designType |= DesignTypeFlags.DiagDump;

            // A roller chain as the first desired section turns the known-belt flag on in the
            // drive as a side effect.
            if (myDrive.DesiredCrossSections.Count > 0 && myDrive.DesiredCrossSections[0].ProdLine.ProductMarket.Contains("Roller Chain"))
            {    //Roller chain replacements are calcs at present
                myDrive.KnownBelt = true;
                designType |= DesignTypeFlags.CalcRollerChainReplacement;
            }

            // The adjusted design type is written back to the drive, replacing what DesignType
            // held.
            myDrive.DesignType = designType;

            dpr.uiProblemFlags = myDrive.ProblemFlags;

            // Add belt description to record
            dpr.sKnownBeltCrossSection = (myDrive.KnownBelt && Util.IsNotNull(myDrive.KnownXSect)) ? myDrive.KnownXSect.Name : string.Empty;
            dpr.dMotorInertia = InertiaConverter.Convert(myDrive.MotorInertia, InertiaUnitType.lbinss);
            dpr.dGBInertia = InertiaConverter.Convert(myDrive.GBInertia, InertiaUnitType.lbinss);
            dpr.dLoadInertia = InertiaConverter.Convert(myDrive.LoadInertia, InertiaUnitType.lbinss);

            if (myDrive.KnownBelt && myDrive.KnownXSect != null && myDrive.KnownXSect.Name.Length > 0)
            {

                dpr.sKnownBeltPartNo = myDrive.KnownBeltLength.Description;
                dpr.sKnownBeltProductLine = myDrive.KnownXSect.ProdLine.Name;
                dpr.sKnownBeltProductMarket = myDrive.KnownXSect.ProdLine.ProductMarket;
                dpr.sKnownBeltVSFlag = (myDrive.KnownXSect.ProdLine.Type == BeltType.Sync ||
                                       myDrive.KnownXSect.ProdLine.Type == BeltType.RollerChain) ? "S" :
                                       myDrive.KnownXSect.ProdLine.Type == BeltType.V ? "V" : String.Empty;
                // A known roller chain sends the desired cross sections instead of the known one.
                if (myDrive.KnownXSect.ProdLine.Type != BeltType.RollerChain)
                {
                    insertCrossSectionLine(myDrive.KnownXSect, dpr, prodLineTable);
                }
                else
                {
                    foreach (CrossSect cs in myDrive.DesiredCrossSections)
                    {
                        insertCrossSectionLine(cs, dpr, prodLineTable);
                    }
                }
                dpr.dKnownBeltLength = LengthConverter.Convert(myDrive.KnownBeltLength.Len, LengthUnitType.inch);
                dpr.dKnownBeltWidthOrRibs = LengthConverter.Convert(myDrive.KnownBeltWidth.Width, LengthUnitType.inch);
            }
            else  //not a known belt design, add products lines
            {
                foreach (CrossSect cs in myDrive.DesiredCrossSections)
                {
                    insertCrossSectionLine(cs, dpr, prodLineTable);
                }
                dpr.dKnownBeltLength = 0;
                dpr.dKnownBeltWidthOrRibs = 0;
            }

            // Product line rows are created before this line but point at dpr through
            // DriveProblemsRow. The parent is added to its table last.
            probTable.AddDriveProblemsRow(dpr);
            return dpr;
        }

        void insertCrossSectionLine(
            CrossSect xSect,
            Midelor.WWDFService.DSProblemSolution.DriveProblemsRow NewRow, //(in-out)
            Midelor.WWDFService.DSProblemSolution.ProblemProductLinesDataTable PLtable) //(in-out)
        {
            Midelor.WWDFService.DSProblemSolution.ProblemProductLinesRow PLrow = PLtable.NewProblemProductLinesRow();
            // Links the child row to its problem row through the typed DataSet relation. The
            // problem number is copied as well.
            PLrow.DriveProblemsRow = NewRow;
            PLrow.iProblemNumber = NewRow.iProblemNumber;
            PLrow.sCrossSection = xSect.Name;
            PLrow.sProductLine = xSect.ProdLine.Name;
            PLrow.sProductMarket = xSect.ProdLine.ProductMarket;
            PLtable.AddProblemProductLinesRow(PLrow);
        }


        /// <summary>
        /// Builds a message listing the invalid design inputs of the drive.
        /// Returns an empty string if all inputs are valid.
        /// </summary>
        /// <returns></returns>
        public string GetValidationMessage()
        {
            StringBuilder returnMessage = new StringBuilder();

            if (!myDrive.ValidMotorPower())
            {
                returnMessage.AppendLine(SharedResources.InvalidMotorPower);
            }

            if (!myDrive.ValidMotorRpm())
            {
                returnMessage.AppendLine(SharedResources.InvalidMotorRPM);
            }
            if (!myDrive.ValidSF())
            {
                returnMessage.AppendLine(SharedResources.InvalidServiceFactor);
            }
            if (!myDrive.ValidGearBoxInfo())
            {
                returnMessage.AppendLine(SharedResources.InvalidGearboxRatio);
            }
            if (!myDrive.ValidDrivenSpeed())
            {
                returnMessage.AppendLine(SharedResources.InvalidDriveNSpeedOrSpeedRatio);
            }

            // && binds tighter than ||, so this means a known belt with no section, or a design
            // with no desired sections.
            if (KnownBelt && Util.IsNull(KnownXSect) || (!KnownBelt && DesiredCrossSections.Count == 0))
            {
                returnMessage.AppendLine(SharedResources.NoBeltTypesSelectedForDesign);
            }

            if (!myDrive.ValidCD())
            {
                // An invalid CD is reported only when the CD is an input, that is, unless both
                // pulleys and a belt length over 0.1 are known.
                if (KnownBeltLength.Len.Value <= 0.1 || !KnownDrSize || !KnownDnSize)
                {
                    returnMessage.AppendLine(SharedResources.InvalidCenterDistance);
                }


            }

            // VP pulleys require one VP side only, a belt length, a width of at least 1, and both
            // pulley diameters.
            if (myDrive.bDrUsingVP || myDrive.bDnUsingVP)
            {
                if (myDrive.bDrUsingVP && myDrive.bDnUsingVP)
                {
                    returnMessage.AppendLine(SharedResources.InvalidVPBoth);
                }
                if (myDrive.KnownBeltLength.Len.Value < 0.1)
                {
                    returnMessage.AppendLine(SharedResources.InvalidVPBL);
                }
                if (myDrive.KnownBeltWidth.Width.Value < 1)
                {
                    returnMessage.AppendLine(SharedResources.InvalidBW);
                }
                if (myDrive.DRSize.Dia.Value < .1 || myDrive.DNSize.Dia.Value < .1)
                {
                    returnMessage.AppendLine(SharedResources.InvalidVPPulleys);
                }
            }

            if (returnMessage.Length > 0)
            {
                // The header is prepended only when something failed, so an empty string means
                // valid input.
                returnMessage.Insert(0, SharedResources.InvalidDesignInput + ":\n");
            }

            return returnMessage.ToString();
        }

        /// <summary>
        /// This is a quick way to see if none of the problems are going to have min or max speed issues.
        /// </summary>
        /// <returns></returns>
        public String CheckMinRPMs()
        {
            // assuming that min rpm's should be checked against driver speed and separately against driven speed
            string message = "N/A";
            // A section is listed only when both the driver and the driven speed are below its
            // minimum. "N/A" is returned when none is.
            foreach (CrossSect cs in myDrive.DesiredCrossSections)
            {
                if (myDrive.DriverRPM < cs.MinRPM && myDrive.DrivenRPM < cs.MinRPM)
                {
                    if (message == "N/A")
                    {
                        message = String.Empty;
                    }
                    message += cs.ProdLine.Name + " " + cs.Name + " " + SharedResources.MinRPM + "= "
                            + cs.MinRPM.ToString() + "\n";
                }
            }

            return message;
        }

        #endregion
        #endregion
    }
}
