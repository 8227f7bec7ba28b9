/*
 * A dialog for picking service factor table criteria: driver characteristics, type of service and
 * type of load. Each choice is written into the form's own ServiceFactorTable, built from the
 * table passed in, and the service factors for sync belts, V-belts and low-speed drives are
 * recomputed and shown to one decimal in disabled text boxes. The constructor builds the controls,
 * sets which factors are visible from its flags and runs a first computation. Load then fills the
 * combos, selects the table's current values and attaches tooltip text. Callers read the results
 * through the read-only properties.
 */
namespace Midelor.WinControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SourceGrid;
    using SourceGrid.Cells;
    using Midelor.Shared;
    using Midelor.Shared.SF;
    using System.Linq;

    /// <summary>
    /// Summary description for ServiceFactor.    /// </summary>    
    public class  ServiceFactorFrm : System.Windows.Forms.Form
    {
        #region - Declarations -

        /// <summary>
        /// Sync belt factor; its TableSF is reassigned by UpdateSFFields on every combo or checkbox
        /// change, and txtSF_S shows its SF.
        /// </summary>
        private Midelor.Shared.SF.ServiceFactor mySB_SF;
        private Midelor.Shared.SF.ServiceFactor myVB_SF;
        private Midelor.Shared.SF.ServiceFactor myLowSpd_SF;  
        /// <summary>
        /// Table the combos edit; it is created in the constructor from the argument and exposed
        /// through SFTable.
        /// </summary>
        private Midelor.Shared.SF.ServiceFactorTable mySFTable;
        /// <summary>
        /// In mechatronics mode the V-belt box is hidden, the low-speed box is shown, the sync
        /// label text is replaced and the low-speed value is derived from the sync value.
        /// </summary>
        private bool myUseMechatronics;
        private System.Windows.Forms.ToolTip myToolTip;

        /// <summary>    
        /// Required designer variable.  
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private ToolTipCombo comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The service type combo is an EnumPickerCombo, unlike the other two, and Load gives it no
        /// tooltip strings.
        /// </summary>
        private EnumPickerCombo comboBox2;
        private ToolTipCombo comboBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkSFCharacteristics;
        private System.Windows.Forms.CheckBox chkUseLowSpd;
        private System.Windows.Forms.Label lblUseLowSpeed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelSFLowSpd;
        private System.Windows.Forms.TextBox txtSF_LowSpd;
        private System.Windows.Forms.Label labelSFSync;
        private System.Windows.Forms.TextBox txtSF_S;
        private System.Windows.Forms.Label labelSFV;
        private System.Windows.Forms.TextBox txtSF_V;
       

        #endregion

        #region - Properties -

        /// <summary>
        /// Get the Sync Belt service factor object.  Values of .TableSF, .ManualSF, 
        /// .ManualSelection, an .SF are available.
        /// </summary>
        public Midelor.Shared.SF.ServiceFactor SB_SF
        {
            // Returns the form's own object, so after the dialog closes it holds the values from
            // the last recompute.
            get { return mySB_SF; }
        }

        /// <summary>
        /// Get the V-belt service factor object.  Values of .TableSF, .ManualSF, 
        /// .ManualSelection, an .SF are available.
        /// </summary>
        public Midelor.Shared.SF.ServiceFactor VB_SF
        {
            get { return myVB_SF; }
        }

        /// <summary>
        /// Get the low-speed PolyChain service factor object.  Values of .TableSF, .ManualSF, 
        /// .ManualSelection, an .SF are available.
        /// </summary>
        public Midelor.Shared.SF.ServiceFactor LowSpd_SF
        {
            get { return myLowSpd_SF; }
        }

        /// <summary>
        /// Gets the service factor table.
        /// </summary>
        public Midelor.Shared.SF.ServiceFactorTable SFTable
        {
            get { return mySFTable; }
        }

        #endregion

        #region - Constructor/Destructor-

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sfTable">Service Factor Table object.</param>
        public ServiceFactorFrm( Midelor.Shared.SF.ServiceFactorTable sfTable, bool useMechatronics = false):this(sfTable, true, true, useMechatronics)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sfTable">Service Factor Table object.</param>
        /// <param name="showVBelt">Indicates that the V-belt service factor needs to be visible.</param>
        /// <param name="showSBelt">Indicates that the sync-belt service factor needs to be visible.</param>
        /// <param name="useMechatronics">Indicates that Mechatronics service factor needs to be visible.</param>                             
        public ServiceFactorFrm( Midelor.Shared.SF.ServiceFactorTable sfTable, bool showVBelt, bool showSBelt, bool useMechatronics)
        {
            // The three factor objects are created new here, so nothing from earlier dialogs
            // carries over; UpdateSFFields gives them their first TableSF.
            myVB_SF = new ServiceFactor();
            mySB_SF = new ServiceFactor();
            myLowSpd_SF = new ServiceFactor();
            mySFTable = new ServiceFactorTable(sfTable);
            myUseMechatronics = useMechatronics;

            //  Required for Windows Form Designer support
            //
            InitializeComponent();
            // BindControls has an empty body, so no data binding is set up.
            BindControls();

            // With mechatronics on, the V-belt pair is hidden even when showVBelt is true; for
            // example useMechatronics=true and showVBelt=true gives Visible=false.
            labelSFV.Visible = !myUseMechatronics & showVBelt;
            txtSF_V.Visible = !myUseMechatronics & showVBelt;
            labelSFSync.Visible = showSBelt;
            txtSF_S.Visible = showSBelt;
            labelSFLowSpd.Visible = myUseMechatronics;
            txtSF_LowSpd.Visible = myUseMechatronics;

            // The low-speed checkbox is always hidden, so the user cannot change UseLowSpd and it
            // stays false.
            chkUseLowSpd.Visible = false;
            lblUseLowSpeed.Visible = false;

            // Height is set directly, overriding the height that comes from the designer's
            // ClientSize of 242 by 277.
            this.Height = 330;
            // The handler is called with nulls, which it ignores, to copy the checkbox state into
            // the table and fill all three text boxes before the form is shown.
            chkUseLowSpd_CheckStateChanged(null, null);

            myToolTip = new System.Windows.Forms.ToolTip();
            //  Initialize Globalization
            this.Text = SharedResources.ServiceFactorFrm_this;            
            groupBox1.Text = SharedResources.ServiceFactorFrm_groupBox1;
            labelSFLowSpd.Text = SharedResources.DriveInput_SFSBMech;
            labelSFSync.Text = SharedResources.ServiceFactorFrm_labelSFSync;
            // Must come after the default sync label text so that the mechatronics text replaces
            // it.
            if (myUseMechatronics)
            labelSFSync.Text = SharedResources.DriveInput_SFVBMech;
            labelSFV.Text = SharedResources.ServiceFactorFrm_labelSFV;
            lblUseLowSpeed.Text = SharedResources.ServiceFactorFrm_lblUseLowSpeed;
            linkSFCharacteristics.Text = SharedResources.ServiceFactorFrm_linkSFCharacteristics;
            label5.Text = SharedResources.ServiceFactorFrm_label5;
            label2.Text = SharedResources.ServiceFactorFrm_label2;
            label1.Text = SharedResources.ServiceFactorFrm_label1;
        }

        /// <summary>
        /// Method to bind the form controls to object properties.
        /// </summary>
        private void BindControls()
        {
        }

        #region - Event Handlers -

        /// <summary>
        /// Link click event.  
        /// </summary>
        private void linkSFCharacteristics_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter event handler for the service factor text boxes.
        /// </summary>
        private void ServiceFactor_GotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load event handler.  Initializes form.
        /// </summary>
        private void ServiceFactorFrm_Load(object sender, EventArgs e)
        {

            // Manual selection is cleared on every load.
            myVB_SF.ManualSelection = false;
            mySB_SF.ManualSelection = false;
            myLowSpd_SF.ManualSelection = false;

            // CheckStateChanged fires only when the state actually changes, so this raises no
            // event when the box is already unchecked.
            chkUseLowSpd.Checked = false;

            //  Initialize lists
            comboBox1.Initialize(typeof(ServiceFactorTable.DRCharacteristicsType),"");
            comboBox2.Initialize(typeof(ServiceFactorTable.DriveServiceType),"");
            comboBox3.Initialize(typeof(ServiceFactorTable.LoadType),"");        

            //  Mark current items
            comboBox1.SetSelectedValue((int)mySFTable.DRCharacteristics);
            comboBox2.SetSelectedValue((int)mySFTable.TypeOfService);
            comboBox3.SetSelectedValue((int)mySFTable.TypeOfLoad);


              // The spaced separator is listed first so it wins where both match, and its spaces
              // are removed with it. RemoveEmptyEntries drops empty pieces, so "A | B|C|" becomes
              // A, B and C on separate lines.
              string[] splitter = new string[] { " | ", "|" };

              // Two tooltip entries are added for the driver combo, in the order uniform torque
              // and then high torque.
              comboBox1.ToolTipStrings.Add(String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_UniformTorqueDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox1.ToolTipStrings.Add(String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_HighTorqueDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));

              // Every load tooltip starts with this heading line, then the resource text split
              // into one item per line.
              string preString = "Representative Samples:" + System.Environment.NewLine;
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_LightLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_UniformLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_LightShockLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              // The two parts are joined with a line break between them, as in the grid form.
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription1.Split(splitter, StringSplitOptions.RemoveEmptyEntries)) + System.Environment.NewLine +
                                                       String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription2.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              // The load tooltips keep a fixed order: light, uniform, light shock, medium shock,
              // moderate shock, heavy shock, severe shock and extreme shock.
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_ModerateShockLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_SevereShockLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
              comboBox3.ToolTipStrings.Add(preString + String.Join(System.Environment.NewLine, SharedResources.ServiceFactor_ExtremeShockLoadsDescription.Split(splitter, StringSplitOptions.RemoveEmptyEntries)));
        }


        /// <summary>
        /// Event handler for table drive type combobox change
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetSelectedValue is cast to the enum and stored in the table, then every factor is
            // recomputed, not just one.
            mySFTable.DRCharacteristics = (ServiceFactorTable.DRCharacteristicsType)comboBox1.GetSelectedValue;
            UpdateSFFields();
        }

        /// <summary>
        /// Event handler for type of service combobox change.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the driver combo, applied to the type of service.
            mySFTable.TypeOfService = (ServiceFactorTable.DriveServiceType)comboBox2.GetSelectedValue;
            UpdateSFFields();
        }

        /// <summary>
        /// Event handler for type of load combobox change
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, applied to the type of load.
            mySFTable.TypeOfLoad = (ServiceFactorTable.LoadType)comboBox3.GetSelectedValue;
            UpdateSFFields();
        }

        /// <summary>
        /// Event handler for use low speed checkbox value change.
        /// </summary>
        private void chkUseLowSpd_CheckStateChanged(object sender, EventArgs e)
        {
            // The table's low-speed flag follows the checkbox and then the factors are recomputed;
            // the constructor's call relies on this.
            mySFTable.UseLowSpd = chkUseLowSpd.Checked;
            UpdateSFFields();
        }

        /// <summary>
        /// Method that updates the service factor values on the UI using combobox values.
        /// </summary>
        private void UpdateSFFields()
        {
            // All three factors are recomputed from the table whether or not their boxes are
            // visible.
            mySB_SF.TableSF = mySFTable.SyncBeltSF();
            myVB_SF.TableSF = mySFTable.VBeltSF();
            myLowSpd_SF.TableSF = mySFTable.LowSpeedSyncSF();

            // In mechatronics mode the table's low-speed value is replaced by the sync belt value
            // minus 0.2; for example, a sync table factor of 1.6 gives 1.4.
            if (myUseMechatronics)
                myLowSpd_SF.TableSF = mySB_SF.TableSF - 0.2;

            // The boxes show each object's SF, not TableSF, formatted to one decimal.
            txtSF_V.Text = ConverterTools.PositiveDblToString(myVB_SF.SF, 1, false);
            txtSF_S.Text = ConverterTools.PositiveDblToString(mySB_SF.SF, 1, false);
            txtSF_LowSpd.Text = ConverterTools.PositiveDblToString(myLowSpd_SF.SF, 1, false);   
        }

        /// <summary>
        /// Called when the form is closed with OK.
        /// </summary>
        private void ServiceFactor_OnOK()
        {
        }       

        /// <summary>
        /// Event handler for form closing.
        /// </summary>
        private void ServiceFactorFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ServiceFactor_OnOK runs only when the dialog closes with OK; other results skip it.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
                ServiceFactor_OnOK();
        }

        #endregion 

        #region - Windows Form Designer generated code -

        /// <summary>    
        /// Clean up any resources being used.    
        /// </summary>    
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization; the base class disposes afterward in both cases.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify     
        /// the contents of this method with the code editor.    
        /// </summary>    
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSFLowSpd = new System.Windows.Forms.Label();
            this.txtSF_LowSpd = new System.Windows.Forms.TextBox();
            this.labelSFSync = new System.Windows.Forms.Label();
            this.txtSF_S = new System.Windows.Forms.TextBox();
            this.labelSFV = new System.Windows.Forms.Label();
            this.txtSF_V = new System.Windows.Forms.TextBox();
            this.lblUseLowSpeed = new System.Windows.Forms.Label();
            this.chkUseLowSpd = new System.Windows.Forms.CheckBox();
            this.linkSFCharacteristics = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new Midelor.WinControls.ToolTipCombo();
            this.comboBox2 = new Midelor.WinControls.EnumPickerCombo();
            this.comboBox3 = new Midelor.WinControls.ToolTipCombo();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "DriveR Characteristics";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Type of Service";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSFLowSpd);
            this.groupBox1.Controls.Add(this.txtSF_LowSpd);
            this.groupBox1.Controls.Add(this.labelSFSync);
            this.groupBox1.Controls.Add(this.txtSF_S);
            this.groupBox1.Controls.Add(this.labelSFV);
            this.groupBox1.Controls.Add(this.txtSF_V);
            this.groupBox1.Location = new System.Drawing.Point(11, 202);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 68);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Service Factor";
            // 
            // labelSFLowSpd
            // 
            this.labelSFLowSpd.AutoSize = true;
            this.labelSFLowSpd.Location = new System.Drawing.Point(162, 16);
            this.labelSFLowSpd.Name = "labelSFLowSpd";
            this.labelSFLowSpd.Size = new System.Drawing.Size(59, 26);
            this.labelSFLowSpd.TabIndex = 4;
            this.labelSFLowSpd.Text = "Low-speed\r\nPoly Chain";
            this.labelSFLowSpd.Visible = false;
            // 
            // txtSF_LowSpd
            // 
            this.txtSF_LowSpd.Enabled = false;
            this.txtSF_LowSpd.Location = new System.Drawing.Point(163, 45);
            this.txtSF_LowSpd.Name = "txtSF_LowSpd";
            this.txtSF_LowSpd.Size = new System.Drawing.Size(46, 20);
            this.txtSF_LowSpd.TabIndex = 5;
            this.txtSF_LowSpd.Visible = false;
            this.txtSF_LowSpd.Enter += new System.EventHandler(this.ServiceFactor_GotFocus);
            // 
            // labelSFSync
            // 
            this.labelSFSync.AutoSize = true;
            this.labelSFSync.Location = new System.Drawing.Point(86, 16);
            this.labelSFSync.Name = "labelSFSync";
            this.labelSFSync.Size = new System.Drawing.Size(69, 26);
            this.labelSFSync.TabIndex = 2;
            this.labelSFSync.Text = "Synchronous\r\nBelts";
            // 
            // txtSF_S
            // 
            this.txtSF_S.Enabled = false;
            this.txtSF_S.Location = new System.Drawing.Point(87, 45);
            this.txtSF_S.Name = "txtSF_S";
            this.txtSF_S.Size = new System.Drawing.Size(46, 20);
            this.txtSF_S.TabIndex = 3;
            this.txtSF_S.Enter += new System.EventHandler(this.ServiceFactor_GotFocus);
            // 
            // labelSFV
            // 
            this.labelSFV.Location = new System.Drawing.Point(10, 16);
            this.labelSFV.Name = "labelSFV";
            this.labelSFV.Size = new System.Drawing.Size(47, 26);
            this.labelSFV.TabIndex = 0;
            this.labelSFV.Text = "V-Belts         ";
            // 
            // txtSF_V
            // 
            this.txtSF_V.Enabled = false;
            this.txtSF_V.Location = new System.Drawing.Point(11, 45);
            this.txtSF_V.Name = "txtSF_V";
            this.txtSF_V.Size = new System.Drawing.Size(46, 20);
            this.txtSF_V.TabIndex = 1;
            this.txtSF_V.Enter += new System.EventHandler(this.ServiceFactor_GotFocus);
            // 
            // lblUseLowSpeed
            // 
            this.lblUseLowSpeed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblUseLowSpeed.Location = new System.Drawing.Point(36, 113);
            this.lblUseLowSpeed.Name = "lblUseLowSpeed";
            this.lblUseLowSpeed.Size = new System.Drawing.Size(190, 33);
            this.lblUseLowSpeed.TabIndex = 5;
            this.lblUseLowSpeed.Text = "Use low speed PolyChain service factor";
            this.lblUseLowSpeed.Visible = false;
            // 
            // chkUseLowSpd
            // 
            this.chkUseLowSpd.Location = new System.Drawing.Point(16, 113);
            this.chkUseLowSpd.Name = "chkUseLowSpd";
            this.chkUseLowSpd.Size = new System.Drawing.Size(24, 21);
            this.chkUseLowSpd.TabIndex = 4;
            this.chkUseLowSpd.Visible = false;
            this.chkUseLowSpd.CheckStateChanged += new System.EventHandler(this.chkUseLowSpd_CheckStateChanged);
            // 
            // linkSFCharacteristics
            // 
            this.linkSFCharacteristics.Location = new System.Drawing.Point(151, 146);
            this.linkSFCharacteristics.Name = "linkSFCharacteristics";
            this.linkSFCharacteristics.Size = new System.Drawing.Size(77, 18);
            this.linkSFCharacteristics.TabIndex = 7;
            this.linkSFCharacteristics.TabStop = true;
            this.linkSFCharacteristics.Text = "What\'s this?";
            this.linkSFCharacteristics.Visible = false;
            this.linkSFCharacteristics.Click += new System.EventHandler(this.linkSFCharacteristics_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 21);
            this.label5.TabIndex = 6;
            this.label5.Text = "DriveN Characteristics";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(6, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(222, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(6, 79);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(222, 21);
            this.comboBox2.TabIndex = 3;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(8, 174);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(218, 21);
            this.comboBox3.TabIndex = 8;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // ServiceFactorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(242, 277);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblUseLowSpeed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkUseLowSpd);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.linkSFCharacteristics);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "ServiceFactorFrm";
            this.Text = "ServiceFactor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceFactorFrm_FormClosing);
            this.Load += new System.EventHandler(this.ServiceFactorFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
