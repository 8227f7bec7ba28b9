namespace Midelor.DFUI {
  partial class MotorControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
        }

      base.Dispose(disposing);
      }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.groupBoxSF = new System.Windows.Forms.GroupBox();
      this.comboRequestedLife = new System.Windows.Forms.ComboBox();
      this.lblRequestedLife = new System.Windows.Forms.Label();
      this.btnSFHelp = new System.Windows.Forms.Button();
      this.txtSFLowSpd = new Midelor.Controls.baseTextBox();
      this.lblSF_LowSpd = new System.Windows.Forms.Label();
      this.txtSFS = new Midelor.Controls.baseTextBox();
      this.lblSF_SB = new System.Windows.Forms.Label();
      this.txtSFV = new Midelor.Controls.baseTextBox();
      this.lblSF_VB = new System.Windows.Forms.Label();
      this.tabDrive = new System.Windows.Forms.GroupBox();
      this.checkBoxVFDSoftStart = new System.Windows.Forms.CheckBox();
      this.check3Phase = new System.Windows.Forms.CheckBox();
      this.buttonSetInertia = new System.Windows.Forms.Button();
      this.textRPM2 = new Midelor.Controls.baseTextBox();
      this.lblMC4 = new System.Windows.Forms.Label();
      this.textRPM = new Midelor.Controls.baseTextBox();
      this.textPower1 = new Midelor.Controls.baseTextBox();
      this.textPower2 = new Midelor.Controls.baseTextBox();
      this.checkBoxElectricMotor = new System.Windows.Forms.CheckBox();
      this.comboFrames = new System.Windows.Forms.ComboBox();
      this.lblFrame = new System.Windows.Forms.Label();
      this.txtMotorEff = new Midelor.Controls.baseTextBox();
      this.lblMC3 = new System.Windows.Forms.Label();
      this.comboMotorRPM = new Midelor.Controls.baseCombo();
      this.lblMotorEff = new System.Windows.Forms.Label();
      this.lblMC1 = new System.Windows.Forms.Label();
      this.lblMC2 = new System.Windows.Forms.Label();
      this.comboPowerUnits = new Midelor.Controls.EnumPickerCombo();
      this.comboPower1 = new Midelor.Controls.baseCombo();
      this.lblPct1 = new System.Windows.Forms.Label();
      this.groupBoxGB = new System.Windows.Forms.GroupBox();
      this.lblPct2 = new System.Windows.Forms.Label();
      this.textSR = new Midelor.Controls.baseTextBox();
      this.textOutRPM = new Midelor.Controls.baseTextBox();
      this.lblSpdRatio = new System.Windows.Forms.Label();
      this.lblOutputRPM = new System.Windows.Forms.Label();
      this.lblGBEff = new System.Windows.Forms.Label();
      this.txtGbEff = new Midelor.Controls.baseTextBox();
      this.groupBoxSF.SuspendLayout();
      this.tabDrive.SuspendLayout();
      this.groupBoxGB.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxSF
      // 
      this.groupBoxSF.Controls.Add(this.comboRequestedLife);
      this.groupBoxSF.Controls.Add(this.lblRequestedLife);
      this.groupBoxSF.Controls.Add(this.btnSFHelp);
      this.groupBoxSF.Controls.Add(this.txtSFLowSpd);
      this.groupBoxSF.Controls.Add(this.lblSF_LowSpd);
      this.groupBoxSF.Controls.Add(this.txtSFS);
      this.groupBoxSF.Controls.Add(this.lblSF_SB);
      this.groupBoxSF.Controls.Add(this.txtSFV);
      this.groupBoxSF.Controls.Add(this.lblSF_VB);
      this.groupBoxSF.Location = new System.Drawing.Point(8, 227);
      this.groupBoxSF.Margin = new System.Windows.Forms.Padding(4);
      this.groupBoxSF.Name = "groupBoxSF";
      this.groupBoxSF.Padding = new System.Windows.Forms.Padding(4);
      this.groupBoxSF.Size = new System.Drawing.Size(304, 103);
      this.groupBoxSF.TabIndex = 0;
      this.groupBoxSF.TabStop = false;
      this.groupBoxSF.Text = "Drive Service Factor";
      // 
      // comboRequestedLife
      // 
      this.comboRequestedLife.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboRequestedLife.FormattingEnabled = true;
      this.comboRequestedLife.Items.AddRange(new object[] {
            "6000",
            "12000",
            "25000"});
      this.comboRequestedLife.Location = new System.Drawing.Point(225, 76);
      this.comboRequestedLife.Margin = new System.Windows.Forms.Padding(4);
      this.comboRequestedLife.Name = "comboRequestedLife";
      this.comboRequestedLife.Size = new System.Drawing.Size(72, 24);
      this.comboRequestedLife.TabIndex = 10;
      this.comboRequestedLife.TabStop = false;
      this.comboRequestedLife.Visible = false;
      this.comboRequestedLife.SelectionChangeCommitted += new System.EventHandler(this.comboRequestedLife_SelectionChangeCommitted);
      // 
      // lblRequestedLife
      // 
      this.lblRequestedLife.BackColor = System.Drawing.Color.Transparent;
      this.lblRequestedLife.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblRequestedLife.Location = new System.Drawing.Point(5, 80);
      this.lblRequestedLife.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblRequestedLife.Name = "lblRequestedLife";
      this.lblRequestedLife.Size = new System.Drawing.Size(219, 18);
      this.lblRequestedLife.TabIndex = 11;
      this.lblRequestedLife.Text = "Requested Service Life";
      this.lblRequestedLife.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblRequestedLife.Visible = false;
      // 
      // btnSFHelp
      // 
      this.btnSFHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnSFHelp.Location = new System.Drawing.Point(229, 50);
      this.btnSFHelp.Margin = new System.Windows.Forms.Padding(4);
      this.btnSFHelp.Name = "btnSFHelp";
      this.btnSFHelp.Size = new System.Drawing.Size(69, 25);
      this.btnSFHelp.TabIndex = 6;
      this.btnSFHelp.TabStop = false;
      this.btnSFHelp.Text = "Help";
      this.btnSFHelp.Click += new System.EventHandler(this.btnSFHelp_Click);
      // 
      // txtSFLowSpd
      // 
      this.txtSFLowSpd.Location = new System.Drawing.Point(161, 52);
      this.txtSFLowSpd.Margin = new System.Windows.Forms.Padding(4);
      this.txtSFLowSpd.Name = "txtSFLowSpd";
      this.txtSFLowSpd.Size = new System.Drawing.Size(61, 22);
      this.txtSFLowSpd.TabIndex = 5;
      this.txtSFLowSpd.TabStop = false;
      this.txtSFLowSpd.Visible = false;
      this.txtSFLowSpd.Leave += new System.EventHandler(this.LeaveSFEntry);
      // 
      // lblSF_LowSpd
      // 
      this.lblSF_LowSpd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.lblSF_LowSpd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblSF_LowSpd.Location = new System.Drawing.Point(153, 18);
      this.lblSF_LowSpd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblSF_LowSpd.Name = "lblSF_LowSpd";
      this.lblSF_LowSpd.Size = new System.Drawing.Size(88, 32);
      this.lblSF_LowSpd.TabIndex = 2;
      this.lblSF_LowSpd.Text = "Low-Speed Poly Chain";
      this.lblSF_LowSpd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtSFS
      // 
      this.txtSFS.Location = new System.Drawing.Point(84, 52);
      this.txtSFS.Margin = new System.Windows.Forms.Padding(4);
      this.txtSFS.Name = "txtSFS";
      this.txtSFS.Size = new System.Drawing.Size(61, 22);
      this.txtSFS.TabIndex = 4;
      this.txtSFS.TabStop = false;
      this.txtSFS.Leave += new System.EventHandler(this.LeaveSFEntry);
      // 
      // lblSF_SB
      // 
      this.lblSF_SB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.lblSF_SB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblSF_SB.Location = new System.Drawing.Point(76, 18);
      this.lblSF_SB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblSF_SB.Name = "lblSF_SB";
      this.lblSF_SB.Size = new System.Drawing.Size(77, 32);
      this.lblSF_SB.TabIndex = 1;
      this.lblSF_SB.Text = "Synch Belts";
      this.lblSF_SB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtSFV
      // 
      this.txtSFV.Location = new System.Drawing.Point(5, 52);
      this.txtSFV.Margin = new System.Windows.Forms.Padding(4);
      this.txtSFV.Name = "txtSFV";
      this.txtSFV.Size = new System.Drawing.Size(61, 22);
      this.txtSFV.TabIndex = 3;
      this.txtSFV.TabStop = false;
      this.txtSFV.Leave += new System.EventHandler(this.LeaveSFEntry);
      // 
      // lblSF_VB
      // 
      this.lblSF_VB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.lblSF_VB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblSF_VB.Location = new System.Drawing.Point(4, 18);
      this.lblSF_VB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblSF_VB.Name = "lblSF_VB";
      this.lblSF_VB.Size = new System.Drawing.Size(64, 27);
      this.lblSF_VB.TabIndex = 0;
      this.lblSF_VB.Text = "V-Belts";
      this.lblSF_VB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tabDrive
      // 
      this.tabDrive.BackColor = System.Drawing.Color.Transparent;
      this.tabDrive.Controls.Add(this.checkBoxVFDSoftStart);
      this.tabDrive.Controls.Add(this.check3Phase);
      this.tabDrive.Controls.Add(this.buttonSetInertia);
      this.tabDrive.Controls.Add(this.textRPM2);
      this.tabDrive.Controls.Add(this.lblMC4);
      this.tabDrive.Controls.Add(this.textRPM);
      this.tabDrive.Controls.Add(this.textPower1);
      this.tabDrive.Controls.Add(this.textPower2);
      this.tabDrive.Controls.Add(this.checkBoxElectricMotor);
      this.tabDrive.Controls.Add(this.comboFrames);
      this.tabDrive.Controls.Add(this.lblFrame);
      this.tabDrive.Controls.Add(this.txtMotorEff);
      this.tabDrive.Controls.Add(this.lblMC3);
      this.tabDrive.Controls.Add(this.comboMotorRPM);
      this.tabDrive.Controls.Add(this.lblMotorEff);
      this.tabDrive.Controls.Add(this.lblMC1);
      this.tabDrive.Controls.Add(this.lblMC2);
      this.tabDrive.Controls.Add(this.comboPowerUnits);
      this.tabDrive.Controls.Add(this.comboPower1);
      this.tabDrive.Controls.Add(this.lblPct1);
      this.tabDrive.Controls.Add(this.groupBoxGB);
      this.tabDrive.Controls.Add(this.groupBoxSF);
      this.tabDrive.Location = new System.Drawing.Point(0, 0);
      this.tabDrive.Margin = new System.Windows.Forms.Padding(4);
      this.tabDrive.Name = "tabDrive";
      this.tabDrive.Padding = new System.Windows.Forms.Padding(4);
      this.tabDrive.Size = new System.Drawing.Size(315, 333);
      this.tabDrive.TabIndex = 0;
      this.tabDrive.TabStop = false;
      this.tabDrive.Text = "Motor";
      // 
      // checkBoxVFDSoftStart
      // 
      this.checkBoxVFDSoftStart.AutoSize = true;
      this.checkBoxVFDSoftStart.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxVFDSoftStart.Location = new System.Drawing.Point(175, 20);
      this.checkBoxVFDSoftStart.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxVFDSoftStart.Name = "checkBoxVFDSoftStart";
      this.checkBoxVFDSoftStart.Size = new System.Drawing.Size(128, 21);
      this.checkBoxVFDSoftStart.TabIndex = 20;
      this.checkBoxVFDSoftStart.Text = "VFD / Soft Start";
      this.checkBoxVFDSoftStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxVFDSoftStart.UseVisualStyleBackColor = true;
      this.checkBoxVFDSoftStart.CheckedChanged += new System.EventHandler(this.checkBoxVFDSoftStart_CheckedChanged);
      // 
      // check3Phase
      // 
      this.check3Phase.AutoSize = true;
      this.check3Phase.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.check3Phase.Location = new System.Drawing.Point(221, 39);
      this.check3Phase.Margin = new System.Windows.Forms.Padding(4);
      this.check3Phase.Name = "check3Phase";
      this.check3Phase.Size = new System.Drawing.Size(82, 21);
      this.check3Phase.TabIndex = 19;
      this.check3Phase.Text = "3 Phase";
      this.check3Phase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.check3Phase.UseVisualStyleBackColor = true;
      this.check3Phase.CheckedChanged += new System.EventHandler(this.check3Phase_CheckedChanged);
      // 
      // buttonSetInertia
      // 
      this.buttonSetInertia.Location = new System.Drawing.Point(119, 34);
      this.buttonSetInertia.Margin = new System.Windows.Forms.Padding(4);
      this.buttonSetInertia.Name = "buttonSetInertia";
      this.buttonSetInertia.Size = new System.Drawing.Size(187, 25);
      this.buttonSetInertia.TabIndex = 13;
      this.buttonSetInertia.Text = "button1";
      this.buttonSetInertia.UseVisualStyleBackColor = true;
      this.buttonSetInertia.Click += new System.EventHandler(this.buttonSetInertia_Click);
      // 
      // textRPM2
      // 
      this.textRPM2.Location = new System.Drawing.Point(121, 138);
      this.textRPM2.Margin = new System.Windows.Forms.Padding(4);
      this.textRPM2.Name = "textRPM2";
      this.textRPM2.Size = new System.Drawing.Size(92, 22);
      this.textRPM2.TabIndex = 17;
      this.textRPM2.Leave += new System.EventHandler(this.textRPM2_Leave);
      // 
      // lblMC4
      // 
      this.lblMC4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblMC4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMC4.Location = new System.Drawing.Point(9, 141);
      this.lblMC4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMC4.Name = "lblMC4";
      this.lblMC4.Size = new System.Drawing.Size(104, 16);
      this.lblMC4.TabIndex = 16;
      this.lblMC4.Text = "RPM2";
      this.lblMC4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textRPM
      // 
      this.textRPM.Location = new System.Drawing.Point(121, 87);
      this.textRPM.Margin = new System.Windows.Forms.Padding(4);
      this.textRPM.Name = "textRPM";
      this.textRPM.Size = new System.Drawing.Size(92, 22);
      this.textRPM.TabIndex = 15;
      this.textRPM.Leave += new System.EventHandler(this.textRPM_Leave);
      // 
      // textPower1
      // 
      this.textPower1.Location = new System.Drawing.Point(122, 62);
      this.textPower1.Margin = new System.Windows.Forms.Padding(4);
      this.textPower1.Name = "textPower1";
      this.textPower1.Size = new System.Drawing.Size(92, 22);
      this.textPower1.TabIndex = 14;
      this.textPower1.Leave += new System.EventHandler(this.textPower1_Leave);
      // 
      // textPower2
      // 
      this.textPower2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.textPower2.Location = new System.Drawing.Point(121, 112);
      this.textPower2.Margin = new System.Windows.Forms.Padding(4);
      this.textPower2.Name = "textPower2";
      this.textPower2.Size = new System.Drawing.Size(92, 23);
      this.textPower2.TabIndex = 16;
      this.textPower2.Leave += new System.EventHandler(this.textPower2_Leave);
      // 
      // checkBoxElectricMotor
      // 
      this.checkBoxElectricMotor.AutoSize = true;
      this.checkBoxElectricMotor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxElectricMotor.Location = new System.Drawing.Point(21, 20);
      this.checkBoxElectricMotor.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxElectricMotor.Name = "checkBoxElectricMotor";
      this.checkBoxElectricMotor.Size = new System.Drawing.Size(116, 21);
      this.checkBoxElectricMotor.TabIndex = 0;
      this.checkBoxElectricMotor.Text = "Electric Motor";
      this.checkBoxElectricMotor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxElectricMotor.UseVisualStyleBackColor = true;
      this.checkBoxElectricMotor.CheckedChanged += new System.EventHandler(this.checkBoxElectricMotor_CheckedChanged);
      // 
      // comboFrames
      // 
      this.comboFrames.FormattingEnabled = true;
      this.comboFrames.Location = new System.Drawing.Point(148, 137);
      this.comboFrames.Margin = new System.Windows.Forms.Padding(4);
      this.comboFrames.Name = "comboFrames";
      this.comboFrames.Size = new System.Drawing.Size(160, 24);
      this.comboFrames.TabIndex = 11;
      this.comboFrames.TabStop = false;
      this.comboFrames.SelectionChangeCommitted += new System.EventHandler(this.comboFrames_SelectedIndexChanged);
      // 
      // lblFrame
      // 
      this.lblFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.lblFrame.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblFrame.Location = new System.Drawing.Point(12, 137);
      this.lblFrame.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblFrame.Name = "lblFrame";
      this.lblFrame.Size = new System.Drawing.Size(124, 22);
      this.lblFrame.TabIndex = 10;
      this.lblFrame.Text = "Frames";
      this.lblFrame.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtMotorEff
      // 
      this.txtMotorEff.Location = new System.Drawing.Point(219, 113);
      this.txtMotorEff.Margin = new System.Windows.Forms.Padding(4);
      this.txtMotorEff.Name = "txtMotorEff";
      this.txtMotorEff.Size = new System.Drawing.Size(64, 22);
      this.txtMotorEff.TabIndex = 18;
      this.txtMotorEff.TabStop = false;
      this.txtMotorEff.Visible = false;
      this.txtMotorEff.Leave += new System.EventHandler(this.txtMotorEff_Leave);
      // 
      // lblMC3
      // 
      this.lblMC3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblMC3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMC3.Location = new System.Drawing.Point(9, 116);
      this.lblMC3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMC3.Name = "lblMC3";
      this.lblMC3.Size = new System.Drawing.Size(104, 16);
      this.lblMC3.TabIndex = 8;
      this.lblMC3.Text = "RPM/Pwr2";
      this.lblMC3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboMotorRPM
      // 
      this.comboMotorRPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.comboMotorRPM.FormattingEnabled = true;
      this.comboMotorRPM.Location = new System.Drawing.Point(121, 111);
      this.comboMotorRPM.Margin = new System.Windows.Forms.Padding(4);
      this.comboMotorRPM.Name = "comboMotorRPM";
      this.comboMotorRPM.Size = new System.Drawing.Size(92, 25);
      this.comboMotorRPM.TabIndex = 2;
      this.comboMotorRPM.SelectionChangeCommitted += new System.EventHandler(this.comboMotorRPM_SelectedIndexChanged);
      this.comboMotorRPM.Leave += new System.EventHandler(this.comboMotorRPM_SelectedIndexChanged);
      // 
      // lblMotorEff
      // 
      this.lblMotorEff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMotorEff.Location = new System.Drawing.Point(215, 88);
      this.lblMotorEff.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMotorEff.Name = "lblMotorEff";
      this.lblMotorEff.Size = new System.Drawing.Size(99, 22);
      this.lblMotorEff.TabIndex = 9;
      this.lblMotorEff.Text = "Motor Eff.";
      this.lblMotorEff.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.lblMotorEff.Visible = false;
      // 
      // lblMC1
      // 
      this.lblMC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblMC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMC1.Location = new System.Drawing.Point(5, 64);
      this.lblMC1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMC1.Name = "lblMC1";
      this.lblMC1.Size = new System.Drawing.Size(104, 22);
      this.lblMC1.TabIndex = 6;
      this.lblMC1.Text = "Power";
      this.lblMC1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblMC2
      // 
      this.lblMC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.lblMC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMC2.Location = new System.Drawing.Point(9, 87);
      this.lblMC2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMC2.Name = "lblMC2";
      this.lblMC2.Size = new System.Drawing.Size(104, 22);
      this.lblMC2.TabIndex = 7;
      this.lblMC2.Text = "Blnk/RPM";
      this.lblMC2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblMC2.Visible = false;
      // 
      // comboPowerUnits
      // 
      this.comboPowerUnits.BackColor = System.Drawing.SystemColors.Window;
      this.comboPowerUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPowerUnits.FormattingEnabled = true;
      this.comboPowerUnits.Location = new System.Drawing.Point(220, 62);
      this.comboPowerUnits.Margin = new System.Windows.Forms.Padding(4);
      this.comboPowerUnits.Name = "comboPowerUnits";
      this.comboPowerUnits.Size = new System.Drawing.Size(84, 24);
      this.comboPowerUnits.TabIndex = 4;
      this.comboPowerUnits.TabStop = false;
      this.comboPowerUnits.SelectionChangeCommitted += new System.EventHandler(this.comboPowerUnits_SelectedIndexChanged);
      // 
      // comboPower1
      // 
      this.comboPower1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.comboPower1.FormattingEnabled = true;
      this.comboPower1.Location = new System.Drawing.Point(119, 61);
      this.comboPower1.Margin = new System.Windows.Forms.Padding(4);
      this.comboPower1.Name = "comboPower1";
      this.comboPower1.Size = new System.Drawing.Size(92, 25);
      this.comboPower1.TabIndex = 1;
      this.comboPower1.SelectionChangeCommitted += new System.EventHandler(this.comboPower1_Leave);
      this.comboPower1.Leave += new System.EventHandler(this.comboPower1_Leave);
      // 
      // lblPct1
      // 
      this.lblPct1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblPct1.Location = new System.Drawing.Point(293, 114);
      this.lblPct1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblPct1.Name = "lblPct1";
      this.lblPct1.Size = new System.Drawing.Size(27, 18);
      this.lblPct1.TabIndex = 12;
      this.lblPct1.Text = "%";
      this.lblPct1.Visible = false;
      // 
      // groupBoxGB
      // 
      this.groupBoxGB.Controls.Add(this.lblPct2);
      this.groupBoxGB.Controls.Add(this.textSR);
      this.groupBoxGB.Controls.Add(this.textOutRPM);
      this.groupBoxGB.Controls.Add(this.lblSpdRatio);
      this.groupBoxGB.Controls.Add(this.lblOutputRPM);
      this.groupBoxGB.Controls.Add(this.lblGBEff);
      this.groupBoxGB.Controls.Add(this.txtGbEff);
      this.groupBoxGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.groupBoxGB.Location = new System.Drawing.Point(8, 158);
      this.groupBoxGB.Margin = new System.Windows.Forms.Padding(4);
      this.groupBoxGB.Name = "groupBoxGB";
      this.groupBoxGB.Padding = new System.Windows.Forms.Padding(4);
      this.groupBoxGB.Size = new System.Drawing.Size(304, 69);
      this.groupBoxGB.TabIndex = 1;
      this.groupBoxGB.TabStop = false;
      this.groupBoxGB.Text = "Gearbox";
      // 
      // lblPct2
      // 
      this.lblPct2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblPct2.Location = new System.Drawing.Point(277, 46);
      this.lblPct2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblPct2.Name = "lblPct2";
      this.lblPct2.Size = new System.Drawing.Size(25, 25);
      this.lblPct2.TabIndex = 6;
      this.lblPct2.Text = "%";
      this.lblPct2.Visible = false;
      // 
      // textSR
      // 
      this.textSR.Location = new System.Drawing.Point(109, 14);
      this.textSR.Margin = new System.Windows.Forms.Padding(4);
      this.textSR.Name = "textSR";
      this.textSR.Size = new System.Drawing.Size(92, 22);
      this.textSR.TabIndex = 2;
      this.textSR.TabStop = false;
      this.textSR.Leave += new System.EventHandler(this.textSR_Validating);
      // 
      // textOutRPM
      // 
      this.textOutRPM.Enabled = false;
      this.textOutRPM.Location = new System.Drawing.Point(109, 41);
      this.textOutRPM.Margin = new System.Windows.Forms.Padding(4);
      this.textOutRPM.Name = "textOutRPM";
      this.textOutRPM.Size = new System.Drawing.Size(92, 22);
      this.textOutRPM.TabIndex = 3;
      this.textOutRPM.TabStop = false;
      this.textOutRPM.Validating += new System.ComponentModel.CancelEventHandler(this.textOutRPM_Validating);
      // 
      // lblSpdRatio
      // 
      this.lblSpdRatio.Location = new System.Drawing.Point(9, 15);
      this.lblSpdRatio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblSpdRatio.Name = "lblSpdRatio";
      this.lblSpdRatio.Size = new System.Drawing.Size(89, 18);
      this.lblSpdRatio.TabIndex = 0;
      this.lblSpdRatio.Text = "Speed Ratio";
      this.lblSpdRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblOutputRPM
      // 
      this.lblOutputRPM.Enabled = false;
      this.lblOutputRPM.Location = new System.Drawing.Point(9, 41);
      this.lblOutputRPM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblOutputRPM.Name = "lblOutputRPM";
      this.lblOutputRPM.Size = new System.Drawing.Size(89, 18);
      this.lblOutputRPM.TabIndex = 1;
      this.lblOutputRPM.Text = "Output RPM";
      this.lblOutputRPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblGBEff
      // 
      this.lblGBEff.Enabled = false;
      this.lblGBEff.Location = new System.Drawing.Point(203, 9);
      this.lblGBEff.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblGBEff.Name = "lblGBEff";
      this.lblGBEff.Size = new System.Drawing.Size(99, 34);
      this.lblGBEff.TabIndex = 4;
      this.lblGBEff.Text = "Gearbox Efficiency";
      this.lblGBEff.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.lblGBEff.Visible = false;
      // 
      // txtGbEff
      // 
      this.txtGbEff.Enabled = false;
      this.txtGbEff.Location = new System.Drawing.Point(207, 41);
      this.txtGbEff.Margin = new System.Windows.Forms.Padding(4);
      this.txtGbEff.Name = "txtGbEff";
      this.txtGbEff.Size = new System.Drawing.Size(64, 22);
      this.txtGbEff.TabIndex = 5;
      this.txtGbEff.TabStop = false;
      this.txtGbEff.Visible = false;
      this.txtGbEff.Leave += new System.EventHandler(this.txtGbEff_Leave);
      // 
      // MotorControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tabDrive);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "MotorControl";
      this.Size = new System.Drawing.Size(315, 420);
      this.groupBoxSF.ResumeLayout(false);
      this.groupBoxSF.PerformLayout();
      this.tabDrive.ResumeLayout(false);
      this.tabDrive.PerformLayout();
      this.groupBoxGB.ResumeLayout(false);
      this.groupBoxGB.PerformLayout();
      this.ResumeLayout(false);

      }

    #endregion

    private System.Windows.Forms.GroupBox groupBoxSF;
    private System.Windows.Forms.Button btnSFHelp;
    private Controls.baseTextBox txtSFLowSpd;
    private System.Windows.Forms.Label lblSF_LowSpd;
    private Controls.baseTextBox txtSFS;
    private System.Windows.Forms.Label lblSF_SB;
    private Controls.baseTextBox txtSFV;
    private System.Windows.Forms.Label lblSF_VB;
    private System.Windows.Forms.GroupBox tabDrive;
    private Controls.baseTextBox txtGbEff;
    private System.Windows.Forms.GroupBox groupBoxGB;
    private Controls.baseTextBox textSR;
    private Controls.baseTextBox textOutRPM;
    private System.Windows.Forms.Label lblSpdRatio;
    private System.Windows.Forms.Label lblGBEff;
    private System.Windows.Forms.Label lblOutputRPM;
    private System.Windows.Forms.Label lblPct2;
    private System.Windows.Forms.Label lblMC3;
    private Controls.baseCombo comboMotorRPM;
    private System.Windows.Forms.Label lblMotorEff;
    private Controls.baseTextBox txtMotorEff;
    private System.Windows.Forms.Label lblMC1;
    private System.Windows.Forms.Label lblMC2;
    private Controls.EnumPickerCombo comboPowerUnits;
    private Controls.baseCombo comboPower1;
    private System.Windows.Forms.Label lblPct1;
    private System.Windows.Forms.Label lblFrame;
    private System.Windows.Forms.CheckBox checkBoxElectricMotor;
    private System.Windows.Forms.ComboBox comboFrames;
    private System.Windows.Forms.Label lblRequestedLife;
    private System.Windows.Forms.ComboBox comboRequestedLife;
    private Controls.baseTextBox textPower1;
    private Controls.baseTextBox textPower2;
    private Controls.baseTextBox textRPM;
    private Controls.baseTextBox textRPM2;
    private System.Windows.Forms.Label lblMC4;
    private System.Windows.Forms.Button buttonSetInertia;
    private System.Windows.Forms.CheckBox check3Phase;
    private System.Windows.Forms.CheckBox checkBoxVFDSoftStart;
    }
  }
