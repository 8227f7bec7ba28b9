/*
 * Windows Forms input window for one belt drive design, or for the current drive of a survey. The
 * form holds a DrivePropertyManager (driveMgr) around the drive being edited, and
 * SetDialogDriveMgrs hands that manager to the belt selection, motor, drive info and pulley child
 * controls. On Load, RegisterUser picks the current user through SetCurrentUser, which sets the
 * pricing scheme, product market, units, proxy and belt database, then refreshes every control.
 * The Design button validates the drive and solves it with Program.ProcessProblem. It counts the
 * rows that IsSolutionVisible passes and opens a SolutionSummary, or explains a failure by
 * retrying with looser ranges or other belt lines. ShowSurvey, SetDrive and the survey's
 * DriveListChanged event swap in another drive. The flags isLoadingFromDrive, bIsInUpdate and
 * bControlInUpdate stop control events from writing back while the form is filling itself.
 */
namespace Midelor.DFUI
 {
  using System;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Collections;
  using System.Drawing.Printing;
  using System.Text;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.Threading;
  using System.Globalization;

  using Microsoft.Win32;
  using Midelor.DF;
  using Midelor.DF.Notes;
  using Midelor.DF.Files;

  using Midelor.Shared;
  using Midelor.Shared.Security;
  using Midelor.Shared.Update;
  using Midelor.Shared.Users;
  using Midelor.Shared.Units;
  using Midelor.Shared.SF;

  using Midelor.AppInfo;
  using Midelor.Controls;
  using Midelor.WinControls;
  using WWDFService;

  /// <summary>
  /// Summary description for Form1.
  /// </summary>
  public class DriveInput : Form
  {
    #region Fields (55)

    private MainMenu mainMenu1;
    private TabControl tabControl1;
    private GroupBox tabNotes;
    private Label lblDrShaftDia;
    /// <summary>
    /// Manager around the drive on screen. SetDrive replaces it and hooks ModifiedChanged on the
    /// new object; the child controls only follow once SetDialogDriveMgrs runs again, which
    /// ShowSurvey, OnCurrentDriveChanged and SetCurrentUser do after SetDrive or a user change.
    /// </summary>
    public DrivePropertyManager driveMgr;
    /// <summary>
    /// Survey that owns the drive; ClearForm swaps in a fresh Survey holding only the cleared
    /// drive, and ShowSurvey replaces it with an opened one.
    /// </summary>
    private Survey mySurvey;
    private bool refreshing = false;
    private MenuItem mnuNew;
    private Label label18;
    private Panel panelNotes;
    private baseTextBox txtNotes;
    private CheckBox chkNote;
    private Label label30;
    private Label label29;
    /// <summary>
    /// Condition check boxes in the same order as driveMgr.NoteArray, so box i mirrors
    /// NoteArray[i]; chkNote_CheckStateChanged and UpdateControlsNotes both rely on that positional
    /// match.
    /// </summary>
    protected ArrayList chkNoteArray;
    protected CrossSect userDefinedCrossSect;
    private MenuItem menuDeleteDrive;
    private MenuItem menuSaveDrive;
    private MenuItem menuCopyDrive;
    private ToolTip toolTip1;
    private ColorDialog colorDialog1;
    private MenuItem mnuDriveOptions;
    private MenuItem mnuChangeUser;
    private MenuItem mnuNotes;
    private MenuItem mnuTools;
    private MenuItem mnuVideos;
    private MenuItem mnuMidelorWeb;
    private MenuItem mnuHelp;
    private MenuItem mnuHelpContents;
    private MenuItem mnuHelpAbout;
    private MenuItem mnuItemLanguages;
    private MenuItem menuItem15;
    private MenuItem menuItem16;
    private MenuItem menuItem17;
    private MenuItem menuItem18;
    private MenuItem menuItem19;
    private MenuItem mnuContactUs;
    private MenuItem menuFile;
    private MenuItem mnuOpen;
    private MenuItem mnuSave;
    private MenuItem mnuExit;
    private LinkLabel linkPlInfo;
    private PictureBox picPlInfo;
    protected System.Windows.Forms.Timer idleTimer;
    private Button btnDesign;
    private MenuItem mnuNewDrive;
    private MenuItem mnuNewSurvey;
    private MenuItem mnuOpenDrive;
    private MenuItem mnuOpenSurvey;
    private MenuItem mnuToolsOptions;
    /// <summary>
    /// True while a drive is being loaded into the controls; UpdateDriveFromControl returns at once
    /// while it is set. The constructor sets it and only DriveInput_Activated clears it; SetDrive
    /// and OnChangeLanguage set and clear it around their own work.
    /// </summary>
    protected bool isLoadingFromDrive = false;
    private MenuItem mnuClearForm;
    private MenuItem mnuProperties;
    private MenuItem mnuEditPricing;
    private MenuItem mnuPricing;
    private MenuItem mnuContactInfo;
    /// <summary>
    /// Known-belt state reported by the belt selection events; passed to pulleyBox1.UpdateControl
    /// and reset to false by ClearForm.
    /// </summary>
    private bool isKnownDrive;
    /// <summary>
    /// Re-entry guard for UpdateAllControls, whose child refreshes can raise events that would call
    /// it again.
    /// </summary>
    private bool bIsInUpdate = false;
    private bool bIsInSurvey = false;
    /// <summary>
    /// Dialog built by ExpandForm that receives the notes group box's controls; it is reused on
    /// every open of the notes.
    /// </summary>
    protected Form frmNotes = null;
    /// <summary>
    /// Dialog built by ExpandForm that receives the inertia controls; shown by the mechatronics and
    /// motor inertia events.
    /// </summary>
    protected Form frmInertia = null;
    private PictureBox inputpicLogo;
    private baseTextBox txtAppTitle;
    private Label label1;
    private Button btnClear;
    private BeltSelection beltSelection1;
    private MotorControl motorControl1;
    private LinkLabel lnkNewVersion;
    private DriveInfo driveInfo1;
    private Midelor.Controls.baseCombo cboSelectedScheme;
    /// <summary>
    /// Cultures listed in the Language menu, rebuilt by LoadLanguageResources each time labels are
    /// refreshed.
    /// </summary>
    protected List<System.Globalization.CultureInfo> cultures = new List<System.Globalization.CultureInfo>();
    private PulleysBox pulleyBox1;
    /// <summary>
    /// Notes added through the note dialog of this form; removing a note in the list also takes it
    /// out of here.
    /// </summary>
    private List<DriveNote> addedNotes = new List<DriveNote>();
    private CheckBox checkBoxDiagDump;
    private MenuItem menuChangeProxyInfo;
    /// <summary>
    /// Set false by the constructor; while true UpdatePicInfo hides the product line picture and
    /// link.
    /// </summary>
    private bool myInBatchMode = false;
    /// <summary>
    /// Result of the sample design in btnDummyDesign_Click, solved on the first click and reused on
    /// later clicks.
    /// </summary>
    private WWDFService.DSProblemSolution solution;
    /// <summary>
    /// Open non-modal solution window; while its handle exists the Design button only brings it
    /// forward, and OnSolutionSummaryClosed clears it.
    /// </summary>
    private Form solnSummary;
    private MenuItem UnitsmenuItem;
    private Midelor.WinControls.EnumPickerCombo cboProductMarket;
    private GroupBox tabMechatronics;
    private Panel panelInertia;
    private baseTextBox textMotorInertia;
    private baseTextBox textGBInertia;
    private Label lblMotorInertia;
    private Label lblGBInertia;
    private Midelor.Controls.EnumPickerCombo comboGBInertiaUnits;
    private Midelor.Controls.EnumPickerCombo comboMotorInertiaUnits;
    private Midelor.Controls.EnumPickerCombo comboLoadInertiaUnits;
    private baseTextBox txtLoadInertia;
    private Label lblLoadInertia;
    private Button btnCloseInertia;
    private MenuItem menuSOLNERABatch;
    private MenuItem mnuHelpLicense;
    private MenuItem mnuHelpChgLog;
    private MenuItem mnuHelpSeparator;
    private MenuItem menuBatch;
    private Button btnAddNote;
    private Button btnEditNote;
    private ListBox lstUserNotes;
    private Button btnRemoveNote;
    /// <summary>
    /// Control last written from by UpdateDriveFromControl; the UpdateControl helpers skip it while
    /// it still has focus so the user's typing is not overwritten.
    /// </summary>
    private Control mostRecentlyEditedControl;
    /// <summary>
    /// Re-entry guard for UpdateDriveFromControl, since writing into driveMgr can raise events that
    /// reach it again.
    /// </summary>
    private bool bControlInUpdate;
    private System.ComponentModel.IContainer components = null;

  // Delegate declarations
  private delegate bool IsNullHandler(object obj);
  /// <summary>
  /// Delegates that forward to Util.IsNull and Util.IsNotNull so the form can call IsNull(x) and
  /// IsNotNull(x) directly.
  /// </summary>
  private IsNullHandler IsNull = new IsNullHandler(Util.IsNull);
  private delegate bool IsNotNullHandler(object obj);
  private IsNotNullHandler IsNotNull = new IsNotNullHandler(Util.IsNotNull);
    #endregion Fields

    #region Properties (1)

    public Survey survey
    {
      get { return this.mySurvey; }
      set { this.mySurvey = value; }
    }

    #endregion Properties

    #region Methods (31)

    // Private Methods (29) 

    private string GetEnumString(Enum e)
    {
      // Localized text for an enum value, looked up in the DFResources resource manager under its
      // current culture.
      return FormTools.GetEnumString(e, SELNEDEX.DFResources.ResourceManager, SELNEDEX.DFResources.Culture);
    }

    // Public Methods (2) 

    public DriveInput()
    {
      // Builds the designer controls and the inertia combos only; unlike the other constructor it
      // does not create a manager, run ExpandForm or build the note list.
      InitializeComponent();
      InitializeControls();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public DriveInput(DriveProblemBase drv, Survey parentSurvey)
    {
      // The manager and survey must be set before InitializeComponent's followers run, because
      // ExpandForm reads mySurvey.IsSurvey and driveMgr, and CreateNoteList reads
      // driveMgr.NoteArray.
      this.myInBatchMode = false;
      // Kept true through construction so control events raised while filling the form are not
      // written into the drive; DriveInput_Activated clears it once the window is shown.
      this.isLoadingFromDrive = true;
      this.bIsInUpdate = false;
      this.driveMgr = new DrivePropertyManager(drv);
      this.driveMgr.ModifiedChanged += new System.EventHandler(this.OnDriveManagerChanged);
      this.mySurvey = parentSurvey;
      System.Drawing.Icon ProgramIcon = OemBrandingResources.ProgramIcon;
      if (Util.IsNotNull(ProgramIcon)) { this.Icon = ProgramIcon; }

      InitializeComponent();
      // Inserted at index 2 of the File menu, so Recent Files sits right after New and Open.
      this.menuFile.MenuItems.Add(2, new MenuItem(SharedResources.RecentFiles, new EventHandler(this.menuRecentFiles_Click)));
      ChangeAppTitle();
      InitializePlatformSpecificControls();

      // The belt line list is filled with multi-select before ExpandForm passes the known-belt
      // state to the same control.
      beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
      ExpandForm();
      // Created empty just before CreateNoteList, which only builds the check boxes when this list
      // is empty.
      this.chkNoteArray = new ArrayList();
      CreateNoteList();
      InitializeControls();
    }

    #endregion Methods

    /// <summary>
    /// Makes sure a current user exists and returns false when none could be chosen, which makes
    /// DriveInput_Load close and shut the program down. With no current user it reads the users
    /// file Main.dfu, takes the default user unless banned, and otherwise shows the user dialog.
    /// With a current user it only refreshes labels, managers, belt lines and controls, which is
    /// how ApplyProgramSettings(true) refreshes the form.
    /// </summary>
    private bool RegisterUser()
    {
      if (Program.CurrentUser == null) {
        // Get all known users and open the current one
        string ufile = Program.RootUserConfigPath + "Main.dfu";
        // The program-level proxy is handed to the user collection and then cleared from the
        // settings, so later network calls use the proxy stored with the user.
        clsUserCollection users = new clsUserCollection(ufile, Program.ProgramSettings.ProxyInfo);
        Program.ProgramSettings.ProxyInfo = null;
        clsUser user = users.DefaultUser;
        if (Util.IsNotNull(user) && user.IsUserBanned) user = null;

        if (user == null) {
          // Show the User Management dialog
          FrmUserMain frmUsers = new FrmUserMain(users, null, Program.ProgramSettings.CheckUserLevel(UserFlags.UseListCost), Program.IsPALevelUser);
          frmUsers.PricingSchemeCollection = Program.ProgramSettings.PricingSchemes;
          // Every user flagged current is unflagged; when several are flagged, the dialog
          // preselects the last of them.
          for (int i = 0; i < users.Count; i++) {
            if (users.Item(i).CurrentUser == true) {
              users.Item(i).CurrentUser = false;
              frmUsers.SelectedUserIndex = i;
            }
          }

          // The splash screen is hidden while the dialog is up; on Abort the method returns before
          // it is shown again.
          Splasher.ShowHide(false);
          if (FormTools.ShowDialog(frmUsers, this) == DialogResult.Abort) {
            return false;
          }
          Splasher.ShowHide(true);
          // The collection is written back after the dialog so additions and edits made there are
          // kept.
          users.SaveUsers(ufile);

          if (frmUsers.CurrentUser != null) {
            user = users.CurrentUser;
          } else {
            return false;
          }

          // pickedInDialog is true here, so SetCurrentUser resets the display units from the
          // user's product market.
          SetCurrentUser(user, true);
          // A user with no usable proxy gets the proxy dialog, and the file is saved again so the
          // proxy entered there is kept.
          if (user.ProxyInfo.ToWebProxy() == null) {
            // We don't have a web proxy set, so let's show the Proxy settings dialog
            ProxyInfo pi = user.ProxyInfo;
            new ProxySettings().ShowProxySettingsDialog(ref pi);
            users.SaveUsers(ufile);
          }

        } else {
          SetCurrentUser(user);
        }
      } else {
        // Branch for an already known user: nothing is loaded, only the labels and controls are
        // refreshed.
        UpdateControlLabels();
        SetDialogDriveMgrs();
        beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
        UpdateAllControls();
      }
      return true;
    }

    /// <summary>
    /// Points the four child controls at this form's current manager; needed after every
    /// replacement of driveMgr or they keep editing the old drive.
    /// </summary>
    private void SetDialogDriveMgrs()
    {
      beltSelection1.SetDriveMgr(driveMgr);
      motorControl1.SetDriveMgr(driveMgr);
      driveInfo1.SetDriveMgr(driveMgr);
      pulleyBox1.SetDriveMgr(driveMgr);
    }

    /// <summary>
    /// Makes the user current and applies their settings in a fixed order: pricing scheme, product
    /// market, display units, proxy, registration, ban check, belt database, then the UI refresh. A
    /// null user is ignored.
    /// </summary>
    private void SetCurrentUser(Midelor.Shared.Users.clsUser user, bool pickedInDialog = false)
    {
      if (user == null) return;
      string name = Program.ProgramName;
      double version = BuildInfo.VersionAsDouble();

      Program.CurrentUser = user;
      // With DefaultPricingScheme in the program's user type, the first scheme is forced and
      // written into the user's MultiplierTable; otherwise the user's own table selects the
      // scheme.
      if ((UserFlags.DefaultPricingScheme & Program.ProgramSettings.UserType) != 0) {
        Program.ProgramSettings.PricingSchemes.SetCurrentScheme(Program.ProgramSettings.PricingSchemes.Schemes[0].ToString());
        user.MultiplierTable = Program.ProgramSettings.PricingSchemes.Schemes[0].ToString();
      } else {
        Program.ProgramSettings.PricingSchemes.SetCurrentScheme(user.MultiplierTable);
      }
      // Energy savings figures are priced with the same scheme as the one just made current.
      Program.ProgramSettings.PricingSchemeForEnergySavings = Program.ProgramSettings.PricingSchemes.CurrentScheme;
	  	    
      Program.ProgramSettings.ProductMarket = user.ProductMarket;
      // Units are chosen only when the drive has none yet (its getter always gives one) or for a
      // user just picked in the user dialog. NorthAmerica gets US customary; every other market
      // gets SI.
      if (Util.IsNull(driveMgr.DisplayUnits) || pickedInDialog) {
        if (Program.ProgramSettings.ProductMarket != ProductMarkets.NorthAmerica) {
          driveMgr.DisplayUnits = new UnitScheme(true, SharedResources.UnitScheme_SI);
          Program.ProgramSettings.displayunitscheme = new UnitScheme(true, SharedResources.UnitScheme_SI);
        } else {
          driveMgr.DisplayUnits = new UnitScheme(false, SharedResources.UnitScheme_USCustomary);
          Program.ProgramSettings.displayunitscheme = new UnitScheme(false, SharedResources.UnitScheme_USCustomary);
        }
        // The new drive's inputs are set again in these units; it keeps its name.
        string driveID = driveMgr.DriveProblem.DriveID;
        driveMgr.DriveProblem.ClearDrive(Program.ProgramSettings.displayunitscheme);
        driveMgr.DriveProblem.DriveID = driveID;
      }
      // A proxy object is created only when the user has none, and only then can the proxy dialog
      // appear here.
      if (Util.IsNull(Program.CurrentUser.ProxyInfo)) {
        Program.CurrentUser.ProxyInfo = new ProxyInfo();
        if (Program.CurrentUser.ProxyInfo.ToWebProxy() == null) {
          // We don't have a web proxy set, so let's show the Proxy settings dialog
          // basically, this should only happen the first time a new user is created. 
          ProxyInfo pi = Program.CurrentUser.ProxyInfo;
          new ProxySettings().ShowProxySettingsDialog(ref pi);
         }
      }
      // Registration is updated before the ban check, so a banned user is registered and then shut
      // down.
      Program.UpdateRegistration(user);
      if (user.IsUserBanned == true) {
        MessageBox.Show(SharedResources.MessageSiteCode_ContactMidelor, SharedResources.ErrorInAuthorizationProcess,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        Program.ShutProgramDown();
      }
      // The market returned by LoadBeltDB is stored back into the settings, replacing the market
      // that was asked for.
      Program.ProgramSettings.ProductMarket = Program.LoadBeltDB(Program.ProgramSettings.ProductMarket);
      // The refresh runs after the belt database load so labels, belt lines and controls reflect
      // the new data; SetDialogDriveMgrs comes before PopulateBeltLines and UpdateAllControls so
      // they work on the current manager.
      UpdateControlLabels();
      SetDialogDriveMgrs();
      beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
      UpdateAllControls();
    }

    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode) {
        case (Keys.Control | Keys.Alt | Keys.P):
          break;

        case (Keys.Control | Keys.Alt | Keys.R):
          break;

        case (Keys.Control | Keys.Alt | Keys.W):
          break;

        case (Keys.Control | Keys.Alt | Keys.B):
          break;

        case (Keys.Control | Keys.Alt | Keys.X):
          break;

      }
    }

    /// <summary>
    /// Moves the notes and inertia group boxes into their own fixed dialogs and removes them from
    /// this form, then applies colours, detaches energy savings inputs for a single drive and
    /// prepares the new-version link.
    /// </summary>
    private void ExpandForm()
    {
      // DPI factor against 96: at 120 DPI it is 1.25, so the 300 pixel panels become 375 pixels
      // high.
      double CurrentScreenScaleFactor = this.CurrentAutoScaleDimensions.Width / 96;

      frmNotes = new Form();
      frmNotes.FormBorderStyle = FormBorderStyle.FixedDialog;
      panelNotes.Dock = DockStyle.Top;
      panelNotes.BorderStyle = BorderStyle.FixedSingle;
      panelNotes.Height = (int)((double)300 * CurrentScreenScaleFactor);
      // With a zero shift MoveControls moves the controls unchanged; tabNotes is then dropped so
      // its controls exist only inside frmNotes.
      MoveControls(tabNotes, frmNotes, 0, 0);
      Controls.Remove(tabNotes);

      frmInertia = new Form();
      frmInertia.FormBorderStyle = FormBorderStyle.FixedDialog;
      panelInertia.Dock = DockStyle.Top;
      panelInertia.BorderStyle = BorderStyle.FixedSingle;
      panelInertia.Height = (int)((double)300 * CurrentScreenScaleFactor);
      MoveControls(tabMechatronics, frmInertia, 0, 0);
      Controls.Remove(tabMechatronics);

      beltSelection1.Text = SharedResources.Belt;
      btnCloseInertia.Text = SharedResources.frmUserMain_cmdClose;
      lblMotorInertia.Text = SharedResources.DriveInput_MotorInertia;
      lblGBInertia.Text = SharedResources.DriveInput_GBInertia;
      lblLoadInertia.Text = SharedResources.DriveInput_LoadInertia;

      BackgroundImageLayout = ImageLayout.Stretch;
      this.ApplyProgramSettings(false);
      // Outside a survey the energy and roller chain savings inputs are detached from their parent
      // object.
      if (!mySurvey.IsSurvey) {
        driveMgr.EnergySavingsInput.Parent = null;
        driveMgr.RollerChainSavingsInput.Parent = null;
      }
      // isKnownDrive is still its default false here; later belt events update it.
      this.beltSelection1.UpdateKnownBeltState(isKnownDrive);

      lnkNewVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
      lnkNewVersion.BackColor = Color.Transparent;
      lnkNewVersion.AutoSize = true;
      // Clicking the version link opens the About box, which shows version and expiry details.
      lnkNewVersion.LinkClicked += delegate(Object o, LinkLabelLinkClickedEventArgs e) {
        menuHelpAbout_Click(null, null);
      };
      // The link starts empty and hidden; UpdateControlLabels later fills it and decides whether
      // it shows.
      lnkNewVersion.Text = String.Empty;
      lnkNewVersion.Visible = true;
      lnkNewVersion.Visible = false;
    }

    /// <summary>
    /// Moves every child of src into dest, shifting undocked ones by the given offsets, or the
    /// children of docked ones.
    /// </summary>
    private void MoveControls(Control src, Control dest, int shiftX, int shiftY)
    {
      // The loop runs backwards because adding a control to dest removes it from src.Controls;
      // from the end the remaining indices stay valid.
      for (int index = src.Controls.Count - 1; index >= 0; index--) {
        Control ctrl = src.Controls[index];
        // Only undocked controls move directly when there is a shift; for docked controls, or when
        // both shifts are zero, their own children are shifted instead, by zero in the latter
        // case.
        if ((shiftX != 0 || shiftY != 0) && ctrl.Dock == DockStyle.None) {
          ctrl.Location = new Point(ctrl.Location.X + shiftX, ctrl.Location.Y + shiftY);
        } else {
          foreach (Control childCtrl in ctrl.Controls) {
            childCtrl.Location = new Point(childCtrl.Location.X + shiftX, childCtrl.Location.Y + shiftY);
          }
        }
        dest.Controls.Add(ctrl);
      }
    }

    private void txtMinRpm_TextChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void txtAvgRpm_TextChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void txtMaxRpm_TextChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void txtSpeedRatio_TextChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void txtTolerance_TextChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void radioSpeedDown_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void radioSpeedUp_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void InitializePlatformSpecificControls()
    {
    }

    /// <summary>
    /// Labels the notes dialog and builds one check box per fixed condition text. When the boxes
    /// already exist, as on a language change, it only relabels them. Otherwise the designer's
    /// chkNote is reused as the first box and each new box is placed directly under the previous
    /// one, checked from driveMgr.NoteArray.
    /// </summary>
    private void CreateNoteList()
    {
      label29.Text = SharedResources.DriveNotes;
      label30.Text = SharedResources.AdditionalConditions;

    string[] noteText = {SharedResources.NoteItems_WornBelt,
                           SharedResources.NoteItems_WornSprockets,
                           SharedResources.NoteItems_WornChain,
                           SharedResources.NoteItems_BeltHot,
                           SharedResources.NoteItems_Misaligned,
                           SharedResources.NoteItems_Overtensioned,
                           SharedResources.NoteItems_Undertensioned,
                           SharedResources.NoteItems_Slipping,
                           SharedResources.NoteItems_Vibrating,
                           SharedResources.NoteItems_WeakStructure,
                           SharedResources.NoteItems_AbrasiveEnvironment,
                           SharedResources.NoteItems_ColdEnvironment,
                           SharedResources.NoteItems_HotEnvironment,
                           SharedResources.NoteItems_OilyEnvironment,
                           SharedResources.NoteItems_WetEnvironment,
                           SharedResources.NoteItems_NeedsAttention,
                           };

      // Relabel path; it expects exactly as many boxes as condition texts, the count built by the
      // first call.
      if (this.chkNoteArray.Count > 0) {
        for (int i = 0; i < noteText.Length; i++)
          ((CheckBox)chkNoteArray[i]).Text = noteText[i];
        return;
      }

      CheckBox c = chkNote;
      CheckBox chkTemp = c;

      for (int i = 0; i < noteText.Length; i++) {
        // Only the first pass uses chkNote; chkTemp is set to null at the end of each pass, so
        // every later pass creates a new box.
        if (IsNull(chkTemp)) {
          chkTemp = new CheckBox();
          chkTemp.Size = c.Size;
          // Each box starts at the bottom of the one before: with chkNote at Y 112 and 22 high,
          // the second box is at 134 and the third at 156.
          chkTemp.Location = new Point(c.Left, c.Bottom);
        }
        chkTemp.Checked = this.driveMgr.NoteArray[i];
        chkTemp.Text = noteText[i];
        chkTemp.CheckStateChanged +=
        new EventHandler(chkNote_CheckStateChanged);

        this.chkNoteArray.Add(chkTemp);
        c = chkTemp;
        chkTemp = null;
      }

      // All boxes, chkNote included, are put into the notes panel so they appear in frmNotes.
      foreach (CheckBox cb in this.chkNoteArray) {
        panelNotes.Controls.Add(cb);
      }
    }

    private void chkNEMA_CheckStateChanged(object sender, System.EventArgs e)
    {
    }

    private void DriveInput_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Any cancel set by earlier handlers is cleared, so the window always closes.
      if (e.Cancel) e.Cancel = false;
    }

    /// <summary>
    /// Copies the box that changed back by its position.
    /// </summary>
    private void chkNote_CheckStateChanged(object sender, System.EventArgs e)
    {
      // IndexOf finds the box's position, which is also its index in NoteArray.
      this.driveMgr.NoteArray[this.chkNoteArray.IndexOf(sender)] = ((CheckBox)sender).Checked;
    }

    /// <summary>
    /// Shows the drive's notes text, or the NoneEntered placeholder when it is empty, and sets each
    /// condition box from NoteArray. UpdateDriveFromControl treats that placeholder as an empty
    /// note.
    /// </summary>
    private void UpdateControlsNotes()
    {
      this.txtNotes.Text = this.driveMgr.Notes.ToString();
      if (this.txtNotes.Text.Length == 0)
        this.txtNotes.Text = SharedResources.NoneEntered;

      for (int i = 0; i < this.chkNoteArray.Count; i++) {
        ((CheckBox)this.chkNoteArray[i]).Checked = this.driveMgr.NoteArray[i];
      }
    }

    private void chkDefaultFrameSize_CheckStateChanged(object sender, System.EventArgs e)
    {
      if (this.refreshing) return;
    }

    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Shows the product line's picture and information link, or hides both.
    /// </summary>
    private void UpdatePicInfo(ProductLine pl, bool show)
    {
      // The product line picture and link are hidden in BrateTiaBatchMode, in batch mode, and when
      // no product line is given, whatever show says.
      if (Util.IsNotNull(pl) && !Program.ProgramSettings.CheckUserLevel(UserFlags.BrateTiaBatchMode) && !this.myInBatchMode) {
        linkPlInfo.Text = SharedResources.ClickForInformationOn + " " + pl.Name;
        // The line name is kept in AccessibleDescription so OnChangeLanguage can rebuild the link
        // text in another language.
        linkPlInfo.AccessibleDescription = pl.Name;
        // The web site becomes the link's data, which linkPlInfo_LinkClicked opens.
        linkPlInfo.Links[0].LinkData = pl.WebSite;
        picPlInfo.BackgroundImage = GetPLImage(pl);
      } else {
        show = false;
      }
      picPlInfo.Visible = show;
      linkPlInfo.Visible = show;
    }

    #region Event Handlers

    /// <summary>
    /// Loads another drive into the form: repairs its belt cross sections against the loaded belt
    /// data, names it if unnamed, clears bindings, wraps it in a new manager and refreshes the
    /// controls. It does not call SetDialogDriveMgrs; ShowSurvey and OnCurrentDriveChanged do that
    /// right after.
    /// </summary>
    public void SetDrive(DriveProblemBase newDrive, Survey parentSurvey)
    {
      this.isLoadingFromDrive = true;
      Cursor.Current = Cursors.WaitCursor;
      this.mySurvey = parentSurvey;

      // Added to cleanup DriveProblem db invariant error
      // could not find product line in current database
      for (int index = 0; index < newDrive.DesiredCrossSections.Count; index++) {
        CrossSect cs = newDrive.DesiredCrossSections[index];
        // An empty ProductMarket marks a section not matched to the loaded database; it is
        // replaced by the section with the same line and section names, and kept as it is when no
        // match is found.
        if (cs.ProdLine.ProductMarket.Length == 0) {
          CrossSect newSect = Program.BeltData.FindCrossSect(cs.ProdLine.Name, cs.Name);
          if (Util.IsNotNull(newSect)) {
            newDrive.DesiredCrossSections[index] = newSect;
          }
        }
      }
      CrossSect myknowncrosssec = newDrive.KnownXSect;
      if (Util.IsNotNull(myknowncrosssec)) {
        if (myknowncrosssec.ProdLine.ProductMarket.Length == 0) {
          CrossSect newSect2 = Program.BeltData.FindCrossSect(myknowncrosssec.ProdLine.Name, myknowncrosssec.Name);
          if (Util.IsNotNull(newSect2)) {
            newDrive.KnownXSect = newSect2;
          }
        }
      }
      if (newDrive.DriveID.Length == 0) {
        // An unnamed drive gets the lowest unused drive number formatted through Design_n, so with
        // numbers 1 and 2 in use it is named with 3.
        int designNo = Program.context.GetLowestUnusedDriveNo()  ;
        newDrive.DriveID = string.Format(SharedResources.Design_n, designNo.ToString());
      }
      // Bindings go before the manager is replaced so no control stays bound to the old drive.
      FormTools.Bindings.ClearBindings(this);

      this.driveMgr = new DrivePropertyManager(newDrive);
      // The handler must be added to the new manager; the subscription made earlier stays on the
      // old one.
      this.driveMgr.ModifiedChanged += new System.EventHandler(this.OnDriveManagerChanged);

      beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);

      UpdateControlLabels();
      UpdateAllControls();
      ChangeAppTitle();
      Cursor.Current = Cursors.Default;
      this.isLoadingFromDrive = false;
    }

    /// <summary>
    /// Switches the menus to survey use: drive Delete, Save and Copy appear, New moves to the front
    /// of the main menu, and File and the Design button are hidden.
    /// </summary>
    public void SetMenuForSurvey()
    {
      this.menuDeleteDrive.Visible = true;
      this.menuSaveDrive.Visible = true;
      this.menuCopyDrive.Visible = true;
      // With its submenu emptied, clicking New runs its own Click handler, menuNewDrive_Click,
      // which adds a drive to the survey.
      this.mnuNew.MenuItems.Clear();
      // Taken out of File first, as .NET does on Add; Mono would leave it there, hidden with File.
      this.menuFile.MenuItems.Remove(this.mnuNew);
      this.mainMenu1.MenuItems.Add(0, this.mnuNew);
      this.menuFile.Visible = false;
      this.btnDesign.Visible = false;
    }

    /// <summary>
    /// Adds an empty drive in the display units to the survey. DesignFlex users get the dynamic
    /// balance equation and a 6500 ft/min rim speed limit. The name uses the drive count plus one,
    /// so a survey with 2 drives gets number 3.
    /// </summary>
    private void menuNewDrive_Click(object sender, System.EventArgs e)
    {
      DriveProblemBase drv = new DriveProblemBase(Program.ProgramSettings.displayunitscheme);
      if (Program.ProgramSettings.CheckUserLevel(UserFlags.DesignFlex)) {
        drv.UseDynamicBalanceEquation = true;
        drv.MaxRimSpeed = new Speed(6500, SpeedUnitType.FeetPerMin);
      }
      drv.DriveID = string.Format(SharedResources.Design_n, mySurvey.DriveList.Count + 1);
      // The drive added becomes the current one, which the survey's DriveListChanged shows.
      mySurvey.CurrentDrive = mySurvey.DriveList.Count;
      mySurvey.AddDrive(drv);
    }

    /// <summary>
    /// After a Yes (No is the default button) the current drive moves to the one before the deleted
    /// drive, index 3 going to 2 and index 0 staying 0. DeleteDrive returns a design number, and -1
    /// leaves the form as it is. Otherwise that number minus one, floored at 0, picks the drive to
    /// show, or the form closes when the survey has fewer drives. For example, 4 gives index 3,
    /// shown only if at least 4 drives remain.
    /// </summary>
    private void menuDeleteDrive_Click(object sender, System.EventArgs e)
    {
      if (MessageBox.Show(SharedResources.ConfirmDriveDelete, SharedResources.DeleteDrive,
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
        Cursor.Current = Cursors.WaitCursor;
        mySurvey.CurrentDrive = Math.Max(mySurvey.DriveList.IndexOf(driveMgr.DriveProblem) - 1, 0);
        int oldDesignNo = mySurvey.DeleteDrive(driveMgr.DriveProblem);
        if (oldDesignNo > -1) {
          driveMgr = null; // force condition for GC disposal
          oldDesignNo = (oldDesignNo > 0) ? (oldDesignNo - 1) : 0;
          if (mySurvey.GetNoDrives() > oldDesignNo) {
            SetDrive(mySurvey.GetDrive(oldDesignNo), this.mySurvey);
          } else {
            this.Close();
          }
        }
        Cursor.Current = Cursors.Default;
        // The deleted message appears after every Yes, whatever DeleteDrive returned.
        MessageBox.Show(SharedResources.DriveDeleted);
      }
    }

    private void DriveInput_Activated(object sender, System.EventArgs e)
    {
      Cursor.Current = Cursors.Default;
      // Ends the loading state set in the constructor, so control edits reach the drive from the
      // first activation on.
      this.isLoadingFromDrive = false;
    }

    private void menuSaveDrive_Click(object sender, System.EventArgs e)
    {
      bool oldIsSurvey = mySurvey.IsSurvey;
      // FileManager.SaveAs decides the file name; an empty name is later ignored by AddRecentFile.
      FileManager.SaveAs(mySurvey, Program.ProgramSettings.CompressWhenSaving);
      AddRecentFile(mySurvey.FileName);
      // If saving turned a single drive into a survey, this form shows it in survey view.
      if (!oldIsSurvey && mySurvey.IsSurvey) {
        ShowSurvey(mySurvey);
      }
    }

    /// <summary>
    /// Adds a copy of the current drive, built with the copy constructor, under the next number and
    /// makes it current, as menuNewDrive_Click does.
    /// </summary>
    private void menuCopyDrive_Click(object sender, System.EventArgs e)
    {
      DriveProblemBase drv = new DriveProblemBase(driveMgr.DriveProblem);
      drv.DriveID = string.Format(SharedResources.Design_n, mySurvey.DriveList.Count + 1);
      mySurvey.CurrentDrive = mySurvey.DriveList.Count;
      mySurvey.AddDrive(drv);
    }

    private void txtDriveName_Validated(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Looks up the product line's picture in the resources under its ImageFile name with spaces
    /// replaced by underscores, so "a b" is looked up as "a_b". When it is a bitmap, the colour of
    /// the top-left pixel becomes transparent. It returns null when the line has no image file or
    /// the resource lookup finds nothing.
    /// </summary>
    private Image GetPLImage(ProductLine pl)
    {
      Image img = null;
      if (pl.ImageFile.Length > 0) {
        string fileName = pl.ImageFile.Replace(" ", "_");
        img = (Image)SELNEDEX.DFResources.ResourceManager.GetObject(fileName);
      }
      Bitmap bmp = img as Bitmap;
      if (IsNotNull(bmp)) {
        bmp.MakeTransparent(bmp.GetPixel(0, 0));
      }
      return img;
    }

    private void btnMaxPulleySize_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Lets the user pick the form's text colour; a cancelled dialog leaves it unchanged.
    /// </summary>
    private void btnFgColor_Click(object sender, System.EventArgs e)
    {
      colorDialog1.Color = this.ForeColor;
      if (colorDialog1.ShowDialog(this) == DialogResult.OK) {
        this.ForeColor = colorDialog1.Color;
      }
    }

    /// <summary>
    /// Refreshes the note controls and user note list, sizes the dialog for the screen DPI and
    /// shows it modally. At 96 DPI the panel is 300 by 500 and the form 320 by 520; at 120 DPI
    /// these become 375 by 625 and 400 by 650.
    /// </summary>
    private void btnNotes_Click(object sender, System.EventArgs e)
    {
      UpdateControlsNotes();
      LoadNotes();

      frmNotes.StartPosition = FormStartPosition.CenterParent;
      panelNotes.AutoScrollPosition = new Point(0, 0);
      panelNotes.Height = (int)(500 * this.CurrentAutoScaleDimensions.Width / 96);
      panelNotes.Width = (int)(300 * this.CurrentAutoScaleDimensions.Width / 96);
      frmNotes.Height = (int)(520 * this.CurrentAutoScaleDimensions.Width / 96);
      frmNotes.Width = (int)(320 * this.CurrentAutoScaleDimensions.Width / 96);
      FormTools.ShowDialogWithParentBackgroundColor(frmNotes, this, true, Modality.Modal);

      // The user note list is reloaded after the dialog closes so it reflects the notes added,
      // edited or removed there.
      LoadNotes();
    }

    /// <summary>
    /// Sets the window's background and colours, then applies them to every control; with doreset
    /// it also runs RegisterUser, which with a current user refreshes the whole form.
    /// </summary>
    private void ApplyProgramSettings(bool doreset)
    {
      // The marker file is looked for by a relative path, so it is found in the process's current
      // working directory; its presence gives a plain yellow background without an image.
      if (System.IO.File.Exists("UseDevServer.txt")) {
        this.BackgroundImage = null;
        this.BackColor = Color.LightGoldenrodYellow;
        this.ForeColor = Program.ProgramSettings.ForeColor;
      } else {


        // Image choice for this background type: branding image, else branding colour, else the
        // built-in screen image; a branding logo, when present, goes into inputpicLogo.
        if (Program.ProgramSettings.BackgroundImage == DisplaySettings.BackgroundImageType.DesignFlexPro) {
          this.BackgroundImageLayout = ImageLayout.Stretch;
          if (OemBrandingResources.BrandingFileExists) {
            if (OemBrandingResources.GetObject("ScreenBGImage") != null) {
              Bitmap img = ((System.Drawing.Bitmap)(OemBrandingResources.GetObject("ScreenBGImage")));
              this.BackgroundImage = FormTools.AutoSizeBitmap(img, this.Size);
              this.BackgroundImageLayout = ImageLayout.Stretch;
            } else if (OemBrandingResources.GetObject("ScreenBGColor") != null) {
              this.BackgroundImage = null;
              String col = (string)(OemBrandingResources.GetObject("ScreenBGColor"));
              this.BackColor = FormTools.SetColorFromString(col);
            } else {
              this.BackgroundImage = FormTools.AutoSizeBitmap(SELNEDEX.DFResources.ScreenDFPro, this.Size);
            }
          } else {
            this.BackgroundImage = FormTools.AutoSizeBitmap(SELNEDEX.DFResources.ScreenDFPro, this.Size);
          }
          if (OemBrandingResources.BrandingFileExists) {
            if (OemBrandingResources.GetObject("OEMScreenLogo") != null) {
              inputpicLogo.SizeMode = PictureBoxSizeMode.CenterImage;
              inputpicLogo.Image = FormTools.AutoSizeBitmap(((System.Drawing.Bitmap)(OemBrandingResources.GetObject("OEMScreenLogo"))), inputpicLogo.Size);
              inputpicLogo.BackColor = Color.Transparent;
            }
          }
        } else { 
          this.BackgroundImage = null;
          this.BackgroundImageLayout = ImageLayout.None;
          // For other background types the first file named Background.* in the user config folder
          // with a .jpg, .bmp, .png or .gif extension, in any letter case, becomes the background.
          DirectoryInfo di = new DirectoryInfo(Program.UserConfigPath);
          FileInfo[] backgroundImages = di.GetFiles("Background.*");
          for (int i = 0; i < backgroundImages.GetLength(0); i++) {
            string ext = backgroundImages[i].Extension.ToLower();
            if (ext.Equals(".jpg") || ext.Equals(".bmp") || ext.Equals(".png") || ext.Equals(".gif")) {
              this.BackgroundImage = System.Drawing.Image.FromFile(backgroundImages[i].FullName);
              break;
            }
          }
        }

        this.BackColor = (Color)Program.ProgramSettings.BackColor;
        this.ForeColor = (Color)Program.ProgramSettings.ForeColor;
      }
      // Colours are pushed to all child controls after the form's own are set.
      Midelor.Shared.FormTools.SetAllControlColors(this, Program.ProgramSettings, true);

      if (doreset) RegisterUser();
    }

    /// <summary>
    /// Lets the user pick the form's back colour; a cancelled dialog leaves it unchanged.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e)
    {
      colorDialog1.Color = this.BackColor;
      if (colorDialog1.ShowDialog(this) == DialogResult.OK) {
        this.BackColor = colorDialog1.Color;
      }
    }

    /// <summary>
    /// Counts the solution rows that IsSolutionVisible passes for the given mode; an empty table
    /// gives 0.
    /// </summary>
    public int GetNumberOfViableSolutions(WWDFService.DSProblemSolution dsProbSoln, bool bIsBatch)
    {
      int solutionCount = 0;
      foreach (WWDFService.DSProblemSolution.DriveSolutionsRow row in dsProbSoln.DriveSolutions) {
        if (IsSolutionVisible(row, bIsBatch)) {
          solutionCount++;
        }
      }
      return solutionCount;
    }

    // if we are in batch mode this code should
    // check to see if the selected drive pulley or driver
    // pulley is none  or the flag for special is flagged
    // if it is these should be a good reason or over riding a
    // critical note indicating why the special pulley or none is
    // there and why is able to be processed.  if these criteria are
    // met then the solution only has the normal critical notes 
    internal static bool IsSolutionVisible(WWDFService.DSProblemSolution.DriveSolutionsRow row, bool bIsBatch)
    {

      // Only four user flags matter below; every other bit of the user type is masked off.
      UserFlags aUser = (Program.ProgramSettings.UserType) & (UserFlags.DiagPA1Level | UserFlags.ShowCriticalNotes | UserFlags.Standard | UserFlags.PA1Level);

      bool bToReturn = true;

      // check for non-critical notes only for Stanadrd and PA level users
      bool drvNonCriticalNotes = row.uiDriveProblemFlags != 0 || row.uiDRProblemFlags != 0 || row.uiDNProblemFlags != 0;

      // critical notes that must be cleared for PA and Batch users
     
      UInt64 diagFlags = 769;

      // The diag and PA notes are read from the unmasked critical flags, so batch mode hides them
      // even for users allowed to ignore them.
      bool hasDiagNote = (row.uiCriticalFlags & diagFlags ) != 0;

      UInt64 paFlags = 2;
      bool hasPANote = (row.uiCriticalFlags & paFlags) != 0;

      // criticalFlags keeps only the critical bits this user may not ignore: DiagPA1Level users
      // drop the diag bits, PA1Level users drop the PA bits.
      UInt64 criticalFlags = row.uiCriticalFlags;
      // Diag PA users may ignore the diag flags
      if (Util.CheckEnumFlag(aUser, UserFlags.DiagPA1Level)) {
        criticalFlags &= ~diagFlags;
      }
      // PA users may ignore the PA flags
      if (Util.CheckEnumFlag(aUser, UserFlags.PA1Level)) {
        criticalFlags &= ~paFlags;
      }
      bool drvCriticalNotes = criticalFlags != 0;

      // Batch mode hides a row with any diag, PA or remaining critical note, and any row whose
      // driver or driven pulley text contains "None" or "Special Order".
      if (bIsBatch) {
        // check for no critical noted only
        if (hasDiagNote || drvCriticalNotes || hasPANote) bToReturn = false;

        // check for special drive pulley selection and
        // if there are no override notes
        if (row.sSelectedDRPulley.Contains("None") || row.sSelectedDNPulley.Contains("None")) {
          bToReturn = false;
        }
        if (row.sSelectedDRPulley.Contains("Special Order") || row.sSelectedDNPulley.Contains("Special Order")) {
          bToReturn = false;
        }
      }
      if (drvNonCriticalNotes && !Util.CheckEnumFlag(aUser, UserFlags.Standard)) bToReturn = false;
      if (hasDiagNote && !Util.CheckEnumFlag(aUser, UserFlags.DiagPA1Level)) bToReturn = false;
      if (hasPANote && !Util.CheckEnumFlag(aUser, UserFlags.PA1Level)) bToReturn = false;
      if (drvCriticalNotes && !Util.CheckEnumFlag(aUser, UserFlags.ShowCriticalNotes)) bToReturn = false;

      return bToReturn;
    }


    /// <summary>
    /// Runs a new design for the drive, or brings forward the solution window if one is open. On
    /// success a non-modal SolutionSummary opens. With no visible solution it explains why, trying
    /// in turn looser speed and centre distance ranges and then every other production belt
    /// section.
    /// </summary>
    private void btnDesign_Click(object sender, System.EventArgs e)
    {
      if (Util.IsNotNull(solnSummary) && solnSummary.IsHandleCreated) {
        solnSummary.WindowState = FormWindowState.Normal;
        solnSummary.Focus();
      } else {
        // CheckMinRPMs returns the text "N/A" when no belt is below its minimum speed. Otherwise
        // the result names the belt, and the user must confirm before designing. The default
        // button is No.
        string belt = driveMgr.CheckMinRPMs();
        if (belt != "N/A") {
          if (MessageBox.Show(SharedResources.BeltMinRPMMessage + "\r\n\r\n" + belt, belt , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
            return;
          }
          
        }
        // The summary reference is dropped before a new run so a failed run leaves no stale window
        // to bring forward.
        solnSummary = null;
        // A non-empty validation message stops the design and is shown to the user.
        string err = driveMgr.GetValidationMessage();
        if (err.Length > 0) {
          MessageBox.Show(this, err, SharedResources.IncompleteDataTitle);
        } else {
          DesignTypeFlags designType = DesignTypeFlags.NewDesign;
          driveMgr.dpmDSProblemSolution = this.ProcessProblem(driveMgr, designType);
          // Visibility here is judged as interactive use (not batch), so the user's flags decide
          // which rows count.
          if (GetNumberOfViableSolutions(driveMgr.dpmDSProblemSolution, false) == 0) {
            string notes = "";
            // The critical notes of every returned row, visible or not, are gathered into one list
            // that the later messages append.
            if (driveMgr.dpmDSProblemSolution.DriveSolutions.Count > 0) {
              NoteList nl = new NoteList();
              foreach (WWDFService.DSProblemSolution.DriveSolutionsRow DrvSoln in driveMgr.dpmDSProblemSolution.DriveSolutions) {
                nl.AddNotes((DriveCriticalFlag)(long)DrvSoln.uiCriticalFlags);
              }
              notes = string.Join("\n", nl.GetNoteStrings().ToArray());
            }
            bool cdChanged = false;
            bool srChanged = false;

            // The retries work on a copy of the drive, so the user's own ranges and settings stay
            // untouched.
            DrivePropertyManager newmgr = new DrivePropertyManager(new DriveProblemBase(driveMgr.DriveProblem));

            // Add in a little wiggle room on the driven speed
            double centrSR = (newmgr.DrivenRpmMax + newmgr.DrivenRpmMin) / 2.0;
            double maxSR = centrSR*1.05;
            double minSR = centrSR*0.95;
            if ((newmgr.DrivenRpmMax < maxSR) || (newmgr.DrivenRpmMin > minSR)) {
              srChanged = true;
              newmgr.DriveProblem.DrivenRpmMin = minSR;
              newmgr.DriveProblem.DrivenRpmMax = maxSR;
              newmgr.DriveProblem.DrivenRPM = centrSR;
            }
            // Centre distance gets at least plus or minus 10 percent around its centre the same
            // way: 29 to 31 becomes 27 to 33 with 30 as nominal.
            double centrCD = (newmgr.DriveProblem.CDMax.Value + newmgr.CDMin.Value) / 2.0;

            double maxCD = centrCD *1.1;
            double minCD = centrCD *0.9;
            if ((newmgr.DriveProblem.CDMax.Value < maxCD) || (newmgr.DriveProblem.CDMin.Value > minCD)) {
              cdChanged = true;
              newmgr.DriveProblem.CDMin.Value = minCD;
              newmgr.DriveProblem.CDMax.Value = maxCD;
              newmgr.DriveProblem.CD.Value = centrCD;
            }

            // The copy is solved again only when a range was widened.
            if (cdChanged || srChanged) {
              newmgr.dpmDSProblemSolution = this.ProcessProblem(newmgr, designType);
            }
            // When the looser ranges give visible solutions, the message names which range to
            // loosen: both, centre distance only or speed only.
            if ((Util.IsNotNull(newmgr.dpmDSProblemSolution) && 
                Util.IsNotNull(newmgr.dpmDSProblemSolution.DriveSolutions)) &&
                (GetNumberOfViableSolutions(newmgr.dpmDSProblemSolution, false) > 0)) {
              string newmessage = SharedResources.NoSolutions;
              string priormessage = "";
              if (cdChanged && srChanged)
              {
                priormessage = SharedResources.NoSolutionsLoosenCDandSR;
              } else if (cdChanged) 
              {
                priormessage = SharedResources.NoSolutionsLoosenCD;
              } else 
              {
                priormessage = SharedResources.NoSolutionsLoosenSR;
              }
              MessageBox.Show(this, newmessage + "\r\n\r\n" + priormessage, SharedResources.NoSolutionsTitle);
            } else if (Program.ProgramSettings.TryOtherSectionsOnDesignFailure && (!newmgr.KnownBelt)) {
              // A new design instance needs its pulley indices reset to zero,
              // otherwise the DriveSolution table foreign key check fails.
              newmgr = new DrivePropertyManager(new DriveProblemBase(driveMgr.DriveProblem));
              
              newmgr.iDnPulleyCatNumber = 0;
              newmgr.iDrPulleyCatNumber = 0;
            
              // Records whether the user's own pick had synchronous lines or V lines, to choose
              // which lines to recommend.
              bool origContainsSynch = false;
              bool origContainsPoly = false;
              foreach (CrossSect cs in newmgr.DesiredCrossSections) {
                if (cs.ProdLine.Type == BeltType.Sync) origContainsSynch = true;
                if (cs.ProdLine.Type == BeltType.V) origContainsPoly = true;
              }
            
              // The copy's own list is emptied; the following loop skips sections by checking the
              // user's list.
              newmgr.DesiredCrossSections.Clear();
            
              foreach (ProductLine pl in Program.BeltData.PLList) {
                if (pl.IsProduction()) {
                  foreach (CrossSect xsect in pl.XSectList) {
                    if (!driveMgr.DesiredCrossSections.Contains(xsect)) {
                      newmgr.DesiredCrossSections.Add(xsect);
                    }
                  }
                }
              }
              // The copy is solved only when at least one other section exists.
              if (newmgr.DesiredCrossSections.Count > 0) {
                newmgr.dpmDSProblemSolution = this.ProcessProblem(newmgr, designType);
              }
              if (GetNumberOfViableSolutions(newmgr.dpmDSProblemSolution, false) > 0) {
                List<string> synchPLsAdded = new List<string>();
                List<string> polyPLsAdded = new List<string>();
                List<string> recommendedPLs = new List<string>();
                // Each product line is counted once, split by synchronous or not, and only from
                // visible rows.
                foreach (WWDFService.DSProblemSolution.DriveSolutionsRow row in newmgr.dpmDSProblemSolution.DriveSolutions) {
                  if (IsSolutionVisible(row, false)) {
                    if (row.bIsSynch && !synchPLsAdded.Contains(row.sProductLine)) {
                      synchPLsAdded.Add(row.sProductLine);
                    } else if (!row.bIsSynch && !polyPLsAdded.Contains(row.sProductLine)) {
                      polyPLsAdded.Add(row.sProductLine);
                    }
                  }
                }
                // Synchronous lines are recommended when the user had chosen synchronous lines or
                // no other line type worked, and V lines likewise. A user who chose only V lines,
                // with solutions in both types, is shown only the V lines.
                if (synchPLsAdded.Count > 0) {
                  if (origContainsSynch || polyPLsAdded.Count == 0) {
                    recommendedPLs.AddRange(synchPLsAdded);
                  }
                }
                if (polyPLsAdded.Count > 0) {
                  if (origContainsPoly || synchPLsAdded.Count == 0) {
                    recommendedPLs.AddRange(polyPLsAdded);
                  }
                }
                string newmessage = SharedResources.NoSolutionsInBeltLines;
                string priormessage = SharedResources.NoSolutionsRecommendProductLines + "\r\n" + string.Join(", ", recommendedPLs.ToArray());
                MessageBox.Show(this, newmessage + "\r\n\r\n" + priormessage, SharedResources.NoSolutionsTitle);
              } else {
                // Nothing worked even with other sections: the general message plus the critical
                // notes gathered earlier.
                MessageBox.Show(this, SharedResources.NoSolutionsMessage + (notes.Length > 0 ? ("\n\n" + notes) : ""), SharedResources.NoSolutionsTitle);
              }
            } else {
              MessageBox.Show(this, SharedResources.NoSolutionsMessage + (notes.Length > 0 ? ("\n\n" + notes) : ""), SharedResources.NoSolutionsTitle);
            }

          } else {
            // change to show solutions.
            solnSummary = new SolutionSummary(driveMgr.dpmDSProblemSolution, driveMgr.DriveProblem, this.mySurvey, false);
            // The closed handler clears solnSummary, so the next click runs a new design.
            solnSummary.FormClosed += new FormClosedEventHandler(this.OnSolutionSummaryClosed); 
            // Non-modal, so the input form stays usable while the solutions are open.
            FormTools.ShowDialog(solnSummary, this, Modality.NonModal);
          }
        } // else (err.Length == 0)
      }
    }

    /// <summary>
    /// Re-enables Design and forgets the closed window so the next click designs again.
    /// </summary>
    private void OnSolutionSummaryClosed(object sender, FormClosedEventArgs e)
    {
      btnDesign.Enabled = true;
      solnSummary = null;
    }

    /// <summary>
    /// Builds a fixed sample drive and shows its solutions. It uses 25 hp, 1750 motor rpm, driven
    /// 1000 rpm plus or minus 10 percent (900 to 1100), centre distance 30 inches plus or minus 10
    /// percent (27 to 33), 1.125 inch shafts and manual service factors of 1.3. The speed ratio is
    /// 1750 / 1000 = 1.75, and two desired cross sections are set. Only the first click solves it;
    /// later clicks show the stored result.
    /// </summary>
    private void btnDummyDesign_Click(object sender, System.EventArgs e)
    {
      // New Code for Loading In Default Drive Variables for use within Batch Process
      DriveProblemBase drvDefault = new DriveProblemBase(Program.ProgramSettings.displayunitscheme);
      if (Program.ProgramSettings.CheckUserLevel(UserFlags.DesignFlex)) {
        drvDefault.UseDynamicBalanceEquation = true;
        drvDefault.MaxRimSpeed = new Speed(6500, SpeedUnitType.FeetPerMin);
      }
      // Read in Default Parameters
      double dHP = 25, drivenRPM = 1000;
      double redRatio = 1.3;
      double driverRPM = 1750, motorRPM = 1750;
      double cDist = 30;

      Length dShaftDia = new Length((double)1.125, LengthUnitType.inch);
      Length dMaxDia = new Length((double)20, LengthUnitType.inch);
      Length dWidth = new Length((double)3, LengthUnitType.inch);
      Length driveShaftLen = new Length((double)0, LengthUnitType.inch);

      //Load all Default Values
 
      drvDefault.CD = new Length(cDist, LengthUnitType.inch);
      drvDefault.CDMax = new Length(cDist * (1 + (double)10 / 100.0), LengthUnitType.inch);
      drvDefault.CDMin = new Length(cDist * (1 - (double)10 / 100.0), LengthUnitType.inch);
      drvDefault.CDInputFlags = CDInputMethod.NomWithTol;
      drvDefault.CDTolNeg = 10;
      drvDefault.CDTolPos = 10;
      drvDefault.Description = "Drive Description";
      drvDefault.DNShaftDia = dShaftDia;
      drvDefault.DNMaxDia = dMaxDia;
      drvDefault.DNShaftLen = driveShaftLen;
      drvDefault.DnSpeedInputMethod = SpeedInputMethod.NomWithTol;
      drvDefault.DNWidth = dWidth;
      drvDefault.DriveID = "Drive 1";
      drvDefault.DrivenRPM = drivenRPM;
      drvDefault.DrivenRpmMax = drivenRPM * (1 + (10 / 100.0));
      drvDefault.DrivenRpmMin = drivenRPM * (1 - (10 / 100.0));
      drvDefault.DriverRPM = driverRPM;
      drvDefault.DRMaxDia = dMaxDia;
      drvDefault.DRShaftDia = dShaftDia;
      drvDefault.DRShaftLen = driveShaftLen;
      drvDefault.DRWidth = dWidth;
      drvDefault.EnergySavingsInput.DaysPerWk = 7;
      drvDefault.EnergySavingsInput.HrsPerDay = 8;
      drvDefault.EnergySavingsInput.WksPerYr = 52;
      drvDefault.myDEN.DaysPerWk = 7;
      drvDefault.myDEN.HrsPerDay = 8;
      drvDefault.myDEN.WksPerYr = 52;
      drvDefault.GBEfficiency = .88;
      drvDefault.GBRatio = 1;
      drvDefault.GBShaftDia = dShaftDia;
      drvDefault.GearBoxMfg = "Dodge";
      drvDefault.GearBoxModel = "GBModel";
      drvDefault.HP = new Load(dHP, LoadUnitType.hp);
      drvDefault.KnownBelt = false;
      drvDefault.KnownBeltLength = new BeltLen();
      drvDefault.KnownBeltPitch = dShaftDia;
      drvDefault.KnownBeltWidth = new BeltWidth();
      drvDefault.KnownDnSize = false;
      drvDefault.KnownDrSize = false;
      drvDefault.KnownXSect = new CrossSect();
      drvDefault.LowSpd_SF.ManualSF = redRatio;
      drvDefault.LowSpd_SF.ManualSelection = true;
      drvDefault.MotorEff = .92;
      drvDefault.MotorRPM = motorRPM;
      drvDefault.MotorStandards = ElectricMotorStandardType.Nema;
      drvDefault.myiCDInputFlags = CDInputMethod.NomWithTol;
      drvDefault.NemaFrame = "70T";
      drvDefault.NemaShaftDia = dShaftDia;
      drvDefault.NemaShaftLen = dShaftDia;
      drvDefault.PulleyMaterialsToConsider = PulleyFlags.Standard;
      drvDefault.SB_SF.ManualSF = redRatio;
      drvDefault.SB_SF.ManualSelection = true;
      drvDefault.SpeedDown = false;
      drvDefault.SpeedRatio = motorRPM / drivenRPM;
      drvDefault.SpeedRatioTolNeg = 10;
      drvDefault.SpeedRatioTolPos = 10;
      drvDefault.SpeedUp = false;
      drvDefault.UseDefaultFrameSize = true;
      drvDefault.UseGearBox = false;
      drvDefault.VB_SF.ManualSF = redRatio;
      drvDefault.VB_SF.ManualSelection = true;
      CrossSect pl;
      pl = new CrossSect();
      pl.Name = "8M";
      pl.ProdLine = new ProductLine("Poly Chain GT2");
      pl.ProdLine.Type = BeltType.Sync;
      pl.ProdLine.ProductMarket = "North America";
      drvDefault.DesiredCrossSections.Add(pl);
      pl = new CrossSect();
      pl.Name = "5V";
      pl.ProdLine = new ProductLine("Super HC");
      pl.ProdLine.Type = BeltType.V;
      pl.ProdLine.ProductMarket = "North America";
      drvDefault.DesiredCrossSections.Add(pl);

      if (this.solution == null) {
        this.solution = ProcessProblem(new DrivePropertyManager(drvDefault), DesignTypeFlags.NewDesign);
      }
      FormTools.ShowDialog(new SolutionSummary(this.solution, drvDefault, this.mySurvey, false), this, Modality.NonModal);
    }

    /// <summary>
    /// Clears the drive's selected solution list before solving, so the run starts with no
    /// selections, then hands the manager to Program.ProcessProblem.
    /// </summary>
    private DSProblemSolution ProcessProblem(DrivePropertyManager drive, DesignTypeFlags designType)
    {
      drive.DriveProblem.SelectedSolutions = new List<int>();
      return Program.ProcessProblem(drive, designType);
    }

    #endregion

    private void menuToolsOptions_Click(object sender, System.EventArgs e)
    {
      menuToolsOptionsClick();
    }

    /// <summary>
    /// After the Options dialog every open input window reapplies the settings with a reset, then
    /// this window checks whether the product market changed.
    /// </summary>
    private void menuToolsOptionsClick()
    {
      FormTools.ShowDialog(new Options(), this);
      foreach (System.Windows.Forms.Form form in Application.OpenForms)
      {
        DriveInput di = form as DriveInput;
        if (Util.IsNotNull(di))
        {
          di.ApplyProgramSettings(true);
        }
      }

      SetProductMarket();
    }

    /// <summary>
    /// Acts only when the settings' market differs from the current user's. The user is updated in
    /// memory, and in the users file when found there. The belt database is then reloaded for that
    /// market, and the form is refreshed and cleared, starting a new survey.
    /// </summary>
    private void SetProductMarket()
    {
      if (Program.ProgramSettings.ProductMarket != Program.CurrentUser.ProductMarket)
      {
        // Update the current user
        Program.CurrentUser.ProductMarket = Program.ProgramSettings.ProductMarket;
        clsUserCollection users = new clsUserCollection();
        users.LoadUsers(Program.RootUserConfigPath + "Main.dfu");
        if (users.SetCurrent(Program.CurrentUser))
        {
          users.CurrentUser.ProductMarket = Program.ProgramSettings.ProductMarket;
          users.SaveUsers(Program.RootUserConfigPath + "Main.dfu");
        }
        // Reload the database for the new PM
        Program.LoadBeltDB(Program.CurrentUser.ProductMarket);
        beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
        UpdateAllControls();
        UpdateControlLabels();
        ClearForm();
      }
    }

    /// <summary>
    /// Opens a separate input window offset 20 pixels right and down from this one.
    /// </summary>
    private void mnuNewDrive_Click(object sender, System.EventArgs e)
    {
      // Now we open an entirely new instance of the program
      Program.NewDriveForm(new System.Drawing.Point(this.Location.X + 20, this.Location.Y + 20));
    }

    /// <summary>
    /// Shows the drive name as the title and hooks the notes text box. It then wraps each inertia
    /// unit combo in an InertiaUnitsCombo and fills the units and values from driveMgr.
    /// </summary>
    private void InitializeControls()
    {
      bIsInUpdate = false;
      txtAppTitle.Visible = true;
      label1.Visible = false;
      txtAppTitle.Text = driveMgr.DriveProblem.DriveID;

      txtNotes.LostFocus += new EventHandler(this.Control_LostFocus);

      // The fields are replaced by wrappers, and the casts to InertiaUnitsCombo in the rest of the
      // form rely on this; the handlers just below are attached to the wrappers.
      comboMotorInertiaUnits = new Midelor.Controls.InertiaUnitsCombo(comboMotorInertiaUnits);
      comboGBInertiaUnits = new Midelor.Controls.InertiaUnitsCombo(comboGBInertiaUnits);
      comboLoadInertiaUnits = new Midelor.Controls.InertiaUnitsCombo(comboLoadInertiaUnits);

      comboMotorInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboMotorInertiaUnits_SelectedIndexChanged);
      comboGBInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboGBInertiaUnits_SelectedIndexChanged);
      comboLoadInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboLoadInertiaUnits_SelectionChangeCommitted);

      comboMotorInertiaUnits.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboMotorInertiaUnits.AutoCompleteMode = AutoCompleteMode.Suggest;
      comboMotorInertiaUnits.DropDownStyle = ComboBoxStyle.DropDownList;

      comboGBInertiaUnits.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboGBInertiaUnits.AutoCompleteMode = AutoCompleteMode.Suggest;
      comboGBInertiaUnits.DropDownStyle = ComboBoxStyle.DropDownList;

      comboLoadInertiaUnits.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboLoadInertiaUnits.AutoCompleteMode = AutoCompleteMode.Suggest;
      comboLoadInertiaUnits.DropDownStyle = ComboBoxStyle.DropDownList;

      ((InertiaUnitsCombo)comboMotorInertiaUnits).InitializeList();
      ((InertiaUnitsCombo)comboGBInertiaUnits).InitializeList();
      ((InertiaUnitsCombo)comboLoadInertiaUnits).InitializeList();

      ((InertiaUnitsCombo)comboMotorInertiaUnits).SetSelectedValue(driveMgr.MotorInertia.Units);
      ((InertiaUnitsCombo)comboGBInertiaUnits).SetSelectedValue(driveMgr.GBInertia.Units);
      ((InertiaUnitsCombo)comboLoadInertiaUnits).SetSelectedValue(driveMgr.LoadInertia.Units);


      // Inertia values are shown with their own ToString formatting.
      textGBInertia.Text = driveMgr.GBInertia.ToString();
      textMotorInertia.Text = driveMgr.MotorInertia.ToString();
      txtLoadInertia.Text = driveMgr.LoadInertia.ToString();
    }

    #region /* Events */

    /// <summary>
    /// Wires a text box to the drive. With dynamicUpdate every text change is written, otherwise
    /// only leaving the box writes. Without a validation handler invalid text is fixed when leaving
    /// the box.
    /// </summary>
    private void HookupTextBoxEvents(TextBox txtBox, bool clearUnspecifiedOnFocus, System.ComponentModel.CancelEventHandler validationHandler, bool dynamicUpdate)
    {
      if (clearUnspecifiedOnFocus) FormTools.Synchronization.ClearUnspecifiedOnFocus(txtBox);
      if (IsNotNull(validationHandler)) {
        FormTools.Validation.SetValidation(txtBox, validationHandler);
      } else {
        FormTools.Synchronization.FixInvalidTextOnLeave(txtBox);
      }

      if (dynamicUpdate) {
        txtBox.TextChanged += new System.EventHandler(this.Control_TextChanged);
      } else {
        txtBox.LostFocus += new System.EventHandler(this.Control_LostFocus);
      }
    }

    /// <summary>
    /// Same wiring for a combo; in dynamic mode both text and selection changes write to the drive.
    /// </summary>
    private void HookupComboBoxEvents(ComboBox combo, System.ComponentModel.CancelEventHandler validationHandler, bool dynamicUpdate)
    {
      if (IsNotNull(validationHandler)) FormTools.Validation.SetValidation(combo, validationHandler);
      if (dynamicUpdate) {
        combo.TextChanged += new System.EventHandler(this.Control_TextChanged);
        combo.SelectedIndexChanged += new System.EventHandler(this.Control_TextChanged);
      } else {
        combo.LostFocus += new System.EventHandler(this.Control_LostFocus);
      }
    }

    private void Control_LostFocus(object sender, System.EventArgs e)
    {
      UpdateDriveFromControl(sender as Control);
    }

    private void Control_TextChanged(object sender, System.EventArgs e)
    {
      UpdateDriveFromControl(sender as Control);
    }

    /// <summary>
    /// Writes an edited control back into the drive; only the notes text box is handled. It does
    /// nothing while a drive is loading or while it is already running. It remembers the control so
    /// the refresh helpers do not overwrite it while focused.
    /// </summary>
    private void UpdateDriveFromControl(Control ctrl)
    {
      if (isLoadingFromDrive == true) {
        return;
      }
      if (bControlInUpdate == true) {
        return;
      }
      bControlInUpdate = true;
      mostRecentlyEditedControl = ctrl;

      // Drive Name
      if (ctrl.Name == "txtNotes" && txtNotes.Modified) {
        // Each edit of the text appends a new dated note. The NoneEntered placeholder is stored as
        // an empty note, not as its own text.
        txtNotes.Modified = false;
        if (txtNotes.Text.Equals(SharedResources.NoneEntered)) {
          driveMgr.Notes.Add(new DriveNote("", DateTime.Now.ToString()));
        }
        else {
          driveMgr.Notes.Add(new DriveNote(txtNotes.Text, DateTime.Now.ToString()));
        }
        // Marks the drive modified in the Notes category.
        driveMgr.OnModified(DriveChangeCategory.Notes);
      }

      bControlInUpdate = false;
    }



    /// <summary>
    /// Only change events carrying DriveModifiedEventArgs are acted on. A driver or driven pulley
    /// change recomputes the centre distance and marks CD and speed changed on the same args
    /// object; a notes change refreshes the note controls.
    /// </summary>
    private void OnDriveManagerChanged(object sender, System.EventArgs e)
    {
      DriveModifiedEventArgs args = e as DriveModifiedEventArgs;
      if (IsNotNull(args)) {
        if ((args.Category & (DriveChangeCategory.DR | DriveChangeCategory.DN)) != 0) {
          // In pulleyBox1.UpdateControl, cdmin and cd are being changed in order
          // to reduce general belt length.  Any change to the pulleys must trigger
          // the cd update.
          UpdateCalculatedCD();
          args.Category |= (DriveChangeCategory.CD | DriveChangeCategory.Speed);
        }
        if ((args.Category & DriveChangeCategory.Notes) != 0) {
          UpdateControlsNotes();
        }
      }
    }

    /// <summary>
    /// Finds the centre distance for a known belt. It only runs when a belt length above zero and
    /// both pulley sizes are known and the belt is not a Cog_Belt. It solves a FindCD problem,
    /// converts the first solution's distance from inches to the drive's CD units and sets a 10
    /// percent tolerance. With no solution it flags the failure and uses 0 with no tolerance.
    /// </summary>
    private void UpdateCalculatedCD()
    {
      driveMgr.bCDCalcFailed = false;
      if (driveMgr.KnownBelt && driveMgr.KnownBeltLength.Len.Value > 0.0 && driveMgr.KnownBeltCategory != BeltType.Cog_Belt && driveMgr.KnownDrSize && driveMgr.KnownDnSize) {
        WWDFService.DSProblemSolution dsProblemSolution = new WWDFService.DSProblemSolution();
        // The low speed service factor is replaced before the problem row is built, so the row
        // built next carries it: the deflection distance with TableSF -1 when one is set,
        // otherwise 0 and 0.
        if (Program.ProgramSettings.StandardDeflectionDistance > 0) {
          driveMgr.LowSpd_SF = new ServiceFactor(Program.ProgramSettings.StandardDeflectionDistance);
          driveMgr.LowSpd_SF.TableSF = -1;
        } else {
          driveMgr.LowSpd_SF = new ServiceFactor(0);
          driveMgr.LowSpd_SF.TableSF = 0;
        }
        driveMgr.AddProblemRow(dsProblemSolution.DriveProblems, dsProblemSolution.ProblemProductLines, DesignTypeFlags.FindCD);
        Program.GetDataBaseAccessor().ProcessProblem(dsProblemSolution);
        double cdval = 0.0;
        LengthUnitType displayUnits = driveMgr.CD.Units;
        double tol = 0.0;
        if (dsProblemSolution.DriveSolutions.Count > 0) {
          cdval = LengthConverter.Convert(dsProblemSolution.DriveSolutions[0].dActualCenterDistance, LengthUnitType.inch, displayUnits);
          tol = 10.0;
        } else {
          driveMgr.bCDCalcFailed = true;
        }
        // Fields change only when the value differs. A solved 30 inch distance shown in
        // millimetres gives 762, with 685.8 to 838.2 as minimum and maximum.
        if (driveMgr.CD.Value != cdval) {
          driveMgr.CD.Value = cdval;
          driveMgr.DriveProblem.CDTolNeg = tol;
          driveMgr.DriveProblem.CDTolPos = tol;
          driveMgr.CDMin.Value = cdval * (1 - driveMgr.CDTolNeg / 100.0);
          driveMgr.CDMax.Value = cdval * (1 + driveMgr.CDTolPos / 100.0);
          this.driveInfo1.UpdateControl();
        }
      }
    }

    /// <summary>
    /// Relabels every control and menu from the resources for the current UI culture, sets the
    /// menus each user level may see, shows the new-version or expiry link, and rebuilds the
    /// language menu.
    /// </summary>
    private void UpdateControlLabels()
    {
      ChangeAppTitle();
      btnDesign.Text = SharedResources.DriveInput_btnDesign;
      UnitsmenuItem.Text = SharedResources.DriveDetail_UnitsOfMeasure;
      // Pricing menus are hidden for users with the UseListCost flag.
      mnuPricing.Visible = !Program.ProgramSettings.CheckUserLevel(UserFlags.UseListCost);
      mnuEditPricing.Visible = !Program.ProgramSettings.CheckUserLevel(UserFlags.UseListCost);
      txtAppTitle.Text = driveMgr.DriveProblem.DriveID;

      mnuChangeUser.Text = SharedResources.ChangeUser;

      menuChangeProxyInfo.Visible   = !Program.SkipUserRegistration;
      menuChangeProxyInfo.Text      = SharedResources.Menu_Registration;
      btnClear.Text = SharedResources.Clear;
      btnClear.BackColor = Color.Red;
      btnClear.ForeColor = Color.White;
      mnuClearForm.Text = SharedResources.Clear;
      mnuContactInfo.Text = SharedResources.ContactInfo;
      mnuContactUs.Text = SharedResources.ContactUs;
      mnuDriveOptions.Text = SharedResources.DriveOptions;
      mnuExit.Text = SharedResources.Exit;
      // Branding supplies the website menu text when its OEMWebSite string exists.
      if (OemBrandingResources.BrandingFileExists && OemBrandingResources.GetString("OEMWebSite") != null) {
        mnuMidelorWeb.Text = OemBrandingResources.GetString("OEMWebSite");
      } else {
        mnuMidelorWeb.Text = SharedResources.MidelorOnWeb;
      }
      mnuHelp.Text = SharedResources.Help;
      mnuHelpLicense.Text = SharedResources.FrmAbout_ViewLicense;
      mnuHelpChgLog.Text = SharedResources.ChangeLog;
      mnuHelpAbout.Text = String.Format(SharedResources.About_Title, Program.Name) ;
      mnuHelpContents.Text = SharedResources.Contents;
      mnuItemLanguages.Text = SharedResources.Language;
      mnuNew.Text = SharedResources.New;
      mnuNewDrive.Text = SharedResources.Drive;
      mnuNewSurvey.Text = SharedResources.DriveSurvey;
      mnuNotes.Text = SharedResources.DriveConditions;
      mnuOpen.Text = SharedResources.Open;
      mnuOpenDrive.Text = SharedResources.Drive;
      mnuOpenSurvey.Text = SharedResources.DriveSurvey;
      mnuPricing.Text = SharedResources.PricingTables;
      mnuProperties.Text = SharedResources.Properties;
      mnuTools.Text = SharedResources.Tools;
      mnuToolsOptions.Text = SharedResources.Options;
      mnuVideos.Text = SharedResources.MidelorVideoLibrary;
      this.menuCopyDrive.Text = SharedResources.Copy;
      this.menuDeleteDrive.Text = SharedResources.Delete;
      this.menuFile.Text = SharedResources.File;
      mnuSave.Text = SharedResources.Save;
      mnuEditPricing.Text = SharedResources.EditPricing;
      this.menuSaveDrive.Text = SharedResources.Save;
      label1.Text = SharedResources.ContactEdit_label1;

      bool newVersion = false;
      // Any exception from the version check is dropped, leaving newVersion false so the link can
      // only show the expiry warning.
      try {
        if (!Program.SuppressUpdateCheck) {
          newVersion = Program.NewVersionAvailable;
        }
      } catch (System.Exception ex) {
        ex.Data.Clear();
      }
      if (newVersion || Program.expiresSoon) {
        // The link text is the newer-version line, if any, then the expiry warning with the day
        // count and the expiry date.
        lnkNewVersion.Text = newVersion ? SharedResources.About_labelNewerVersion + "\n" : "";
        if (Program.expiresSoon) {
          lnkNewVersion.Text += string.Format(SharedResources.DbExpireWarning, Program.daysToExpire) + "\n";
          lnkNewVersion.Text += SharedResources.About_labelExp + " " + Program.GetDataBaseAccessor().GetExpireDate();
        }
        lnkNewVersion.Visible = true;
      } else {
        lnkNewVersion.Visible = false;
      }


      menuSOLNERABatch.Visible = Program.ProgramSettings.CheckUserLevel(UserFlags.BrateTiaBatchMode);

      // The survey open and new items stay hidden for every user.
      mnuOpenSurvey.Visible = false;
      mnuNewSurvey.Visible = false;


      // The batch menu shows for SimulinkExcel or LimitedMode users; menuBatch_Click then picks
      // the Excel batch or the Batch Processor by the same SimulinkExcel check.
      menuBatch.Visible = false;
      if (Program.ProgramSettings.CheckUserLevel(UserFlags.SimulinkExcel)) {
        menuBatch.Visible = true;
      } else if (Program.ProgramSettings.CheckUserLevel(UserFlags.LimitedMode)) {
        menuBatch.Visible = true;
      } 

      LoadLanguageResources();
    }

    /// <summary>
    /// Refreshes every child control from the manager with its change notifications suspended, so
    /// child writes do not cascade. It also defaults the power cost from the user, sets the inertia
    /// units to the display scheme's, and names the unit schemes in the current language.
    /// </summary>
    private void UpdateAllControls()
    {
      if (bIsInUpdate == true) {
        return;
      }
      bIsInUpdate = true;
      driveMgr.SuspendChangeNotifications(DriveChangeCaller.All);

      this.beltSelection1.UpdateControl();
      motorControl1.SetLanguage();
      if (driveInfo1.bnocall == false) {
        driveInfo1.UpdateControl();
      }
      this.pulleyBox1.UpdateControl(isKnownDrive);
      // The diagnostics box shows only for DiagDump users with a known belt; otherwise it is
      // unchecked and dumping is turned off.
      if ((Program.ProgramSettings.UserType & UserFlags.DiagDump) != 0 && this.driveMgr.KnownBelt) {
        checkBoxDiagDump.Visible = true;
      } else {
        checkBoxDiagDump.Visible = false;
        checkBoxDiagDump.Checked = false;
        this.driveMgr.DumpDiagnostices = false;
      }
      // A power cost of zero is taken from the current user's energy usage.
      if(IsNotNull(Program.CurrentUser) && this.driveMgr.DriveProblem.myDEN.dPowerCost == 0) {
        this.driveMgr.DriveProblem.myDEN.dPowerCost = Program.CurrentUser.EnergyUsage;
      }
      driveMgr.MotorInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
      ((InertiaUnitsCombo)comboMotorInertiaUnits).SetSelectedValue(driveMgr.MotorInertia.Units);
      driveMgr.LoadInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
      ((InertiaUnitsCombo)comboLoadInertiaUnits).SetSelectedValue(driveMgr.LoadInertia.Units);
      driveMgr.GBInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
      ((InertiaUnitsCombo)comboGBInertiaUnits).SetSelectedValue(driveMgr.GBInertia.Units);
      textGBInertia.Text = driveMgr.GBInertia.ToString();
      textMotorInertia.Text = driveMgr.MotorInertia.ToString();
      txtLoadInertia.Text = driveMgr.LoadInertia.ToString();

      // US and metric schemes are renamed to the current language's names so the scheme combo,
      // which matches by name, can find the display scheme.
      for(int index=0; index < Program.ProgramSettings.UnitSchemes.Schemes.Count; index++) {
        UnitScheme scheme = new UnitScheme(Program.ProgramSettings.UnitSchemes.Schemes[index]);
        if(scheme.IsUnitSchemeUS()) {
          scheme.Name = SharedResources.UnitScheme_USCustomary;
          Program.ProgramSettings.UnitSchemes.Schemes[index].Name = SharedResources.UnitScheme_USCustomary;
        }
        if(scheme.IsUnitSchemeMetric()) {
          scheme.Name = SharedResources.UnitScheme_SI;
          Program.ProgramSettings.UnitSchemes.Schemes[index].Name = SharedResources.UnitScheme_SI;
        }
      }
      if(Program.ProgramSettings.displayunitscheme.IsUnitSchemeUS()) {
        Program.ProgramSettings.displayunitscheme.Name = SharedResources.UnitScheme_USCustomary;
        
      }
      if(Program.ProgramSettings.displayunitscheme.IsUnitSchemeMetric()) {
        Program.ProgramSettings.displayunitscheme.Name = SharedResources.UnitScheme_SI;
      }
      UpdateUnitSchemeCombo();
      // Only PA-level users get the market picker filled and shown.
      if (Program.IsPALevelUser) {
        cboProductMarket.Initialize(typeof(Midelor.Shared.ProductMarkets), "", new Shared.ProductMarketConverter());
        this.cboProductMarket.SetSelectedValue((int)Program.ProgramSettings.ProductMarket);
      }
      cboProductMarket.Visible = Program.IsPALevelUser;
      // The guard is released before notifications resume, so an event raised by the resume may
      // refresh again.
      bIsInUpdate = false;
      driveMgr.ResumeChangeNotifications(DriveChangeCaller.All);
    }

    /// <summary>
    /// Rebuilds the scheme combo from the scheme names and selects the display scheme by name; when
    /// no name matches, IndexOf gives -1 and nothing is selected.
    /// </summary>
    private void UpdateUnitSchemeCombo()
    {
      // Update Schemes
      cboSelectedScheme.Items.Clear();
      for(int index=0; index < Program.ProgramSettings.UnitSchemes.Schemes.Count; index++) {
        UnitScheme scheme = new UnitScheme(Program.ProgramSettings.UnitSchemes.Schemes[index]);
         cboSelectedScheme.Items.Add(scheme.Name);
      }
      cboSelectedScheme.SelectedIndex = cboSelectedScheme.Items.IndexOf(Program.ProgramSettings.displayunitscheme.Name);
    }

    private void UpdateControl(Control ctrl, string value)
    {
      // The control the user last edited is not overwritten while it still has focus; any other
      // control, or that one once unfocused, gets the value.
      if(mostRecentlyEditedControl != ctrl || ctrl.Focused == false) {
        ctrl.Text = value;
      }
    }

    private void UpdateControlFromDouble(Control ctrl, double value, int precision)
    {
      // Zero shows as unspecified by default.
      UpdateControlFromDouble(ctrl, value, precision, true);
    }

    private void UpdateControlFromDouble(Control ctrl, double value, int precision, bool showZeroAsUnspecified)
    {
      if(mostRecentlyEditedControl != ctrl || ctrl.Focused == false) {
        FormTools.Synchronization.UpdateControlFromDouble(ctrl, value, precision, showZeroAsUnspecified);
      }
    }

    private void UpdateLengthTextBox(TextBox txtBox, Length len)
    {
      if(mostRecentlyEditedControl != txtBox || txtBox.Focused == false) {
        FormTools.Synchronization.GetLength(len, txtBox);
      }
    }

    private void UpdateLengthUnitsCombo(ComboBox combo, Length len)
    {
      if(mostRecentlyEditedControl != combo || combo.Focused == false) {
        FormTools.Synchronization.GetLengthUnits(len, combo);
      }
    }


    /// <summary>
    /// Opens the vendor website: a regional site for a pt-BR UI culture, the general site
    /// otherwise, and the branding site instead when it is longer than 3 characters.
    /// </summary>
    private void menuMidelorWebsite_Click(object sender, System.EventArgs e)
    {
      string Website = null;
      if ("pt-BR" == CultureInfo.CurrentUICulture.ToString()) {
        Website = "http://www.vendor-br.example";
      } else {
        Website = "http://www.vendor.example";
      }
      if (OemBrandingResources.BrandingFileExists) {
        string OEMWebSite = OemBrandingResources.GetString("OEMWebSite");
        if (OEMWebSite != null && OEMWebSite.Length>3) {
          Website = OEMWebSite;
        }
      }
      OpenAddress(Website);
    }

    /// <summary>
    /// Opens a web or mailto address with the desktop's handler. Mono's shell execute finds
    /// xdg-open but then gives up on an address (Win32Exception), so there xdg-open is started.
    /// </summary>
    internal static void OpenAddress(string address)
    {
      try {
        System.Diagnostics.Process.Start(address);
      } catch (System.ComponentModel.Win32Exception) when (Type.GetType("Mono.Runtime") != null) {
        System.Diagnostics.Process.Start("xdg-open", "\"" + address + "\"");
      }
    }

    /// <summary>
    /// Downloads the license text through the current user's proxy and shows it as RTF; any failure
    /// appears as an error message.
    /// </summary>
    private void mnuHelpLicense_Click(object sender, System.EventArgs e)
    {
      try {
        Updater updater = new Updater();
        string licenseText = updater.GetLicenseRaw(Program.ProgramName, Program.CurrentUser.ProxyInfo.ToWebProxy());
        RtfViewerForm rtfViewerForm = new RtfViewerForm(System.Text.Encoding.UTF8.GetBytes(licenseText), SharedResources.FrmAbout_ViewLicense, RichTextBoxStreamType.RichText);
        rtfViewerForm.SetLanguage();
        rtfViewerForm.ShowDialog();
      } catch (System.Exception ex) {
        MessageBox.Show(ex.Message, "Error");
      }
    }

    /// <summary>
    /// Same as the license item, for the change log text.
    /// </summary>
    private void mnuHelpChgLog_Click(object sender, System.EventArgs e)
    {
      try {
        Updater updater = new Updater();
        string chgLogText = updater.GetUpdateDetailRaw(Program.ProgramName, Program.CurrentUser.ProxyInfo.ToWebProxy());
        RtfViewerForm rtfViewerForm = new RtfViewerForm(System.Text.Encoding.UTF8.GetBytes(chgLogText), SharedResources.ChangeLog, RichTextBoxStreamType.RichText);
        rtfViewerForm.SetLanguage();
        rtfViewerForm.ShowDialog();
      } catch (System.Exception ex) {
        MessageBox.Show(ex.Message, "Error");
      }
    }

    /// <summary>
    /// The Properties item shows the survey's information window.
    /// </summary>
    private void menuItem3_Click(object sender, System.EventArgs e)
    {
      SurveyInfo info = new SurveyInfo(this.mySurvey);
      FormTools.Show(info, this, true);
    }

    /// <summary>
    /// Shows the user dialog with the current user preselected. Abort shuts the program down, and
    /// the users file is saved only when the collection changed. Then the collection's current user
    /// is applied without pickedInDialog, so the drive keeps its units.
    /// </summary>
    private void menuChangeUser_Click(object sender, System.EventArgs e)
    {
      clsUserCollection users = new clsUserCollection();
      users.LoadUsers(Program.RootUserConfigPath + "Main.dfu");
      if (FormTools.ShowDialog(new FrmUserMain(users, Program.CurrentUser, Program.ProgramSettings.CheckUserLevel(UserFlags.UseListCost), Program.IsPALevelUser) { PricingSchemeCollection = Program.ProgramSettings.PricingSchemes }, this) == DialogResult.Abort) {
        Program.ShutProgramDown();
      }
      if (users.Modified) {
        users.SaveUsers(Program.RootUserConfigPath + "Main.dfu");
      }
      SetCurrentUser(users.CurrentUser);
    }

    /// <summary>
    /// Rebuilds the Language menu, replacing the designer's placeholder items. When languages are
    /// not shown only English is listed. A culture is checked only when it equals the current UI
    /// culture exactly, so an "en" item is not checked under "en-US".
    /// </summary>
    private void LoadLanguageResources()
    {
      // Set Language Menu
      this.mnuItemLanguages.MenuItems.Clear();
      if (Program.ProgramSettings.ShowLanguages) {
        cultures = Program.ProgramSettings.GetAvailableLanguages(Program.AppPath);
      } else {
        cultures.Clear();
        cultures.Add(new System.Globalization.CultureInfo("en"));
      }

      foreach (CultureInfo ci in cultures) {
        MenuItem mi = this.mnuItemLanguages.MenuItems.Add(ci.NativeName);
        mi.Tag = ci;
        mi.RadioCheck = true;

        mi.Checked = ci.Equals(System.Globalization.CultureInfo.CurrentUICulture);
        mi.Click += new EventHandler(this.LanguageMenuItem_Click);
      }
    }

    /// <summary>
    /// Applies the branded icon and makes sure there is a user; without one the window closes and
    /// the program shuts down.
    /// </summary>
    private void DriveInput_Load(object sender, System.EventArgs e)
    {
      System.Drawing.Icon ProgramIcon = OemBrandingResources.ProgramIcon;
      if (Util.IsNotNull(ProgramIcon)) { this.Icon = ProgramIcon; }
      if (RegisterUser() == false) {
        Close();
        Program.ShutProgramDown();
      }
      FormTools.AddEventHandlers(this);
      // Set after the handlers are installed so the changes made during setup do not count as
      // unsaved edits.
      driveMgr.DriveProblem.Modified = false; // post event handler installation
    }

    #endregion

    private void menuClearForm_Click(object sender, System.EventArgs e)
    {
      ClearForm();
    }

    /// <summary>
    /// Clears the current drive in the display units and puts it into a new survey under a fresh
    /// design number. It also resets the known-belt state, clears the child controls and refreshes.
    /// The drive is marked unmodified last, so the clear itself is not an unsaved change.
    /// </summary>
    private void ClearForm()
    {
      this.mySurvey = new Survey();
      driveMgr.DriveProblem.ClearDrive(Program.ProgramSettings.displayunitscheme);
      if (Program.ProgramSettings.CheckUserLevel(UserFlags.DesignFlex)) {
        driveMgr.DriveProblem.UseDynamicBalanceEquation = true;
      }
      driveMgr.bCDCalcFailed = false;
      driveMgr.DriveProblem.DriveID = string.Format(SharedResources.Design_n, Program.GetDesignNo());
      mySurvey.AddDrive(driveMgr.DriveProblem);
      isKnownDrive = false;

      beltSelection1.ClearControl();
      motorControl1.ClearControl();
      driveInfo1.ClearControl();
      pulleyBox1.ClearControl();

      UpdateAllControls();
      txtAppTitle.Text = driveMgr.DriveProblem.DriveID;
      driveMgr.DriveProblem.Modified = false;
    }

    /// <summary>
    /// Re-resolves every drive's belt sections against the loaded database. A section named
    /// "Unknown" or with no name is replaced by every section of its line, or none if the line is
    /// missing. A named section is kept only when found. A known section not found is reset, with a
    /// message to the user.
    /// </summary>
    private void CleanupInvalidProducts()
    {
      foreach (DriveProblemBase drive in this.mySurvey.DriveList) {
        List<CrossSect> desiredSects = new List<CrossSect>();
        foreach (CrossSect cs in drive.DesiredCrossSections) {
          if (cs.Name.Equals("Unknown") || cs.Name.Length == 0) {
            desiredSects.AddRange(Program.BeltData.FindPL(cs.ProdLine.Name)?.XSectList ?? new List<CrossSect>());
          } else {
            CrossSect sect = null;
            sect = Program.BeltData.FindCrossSect(cs.ProdLine.Name, cs.Name);
            if (Util.IsNotNull(sect)) {
              desiredSects.Add(sect);
            }
          }
          drive.DesiredCrossSections = desiredSects;
        }
        CrossSect knownSect = null;
        // A known section with an empty name is left as it is.
        if (drive.KnownXSect.Name.Length > 0) {
          knownSect = Program.BeltData.FindCrossSect(drive.KnownXSect.ProdLine.Name, drive.KnownXSect.Name);
          if (knownSect == null) {
            drive.KnownXSect = new CrossSect();
            MessageBox.Show("Belt cross section name or belt product line name no longer found, please check a new belt line and cross section before redesigning");
          } else {
            drive.KnownXSect = knownSect;
          }
        }
      }
    }

    private void menuOpenDrive_Click(object sender, System.EventArgs e)
    {
      // A null result from the open dialog reaches ShowSurvey, which then leaves the form
      // unchanged.
      Survey newSurvey = FileManager.OpenSurvey(FileManager.DocumentFolder, false);
      ShowSurvey(newSurvey);
    }

    /// <summary>
    /// Builds the About box from the database accessor's versions, the site and install codes and
    /// the current user. Branding supplies the contact text and a 115 by 68 image and hides the
    /// email link. AboutFormReady fills the extra items once the sections exist.
    /// </summary>
    private void menuHelpAbout_Click(object sender, System.EventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      Midelor.WWDFService.DFDataBaseAccessor db = Program.GetDataBaseAccessor();
      System.Version exeVersion = new System.Version(db.GetEXEFullVersion());
      System.Version[] versions = new System.Version[] { new System.Version(db.GetDLLVersion()), new System.Version(db.GetDBVersion()) };

      Midelor.Shared.Security.Security security = new Midelor.Shared.Security.Security();
      security.SiteKey = Program.ProgramSettings.SiteCode;
      security.InstallCode = Program.ProgramSettings.InstallCode;
      security.EmailAddress = Program.CurrentUser.ContactInfo.RegistrationEmailAddress;

      //Populate About Form
      AboutForm frm = new AboutForm(Program.ProgramName, exeVersion, versions,
                                      Program.CurrentUser, security, Program.CurrentUser.ProxyInfo, Program.Name);
      if (OemBrandingResources.BrandingFileExists) {
        frm.Address = OemBrandingResources.GetString("About_labelContactInfo");
        frm.Bug = FormTools.AutoSizeBitmap(((System.Drawing.Bitmap)(OemBrandingResources.GetObject("OEMBug"))), new Size(115, 68));
        frm.EmailLinkVisible = false;
      }
      frm.DisplayReady += AboutFormReady;
      FormTools.ShowDialog(frm, this);
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// Adds the user data path and fills the user level, the market and culture after the version,
    /// and the expiry date. Sections are looked up by their localized titles, so the titles used
    /// here must match those of AboutForm; missing items are skipped.
    /// </summary>
    void AboutFormReady(AboutSectionCollection sections, EventArgs e)
    {
      sections[SharedResources.FrmAbout_UserInfo].AddAboutItem(SharedResources.FrmAbout_UserPath, Program.DataPath, null, null);

      AboutItem item = sections[SharedResources.FrmAbout_UserInfo].FindAboutItem_ByLabel(SharedResources.FrmAbout_UserLevel);
      if (item != null) item.Description = Program.UserString();

      item = sections[SharedResources.FrmAbout_Info].FindAboutItem_ByLabel(SharedResources.About_labelVersion);
      if (item != null) item.Description += " " + SharedResources.GetEnumString(Program.ProgramSettings.ProductMarket) + " (" + System.Globalization.CultureInfo.CurrentCulture.DisplayName + ")";

      item = sections[SharedResources.FrmAbout_Info].FindAboutItem_ByLabel(SharedResources.About_labelExp);
      if (item != null) item.Description = Program.GetDataBaseAccessor().GetExpireDate();
    }

    private void menuPricing_Click(object sender, System.EventArgs e)
    {
      FormTools.ShowDialog(new EditPricingScheme(), this);
    }

    /// <summary>
    /// Switches the UI language for all input windows. The prefix of Design_n before "{0}" is taken
    /// in the old language first. Drives whose name contains it are renamed with the new format: if
    /// the format were "Design {0}", "Design 2" would keep "2" and be reformatted in the new
    /// language. Each window then relabels itself.
    /// </summary>
    private void LanguageMenuItem_Click(object sender, System.EventArgs e)
    {
      MenuItem menu = (MenuItem)sender;
      string defaultName = SharedResources.Design_n;
      defaultName = defaultName.Substring(0, defaultName.IndexOf("{0}"));

      // Radio behaviour by hand: every sibling is unchecked, then the chosen item is checked.
      foreach (object o in menu.Parent.MenuItems) {
        ((MenuItem)o).Checked = false;
      }
      menu.Checked = true;

      // Only the current thread's UI culture changes; the LCID is stored so the setting can be
      // kept.
      Thread.CurrentThread.CurrentUICulture = (CultureInfo)menu.Tag;
      Program.ProgramSettings.CultureID = ((CultureInfo)menu.Tag).LCID;

      foreach (System.Windows.Forms.Form frm in Application.OpenForms) {
        DriveInput di = frm as DriveInput;
        if (Util.IsNotNull(di)) {
          if (di.driveMgr.DriveID.Contains(defaultName)) {
            di.driveMgr.DriveID = String.Format(SharedResources.Design_n, di.driveMgr.DriveID.Substring(defaultName.Length));
          }
          di.OnChangeLanguage();
        }
      }
    }

    /// <summary>
    /// Relabels this window in the new language, with the loading flag set while lists and labels
    /// are rebuilt so their events are not written into the drive.
    /// </summary>
    public void OnChangeLanguage()
    {
      this.isLoadingFromDrive = true;
      Program.ProgramSettings.ResetCategories();
      beltSelection1.PopulateBeltLines(true, true, true, true);
      beltSelection1.SetLanguage();
      pulleyBox1.SetLanguage();
      driveInfo1.SetLanguage();
      motorControl1.SetLanguage();

      // The note boxes already exist here, so CreateNoteList only relabels them.
      CreateNoteList();
      this.isLoadingFromDrive = false;
      // The product line link is rebuilt from the line name kept in AccessibleDescription.
      if (linkPlInfo.Visible) {
        linkPlInfo.Text = SharedResources.ClickForInformationOn + " " + linkPlInfo.AccessibleDescription;
      }
      UpdateAllControls();
      UpdateControlLabels();
    }

    /// <summary>
    /// Edits the survey's contact information; the title from the dialog is copied into the drive
    /// name however the dialog was closed.
    /// </summary>
    private void menuContactInfo_Click(object sender, System.EventArgs e)
    {
      ContactEdit dlg = new ContactEdit();
      dlg.SetLanguage();
      dlg.AppTitle = driveMgr.DriveProblem.DriveID;
      dlg.ContactInfo = mySurvey.ContactInfo;
      dlg.ContactsFile = Program.DataPath + "Contacts.dfu";
      FormTools.ShowDialog(dlg, this);
      driveMgr.DriveProblem.DriveID = dlg.AppTitle;
      txtAppTitle.Text = driveMgr.DriveProblem.DriveID;
    }

    /// <summary>
    /// Exit closes only this window.
    /// </summary>
    private void menuItem23_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Opens a mailto address whose body is the About data and whose subject is a single space. The
    /// format's placeholders are address {0}, body {1} and subject {2}. Branding supplies the
    /// address when it has one.
    /// </summary>
    private void menuHelpContactUs_Click(object sender, System.EventArgs e)
    {
      System.Text.StringBuilder sb = new StringBuilder();

      Midelor.WWDFService.DFDataBaseAccessor db = Program.GetDataBaseAccessor();
      System.Version exeVersion = new System.Version(db.GetEXEFullVersion());
      System.Version[] versions = new System.Version[] { new System.Version(db.GetDLLVersion()), new System.Version(db.GetDBVersion()) };
      Midelor.Shared.Security.Security security = new Midelor.Shared.Security.Security();
      security.SiteKey = Program.ProgramSettings.SiteCode;
      security.InstallCode = Program.ProgramSettings.InstallCode;
      security.EmailAddress = Program.CurrentUser.ContactInfo.RegistrationEmailAddress;
      //set up email data
      string data = AboutForm.WriteEmailData(AboutForm.BuildAboutSections(Program.ProgramName, exeVersion, versions, Program.CurrentUser, security, Program.ProgramSettings.ProxyInfo, new AboutFormDisplayReadyEventHandler(AboutFormReady)));
      string subjectline = " ";
      string format = "mailto:{0}?subject={2}&body={1}";
      //get email address
      string email = "";
      if(OemBrandingResources.BrandingFileExists && OemBrandingResources.GetString("OEMEMail") != null) {
        email = OemBrandingResources.GetString("OEMEMail");
      } else {
        email = "designsoftwaresupport@vendor.example";
      }

      sb.Append(String.Format(format, email, data, subjectline));

      OpenAddress(sb.ToString());
    }

    /// <summary>
    /// Opens the product line's site stored as link data; empty link data gives the general site,
    /// and missing data the site chosen by UI culture.
    /// </summary>
    private void linkPlInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      string AddressToStart;
      if (e != null && e.Link.LinkData != null) {
        AddressToStart = e.Link.LinkData.ToString();
        if (AddressToStart.Length == 0) {
          AddressToStart = "http://www.vendor.example";
        }
      } else {
        if ("pt-BR" == CultureInfo.CurrentUICulture.ToString()) {
          AddressToStart = "http://www.vendor-br.example";
        } else {
          AddressToStart = "http://www.vendor.example";
        }
      }
      OpenAddress(AddressToStart);
    }

    /// <summary>
    /// A new empty survey flagged as a survey; ShowSurvey gives it one blank drive because its list
    /// is empty.
    /// </summary>
    private void mnuNewSurvey_Click(object sender, System.EventArgs e)
    {
      Survey newSurvey = new Survey();
      newSurvey.IsSurvey = true;
      ShowSurvey(newSurvey);
    }

    private void menuBatch_Click(object sender, EventArgs e) {
      // As the menu's two gates: the Excel batch for SimulinkExcel users (the control attaches
      // itself to this form), else the Batch Processor.
      if (Program.ProgramSettings.CheckUserLevel(UserFlags.SimulinkExcel))
        new BatchCtrlFrm(this, new Batch(this, this.mySurvey, driveMgr), new BatchPowerTest(this, this.mySurvey, driveMgr) { IsForPowerTest = true }, driveMgr).BringToFront();
      else
        FormTools.Show(new BatchProcessor(), this, false);
    }


    private void mnuOpenSurvey_Click(object sender, System.EventArgs e)
    {
      Survey newSurvey = FileManager.OpenSurvey(FileManager.DocumentFolder, true);
      ShowSurvey(newSurvey);
    }

    /// <summary>
    /// Lets the user choose one of the current user's recent files and opens it; no choice changes
    /// nothing.
    /// </summary>
    private void menuRecentFiles_Click(object sender, System.EventArgs e)
    {
      RecentFile file = RecentFilesForm.ShowDialog(Program.CurrentUser.RecentFiles, Program.ProgramName);
      if (IsNotNull(file)) ShowSurvey(FileManager.OpenSurvey(file.Filename));
    }

    /// <summary>
    /// Puts a file opened or saved first in the current user's recent files, kept in the users file.
    /// </summary>
    private void AddRecentFile(string file)
    {
      // An empty file name is ignored.
      if (file.Length == 0) return;
      Program.CurrentUser.RecentFiles.Add(new RecentFile(Program.ProgramName, file));
      clsUserCollection users = new clsUserCollection();
      users.LoadUsers(Program.RootUserConfigPath + "Main.dfu");
      // The entry is always added in memory but written to the users file only when the current
      // user is found there.
      if (users.SetCurrent(Program.CurrentUser)) {
        users.CurrentUser.RecentFiles.Add(new RecentFile(Program.ProgramName, file));
        users.SaveUsers(Program.RootUserConfigPath + "Main.dfu");
      }
    }

    public void ShowSurvey(Survey newSurvey)
    {
      // A null survey leaves the form as it is. A survey (IsSurvey) shows its first drive with the
      // survey menus, and its drive list changes show the current drive.
      if (IsNotNull(newSurvey)) {
        // Order matters: the drive list is repaired before SetDrive shows the first drive, and the
        // belt selection's loading flag is held while its manager and lines are set so its events
        // do not write back into the drive.
        this.mySurvey = newSurvey;
        AddRecentFile(newSurvey.FileName);
        if (this.mySurvey.DriveList.Count == 0) {
          this.mySurvey.AddDrive(new DriveProblemBase(Program.ProgramSettings.displayunitscheme));
        }
        CleanupInvalidProducts();
        SetDrive(this.mySurvey.DriveList[0], newSurvey);

        beltSelection1.SetLoadingFromDrive(true);
        SetDialogDriveMgrs();
        beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
        UpdateAllControls();
        beltSelection1.SetLoadingFromDrive(false);

        // A drive opened with a stored, non-empty solution shows it at once in a non-modal window.
        if (Util.IsNotNull(driveMgr.DriveProblem.DSProblemSolution) && driveMgr.DriveProblem.DSProblemSolution.DriveSolutions.Count > 0) {
          FormTools.ShowDialog(new SolutionSummary(driveMgr.dpmDSProblemSolution, driveMgr.DriveProblem, this.mySurvey, false), this, Modality.NonModal);
        }
        if (newSurvey.IsSurvey) {
          SetMenuForSurvey();
          newSurvey.DriveListChanged += OnCurrentDriveChanged;
        }
      }
    }
    #region Events

    private void OnCurrentDriveChanged(object sender, System.EventArgs e)
    {
      // The last drive deleted leaves none to show; menuDeleteDrive_Click closes the form.
      if (this.mySurvey.CurrentDrive >= this.mySurvey.DriveList.Count) return;
      // Same steps as ShowSurvey, for the drive at the survey's CurrentDrive index.
      CleanupInvalidProducts();
      SetDrive(this.mySurvey.DriveList[this.mySurvey.CurrentDrive], this.mySurvey);
      txtAppTitle.Text = this.mySurvey.DriveList[this.mySurvey.CurrentDrive].DriveID.ToString();

      beltSelection1.SetLoadingFromDrive(true);
      SetDialogDriveMgrs();
      beltSelection1.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
      UpdateAllControls();
      beltSelection1.SetLoadingFromDrive(false);
    }

    /// <summary>
    /// Wired to the box's Leave event: the title text becomes the drive name.
    /// </summary>
    private void txtAppTitle_TextChanged(object sender, EventArgs e)
    {
      driveMgr.DriveID = txtAppTitle.Text;
    }

    #endregion

    #region Helper Methods
    /// <summary>
    /// Window title: program name, drive name, version, an optional user level and the market name.
    /// The level is added only when the user lacks MaxUserType, checked in the order DiagPAUser,
    /// SimulinkExcel, StandardUser; a standard user gets " as Std ".
    /// </summary>
    private void ChangeAppTitle()
    {
      String userLevel = " ";
      if (!Program.ProgramSettings.CheckUserLevel(Program.ProgramSettings.MaxUserType)) {
        userLevel = Program.ProgramSettings.CheckUserLevel(UserFlags.DiagPAUser) ? " as DiagPA " :
                    Program.ProgramSettings.CheckUserLevel(UserFlags.SimulinkExcel) ? " as PA " :
                    Program.ProgramSettings.CheckUserLevel(UserFlags.StandardUser) ? " as Std " :
                    " as ???";
      }
      this.Text = Program.Name + ", " + driveMgr.DriveID + ", Ver. " + Program.GetDFVersion() + userLevel + SharedResources.GetEnumString(Program.ProgramSettings.ProductMarket);

    }
    #endregion

    private void btnClear_Click(object sender, EventArgs e)
    {
      ClearForm();
    }

    #region "Form event handlers"

    /// <summary>
    /// The motor control is relabelled, and with mechatronics on the inertia dialog opens modally.
    /// </summary>
    private void beltSelection1_MechatronicsChanged(object sender, BeltEventArgs be)
    {
      // The motor inertia gets displayed within the motorControl class
      this.motorControl1.SetLanguage();
      if (driveMgr.UseMechatronics) {
        frmInertia.StartPosition = FormStartPosition.CenterParent;
        panelInertia.AutoScrollPosition = new Point(0, 0);
        FormTools.ShowDialogWithParentBackgroundColor(frmInertia, this, false, Modality.Modal);
      }
    }

    /// <summary>
    /// Takes the known-drive state from the event, refreshes everything, then shows or hides the
    /// product line picture.
    /// </summary>
    private void beltSelection1_BeltLineChanged(object sender, BeltEventArgs be)
    {
      isKnownDrive = be.isKnwnDrive;
      UpdateAllControls();
      UpdatePicInfo(be.plPL, be.isChked);
    }

    /// <summary>
    /// The centre distance is recomputed before the refresh so the new length's distance is
    /// displayed.
    /// </summary>
    private void beltSelection1_BeltLengthChanged(object sender, BeltEventArgs be)
    {
      isKnownDrive = be.isKnwnDrive;
      UpdateCalculatedCD();
      UpdateAllControls();
    }

    /// <summary>
    /// Ignored while the drive info control's bnocall is set; otherwise the drive info is
    /// refreshed, the centre distance recomputed, then every control refreshed.
    /// </summary>
    private void pulleyBox1_PChanged(object sender, EventArgs e)
    {
      if (driveInfo1.bnocall == false) {
        driveInfo1.UpdateControl();
        UpdateCalculatedCD();
        UpdateAllControls();
      }
    }

    private void checkBoxDiagDump_CheckedChanged(object sender, EventArgs e)
    {
      driveMgr.DumpDiagnostices = checkBoxDiagDump.Checked;
    }

    #endregion

    /// <summary>
    /// Shows the registration dialog with the user's name, email and proxy, the email field locked.
    /// Afterwards the proxy is written to the users file when the user is found there. Registration
    /// data is saved only when the dialog changed the site key.
    /// </summary>
    private void menuChangeProxyInfo_Click(object sender, EventArgs e)
    {
      SiteCodeForm siteCodeForm = new SiteCodeForm();
      Midelor.Shared.Security.Security security = new Midelor.Shared.Security.Security();
      security.SiteKey = Program.ProgramSettings.SiteCode;
      security.InstallCode = Program.ProgramSettings.InstallCode;
      security.EmailAddress = Program.CurrentUser.ContactInfo.RegistrationEmailAddress;
      siteCodeForm.SetFormValues(Program.ProgramName, Program.CurrentUser.ContactInfo.LastName, Program.CurrentUser.ContactInfo.RegistrationEmailAddress,
                                 security, Program.CurrentUser.ProxyInfo);
      siteCodeForm.SetEmailEnabledProperty(false);
      FormTools.ShowDialog(siteCodeForm, this);
      // The proxy the dialog may have changed is kept in the users file.
      clsUserCollection users = new clsUserCollection();
      users.LoadUsers(Program.RootUserConfigPath + "Main.dfu");
      if (users.SetCurrent(Program.CurrentUser)) {
        users.CurrentUser.ProxyInfo = Program.CurrentUser.ProxyInfo;
        users.SaveUsers(Program.RootUserConfigPath + "Main.dfu");
      }
      if (security.SiteKey != Program.ProgramSettings.SiteCode) {
        Program.SaveRegistrationInfo(security);
      }
    }

    /// <summary>
    /// On OK the chosen scheme and scheme list are copied into the settings, the drive follows
    /// through SetUnits and the scheme combo is rebuilt.
    /// </summary>
    private void UnitsmenuItem_Click(object sender, EventArgs e)
    {
      if(Util.IsNotNull(Program.ProgramSettings.displayunitscheme)) {
        UnitSchemeMgmt units = new UnitSchemeMgmt(Program.ProgramSettings.UnitSchemes, Program.ProgramSettings.displayunitscheme);
        if(FormTools.ShowDialog(units, this) == DialogResult.OK) {
          Program.ProgramSettings.displayunitscheme = new UnitScheme(units.Scheme);
          Program.ProgramSettings.UnitSchemes = new UnitSchemeCollection(units.unitschemecollection);
          SetUnits();
          UpdateUnitSchemeCombo();
        }
      }
    }

    /// <summary>
    /// Moves the drive to the display scheme when it differs from the drive's. An unmodified drive
    /// is cleared and starts over in the new units; a modified one keeps its values and has its
    /// lengths updated, with the child controls told of the change.
    /// </summary>
    private void SetUnits()
    {
      if(Program.ProgramSettings.displayunitscheme != driveMgr.DisplayUnits) {
        driveMgr.DisplayUnits = new UnitScheme(Program.ProgramSettings.displayunitscheme);
        if(!driveMgr.DriveProblem.Modified) {
          menuClearForm_Click(null, null);
        } else {
          driveMgr.UpdateLengthUnits(Program.ProgramSettings.displayunitscheme);
          pulleyBox1.ChangeLengthUnits();
          driveInfo1.ChangeLengthUnits();
          motorControl1.ChangeLengthUnits();
        }
        if(driveMgr.Modified == false) {
          ClearForm();
        }
      }
    }

    /// <summary>
    /// Writes the gear box inertia units only when the choice differs from the current ones.
    /// </summary>
    private void comboGBInertiaUnits_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (driveMgr.InertiaUnitsGB == ((InertiaUnitsCombo)comboGBInertiaUnits).GetSelectedValue) {
        return;
      }
      driveMgr.GBInertia.Units = ((InertiaUnitsCombo)comboGBInertiaUnits).GetSelectedValue;
    }

    private void comboMotorInertiaUnits_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (driveMgr.InertiaUnitsMotor == ((InertiaUnitsCombo)comboMotorInertiaUnits).GetSelectedValue) {
        return;
      }
      driveMgr.MotorInertia.Units = ((InertiaUnitsCombo)comboMotorInertiaUnits).GetSelectedValue;
    }

    /// <summary>
    /// On leaving the box the units from the combo and the parsed text are stored, units applied
    /// before the value.
    /// </summary>
    private void textMotorInertia_Leave(object sender, EventArgs e)
    {
      driveMgr.MotorInertia.Units = ((InertiaUnitsCombo)comboMotorInertiaUnits).GetSelectedValue;
      driveMgr.MotorInertia.Value = ConverterTools.ToDouble(textMotorInertia.Text);
      driveMgr.MotorInertia.ShowUnits = false;
    }

    private void textGBInertia_Leave(object sender, EventArgs e)
    {
      driveMgr.GBInertia.Units = ((InertiaUnitsCombo)comboGBInertiaUnits).GetSelectedValue;
      driveMgr.GBInertia.Value = ConverterTools.ToDouble(textGBInertia.Text);
      driveMgr.GBInertia.ShowUnits = false;
    }

    private void motorControl1_MCHPChanged(object sender, EventArgs e)
    {
      UpdateAllControls();
    }

    private void motorControl1_MCRPMChanged(object sender, EventArgs e)
    {
      UpdateAllControls();
    }

    private void motorControl1_MCUseNema(object sender, EventArgs e)
    {
      UpdateAllControls();
    }

    /// <summary>
    /// Inertias without a positive value are switched to the display scheme's units before the
    /// dialog opens; entered values keep their units.
    /// </summary>
    private void motorControl1_MCShowInertia(object sender, EventArgs e)
    {
      frmInertia.StartPosition = FormStartPosition.CenterParent;
      panelInertia.AutoScrollPosition = new Point(0, 0);
      if (driveMgr.MotorInertia.Value <= 0) {
        driveMgr.MotorInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
        ((InertiaUnitsCombo)comboMotorInertiaUnits).SetSelectedValue(driveMgr.MotorInertia.Units);
      }
      if (driveMgr.GBInertia.Value <= 0) {
        driveMgr.GBInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
        ((InertiaUnitsCombo)comboGBInertiaUnits).SetSelectedValue(driveMgr.GBInertia.Units);
      }
      if (driveMgr.LoadInertia.Value <= 0) {
        driveMgr.LoadInertia.Units = Program.ProgramSettings.displayunitscheme.InertiaUnits;
        ((InertiaUnitsCombo)comboLoadInertiaUnits).SetSelectedValue(driveMgr.LoadInertia.Units);
      }
      FormTools.ShowDialogWithParentBackgroundColor(frmInertia, this, false, Modality.Modal);
    }

    private void txtLoadInertia_Leave(object sender, EventArgs e)
    {
      driveMgr.LoadInertia.Units = ((InertiaUnitsCombo)comboLoadInertiaUnits).GetSelectedValue;
      driveMgr.LoadInertia.Value = ConverterTools.ToDouble(txtLoadInertia.Text);
      driveMgr.LoadInertia.ShowUnits = false;
    }

    private void comboLoadInertiaUnits_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (driveMgr.InertiaUnitsLoad == ((InertiaUnitsCombo)comboLoadInertiaUnits).GetSelectedValue) {
        return;
      }
      driveMgr.LoadInertia.Units = ((InertiaUnitsCombo)comboLoadInertiaUnits).GetSelectedValue;
    }

    /// <summary>
    /// The dialog was shown modally, so Close hides it without disposing it and it can be shown
    /// again.
    /// </summary>
    private void btnCloseInertia_Click(object sender, EventArgs e)
    {
      frmInertia.Close();
    }

    /// <summary>
    /// Runs the partner batch against this survey and drive.
    /// </summary>
    private void menuSOLNERABatch_Click(object sender, EventArgs e)
    {
      Batch batchSOLNERA = new Batch(this, this.mySurvey, driveMgr);
      batchSOLNERA.UseSOLNERABatch();      
    }

    /// <summary>
    /// Refills the user note list in one update so it redraws once.
    /// </summary>
    private void LoadNotes()
    {
      lstUserNotes.BeginUpdate();
      lstUserNotes.Items.Clear();
      lstUserNotes.Items.AddRange(driveMgr.Notes.ToArray());
      lstUserNotes.EndUpdate();
    }

    /// <summary>
    /// A confirmed note goes into both lists, the drive's notes are ordered by comparing NoteDate
    /// as text, and the new note is selected. Edit and Remove are enabled whenever any note exists.
    /// </summary>
    private void btnAddNote_Click(object sender, EventArgs e)
    {
      DriveInfoNote noteForm = new DriveInfoNote();
      if (noteForm.ShowDialog() == DialogResult.OK) {
        DriveNote note = noteForm.DriveNote;
        addedNotes.Add(note);
        driveMgr.Notes.Add(note);
        driveMgr.Notes.Sort((DriveNote note1, DriveNote note2) => { return string.Compare(note1.NoteDate, note2.NoteDate); });
        LoadNotes();
        lstUserNotes.SelectedItem = note;
      }

      btnEditNote.Enabled = driveMgr.Notes.Count > 0;
      btnRemoveNote.Enabled = driveMgr.Notes.Count > 0;
    }

    /// <summary>
    /// Without a selection nothing happens. The selected note's text is replaced in place by index,
    /// then the list is sorted again and the edited note reselected.
    /// </summary>
    private void btnEditNote_Click(object sender, EventArgs e)
    {
      if (lstUserNotes.SelectedIndex == -1)
      {
        return;
      }

      DriveInfoNote noteForm = new DriveInfoNote();
      int i = lstUserNotes.SelectedIndex;
      noteForm.DriveNote = driveMgr.Notes[i];
      if (noteForm.ShowDialog() == DialogResult.OK) {
        driveMgr.Notes[i].Note = noteForm.DriveNoteText;
        driveMgr.Notes.Sort((DriveNote note1, DriveNote note2) => { return string.Compare(note1.NoteDate, note2.NoteDate); });
        LoadNotes();
        lstUserNotes.SelectedItem = noteForm.DriveNote;
      }
    }

    /// <summary>
    /// Removes the selected note from both lists, reloads and selects the first remaining note, or
    /// none when the list is empty.
    /// </summary>
    private void btnRemoveNote_Click(object sender, EventArgs e)
    {
      addedNotes.Remove(lstUserNotes.SelectedItem as DriveNote);
      driveMgr.Notes.Remove(lstUserNotes.SelectedItem as DriveNote);
      driveMgr.Notes.Sort((DriveNote note1, DriveNote note2) => { return string.Compare(note1.NoteDate, note2.NoteDate); });
      LoadNotes();
      lstUserNotes.SelectedIndex = (driveMgr.Notes.Count > 0) ? 0 : -1;
      
      btnEditNote.Enabled = driveMgr.Notes.Count > 0;
      btnRemoveNote.Enabled = driveMgr.Notes.Count > 0;
    }

    /// <summary>
    /// Also runs on Leave. The scheme is looked up by the shown name and applied through SetUnits.
    /// </summary>
    private void cboSelectedScheme_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if(cboSelectedScheme.SelectedIndex > -1) {
        Program.ProgramSettings.displayunitscheme = Program.ProgramSettings.UnitSchemes.FindScheme(cboSelectedScheme.SelectedItem.ToString());
        SetUnits();
      }
    }

    /// <summary>
    /// Also runs on Leave. SetProductMarket acts only when the picked market differs from the
    /// current user's.
    /// </summary>
    void cboProductMarket_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
    {
      Program.ProgramSettings.ProductMarket = (ProductMarkets)cboProductMarket.GetSelectedValue;
      SetProductMarket();
    }

    /// <summary>
    /// Disposes the designer's component container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveInput));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
      this.menuDeleteDrive = new System.Windows.Forms.MenuItem();
      this.menuSaveDrive = new System.Windows.Forms.MenuItem();
      this.menuCopyDrive = new System.Windows.Forms.MenuItem();
      this.menuFile = new System.Windows.Forms.MenuItem();
      this.mnuNew = new System.Windows.Forms.MenuItem();
      this.mnuNewDrive = new System.Windows.Forms.MenuItem();
      this.mnuNewSurvey = new System.Windows.Forms.MenuItem();
      this.mnuOpen = new System.Windows.Forms.MenuItem();
      this.mnuOpenDrive = new System.Windows.Forms.MenuItem();
      this.mnuOpenSurvey = new System.Windows.Forms.MenuItem();
      this.menuSOLNERABatch = new System.Windows.Forms.MenuItem();
      this.menuBatch = new System.Windows.Forms.MenuItem();
      this.mnuSave = new System.Windows.Forms.MenuItem();
      this.mnuClearForm = new System.Windows.Forms.MenuItem();
      this.mnuProperties = new System.Windows.Forms.MenuItem();
      this.mnuExit = new System.Windows.Forms.MenuItem();
      this.mnuDriveOptions = new System.Windows.Forms.MenuItem();
      this.mnuNotes = new System.Windows.Forms.MenuItem();
      this.mnuContactInfo = new System.Windows.Forms.MenuItem();
      this.mnuTools = new System.Windows.Forms.MenuItem();
      this.mnuChangeUser = new System.Windows.Forms.MenuItem();
      this.menuChangeProxyInfo = new System.Windows.Forms.MenuItem();
      this.mnuVideos = new System.Windows.Forms.MenuItem();
      this.mnuItemLanguages = new System.Windows.Forms.MenuItem();
      this.menuItem15 = new System.Windows.Forms.MenuItem();
      this.menuItem16 = new System.Windows.Forms.MenuItem();
      this.menuItem17 = new System.Windows.Forms.MenuItem();
      this.menuItem18 = new System.Windows.Forms.MenuItem();
      this.menuItem19 = new System.Windows.Forms.MenuItem();
      this.mnuToolsOptions = new System.Windows.Forms.MenuItem();
      this.UnitsmenuItem = new System.Windows.Forms.MenuItem();
      this.mnuPricing = new System.Windows.Forms.MenuItem();
      this.mnuHelp = new System.Windows.Forms.MenuItem();
      this.mnuHelpContents = new System.Windows.Forms.MenuItem();
      this.mnuHelpLicense = new System.Windows.Forms.MenuItem();
      this.mnuHelpChgLog = new System.Windows.Forms.MenuItem();
      this.mnuMidelorWeb = new System.Windows.Forms.MenuItem();
      this.mnuHelpSeparator = new System.Windows.Forms.MenuItem();
      this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
      this.mnuContactUs = new System.Windows.Forms.MenuItem();
      this.mnuEditPricing = new System.Windows.Forms.MenuItem();
      this.linkPlInfo = new System.Windows.Forms.LinkLabel();
      this.tabNotes = new System.Windows.Forms.GroupBox();
      this.panelNotes = new System.Windows.Forms.Panel();
      this.chkNote = new System.Windows.Forms.CheckBox();
      this.label29 = new System.Windows.Forms.Label();
      this.txtNotes = new Midelor.Controls.baseTextBox();
      this.btnAddNote = new System.Windows.Forms.Button();
      this.btnEditNote = new System.Windows.Forms.Button();
      this.btnRemoveNote = new System.Windows.Forms.Button();
      this.lstUserNotes = new System.Windows.Forms.ListBox();
      this.label30 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.picPlInfo = new System.Windows.Forms.PictureBox();
      this.btnDesign = new System.Windows.Forms.Button();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.inputpicLogo = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtAppTitle = new Midelor.Controls.baseTextBox();
      this.btnClear = new System.Windows.Forms.Button();
      this.lnkNewVersion = new System.Windows.Forms.LinkLabel();
      this.checkBoxDiagDump = new System.Windows.Forms.CheckBox();
      this.tabMechatronics = new System.Windows.Forms.GroupBox();
      this.panelInertia = new System.Windows.Forms.Panel();
      this.btnCloseInertia = new System.Windows.Forms.Button();
      this.comboLoadInertiaUnits = new Midelor.Controls.EnumPickerCombo();
      this.txtLoadInertia = new Midelor.Controls.baseTextBox();
      this.lblLoadInertia = new System.Windows.Forms.Label();
      this.comboGBInertiaUnits = new Midelor.Controls.EnumPickerCombo();
      this.comboMotorInertiaUnits = new Midelor.Controls.EnumPickerCombo();
      this.textMotorInertia = new Midelor.Controls.baseTextBox();
      this.textGBInertia = new Midelor.Controls.baseTextBox();
      this.lblMotorInertia = new System.Windows.Forms.Label();
      this.lblGBInertia = new System.Windows.Forms.Label();
      this.cboSelectedScheme = new Midelor.Controls.baseCombo();
      this.cboProductMarket = new Midelor.WinControls.EnumPickerCombo();
      this.pulleyBox1 = new PulleysBox();
      this.driveInfo1 = new DriveInfo();
      this.motorControl1 = new MotorControl();
      this.beltSelection1 = new BeltSelection();
      this.tabNotes.SuspendLayout();
      this.panelNotes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picPlInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.inputpicLogo)).BeginInit();
      this.tabMechatronics.SuspendLayout();
      this.panelInertia.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(200, 100);
      this.tabControl1.TabIndex = 0;
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuDeleteDrive,
            this.menuSaveDrive,
            this.menuCopyDrive,
            this.menuFile,
            this.mnuDriveOptions,
            this.mnuTools,
            this.mnuHelp});
      // 
      // menuDeleteDrive
      // 
      this.menuDeleteDrive.Index = 0;
      this.menuDeleteDrive.Text = "Delete";
      this.menuDeleteDrive.Visible = false;
      this.menuDeleteDrive.Click += new System.EventHandler(this.menuDeleteDrive_Click);
      // 
      // menuSaveDrive
      // 
      this.menuSaveDrive.Index = 1;
      this.menuSaveDrive.Text = "Save";
      this.menuSaveDrive.Visible = false;
      this.menuSaveDrive.Click += new System.EventHandler(this.menuSaveDrive_Click);
      // 
      // menuCopyDrive
      // 
      this.menuCopyDrive.Index = 2;
      this.menuCopyDrive.Text = "Copy";
      this.menuCopyDrive.Visible = false;
      this.menuCopyDrive.Click += new System.EventHandler(this.menuCopyDrive_Click);
      // 
      // menuFile
      // 
      this.menuFile.Index = 3;
      this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuClearForm,
            this.mnuProperties,
            this.mnuExit});
      this.menuFile.Text = "File";
      // 
      // mnuNew
      // 
      this.mnuNew.Index = 0;
      this.mnuNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNewDrive,
            this.mnuNewSurvey});
      this.mnuNew.Text = "New";
      this.mnuNew.Click += new System.EventHandler(this.menuNewDrive_Click);
      // 
      // mnuNewDrive
      // 
      this.mnuNewDrive.Index = 0;
      this.mnuNewDrive.Text = "Drive";
      this.mnuNewDrive.Click += new System.EventHandler(this.mnuNewDrive_Click);
      // 
      // mnuNewSurvey
      // 
      this.mnuNewSurvey.Index = 1;
      this.mnuNewSurvey.Text = "Drive Survey";
      this.mnuNewSurvey.Visible = false;
      this.mnuNewSurvey.Click += new System.EventHandler(this.mnuNewSurvey_Click);
      // 
      // mnuOpen
      // 
      this.mnuOpen.Index = 1;
      this.mnuOpen.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuOpenDrive,
            this.mnuOpenSurvey,
            this.menuSOLNERABatch,
            this.menuBatch});
      this.mnuOpen.Text = "Open";
      // 
      // mnuOpenDrive
      // 
      this.mnuOpenDrive.Index = 0;
      this.mnuOpenDrive.Text = "Drive";
      this.mnuOpenDrive.Click += new System.EventHandler(this.menuOpenDrive_Click);
      // 
      // mnuOpenSurvey
      // 
      this.mnuOpenSurvey.Index = 1;
      this.mnuOpenSurvey.Text = "Drive Survey";
      this.mnuOpenSurvey.Visible = false;
      this.mnuOpenSurvey.Click += new System.EventHandler(this.mnuOpenSurvey_Click);
      // 
      // menuSOLNERABatch
      // 
      this.menuSOLNERABatch.Index = 2;
      this.menuSOLNERABatch.Text = "Partner Batch";
      this.menuSOLNERABatch.Click += new System.EventHandler(this.menuSOLNERABatch_Click);
      // 
      // menuBatch
      // 
      this.menuBatch.Index = 3;
      this.menuBatch.Text = "Batch Processor";
      this.menuBatch.Visible = false;
      this.menuBatch.Click += new System.EventHandler(this.menuBatch_Click);
      // 
      // mnuSave
      // 
      this.mnuSave.Index = 2;
      this.mnuSave.Text = "Save";
      this.mnuSave.Click += new System.EventHandler(this.menuSaveDrive_Click);
      // 
      // mnuClearForm
      // 
      this.mnuClearForm.Index = 3;
      this.mnuClearForm.Text = "Clear";
      this.mnuClearForm.Click += new System.EventHandler(this.menuClearForm_Click);
      // 
      // mnuProperties
      // 
      this.mnuProperties.Index = 4;
      this.mnuProperties.Text = "Properties";
      this.mnuProperties.Visible = false;
      this.mnuProperties.Click += new System.EventHandler(this.menuItem3_Click);
      // 
      // mnuExit
      // 
      this.mnuExit.Index = 5;
      this.mnuExit.Text = "Exit";
      this.mnuExit.Click += new System.EventHandler(this.menuItem23_Click);
      // 
      // mnuDriveOptions
      // 
      this.mnuDriveOptions.Index = 4;
      this.mnuDriveOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNotes,
            this.mnuContactInfo});
      this.mnuDriveOptions.Text = "Drive Options";
      // 
      // mnuNotes
      // 
      this.mnuNotes.Index = 0;
      this.mnuNotes.Text = "Notes";
      this.mnuNotes.Click += new System.EventHandler(this.btnNotes_Click);
      // 
      // mnuContactInfo
      // 
      this.mnuContactInfo.Index = 1;
      this.mnuContactInfo.Text = "Contact Information";
      this.mnuContactInfo.Click += new System.EventHandler(this.menuContactInfo_Click);
      // 
      // mnuTools
      // 
      this.mnuTools.Index = 5;
      this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuChangeUser,
            this.menuChangeProxyInfo,
            this.mnuVideos,
            this.mnuItemLanguages,
            this.mnuToolsOptions,
            this.UnitsmenuItem,
            this.mnuPricing});
      this.mnuTools.Text = "Tools";
      // 
      // mnuChangeUser
      // 
      this.mnuChangeUser.Index = 0;
      this.mnuChangeUser.Text = "Change User";
      this.mnuChangeUser.Click += new System.EventHandler(this.menuChangeUser_Click);
      // 
      // menuChangeProxyInfo
      // 
      this.menuChangeProxyInfo.Index = 1;
      this.menuChangeProxyInfo.Text = "Registration";
      this.menuChangeProxyInfo.Click += new System.EventHandler(this.menuChangeProxyInfo_Click);
      // 
      // mnuVideos
      // 
      this.mnuVideos.Index = 2;
      this.mnuVideos.Text = "Midelor Video Library";
      this.mnuVideos.Visible = false;
      // 
      // mnuItemLanguages
      // 
      this.mnuItemLanguages.Index = 3;
      this.mnuItemLanguages.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem15,
            this.menuItem16,
            this.menuItem17,
            this.menuItem18,
            this.menuItem19});
      this.mnuItemLanguages.Text = "Language";
      // 
      // menuItem15
      // 
      this.menuItem15.Checked = true;
      this.menuItem15.Index = 0;
      this.menuItem15.RadioCheck = true;
      this.menuItem15.Text = "English";
      // 
      // menuItem16
      // 
      this.menuItem16.Index = 1;
      this.menuItem16.RadioCheck = true;
      this.menuItem16.Text = "Dutch";
      // 
      // menuItem17
      // 
      this.menuItem17.Index = 2;
      this.menuItem17.RadioCheck = true;
      this.menuItem17.Text = "German";
      // 
      // menuItem18
      // 
      this.menuItem18.Index = 3;
      this.menuItem18.RadioCheck = true;
      this.menuItem18.Text = "French";
      // 
      // menuItem19
      // 
      this.menuItem19.Index = 4;
      this.menuItem19.RadioCheck = true;
      this.menuItem19.Text = "Etc...";
      // 
      // mnuToolsOptions
      // 
      this.mnuToolsOptions.Index = 4;
      this.mnuToolsOptions.Text = "Options";
      this.mnuToolsOptions.Click += new System.EventHandler(this.menuToolsOptions_Click);
      // 
      // UnitsmenuItem
      // 
      this.UnitsmenuItem.Index = 5;
      this.UnitsmenuItem.Text = "&Units of Measure...";
      this.UnitsmenuItem.Click += new System.EventHandler(this.UnitsmenuItem_Click);
      // 
      // mnuPricing
      // 
      this.mnuPricing.Index = 6;
      this.mnuPricing.Text = "Pricing Tables";
      this.mnuPricing.Click += new System.EventHandler(this.menuPricing_Click);
      // 
      // mnuHelp
      // 
      this.mnuHelp.Index = 6;
      this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpContents,
            this.mnuHelpLicense,
            this.mnuHelpChgLog,
            this.mnuMidelorWeb,
            this.mnuHelpSeparator,
            this.mnuHelpAbout,
            this.mnuContactUs});
      this.mnuHelp.Text = "Help";
      // 
      // mnuHelpContents
      // 
      this.mnuHelpContents.Index = 0;
      this.mnuHelpContents.Text = "Contents";
      this.mnuHelpContents.Visible = false;
      // 
      // mnuHelpLicense
      // 
      this.mnuHelpLicense.Index = 1;
      this.mnuHelpLicense.Text = "License";
      this.mnuHelpLicense.Click += new System.EventHandler(this.mnuHelpLicense_Click);
      // 
      // mnuHelpChgLog
      // 
      this.mnuHelpChgLog.Index = 2;
      this.mnuHelpChgLog.Text = "Change Log";
      this.mnuHelpChgLog.Click += new System.EventHandler(this.mnuHelpChgLog_Click);
      // 
      // mnuMidelorWeb
      // 
      this.mnuMidelorWeb.Index = 3;
      this.mnuMidelorWeb.Text = "Midelor Website";
      this.mnuMidelorWeb.Click += new System.EventHandler(this.menuMidelorWebsite_Click);
      // 
      // mnuHelpSeparator
      // 
      this.mnuHelpSeparator.Index = 4;
      this.mnuHelpSeparator.Text = "-";
      // 
      // mnuHelpAbout
      // 
      this.mnuHelpAbout.Index = 5;
      this.mnuHelpAbout.Text = "About Design Flex";
      this.mnuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
      // 
      // mnuContactUs
      // 
      this.mnuContactUs.Index = 6;
      this.mnuContactUs.Text = "Contact Us";
      this.mnuContactUs.Click += new System.EventHandler(this.menuHelpContactUs_Click);
      // 
      // mnuEditPricing
      // 
      this.mnuEditPricing.Index = -1;
      this.mnuEditPricing.Text = "Edit Pricing Schemes...";
      this.mnuEditPricing.Click += new System.EventHandler(this.menuPricing_Click);
      // 
      // linkPlInfo
      // 
      this.linkPlInfo.AutoSize = true;
      this.linkPlInfo.BackColor = System.Drawing.Color.Transparent;
      this.linkPlInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.linkPlInfo.Location = new System.Drawing.Point(256, 154);
      this.linkPlInfo.Name = "linkPlInfo";
      this.linkPlInfo.Size = new System.Drawing.Size(0, 13);
      this.linkPlInfo.TabIndex = 11;
      this.linkPlInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPlInfo_LinkClicked);
      // 
      // tabNotes
      // 
      this.tabNotes.Controls.Add(this.panelNotes);
      this.tabNotes.Location = new System.Drawing.Point(811, 0);
      this.tabNotes.Name = "tabNotes";
      this.tabNotes.Size = new System.Drawing.Size(232, 242);
      this.tabNotes.TabIndex = 9;
      this.tabNotes.TabStop = false;
      this.tabNotes.Text = "Notes";
      // 
      // panelNotes
      // 
      this.panelNotes.AutoScroll = true;
      this.panelNotes.Controls.Add(this.chkNote);
      this.panelNotes.Controls.Add(this.label29);
      this.panelNotes.Controls.Add(this.txtNotes);
      this.panelNotes.Controls.Add(this.btnAddNote);
      this.panelNotes.Controls.Add(this.btnEditNote);
      this.panelNotes.Controls.Add(this.btnRemoveNote);
      this.panelNotes.Controls.Add(this.lstUserNotes);
      this.panelNotes.Controls.Add(this.label30);
      this.panelNotes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelNotes.Location = new System.Drawing.Point(3, 16);
      this.panelNotes.Name = "panelNotes";
      this.panelNotes.Size = new System.Drawing.Size(226, 223);
      this.panelNotes.TabIndex = 0;
      // 
      // chkNote
      // 
      this.chkNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.chkNote.Location = new System.Drawing.Point(4, 112);
      this.chkNote.Name = "chkNote";
      this.chkNote.Size = new System.Drawing.Size(217, 22);
      this.chkNote.TabIndex = 3;
      this.chkNote.Text = "Additional note";
      // 
      // label29
      // 
      this.label29.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label29.Location = new System.Drawing.Point(4, 4);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(217, 21);
      this.label29.TabIndex = 4;
      this.label29.Text = "Drive Notes";
      // 
      // txtNotes
      // 
      this.txtNotes.Location = new System.Drawing.Point(0, 0);
      this.txtNotes.Name = "txtNotes";
      this.txtNotes.Size = new System.Drawing.Size(100, 20);
      this.txtNotes.TabIndex = 5;
      // 
      // btnAddNote
      // 
      this.btnAddNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_add;
      this.btnAddNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnAddNote.Location = new System.Drawing.Point(222, 25);
      this.btnAddNote.Name = "btnAddNote";
      this.btnAddNote.Size = new System.Drawing.Size(24, 24);
      this.btnAddNote.TabIndex = 7;
      this.btnAddNote.UseVisualStyleBackColor = true;
      this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
      // 
      // btnEditNote
      // 
      this.btnEditNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_edit;
      this.btnEditNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnEditNote.Location = new System.Drawing.Point(222, 49);
      this.btnEditNote.Name = "btnEditNote";
      this.btnEditNote.Size = new System.Drawing.Size(24, 24);
      this.btnEditNote.TabIndex = 7;
      this.btnEditNote.UseVisualStyleBackColor = true;
      this.btnEditNote.Click += new System.EventHandler(this.btnEditNote_Click);
      // 
      // btnRemoveNote
      // 
      this.btnRemoveNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_delete;
      this.btnRemoveNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnRemoveNote.Location = new System.Drawing.Point(222, 73);
      this.btnRemoveNote.Name = "btnRemoveNote";
      this.btnRemoveNote.Size = new System.Drawing.Size(24, 24);
      this.btnRemoveNote.TabIndex = 7;
      this.btnRemoveNote.UseVisualStyleBackColor = true;
      this.btnRemoveNote.Click += new System.EventHandler(this.btnRemoveNote_Click);
      // 
      // lstUserNotes
      // 
      this.lstUserNotes.FormattingEnabled = true;
      this.lstUserNotes.Location = new System.Drawing.Point(4, 26);
      this.lstUserNotes.Name = "lstUserNotes";
      this.lstUserNotes.Size = new System.Drawing.Size(217, 56);
      this.lstUserNotes.TabIndex = 0;
      // 
      // label30
      // 
      this.label30.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label30.Location = new System.Drawing.Point(4, 99);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(217, 15);
      this.label30.TabIndex = 5;
      this.label30.Text = "Additional Conditions";
      // 
      // label18
      // 
      this.label18.BackColor = System.Drawing.SystemColors.Control;
      this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label18.Location = new System.Drawing.Point(0, 0);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(100, 20);
      this.label18.TabIndex = 0;
      this.label18.Text = "label18";
      // 
      // picPlInfo
      // 
      this.picPlInfo.BackColor = System.Drawing.Color.Transparent;
      this.picPlInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picPlInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.picPlInfo.Location = new System.Drawing.Point(260, 71);
      this.picPlInfo.Name = "picPlInfo";
      this.picPlInfo.Size = new System.Drawing.Size(131, 69);
      this.picPlInfo.TabIndex = 30;
      this.picPlInfo.TabStop = false;
      // 
      // btnDesign
      // 
      this.btnDesign.BackColor = System.Drawing.Color.Transparent;
      this.btnDesign.Image = ((System.Drawing.Image)(resources.GetObject("btnDesign.Image")));
      this.btnDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDesign.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnDesign.Location = new System.Drawing.Point(689, 7);
      this.btnDesign.Name = "btnDesign";
      this.btnDesign.Size = new System.Drawing.Size(95, 24);
      this.btnDesign.TabIndex = 3;
      this.btnDesign.Text = "Design";
      this.btnDesign.UseVisualStyleBackColor = false;
      this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
      // 
      // inputpicLogo
      // 
      this.inputpicLogo.BackColor = System.Drawing.Color.Transparent;
      this.inputpicLogo.Location = new System.Drawing.Point(530, 2);
      this.inputpicLogo.Name = "inputpicLogo";
      this.inputpicLogo.Size = new System.Drawing.Size(152, 152);
      this.inputpicLogo.TabIndex = 59;
      this.inputpicLogo.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(260, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 14;
      this.label1.Text = "Application Title:";
      this.label1.Visible = false;
      // 
      // txtAppTitle
      // 
      this.txtAppTitle.Location = new System.Drawing.Point(260, 23);
      this.txtAppTitle.MaxLength = 50;
      this.txtAppTitle.Name = "txtAppTitle";
      this.txtAppTitle.Size = new System.Drawing.Size(246, 20);
      this.txtAppTitle.TabIndex = 15;
      this.txtAppTitle.TabStop = false;
      this.txtAppTitle.Visible = false;
      this.txtAppTitle.Leave += new System.EventHandler(this.txtAppTitle_TextChanged);
      // 
      // btnClear
      // 
      this.btnClear.BackColor = System.Drawing.Color.Red;
      this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnClear.ForeColor = System.Drawing.Color.White;
      this.btnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnClear.Location = new System.Drawing.Point(689, 121);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(95, 22);
      this.btnClear.TabIndex = 4;
      this.btnClear.TabStop = false;
      this.btnClear.Text = "Clear";
      this.btnClear.UseVisualStyleBackColor = false;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // lnkNewVersion
      // 
      this.lnkNewVersion.AutoSize = true;
      this.lnkNewVersion.Location = new System.Drawing.Point(256, 43);
      this.lnkNewVersion.Name = "lnkNewVersion";
      this.lnkNewVersion.Size = new System.Drawing.Size(0, 13);
      this.lnkNewVersion.TabIndex = 13;
      this.lnkNewVersion.Visible = false;
      // 
      // checkBoxDiagDump
      // 
      this.checkBoxDiagDump.AutoSize = true;
      this.checkBoxDiagDump.Location = new System.Drawing.Point(695, 150);
      this.checkBoxDiagDump.Name = "checkBoxDiagDump";
      this.checkBoxDiagDump.Size = new System.Drawing.Size(87, 17);
      this.checkBoxDiagDump.TabIndex = 69;
      this.checkBoxDiagDump.Text = "Diagnostics  ";
      this.checkBoxDiagDump.UseVisualStyleBackColor = true;
      this.checkBoxDiagDump.Visible = false;
      this.checkBoxDiagDump.CheckedChanged += new System.EventHandler(this.checkBoxDiagDump_CheckedChanged);
      // 
      // tabMechatronics
      // 
      this.tabMechatronics.Controls.Add(this.panelInertia);
      this.tabMechatronics.Location = new System.Drawing.Point(811, 261);
      this.tabMechatronics.Name = "tabMechatronics";
      this.tabMechatronics.Size = new System.Drawing.Size(232, 247);
      this.tabMechatronics.TabIndex = 70;
      this.tabMechatronics.TabStop = false;
      this.tabMechatronics.Text = "Mechatronics Inertia Information";
      // 
      // panelInertia
      // 
      this.panelInertia.AutoScroll = true;
      this.panelInertia.Controls.Add(this.btnCloseInertia);
      this.panelInertia.Controls.Add(this.comboLoadInertiaUnits);
      this.panelInertia.Controls.Add(this.txtLoadInertia);
      this.panelInertia.Controls.Add(this.lblLoadInertia);
      this.panelInertia.Controls.Add(this.comboGBInertiaUnits);
      this.panelInertia.Controls.Add(this.comboMotorInertiaUnits);
      this.panelInertia.Controls.Add(this.textMotorInertia);
      this.panelInertia.Controls.Add(this.textGBInertia);
      this.panelInertia.Controls.Add(this.lblMotorInertia);
      this.panelInertia.Controls.Add(this.lblGBInertia);
      this.panelInertia.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelInertia.Location = new System.Drawing.Point(3, 16);
      this.panelInertia.Name = "panelInertia";
      this.panelInertia.Size = new System.Drawing.Size(226, 228);
      this.panelInertia.TabIndex = 0;
      // 
      // btnCloseInertia
      // 
      this.btnCloseInertia.Location = new System.Drawing.Point(76, 197);
      this.btnCloseInertia.Name = "btnCloseInertia";
      this.btnCloseInertia.Size = new System.Drawing.Size(75, 23);
      this.btnCloseInertia.TabIndex = 22;
      this.btnCloseInertia.Text = "button1";
      this.btnCloseInertia.UseVisualStyleBackColor = true;
      this.btnCloseInertia.Click += new System.EventHandler(this.btnCloseInertia_Click);
      // 
      // comboLoadInertiaUnits
      // 
      this.comboLoadInertiaUnits.BackColor = System.Drawing.SystemColors.Window;
      this.comboLoadInertiaUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboLoadInertiaUnits.FormattingEnabled = true;
      this.comboLoadInertiaUnits.Location = new System.Drawing.Point(102, 168);
      this.comboLoadInertiaUnits.Name = "comboLoadInertiaUnits";
      this.comboLoadInertiaUnits.Size = new System.Drawing.Size(107, 21);
      this.comboLoadInertiaUnits.TabIndex = 5;
      this.comboLoadInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboLoadInertiaUnits_SelectionChangeCommitted);
      // 
      // txtLoadInertia
      // 
      this.txtLoadInertia.Location = new System.Drawing.Point(23, 168);
      this.txtLoadInertia.Name = "txtLoadInertia";
      this.txtLoadInertia.Size = new System.Drawing.Size(70, 20);
      this.txtLoadInertia.TabIndex = 4;
      this.txtLoadInertia.Leave += new System.EventHandler(this.txtLoadInertia_Leave);
      // 
      // lblLoadInertia
      // 
      this.lblLoadInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLoadInertia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblLoadInertia.Location = new System.Drawing.Point(20, 129);
      this.lblLoadInertia.Name = "lblLoadInertia";
      this.lblLoadInertia.Size = new System.Drawing.Size(189, 36);
      this.lblLoadInertia.TabIndex = 21;
      this.lblLoadInertia.Text = "Load Inertia";
      this.lblLoadInertia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // comboGBInertiaUnits
      // 
      this.comboGBInertiaUnits.BackColor = System.Drawing.SystemColors.Window;
      this.comboGBInertiaUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboGBInertiaUnits.FormattingEnabled = true;
      this.comboGBInertiaUnits.Location = new System.Drawing.Point(102, 105);
      this.comboGBInertiaUnits.Name = "comboGBInertiaUnits";
      this.comboGBInertiaUnits.Size = new System.Drawing.Size(107, 21);
      this.comboGBInertiaUnits.TabIndex = 3;
      this.comboGBInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboGBInertiaUnits_SelectedIndexChanged);
      // 
      // comboMotorInertiaUnits
      // 
      this.comboMotorInertiaUnits.BackColor = System.Drawing.SystemColors.Window;
      this.comboMotorInertiaUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboMotorInertiaUnits.FormattingEnabled = true;
      this.comboMotorInertiaUnits.Location = new System.Drawing.Point(102, 42);
      this.comboMotorInertiaUnits.Name = "comboMotorInertiaUnits";
      this.comboMotorInertiaUnits.Size = new System.Drawing.Size(107, 21);
      this.comboMotorInertiaUnits.TabIndex = 1;
      this.comboMotorInertiaUnits.SelectionChangeCommitted += new System.EventHandler(this.comboMotorInertiaUnits_SelectedIndexChanged);
      // 
      // textMotorInertia
      // 
      this.textMotorInertia.Location = new System.Drawing.Point(20, 43);
      this.textMotorInertia.Name = "textMotorInertia";
      this.textMotorInertia.Size = new System.Drawing.Size(70, 20);
      this.textMotorInertia.TabIndex = 0;
      this.textMotorInertia.Leave += new System.EventHandler(this.textMotorInertia_Leave);
      // 
      // textGBInertia
      // 
      this.textGBInertia.Location = new System.Drawing.Point(23, 105);
      this.textGBInertia.Name = "textGBInertia";
      this.textGBInertia.Size = new System.Drawing.Size(70, 20);
      this.textGBInertia.TabIndex = 2;
      this.textGBInertia.Leave += new System.EventHandler(this.textGBInertia_Leave);
      // 
      // lblMotorInertia
      // 
      this.lblMotorInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.lblMotorInertia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMotorInertia.Location = new System.Drawing.Point(17, 4);
      this.lblMotorInertia.Name = "lblMotorInertia";
      this.lblMotorInertia.Size = new System.Drawing.Size(192, 36);
      this.lblMotorInertia.TabIndex = 15;
      this.lblMotorInertia.Text = "Motor Inertia";
      this.lblMotorInertia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblGBInertia
      // 
      this.lblGBInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblGBInertia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblGBInertia.Location = new System.Drawing.Point(20, 66);
      this.lblGBInertia.Name = "lblGBInertia";
      this.lblGBInertia.Size = new System.Drawing.Size(189, 36);
      this.lblGBInertia.TabIndex = 16;
      this.lblGBInertia.Text = "Gear Box Inertia";
      this.lblGBInertia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // cboSelectedScheme
      // 
      this.cboSelectedScheme.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.cboSelectedScheme.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cboSelectedScheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cboSelectedScheme.FormattingEnabled = true;
      this.cboSelectedScheme.Location = new System.Drawing.Point(260, 1);
      this.cboSelectedScheme.Name = "cboSelectedScheme";
      this.cboSelectedScheme.Size = new System.Drawing.Size(124, 21);
      this.cboSelectedScheme.TabIndex = 71;
      this.cboSelectedScheme.SelectionChangeCommitted += new System.EventHandler(this.cboSelectedScheme_SelectionChangeCommitted);
      this.cboSelectedScheme.Leave += new System.EventHandler(this.cboSelectedScheme_SelectionChangeCommitted);
      // 
      // cboProductMarket
      // 
      this.cboProductMarket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cboProductMarket.BackColor = System.Drawing.SystemColors.Window;
      this.cboProductMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboProductMarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cboProductMarket.FormattingEnabled = true;
      this.cboProductMarket.Location = new System.Drawing.Point(390, 1);
      this.cboProductMarket.Name = "cboProductMarket";
      this.cboProductMarket.Size = new System.Drawing.Size(116, 21);
      this.cboProductMarket.TabIndex = 72;
      this.cboProductMarket.SelectionChangeCommitted += new System.EventHandler(this.cboProductMarket_SelectionChangeCommitted);
      this.cboProductMarket.Leave += new System.EventHandler(this.cboProductMarket_SelectionChangeCommitted);
      // 
      // pulleyBox1
      // 
      this.pulleyBox1.BackColor = System.Drawing.Color.Transparent;
      this.pulleyBox1.Location = new System.Drawing.Point(532, 166);
      this.pulleyBox1.Margin = new System.Windows.Forms.Padding(4);
      this.pulleyBox1.Name = "pulleyBox1";
      this.pulleyBox1.Size = new System.Drawing.Size(263, 378);
      this.pulleyBox1.TabIndex = 10;
      this.pulleyBox1.TabStop = false;
      this.pulleyBox1.PChanged += new PulleysBox.PEventHandler(this.pulleyBox1_PChanged);
      // 
      // driveInfo1
      // 
      this.driveInfo1.BackColor = System.Drawing.Color.Transparent;
      this.driveInfo1.Location = new System.Drawing.Point(254, 166);
      this.driveInfo1.Margin = new System.Windows.Forms.Padding(4);
      this.driveInfo1.Name = "driveInfo1";
      this.driveInfo1.Size = new System.Drawing.Size(279, 439);
      this.driveInfo1.TabIndex = 2;
      // 
      // motorControl1
      // 
      this.motorControl1.BackColor = System.Drawing.Color.Transparent;
      this.motorControl1.Location = new System.Drawing.Point(2, 271);
      this.motorControl1.Margin = new System.Windows.Forms.Padding(4);
      this.motorControl1.Name = "motorControl1";
      this.motorControl1.Size = new System.Drawing.Size(252, 338);
      this.motorControl1.TabIndex = 1;
      this.motorControl1.MCRPMChanged += new MotorControl.MCEventHandler(this.motorControl1_MCRPMChanged);
      this.motorControl1.MCHPChanged += new MotorControl.MCEventHandler(this.motorControl1_MCHPChanged);
      this.motorControl1.MCUseNema += new MotorControl.MCEventHandler(this.motorControl1_MCUseNema);
      this.motorControl1.MCShowInertia += new MotorControl.MCEventHandler(this.motorControl1_MCShowInertia);
      // 
      // beltSelection1
      // 
      this.beltSelection1.BackColor = System.Drawing.Color.Transparent;
      this.beltSelection1.Location = new System.Drawing.Point(2, 0);
      this.beltSelection1.Margin = new System.Windows.Forms.Padding(4);
      this.beltSelection1.Name = "beltSelection1";
      this.beltSelection1.Size = new System.Drawing.Size(252, 278);
      this.beltSelection1.TabIndex = 0;
      this.beltSelection1.BeltLineChanged += new BeltSelection.BeltEventHandler(this.beltSelection1_BeltLineChanged);
      this.beltSelection1.BeltLengthChanged += new BeltSelection.BeltEventHandler(this.beltSelection1_BeltLengthChanged);
      this.beltSelection1.MechatronicsChanged += new BeltSelection.BeltEventHandler(this.beltSelection1_MechatronicsChanged);
      // 
      // DriveInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(792, 540);
      this.Controls.Add(this.cboProductMarket);
      this.Controls.Add(this.cboSelectedScheme);
      this.Controls.Add(this.tabMechatronics);
      this.Controls.Add(this.checkBoxDiagDump);
      this.Controls.Add(this.pulleyBox1);
      this.Controls.Add(this.driveInfo1);
      this.Controls.Add(this.lnkNewVersion);
      this.Controls.Add(this.motorControl1);
      this.Controls.Add(this.beltSelection1);
      this.Controls.Add(this.btnClear);
      this.Controls.Add(this.txtAppTitle);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.picPlInfo);
      this.Controls.Add(this.btnDesign);
      this.Controls.Add(this.linkPlInfo);
      this.Controls.Add(this.tabNotes);
      this.Controls.Add(this.inputpicLogo);
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.HelpButton = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.Menu = this.mainMenu1;
      this.Name = "DriveInput";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Design Flex Pro";
      this.Activated += new System.EventHandler(this.DriveInput_Activated);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.DriveInput_Closing);
      this.Load += new System.EventHandler(this.DriveInput_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
      this.tabNotes.ResumeLayout(false);
      this.panelNotes.ResumeLayout(false);
      this.panelNotes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picPlInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.inputpicLogo)).EndInit();
      this.tabMechatronics.ResumeLayout(false);
      this.panelInertia.ResumeLayout(false);
      this.panelInertia.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    
  }
}
