/*
 * Motor-input panel of a drive form: it shows and edits the motor power, motor and output RPM,
 * gearbox ratio and efficiency, motor frame, service factors and target life held by a
 * DrivePropertyManager. SetDriveMgr must be called first; it attaches the manager and rebuilds
 * every field through ClearControl, SetLanguage, PopulatePowerBox and PopulateRPMBoxes. User edits
 * write straight into the manager, then rebuild the dependent lists inside
 * SuspendChangeNotifications/ResumeChangeNotifications pairs. The shared bnoop flag makes event
 * handlers return early while code is filling the controls. The MC* events tell the host form to
 * replot or react.
 */
using System.Linq;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;

using Midelor.Controls;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.Shared.SF;
using Midelor.WinControls;

namespace Midelor.DFUI {
  public partial class MotorControl : UserControl {
    /// <summary>
    /// Power and frame tables are loaded once from NemaData; PopulatePowerBox converts the
    /// PowerList entries in place to the selected power unit.
    /// </summary>
    private List<Load> PowerList;
    private List<FrameType> FrameList;

    /// <summary>
    /// Re-entrancy guard: while true, the combo and RPM handlers return at once, so selection
    /// changes made by code are not taken as user input.
    /// </summary>
    private bool bnoop;

    /// <summary>
    /// Last index committed by the user in comboMotorRPM and comboPower1, used to skip handlers
    /// when neither the index nor the typed value changed.
    /// </summary>
    private int selectedrpmindex;
    private int selectedmotorindex;

    /// <summary>
    /// Holds all drive values this control edits; most methods dereference it, so SetDriveMgr must
    /// run before them.
    /// </summary>
    private DrivePropertyManager driveMgr;

    public delegate void MCEventHandler(object sender, EventArgs e);
    /// <summary>
    /// MCRPMChanged is raised after speeds are recomputed and from SetSF to ask the host to replot;
    /// MCHPChanged follows each power-box rebuild.
    /// </summary>
    public event MCEventHandler MCRPMChanged;
    public event MCEventHandler MCHPChanged;
    /// <summary>
    /// MCUseNema fires after a catalogue frame is applied; MCShowInertia only relays the Set
    /// Inertia button click.
    /// </summary>
    public event MCEventHandler MCUseNema;
    public event MCEventHandler MCShowInertia;

    protected virtual void OnMCRPMChanged(EventArgs e) {
      MCEventHandler handler = MCRPMChanged;
      handler?.Invoke(this, e);
      }

    protected virtual void OnMCHPChanged(EventArgs e) {
      MCEventHandler handler = MCHPChanged;
      handler?.Invoke(this, e);
      }

    protected virtual void onMCUseNema(EventArgs e) {
      MCEventHandler handler = MCUseNema;
      handler?.Invoke(this, e);
      }

    protected virtual void onMCShowInertia(EventArgs e) {
      MCEventHandler handler = MCShowInertia;
      handler?.Invoke(this, e);
      }

    public MotorControl() {
      InitializeComponent();
      // Handlers fired by the setup below see bnoop set and return without touching the manager,
      // which is still null here.
      bnoop = true;

      // populate all available powers
      PowerList = NemaData.GetAllPowerValues();
      FrameList = NemaData.GetAllFrames();

      // The designer combo is wrapped in a PowerUnitsCombo; SelectionChangeCommitted fires only on
      // a user choice, not on SetSelectedValue calls from code.
      comboPowerUnits = new PowerUnitsCombo(comboPowerUnits);
      comboPowerUnits.TabStop = false;
      comboPowerUnits.SelectionChangeCommitted += comboPowerUnits_SelectedIndexChanged;
      comboPowerUnits.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboPowerUnits.AutoCompleteMode = AutoCompleteMode.Suggest;

      comboPower1.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboPower1.AutoCompleteMode = AutoCompleteMode.Suggest;

      comboFrames.AutoCompleteSource = AutoCompleteSource.ListItems;
      // DropDownList allows no free text, so only listed frames or the leading Unspecified entry
      // can be chosen.
      comboFrames.DropDownStyle = ComboBoxStyle.DropDownList;
      comboFrames.AutoCompleteMode = AutoCompleteMode.Suggest;

      comboMotorRPM.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboMotorRPM.AutoCompleteMode = AutoCompleteMode.Suggest;

      FormTools.SetAllControlColors(this, Program.ProgramSettings, true);

      bnoop = false;
      }

    public void ClearControl() {
      bnoop = false;

      // Efficiencies are stored as fractions and shown as whole percents, e.g. 0.95 shows as 95;
      // in mechatronics mode the same box holds the velocity-loop bandwidth instead.
      FormTools.Synchronization.UpdateControlFromDouble(txtGbEff, driveMgr.GBEfficiency * 100d, 0);
      if (driveMgr.UseMechatronics) {
        FormTools.Synchronization.UpdateControlFromDouble(txtMotorEff, driveMgr.VelLoopBandWidth, 0);
        }
      else {
        FormTools.Synchronization.UpdateControlFromDouble(txtMotorEff, driveMgr.MotorEff * 100d, 0);
        }

      FormTools.Synchronization.UpdateControlFromDouble(textOutRPM, driveMgr.DriverRPM, 0);
      FormTools.Synchronization.UpdateControlFromDouble(textSR, driveMgr.GBRatio, 2);

      // SetLanguage also runs SetMechatronics, SetSF, PopulatePowerBox and PopulateRPMBoxes, so
      // labels, visibility, lists and speeds are all rebuilt from the manager.
      SetLanguage();
      ChangeLengthUnits();

      PopulatePowerBox(false);
      SetSF();

      bnoop = false;
      }

    /// <summary>
    /// Only the power box is rebuilt here.
    /// </summary>
    public void ChangeLengthUnits() {
      PopulatePowerBox(false);
      }

    /// <summary>
    /// Switches labels and the unit list between mechatronics mode (nominal and peak power and RPM,
    /// bandwidth) and the plain motor mode; does nothing when no manager is attached.
    /// </summary>
    public void SetMechatronics() {
      if (driveMgr != null) {
        if (driveMgr.UseMechatronics == true) {
          lblSF_LowSpd.Text = SharedResources.DriveInput_SFSBMech;
          lblSF_SB.Text = SharedResources.DriveInput_SFVBMech;
          lblMC1.Text = SharedResources.DriveInput_Power1Mech;
          lblMC3.Text = SharedResources.DriveInput_Power2Mech;
          lblMC2.Text = SharedResources.DriveInput_RPM1Mech;
          lblMC4.Text = SharedResources.DriveInput_RPM2Mech;
          lblMotorEff.Text = SharedResources.DriveInput_VLBandwidth;
          lblPct1.Text = "hz";

          FormTools.Synchronization.UpdateControlFromDouble(txtMotorEff, driveMgr.VelLoopBandWidth, 0);
          ((PowerUnitsCombo)comboPowerUnits).InitializeList("TorquePowerList");

          // In mechatronics mode only BHP, edgeKw, W and hp are kept; any other nominal unit is
          // converted at the nominal RPM to edgeKw when rated power is shown in kw, otherwise to
          // BHP.
          if (driveMgr.HPNominal.Units != LoadUnitType.BHP &&
              driveMgr.HPNominal.Units != LoadUnitType.edgeKw &&
              driveMgr.HPNominal.Units != LoadUnitType.W &&
              driveMgr.HPNominal.Units != LoadUnitType.hp) {
            if (driveMgr.DisplayUnits.RatedPowerUnits == LoadUnitType.kw) {
              driveMgr.HPNominal.SetUnitsTo(LoadUnitType.edgeKw, driveMgr.MotorRPMNominal);
              }
            else {
              driveMgr.HPNominal.SetUnitsTo(LoadUnitType.BHP, driveMgr.MotorRPMNominal);
              }
            }
          // Peak power is converted to the nominal power's unit at the peak RPM, so both text
          // boxes share the one unit shown in the combo.
          driveMgr.HPPeak.SetUnitsTo(driveMgr.HPNominal.Units, driveMgr.MotorRPMPeak);
          ((PowerUnitsCombo)comboPowerUnits).SetSelectedValue(driveMgr.HPNominal.Units);
          }
        else {
          lblSF_LowSpd.Text = SharedResources.ServiceFactorFrm_labelSFLowSpd;
          lblSF_SB.Text = SharedResources.ServiceFactorFrm_labelSFSync;
          lblMC1.Text = SharedResources.DriveInput_label16;
          lblMC2.Text = "";
          lblMC3.Text = SharedResources.DriveInput_RPM;
          lblMC4.Text = "";
          lblMotorEff.Text = SharedResources.DriveInput_label21;
          FormTools.Synchronization.UpdateControlFromDouble(txtMotorEff, driveMgr.MotorEff*100d, 0);
          lblPct1.Text = SharedResources.DriveInput_label28;
          ((PowerUnitsCombo)comboPowerUnits).InitializeList();
          ((PowerUnitsCombo)comboPowerUnits).SetSelectedValue(driveMgr.PowerUnits);
          }
        }
      }

    public void SetLanguage() {
      tabDrive.Text = SharedResources.Motor;
      groupBoxGB.Text = SharedResources.DriveInput_chkGearBox;
      groupBoxSF.Text = SharedResources.DriveInput_groupBoxSF;
      lblSF_VB.Text = SharedResources.ServiceFactorFrm_labelSFV;
      btnSFHelp.Text = SharedResources.Help;
      lblFrame.Text = SharedResources.MotorSpecs_label2;
      lblPct2.Text = SharedResources.DriveInput_label28;
      lblSpdRatio.Text = SharedResources.GBForm_label3;
      lblGBEff.Text = SharedResources.GBForm_label4;
      lblOutputRPM.Text = SharedResources.GBForm_label6;
      lblRequestedLife.Text = SharedResources.DriveInput_label38;
      buttonSetInertia.Text = SharedResources.DriveInput_SetInertia;
      checkBoxElectricMotor.Text = SharedResources.DriveInput_ElectricMotor;
      check3Phase.Text = SharedResources.DriveInput_Button3Phase;
      checkBoxVFDSoftStart.Text = SharedResources.DriveInput_VFDButton;

      SetMechatronics();

      SetSF();

      if (driveMgr != null) {
        // When the alternate-life choice is hidden, the target life is forced to 25K so a hidden
        // combo cannot leave another value in place.
        lblRequestedLife.Visible = driveMgr.DriveProblem.ShowAlternateLife();
        comboRequestedLife.Visible = driveMgr.DriveProblem.ShowAlternateLife();
        if (driveMgr.DriveProblem.ShowAlternateLife() == false) {
          driveMgr.DriveProblem.TargetLife= DesignLife.Life25K;
          }
        comboRequestedLife.SelectedItem = driveMgr.DriveProblem.TargetLifeString();

        lblMC1.Visible = !driveMgr.RollerChain;
        // The power combo is for the catalogue mode, and the two power text boxes and two RPM text
        // boxes for mechatronics mode; roller-chain drives hide power entry entirely.
        comboPower1.Visible = (!driveMgr.RollerChain && !driveMgr.UseMechatronics);
        textPower1.Visible = driveMgr.UseMechatronics;
        textPower2.Visible = driveMgr.UseMechatronics;
        comboMotorRPM.Visible = !driveMgr.UseMechatronics;
        textRPM.Visible = driveMgr.UseMechatronics;
        lblMC4.Visible = driveMgr.UseMechatronics;
        textRPM2.Visible =  driveMgr.UseMechatronics;
        lblMC2.Visible = driveMgr.UseMechatronics;
        comboPowerUnits.Visible = !driveMgr.RollerChain;
        lblFrame.Visible = !driveMgr.UseMechatronics;
        comboFrames.Visible = !driveMgr.UseMechatronics;
        lblPct1.Visible = true;
        txtMotorEff.TabStop = driveMgr.UseMechatronics;
        txtMotorEff.Visible = true;
        lblMotorEff.Visible = true;
        btnSFHelp.Visible = true;
        checkBoxElectricMotor.Visible = !driveMgr.UseMechatronics;
        check3Phase.Visible = !driveMgr.UseMechatronics;
        checkBoxVFDSoftStart.Visible = !driveMgr.UseMechatronics;
        buttonSetInertia.Visible = driveMgr.UseMechatronics;
        if (driveMgr.UseMechatronics == true) {
          // Mechatronics drives are never treated as electric motors.
          driveMgr.IsElectricMotor = false;
          }
        }
      // PopulatePowerBox(false) always clears bnoop at its end, which lets the following
      // PopulateRPMBoxes run rather than return early.
      PopulatePowerBox(false);
      PopulateRPMBoxes(1);
      }

    public void SetDriveMgr(DrivePropertyManager dm) {
      driveMgr = dm;
      ClearControl();
      }

    /// <summary>
    /// Fills comboFrames with the catalogue frames whose power equals the nominal power and whose
    /// RPM is within 5 percent of the nominal motor RPM; e.g. nominal 1750: a 1800 frame passes
    /// (1890 &gt;= 1750 and 1710 &lt;= 1750), a 1200 frame fails (1260 &lt; 1750).
    /// </summary>
    private void PopulateFrames() {
      comboFrames.Items.Clear();
      comboFrames.Enabled = false;
      comboFrames.Visible = driveMgr.IsElectricMotor;
      // Non-electric drives get efficiency 1; an electric motor still at 1 gets the default 0.92,
      // while any other value is kept.
      if (!driveMgr.IsElectricMotor) {
        driveMgr.MotorEff = 1;
        }
      else if (driveMgr.MotorEff == 1) { 
        driveMgr.MotorEff = 0.92;
        }

      // Index 0 is always Unspecified, so SelectedIndex > 0 means a real catalogue frame.
      comboFrames.Items.Add(SharedResources.Unspecified);

      List<double> testRpms = new List<double>(20);

      // populate frame sizes
      for (int i = 0; i < FrameList.Count; ++i) {
        if (FrameList[i].Load.IsEquals(driveMgr.HPNominal)) {
          if (!testRpms.Contains(FrameList[i].RPM)) { testRpms.Add(FrameList[i].RPM); }
          if ((FrameList[i].RPM * 1.05 >= driveMgr.MotorRPMNominal) && (FrameList[i].RPM * 0.95 <= driveMgr.MotorRPMNominal)) {
            if (!comboFrames.Items.Contains(FrameList[i].FrameSize)) {
              comboFrames.Items.Add(FrameList[i].FrameSize);
              // The combo stays disabled unless at least one frame matched.
              comboFrames.Enabled = true;
              }
            }
          }
        }

      // If the stored frame is no longer offered, its frame data is cleared and Unspecified is
      // selected; bnoop is normally set by the caller, so this selection does not run the frame
      // handler.
      if (comboFrames.Items.Contains(driveMgr.NemaFrame)) {
        comboFrames.SelectedItem = driveMgr.NemaFrame;
        }
      else {
        driveMgr.MotorStandards = ElectricMotorStandardType.Unknown;
        driveMgr.NemaShaftDia = new Length(0, LengthUnitType.inch);
        driveMgr.NemaShaftLen = new Length(0, LengthUnitType.inch);
        driveMgr.NemaFrame = "";
        comboFrames.SelectedIndex = 0;
        }
      }

    /// <summary>
    /// Rebuilds the power and motor-RPM lists from the manager. Passing true while bnoop is already
    /// set leaves bnoop set afterwards, so a nested call (e.g. the electric-motor checkbox firing
    /// while this method sets it) does not drop the outer guard; passing false always clears bnoop
    /// at the end.
    /// </summary>
    private void PopulatePowerBox(bool bnoopb) {
      bool set_noop=false;
      if (bnoop & bnoopb) {
        set_noop = true;
        }
      bnoop = true;

      driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNMotor);

      if (!driveMgr.UseMechatronics) { 
        // power list
        comboPower1.Items.Clear();
        comboPower1.Text = "";
        comboPower1.SelectedIndex = -1;
        driveMgr.HPNominal.ShowUnits = false;
        // The value is written as text first, so a power not in the list still shows; ShowUnits
        // false keeps the unit name out of the text.
        comboPower1.Text = driveMgr.HPNominal.ToString();

        // Torque-based units get no list, only the typed value.
        if (!LoadConverter.isTorqueBased(driveMgr.PowerUnits)) {
          for (int i=0; i < PowerList.Count; ++i) {
            // The second argument, 1.0, is the RPM passed for the conversion; each shared
            // PowerList entry is converted in place to the combo's unit.
            PowerList[i].SetUnitsTo(((PowerUnitsCombo)comboPowerUnits).GetSelectedValue, 1.0);
            comboPower1.Items.Insert(comboPower1.Items.Count, PowerList[i]);
            }
          if (comboPower1.Items.Contains(driveMgr.HPNominal)) {
            comboPower1.SelectedItem = driveMgr.HPNominal;
            }
          }

        // frames
        comboMotorRPM.Items.Clear();  // populate frame sizes
        PopulateFrames();

        // electric motor
        checkBoxElectricMotor.Checked = driveMgr.IsElectricMotor;
        check3Phase.Checked = driveMgr.Is3Phase;
        checkBoxVFDSoftStart.Checked = driveMgr.IsVFD;

        // A gearbox drive has no direct motor frame, so frame data is cleared and the frame combo
        // hidden.
        if (driveMgr.UseGearBox == true) {
          driveMgr.MotorStandards = ElectricMotorStandardType.Unknown;
          driveMgr.NemaShaftDia = new Length(0, LengthUnitType.inch);
          driveMgr.NemaShaftLen = new Length(0, LengthUnitType.inch);
          driveMgr.NemaFrame = "";
          comboFrames.Visible = false;
          }

        // populate motor rpms
        List<double> testRpms = new List<double>(20);
        // The motor RPM list holds each distinct catalogue RPM for the nominal power, sorted
        // ascending; an RPM not in it is shown as typed text with no selection.
        foreach (FrameType ft in FrameList) {
          if ((ft.Load.IsEquals(driveMgr.HPNominal)) && (!testRpms.Contains(ft.RPM))) {
            testRpms.Add(ft.RPM);
            }
          }

        if (testRpms.Count > 0) {
          testRpms.Sort();
          foreach (double rpm in testRpms) {
            comboMotorRPM.Items.Add(rpm);
            }
          }
        if (comboMotorRPM.Items.Contains(driveMgr.MotorRPMNominal)) {
          comboMotorRPM.SelectedItem = driveMgr.MotorRPMNominal;
          }
        else {
          comboMotorRPM.SelectedIndex = -1;
          comboMotorRPM.Text = driveMgr.MotorRPMNominal.ToString();
          }
        }
      else {
        driveMgr.HPNominal.ShowUnits = false;
        textPower1.Text = driveMgr.HPNominal.ToString();
        driveMgr.HPPeak.ShowUnits = false;
        textPower2.Text = driveMgr.HPPeak.ToString();
        }

      // Design and rated power are both shown in the nominal power's unit.
      driveMgr.DisplayUnits.DesignPowerUnits  = driveMgr.HPNominal.Units;
      driveMgr.DisplayUnits.RatedPowerUnits = driveMgr.HPNominal.Units;

      OnMCHPChanged(new EventArgs());
      driveMgr.ResumeChangeNotifications(DriveChangeCaller.CNMotor);

      if (set_noop==false) {
        bnoop=false;
        }
      }

    private void comboPowerUnits_SelectedIndexChanged(object sender, EventArgs e) {
      if (bnoop) { return; }

      // Returns when the chosen unit equals the manager's PowerUnits; otherwise the nominal
      // power's unit is replaced and the lists rebuilt.
      if (driveMgr.PowerUnits == ((PowerUnitsCombo)comboPowerUnits).GetSelectedValue) { return; }

      driveMgr.HPNominal.Units = ((PowerUnitsCombo)comboPowerUnits).GetSelectedValue;
      PopulatePowerBox(true);
      }

    /// <summary>
    /// Recomputes motor RPM, output RPM and gear ratio, where sender says which input changed: 1
    /// motor RPM, 2 ratio box, 3 output RPM box. Example: motor 1750 and ratio 2.5 give output 700
    /// for case 1; typing output 350 gives ratio 1750 / 350 = 5 for case 3.
    /// </summary>
    private void PopulateRPMBoxes(int sender) {
      if (bnoop) { return; }

      bnoop = true;

      driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNMotor);

      double motorRPM = 0;
      double driverRPM = 0;
      double gearRatio = 1.0;

      // get current values
      motorRPM = driveMgr.MotorRPMNominal;
      driverRPM = driveMgr.DriverRPM;
      gearRatio = driveMgr.GBRatio;

      double dTemp;
      switch (sender) {
        case 1: // rpm has changed
          dTemp = motorRPM;
          if ((dTemp > 0.0000001) && (dTemp < 999999.999)) {
            motorRPM = dTemp;
            }
          if (gearRatio > 0) {
            driverRPM = motorRPM / gearRatio;
            }
          break;

        case 2:
          gearRatio = ConverterTools.ToDouble(textSR.Text);
          // A typed ratio within 0.01 of the stored one (as judged by Util.NearEquals) leaves the
          // output RPM as it was.
          if (!Util.NearEquals(gearRatio, driveMgr.GBRatio, 0.01)) { 
            if (gearRatio > 0) { driverRPM = motorRPM / gearRatio; }
            }
          break;

        case 3:
          dTemp = ConverterTools.ToDouble(textOutRPM.Text);
          // Output RPMs outside 0.0000001 to 999999.999, including unparsable text read as 0, are
          // ignored and the stored value kept.
          if ((dTemp > 0.0000001) && (dTemp < 999999.999)) { driverRPM = dTemp; }

          // re-calculate gear box ratio
          if (!Util.NearEquals(driverRPM, driveMgr.DriverRPM, 0.01)) {
            if (driverRPM > 0) { gearRatio = motorRPM / driverRPM; }
            }
          break;
        }

      // A ratio above 1 means a gearbox is in use, so the motor frame data is cleared; a ratio of
      // 1 or less turns the gearbox off.
      if (gearRatio > 1) {
        driveMgr.MotorStandards = ElectricMotorStandardType.Unknown;
        driveMgr.NemaShaftDia = new Length(0, LengthUnitType.inch);
        driveMgr.NemaShaftLen = new Length(0, LengthUnitType.inch);
        driveMgr.NemaFrame = "";

        driveMgr.UseGearBox = true;
        }
      else {
        driveMgr.UseGearBox = false;
        }

      textSR.Text = ConverterTools.PositiveDblToString(gearRatio, 2); // always do

      // Slower outputs get more decimals: 7.3 is written with 4 places, 42 with 3, 700 with 2.
      if (driverRPM < 10) {
        textOutRPM.Text = ConverterTools.PositiveDblToString(driverRPM, 4, true);
        }
      else if (driverRPM < 100) {
        textOutRPM.Text = ConverterTools.PositiveDblToString(driverRPM, 3, true);
        }
      else {
        textOutRPM.Text = ConverterTools.PositiveDblToString(driverRPM, 2, true);
        }

      driveMgr.MotorRPMNominal = motorRPM;
      driveMgr.DriverRPM = driverRPM;

      textRPM.Text = driveMgr.MotorRPMNominal.ToString();
      textRPM2.Text = driveMgr.MotorRPMPeak.ToString();
      driveMgr.GBRatio = gearRatio;

      OnMCRPMChanged(new EventArgs());

      // The frame list depends on the nominal RPM, so it is rebuilt after every speed change
      // outside mechatronics mode.
      if (!driveMgr.UseMechatronics) { 
        PopulateFrames();
        }

      SetSF();

      driveMgr.ResumeChangeNotifications(DriveChangeCaller.CNMotor);

      bnoop = false;
      }

    private void comboPower1_Leave(object sender, EventArgs e) {
      // Skips work when the selection index is unchanged and the typed text parses to the stored
      // nominal power.
      if (selectedmotorindex == comboPower1.SelectedIndex) {
        if (driveMgr.PowerValueNominal == ConverterTools.ToDouble(comboPower1.Text)) {
          return;
          }
        }
      if (bnoop) { return; }

      bnoop = true;

      driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNMotor);

      // Changing power invalidates the chosen frame.
      driveMgr.NemaFrame = "";

      // A positive index takes the listed Load object; index 0 or -1 falls back to parsing the
      // text with the units chosen in the combo.
      if (comboPower1.SelectedIndex > 0) {
        driveMgr.HPNominal = (Load)comboPower1.SelectedItem;
        }
      else {
        driveMgr.PowerUnits = ((PowerUnitsCombo)comboPowerUnits).GetSelectedValue;
        driveMgr.PowerValueNominal = ConverterTools.ToDouble(comboPower1.Text);
        }

      driveMgr.HPNominal.ShowUnits = false;

      selectedmotorindex = comboPower1.SelectedIndex;
      // bnoop is cleared before the call so PopulatePowerBox(true) ends with it cleared as well.
      bnoop = false;

      PopulatePowerBox(true);
      }

    private void comboMotorRPM_SelectedIndexChanged(object sender, EventArgs e) {
      // Same change test as for the power combo, comparing the index and the parsed text with the
      // stored nominal RPM.
      if (selectedrpmindex == comboMotorRPM.SelectedIndex) {
        if (driveMgr.MotorRPMNominal == ConverterTools.ToDouble(comboMotorRPM.Text)) {
          return;
          }
        }
      if (bnoop) { return; }

      bnoop = true;
      driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNMotor);

      driveMgr.NemaFrame = "";

      if (comboMotorRPM.SelectedIndex > 0) {
        driveMgr.MotorRPMNominal = ConverterTools.ToDouble(comboMotorRPM.SelectedItem.ToString());
        }
      else {
        driveMgr.MotorRPMNominal = ConverterTools.ToDouble(comboMotorRPM.Text);
        }

      selectedrpmindex = comboMotorRPM.SelectedIndex;
      // Must be cleared here, or PopulateRPMBoxes would return at its bnoop check and nothing
      // would be recomputed.
      bnoop = false;

      PopulateRPMBoxes(1);
      }

    private void textOutRPM_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      PopulateRPMBoxes(3);
      }

    private void comboFrames_SelectedIndexChanged(object sender, EventArgs e) {
      if (bnoop) { return; }

      // SelectedItem is an object, so this only returns early when it is the same string instance
      // already stored.
      if (comboFrames.SelectedItem == driveMgr.NemaFrame) { return; }

      driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNMotor);

      // Frame data is cleared first; SetNema refills it only for a real frame, so choosing
      // Unspecified leaves it empty.
      driveMgr.MotorStandards = ElectricMotorStandardType.Unknown;
      driveMgr.NemaShaftDia = new Length(0, LengthUnitType.inch);
      driveMgr.NemaShaftLen = new Length(0, LengthUnitType.inch);
      driveMgr.NemaFrame = "";

      if (comboFrames.SelectedIndex > 0) {
        SetNema();
        }

      driveMgr.ResumeChangeNotifications(DriveChangeCaller.CNMotor);
      }

    /// <summary>
    /// Copies the first catalogue entry whose FrameSize is the selected item into the manager: NEMA
    /// and driver shaft size, frame name, a high-efficiency value taken from NemaEfficiencyHigh for
    /// the nominal power in kW at the output RPM, and the standard when the name contains NEMA or
    /// DIN, otherwise it is left as set by the caller.
    /// </summary>
    private void SetNema() {
      if (driveMgr.UseMechatronics) { return; }

      // populate frame sizes
      if (comboFrames.SelectedIndex > 0) {
        for (int i = 0; i < FrameList.Count; ++i) {
          if ((object)FrameList[i].FrameSize == comboFrames.SelectedItem) {
            driveMgr.NemaShaftDia = FrameList[i].ShaftDia;
            driveMgr.NemaShaftLen = FrameList[i].ShaftLen;
            driveMgr.NemaFrame = FrameList[i].FrameSize;
            driveMgr.MotorEff = NemaData.NemaEfficiencyHigh(driveMgr.HPNominal.ConvertTo(LoadUnitType.kw, driveMgr.DriverRPM));
            if (FrameList[i].FrameSize.Contains("NEMA")) {
              driveMgr.MotorStandards = ElectricMotorStandardType.Nema;
              }
            else if (FrameList[i].FrameSize.Contains("DIN")) {
              driveMgr.MotorStandards = ElectricMotorStandardType.Din42;
              }

            driveMgr.DRShaftDia = FrameList[i].ShaftDia;
            driveMgr.DRShaftLen = FrameList[i].ShaftLen;
            driveMgr.IsElectricMotor = true;
            // Checking the box may fire checkBoxElectricMotor_CheckedChanged, which rebuilds the
            // power box.
            checkBoxElectricMotor.Checked = true;

            onMCUseNema(new EventArgs());

            break; // get out
            }
          }
        }
      }

    private void txtMotorEff_Leave(object sender, EventArgs e) {
      double dTemp = ConverterTools.ToDouble(txtMotorEff.Text);

      // In mechatronics mode the raw entry is the bandwidth in hz; otherwise it is a percent
      // turned into a fraction, e.g. 92 becomes 0.92 and is kept, while 5 becomes 0.05 and is
      // silently ignored.
      if (driveMgr.UseMechatronics) {
        driveMgr.VelLoopBandWidth = dTemp;
        }
      else {
        dTemp = dTemp / 100.0;

        if (dTemp > 0.1 && dTemp < 100.0001) {
          driveMgr.MotorEff = dTemp;
          }
        }
      }

    private void txtGbEff_Leave(object sender, EventArgs e) {
      double dTemp = ConverterTools.ToDouble(txtGbEff.Text);
      dTemp = dTemp / 100.0;

      // Same percent rule as motor efficiency: only fractions above 0.1 and below 100.0001 are
      // stored.
      if (dTemp > 0.1 && dTemp < 100.0001) {
        driveMgr.GBEfficiency = dTemp;
        }
      }

    private void btnSFHelp_Click(object sender, EventArgs e) {
      // The dialog edits a copy of the manager's service-factor table; its table is then written
      // back whatever way the dialog was closed.
      ServiceFactorGridForm f = new ServiceFactorGridForm(new ServiceFactorTable(driveMgr.SFTable), driveMgr.UseMechatronics);
      f.StartPosition = FormStartPosition.CenterParent;
      FormTools.ShowDialogWithParentBackgroundColor(f, ParentForm, true);

      UpdateSFFields(f.SFTable);
      ParentForm.Activate();
      SetSF();
      }

    /// <summary>
    /// Replaces the manager's table and sets the synchronous, V-belt and low-speed factors from it,
    /// clearing ManualSelection so the table values take effect over manual ones.
    /// </summary>
    private void UpdateSFFields(ServiceFactorTable sfTbl) {
      driveMgr.SFTable = new ServiceFactorTable(sfTbl);
      driveMgr.SB_SF.TableSF = driveMgr.SFTable.SyncBeltSF();
      driveMgr.SB_SF.ManualSelection = false;
      driveMgr.VB_SF.TableSF = driveMgr.SFTable.VBeltSF();
      driveMgr.VB_SF.ManualSelection = false;
      driveMgr.LowSpd_SF.TableSF = driveMgr.SFTable.LowSpeedSyncSF();
      driveMgr.LowSpd_SF.ManualSelection = false;
      if (driveMgr.UseMechatronics) {
        // In mechatronics mode the low-speed factor is the synchronous factor minus 0.2, e.g. 1.6
        // gives 1.4.
        driveMgr.LowSpd_SF.TableSF = driveMgr.SB_SF.TableSF - 0.2;
        }

      driveMgr.SFTable.UseLowSpd = false;   // we set the SF directly
      }

    /// <summary>
    /// Shows the three service factors to one decimal, shows the boxes that apply to the belt type,
    /// and, unless the energy table was set, derives yearly running hours from the service type.
    /// </summary>
    private void SetSF() {
      FormTools.Synchronization.UpdateControlFromDouble(txtSFV, driveMgr.VB_SF.SF, 1, false);
      FormTools.Synchronization.UpdateControlFromDouble(txtSFS, driveMgr.SB_SF.SF, 1, false);
      FormTools.Synchronization.UpdateControlFromDouble(txtSFLowSpd, driveMgr.LowSpd_SF.SF, 1, false);

      bool usingV = driveMgr.UsingV;
      bool usingSync = driveMgr.UsingSync;
      bool usingLowSpeed = driveMgr.IsLowSpeedPcDrive;

      // When neither V-belt nor synchronous belts are in use both boxes are shown; the V-belt box
      // is never shown in mechatronics mode.
      txtSFV.Visible = (!driveMgr.UseMechatronics) & (usingV || (!usingSync && !usingV));
      txtSFS.Visible = (usingSync || (!usingSync && !usingV));
      txtSFLowSpd.Visible = driveMgr.UseMechatronics;

      lblSF_VB.Visible = (!driveMgr.UseMechatronics) & (usingV || (!usingSync && !usingV));
      lblSF_SB.Visible = (usingSync || (!usingSync && !usingV));
      lblSF_LowSpd.Visible = driveMgr.UseMechatronics;

      // we have to differentiate whether the SF is set directly or if the SF table is being used 
      // if it is being used, then every time we come here, we need to set the driving factors
      // for the SF
      if (driveMgr.DriveProblem.myDEN.dPowerCost <= 0) {
        driveMgr.DriveProblem.myDEN.dPowerCost = Program.CurrentUser.EnergyUsage;
        }

      OnMCRPMChanged(new EventArgs());  // to replot

      // if the energy table has been set, then don't go through the
      // steps below
      if (driveMgr.DriveProblem.myDEN.hasbeenset) { return; }

      // Hours per year follow from the service type: Intermittent 5 x 5 x 50 = 1250, Normal 10 x 5
      // x 50 = 2500, Continuous 24 x 7 x 50 = 8400; other types leave the hours alone.
      switch (driveMgr.SFTable.TypeOfService) {
        case ServiceFactorTable.DriveServiceType.Intermittent:
          driveMgr.DriveProblem.myDEN.HrsPerDay = 5;
          driveMgr.DriveProblem.myDEN.DaysPerWk = 5;
          driveMgr.DriveProblem.myDEN.WksPerYr = 50;
          break;

        case ServiceFactorTable.DriveServiceType.Normal:
          driveMgr.DriveProblem.myDEN.HrsPerDay = 10;
          driveMgr.DriveProblem.myDEN.DaysPerWk = 5;
          driveMgr.DriveProblem.myDEN.WksPerYr = 50;
          break;

        case ServiceFactorTable.DriveServiceType.Continuous:
          driveMgr.DriveProblem.myDEN.HrsPerDay = 24;
          driveMgr.DriveProblem.myDEN.DaysPerWk = 7;
          driveMgr.DriveProblem.myDEN.WksPerYr = 50;
          break;
        }
      }

    /// <summary>
    /// Stores the typed factors as manual values; outside mechatronics mode the low-speed factor is
    /// set to 0.
    /// </summary>
    private void LeaveSFEntry(object sender, EventArgs e) {
      driveMgr.SetSF_VB(ConverterTools.ToDouble(txtSFV.Text));
      driveMgr.SetSF_SB(ConverterTools.ToDouble(txtSFS.Text));
      if (driveMgr.UseMechatronics) {
        driveMgr.SetSF_LowSpd(ConverterTools.ToDouble(txtSFLowSpd.Text));
        }
      else {
        driveMgr.SetSF_LowSpd(0);
        }
      // Factors above 2.5 are kept; the user only gets a message.
      if (driveMgr.SB_SF.ManualSF > 2.5 || driveMgr.VB_SF.ManualSF > 2.5) {
        // set ok to use s.f. > 2.5
        MessageBox.Show(SharedResources.ServiceFactorOver25);
        }
      SetSF();
      }

    private void textSR_Validating(object sender, EventArgs e) {
      double dTemp = ConverterTools.ToDouble(textSR.Text);
      bool warningNeeded = false;
      // Ratios of 1 or more are applied through PopulateRPMBoxes; smaller ones are refused, the
      // stored ratio is restored to the box and selected for retyping.
      if (dTemp >= 1) {
        // if advancing from 1.0 to something else, give warning
        if (dTemp > 1 && driveMgr.GBRatio == 1) {
          warningNeeded = true;
          }
        PopulateRPMBoxes(2);
        }
      else {
        textSR.Text = ConverterTools.PositiveDblToString(driveMgr.GBRatio, 1);

        MessageBox.Show(SharedResources.RatioValidationError);
        textSR.Select(0, textSR.Text.Length);
        }

      // The gearbox efficiency and output RPM fields are enabled only when the stored ratio, as
      // updated above, differs from 1.
      lblGBEff.Visible = driveMgr.GBRatio != 1;
      lblPct2.Visible = driveMgr.GBRatio != 1;
      txtGbEff.Visible = driveMgr.GBRatio != 1;

      lblGBEff.Enabled = driveMgr.GBRatio != 1;
      txtGbEff.Enabled = driveMgr.GBRatio != 1;
      
      if (driveMgr.GBRatio != 1) {
        // An enabled efficiency box uses the branding background colour when the ScreenBGColor
        // resource exists, otherwise the normal window colour.
        string s = (string)OemBrandingResources.GetObject("ScreenBGColor");
        if (s == null) {
          txtGbEff.BackColor = SystemColors.Window;
          }
        else {
          txtGbEff.BackColor = FormTools.SetColorFromString(s);
          }
        }
      else {
        txtGbEff.BackColor = SystemColors.ButtonFace;
        }

      lblOutputRPM.Enabled = driveMgr.GBRatio != 1;
      textOutRPM.Enabled = driveMgr.GBRatio != 1;

      // A ratio of exactly 1 resets gearbox efficiency to 0.88; moving from 1 to a larger ratio
      // takes the efficiency from the box as a percent.
      if (driveMgr.GBRatio == 1) {
        driveMgr.GBEfficiency = 0.88;
        }
      else if (warningNeeded) {     // show a default like efficiency
        driveMgr.GBEfficiency = Convert.ToDouble(txtGbEff.Text) / 100;
        }
      txtGbEff.Text = ConverterTools.PositiveDblToString((driveMgr.GBEfficiency * 100), 0);

      }

    /// <summary>
    /// The target life strings map to 6K and 12K; any other entry, including none, gives 25K.
    /// </summary>
    private void comboRequestedLife_SelectionChangeCommitted(object sender, EventArgs e) {
      string s = (string)comboRequestedLife.SelectedItem;
      switch(s) {
        case "6000": driveMgr.DriveProblem.TargetLife = DesignLife.Life6K; break;
        case "12000": driveMgr.DriveProblem.TargetLife = DesignLife.Life12K; break;
        default: driveMgr.DriveProblem.TargetLife = DesignLife.Life25K; break;
        }
      }

    private void checkBoxElectricMotor_CheckedChanged(object sender, EventArgs e) {
      driveMgr.IsElectricMotor = checkBoxElectricMotor.Checked;
      // Rebuilding the power box reruns PopulateFrames, which resets efficiency to 1 or 0.92
      // according to the new electric-motor state.
      PopulatePowerBox (true);
      OnMCRPMChanged(new EventArgs());  // to replot
      }

    private void checkBoxVFDSoftStart_CheckedChanged(object sender, EventArgs e) {
      driveMgr.IsVFD = checkBoxVFDSoftStart.Checked;
      }

    private void check3Phase_CheckedChanged(object sender, EventArgs e) {
      driveMgr.Is3Phase = check3Phase.Checked;
      }

    /// <summary>
    /// The nominal power is taken in the units shown in the combo before the box is rebuilt.
    /// </summary>
    private void textPower1_Leave(object sender, EventArgs e) {
      driveMgr.PowerUnits = ((PowerUnitsCombo)comboPowerUnits).GetSelectedValue;
      driveMgr.PowerValueNominal =  ConverterTools.ToDouble(textPower1.Text);
      driveMgr.HPNominal.ShowUnits = false;

      PopulatePowerBox (true);
      }

    private void textPower2_Leave(object sender, EventArgs e) {
      driveMgr.PowerUnits = ((PowerUnitsCombo)comboPowerUnits).GetSelectedValue;
      driveMgr.PowerValuePeak =  ConverterTools.ToDouble(textPower2.Text);
      driveMgr.HPPeak.ShowUnits = false;

      PopulatePowerBox(true);
      }

    /// <summary>
    /// PopulateRPMBoxes(1) then recomputes the output RPM from the new nominal RPM and the current
    /// ratio.
    /// </summary>
    private void textRPM_Leave(object sender, EventArgs e) {
      driveMgr.MotorRPMNominal = ConverterTools.ToDouble(textRPM.Text);

      PopulateRPMBoxes(1);
      }

    private void textRPM2_Leave(object sender, EventArgs e) {
      // Only the nominal RPM drives the speed calculation; the peak value is stored and shown
      // again in textRPM2.
      driveMgr.MotorRPMPeak =  ConverterTools.ToDouble(textRPM2.Text);

      PopulateRPMBoxes(1);
      }

    private void buttonSetInertia_Click(object sender, EventArgs e) {
      onMCShowInertia(new EventArgs());
      }
    }
  }
