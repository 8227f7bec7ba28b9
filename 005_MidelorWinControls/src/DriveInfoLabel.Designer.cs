namespace Midelor.WinControls
{
    using System.Windows.Forms;
    using System.ComponentModel;
    partial class DriveInfoLabel
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveInfoLabel));
            this.DriveId_Label = new System.Windows.Forms.Label();
            this.driveR_Label = new System.Windows.Forms.Label();
            this.driveN_Label = new System.Windows.Forms.Label();
            this.beltPartNo_label = new System.Windows.Forms.Label();
            this.Tensioning_Label = new System.Windows.Forms.Label();
            this.newBeltTen_Label = new System.Windows.Forms.Label();
            this.usedBeltTen_Label = new System.Windows.Forms.Label();
            this.installDate_Label = new System.Windows.Forms.Label();
            this.deflectionForce_Label = new System.Windows.Forms.Label();
            this.deflectionDist_Label = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.driveRPartNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveNPartNum_TestBox = new System.Windows.Forms.TextBox();
            this.beltPartNumber_TextBox = new System.Windows.Forms.TextBox();           
            this.usedBeltDefDist_TextBox = new System.Windows.Forms.TextBox();
            this.newBeltDefDist_TextBox = new System.Windows.Forms.TextBox();
            this.driveRInstallDate_TextBox = new System.Windows.Forms.TextBox();
            this.beltInstallDate_TextBox = new System.Windows.Forms.TextBox();
            this.driveNInstallDate_TextBox = new System.Windows.Forms.TextBox();
            this.newBeltDefForce_TextBox = new System.Windows.Forms.TextBox();
            this.usedBeltDefForce_TextBox = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.partNo_Label = new System.Windows.Forms.Label();
            this.productNum_Label = new System.Windows.Forms.Label();
            this.driveRProductNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveNProductNum_TextBox = new System.Windows.Forms.TextBox();
            this.beltProductNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveNBushingPartNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveRBushingPartNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveNBushingProdNum_TextBox = new System.Windows.Forms.TextBox();
            this.driveRBushingProdNum_TextBox = new System.Windows.Forms.TextBox();
            this.sonicTenMeter_Label = new System.Windows.Forms.Label();
            this.usedSTMForce_TextBox = new System.Windows.Forms.TextBox();
            this.stmMass_Label = new System.Windows.Forms.Label();
            this.stmWidth_Label = new System.Windows.Forms.Label();
            this.stmSpan_Label = new System.Windows.Forms.Label();
            this.stmMass_TextBox = new System.Windows.Forms.TextBox();
            this.stmWidth_TextBox = new System.Windows.Forms.TextBox();
            this.stmSpan_TextBox = new System.Windows.Forms.TextBox();
            this.newSTMForce_TextBox = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MainMenu(this.components);
            this.fileMenuItem = new System.Windows.Forms.MenuItem();
            this.printMenuItem = new System.Windows.Forms.MenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.stmForce_Label = new System.Windows.Forms.Label();
            this.stmBeltFreq_Label = new System.Windows.Forms.Label();
            this.usedBeltFreq_TextBox = new System.Windows.Forms.TextBox();
            this.newBeltFreq_TextBox = new System.Windows.Forms.TextBox();
            this.QRCodePicBox = new System.Windows.Forms.PictureBox();
            this.bushingPartNo_Label = new System.Windows.Forms.Label();
            this.bushingProductNo_Label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DriveId_Label
            // 
            this.DriveId_Label.AutoSize = true;
            this.DriveId_Label.BackColor = System.Drawing.Color.Transparent;
            this.DriveId_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DriveId_Label.ForeColor = System.Drawing.Color.Black;
            this.DriveId_Label.Location = new System.Drawing.Point(203, 63);
            this.DriveId_Label.Name = "DriveId_Label";
            this.DriveId_Label.Size = new System.Drawing.Size(77, 17);
            this.DriveId_Label.TabIndex = 0;
            this.DriveId_Label.Text = "Application";
            // 
            // driveR_Label
            // 
            this.driveR_Label.AutoSize = true;
            this.driveR_Label.BackColor = System.Drawing.Color.Transparent;
            this.driveR_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveR_Label.ForeColor = System.Drawing.Color.Black;
            this.driveR_Label.Location = new System.Drawing.Point(0, 184);
            this.driveR_Label.Name = "driveR_Label";
            this.driveR_Label.Size = new System.Drawing.Size(40, 13);
            this.driveR_Label.TabIndex = 2;
            this.driveR_Label.Text = "DriveR";
            // 
            // driveN_Label
            // 
            this.driveN_Label.AutoSize = true;
            this.driveN_Label.BackColor = System.Drawing.Color.Transparent;
            this.driveN_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveN_Label.ForeColor = System.Drawing.Color.Black;
            this.driveN_Label.Location = new System.Drawing.Point(0, 219);
            this.driveN_Label.Name = "driveN_Label";
            this.driveN_Label.Size = new System.Drawing.Size(40, 13);
            this.driveN_Label.TabIndex = 3;
            this.driveN_Label.Text = "DriveN";
            // 
            // beltPartNo_label
            // 
            this.beltPartNo_label.AutoSize = true;
            this.beltPartNo_label.BackColor = System.Drawing.Color.Transparent;
            this.beltPartNo_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.beltPartNo_label.ForeColor = System.Drawing.Color.Black;
            this.beltPartNo_label.Location = new System.Drawing.Point(0, 152);
            this.beltPartNo_label.Name = "beltPartNo_label";
            this.beltPartNo_label.Size = new System.Drawing.Size(25, 13);
            this.beltPartNo_label.TabIndex = 6;
            this.beltPartNo_label.Text = "Belt";
            // 
            // Tensioning_Label
            // 
            this.Tensioning_Label.AutoSize = true;
            this.Tensioning_Label.BackColor = System.Drawing.Color.Transparent;
            this.Tensioning_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tensioning_Label.ForeColor = System.Drawing.Color.Black;
            this.Tensioning_Label.Location = new System.Drawing.Point(134, 8);
            this.Tensioning_Label.Name = "Tensioning_Label";
            this.Tensioning_Label.Size = new System.Drawing.Size(86, 20);
            this.Tensioning_Label.TabIndex = 7;
            this.Tensioning_Label.Text = "Tensioning";
            // 
            // newBeltTen_Label
            // 
            this.newBeltTen_Label.AutoSize = true;
            this.newBeltTen_Label.BackColor = System.Drawing.Color.Transparent;
            this.newBeltTen_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newBeltTen_Label.ForeColor = System.Drawing.Color.Black;
            this.newBeltTen_Label.Location = new System.Drawing.Point(5, 80);
            this.newBeltTen_Label.Name = "newBeltTen_Label";
            this.newBeltTen_Label.Size = new System.Drawing.Size(50, 13);
            this.newBeltTen_Label.TabIndex = 8;
            this.newBeltTen_Label.Text = "New Belt";
            // 
            // usedBeltTen_Label
            // 
            this.usedBeltTen_Label.AutoSize = true;
            this.usedBeltTen_Label.BackColor = System.Drawing.Color.Transparent;
            this.usedBeltTen_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedBeltTen_Label.ForeColor = System.Drawing.Color.Black;
            this.usedBeltTen_Label.Location = new System.Drawing.Point(5, 109);
            this.usedBeltTen_Label.Name = "usedBeltTen_Label";
            this.usedBeltTen_Label.Size = new System.Drawing.Size(53, 13);
            this.usedBeltTen_Label.TabIndex = 9;
            this.usedBeltTen_Label.Text = "Used Belt";
            // 
            // installDate_Label
            // 
            this.installDate_Label.BackColor = System.Drawing.Color.Transparent;
            this.installDate_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.installDate_Label.ForeColor = System.Drawing.Color.Black;
            this.installDate_Label.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.installDate_Label.Location = new System.Drawing.Point(303, 124);
            this.installDate_Label.Name = "installDate_Label";
            this.installDate_Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.installDate_Label.Size = new System.Drawing.Size(102, 17);
            this.installDate_Label.TabIndex = 15;
            this.installDate_Label.Text = "Install Date:";
            this.installDate_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // deflectionForce_Label
            // 
            this.deflectionForce_Label.BackColor = System.Drawing.Color.Transparent;
            this.deflectionForce_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.deflectionForce_Label.ForeColor = System.Drawing.Color.Black;
            this.deflectionForce_Label.Location = new System.Drawing.Point(179, 38);
            this.deflectionForce_Label.Name = "deflectionForce_Label";
            this.deflectionForce_Label.Size = new System.Drawing.Size(94, 38);
            this.deflectionForce_Label.TabIndex = 20;
            this.deflectionForce_Label.Text = "Deflection\r\n Force";
            this.deflectionForce_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // deflectionDist_Label
            // 
            this.deflectionDist_Label.BackColor = System.Drawing.Color.Transparent;
            this.deflectionDist_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.deflectionDist_Label.ForeColor = System.Drawing.Color.Black;
            this.deflectionDist_Label.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.deflectionDist_Label.Location = new System.Drawing.Point(83, 38);
            this.deflectionDist_Label.Name = "deflectionDist_Label";
            this.deflectionDist_Label.Size = new System.Drawing.Size(94, 36);
            this.deflectionDist_Label.TabIndex = 22;
            this.deflectionDist_Label.Text = "Deflection Distance";
            this.deflectionDist_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(5, 95);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(600, 26);
            this.textBox2.TabIndex = 1;
            // 
            // driveRPartNum_TextBox
            // 
            this.driveRPartNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveRPartNum_TextBox.Location = new System.Drawing.Point(66, 181);
            this.driveRPartNum_TextBox.Multiline = true;
            this.driveRPartNum_TextBox.Name = "driveRPartNum_TextBox";
            this.driveRPartNum_TextBox.Size = new System.Drawing.Size(105, 20);
            this.driveRPartNum_TextBox.TabIndex = 5;
            // 
            // driveNPartNum_TestBox
            // 
            this.driveNPartNum_TestBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveNPartNum_TestBox.Location = new System.Drawing.Point(66, 214);
            this.driveNPartNum_TestBox.Multiline = true;
            this.driveNPartNum_TestBox.Name = "driveNPartNum_TestBox";
            this.driveNPartNum_TestBox.Size = new System.Drawing.Size(105, 20);
            this.driveNPartNum_TestBox.TabIndex = 10;
            // 
            // beltPartNumber_TextBox
            // 
            this.beltPartNumber_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.beltPartNumber_TextBox.Location = new System.Drawing.Point(66, 149);
            this.beltPartNumber_TextBox.Multiline = true;
            this.beltPartNumber_TextBox.Name = "beltPartNumber_TextBox";
            this.beltPartNumber_TextBox.Size = new System.Drawing.Size(105, 20);
            this.beltPartNumber_TextBox.TabIndex = 2;
            // 
            // usedBeltDefDist_TextBox
            // 
            this.usedBeltDefDist_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedBeltDefDist_TextBox.Location = new System.Drawing.Point(90, 107);
            this.usedBeltDefDist_TextBox.Multiline = true;
            this.usedBeltDefDist_TextBox.Name = "usedBeltDefDist_TextBox";
            this.usedBeltDefDist_TextBox.Size = new System.Drawing.Size(83, 20);
            this.usedBeltDefDist_TextBox.TabIndex = 19;
            // 
            // newBeltDefDist_TextBox
            // 
            this.newBeltDefDist_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newBeltDefDist_TextBox.Location = new System.Drawing.Point(90, 79);
            this.newBeltDefDist_TextBox.Multiline = true;
            this.newBeltDefDist_TextBox.Name = "newBeltDefDist_TextBox";
            this.newBeltDefDist_TextBox.Size = new System.Drawing.Size(83, 20);
            this.newBeltDefDist_TextBox.TabIndex = 15;
            // 
            // driveRInstallDate_TextBox
            // 
            this.driveRInstallDate_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveRInstallDate_TextBox.Location = new System.Drawing.Point(321, 184);
            this.driveRInstallDate_TextBox.Multiline = true;
            this.driveRInstallDate_TextBox.Name = "driveRInstallDate_TextBox";
            this.driveRInstallDate_TextBox.Size = new System.Drawing.Size(66, 20);
            this.driveRInstallDate_TextBox.TabIndex = 7;
            // 
            // beltInstallDate_TextBox
            // 
            this.beltInstallDate_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.beltInstallDate_TextBox.Location = new System.Drawing.Point(321, 149);
            this.beltInstallDate_TextBox.Multiline = true;
            this.beltInstallDate_TextBox.Name = "beltInstallDate_TextBox";
            this.beltInstallDate_TextBox.Size = new System.Drawing.Size(66, 20);
            this.beltInstallDate_TextBox.TabIndex = 4;
            // 
            // driveNInstallDate_TextBox
            // 
            this.driveNInstallDate_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveNInstallDate_TextBox.Location = new System.Drawing.Point(321, 214);
            this.driveNInstallDate_TextBox.Multiline = true;
            this.driveNInstallDate_TextBox.Name = "driveNInstallDate_TextBox";
            this.driveNInstallDate_TextBox.Size = new System.Drawing.Size(66, 20);
            this.driveNInstallDate_TextBox.TabIndex = 12;
            // 
            // newBeltDefForce_TextBox
            // 
            this.newBeltDefForce_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newBeltDefForce_TextBox.Location = new System.Drawing.Point(188, 79);
            this.newBeltDefForce_TextBox.Multiline = true;
            this.newBeltDefForce_TextBox.Name = "newBeltDefForce_TextBox";
            this.newBeltDefForce_TextBox.Size = new System.Drawing.Size(83, 20);
            this.newBeltDefForce_TextBox.TabIndex = 16;
            // 
            // usedBeltDefForce_TextBox
            // 
            this.usedBeltDefForce_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedBeltDefForce_TextBox.Location = new System.Drawing.Point(188, 107);
            this.usedBeltDefForce_TextBox.Multiline = true;
            this.usedBeltDefForce_TextBox.Name = "usedBeltDefForce_TextBox";
            this.usedBeltDefForce_TextBox.Size = new System.Drawing.Size(83, 20);
            this.usedBeltDefForce_TextBox.TabIndex = 20;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(141, 63);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // partNo_Label
            // 
            this.partNo_Label.AutoSize = true;
            this.partNo_Label.BackColor = System.Drawing.Color.Transparent;
            this.partNo_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.partNo_Label.ForeColor = System.Drawing.Color.Black;
            this.partNo_Label.Location = new System.Drawing.Point(90, 124);
            this.partNo_Label.Name = "partNo_Label";
            this.partNo_Label.Size = new System.Drawing.Size(36, 13);
            this.partNo_Label.TabIndex = 4;
            this.partNo_Label.Text = "Part #";
            this.partNo_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // productNum_Label
            // 
            this.productNum_Label.AutoSize = true;
            this.productNum_Label.BackColor = System.Drawing.Color.Transparent;
            this.productNum_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.productNum_Label.ForeColor = System.Drawing.Color.Black;
            this.productNum_Label.Location = new System.Drawing.Point(202, 124);
            this.productNum_Label.Name = "productNum_Label";
            this.productNum_Label.Size = new System.Drawing.Size(54, 13);
            this.productNum_Label.TabIndex = 57;
            this.productNum_Label.Text = "Product #";
            this.productNum_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // driveRProductNum_TextBox
            // 
            this.driveRProductNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveRProductNum_TextBox.Location = new System.Drawing.Point(190, 181);
            this.driveRProductNum_TextBox.Multiline = true;
            this.driveRProductNum_TextBox.Name = "driveRProductNum_TextBox";
            this.driveRProductNum_TextBox.Size = new System.Drawing.Size(105, 20);
            this.driveRProductNum_TextBox.TabIndex = 6;
            // 
            // driveNProductNum_TextBox
            // 
            this.driveNProductNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveNProductNum_TextBox.Location = new System.Drawing.Point(190, 214);
            this.driveNProductNum_TextBox.Multiline = true;
            this.driveNProductNum_TextBox.Name = "driveNProductNum_TextBox";
            this.driveNProductNum_TextBox.Size = new System.Drawing.Size(105, 20);
            this.driveNProductNum_TextBox.TabIndex = 11;
            // 
            // beltProductNum_TextBox
            // 
            this.beltProductNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.beltProductNum_TextBox.Location = new System.Drawing.Point(190, 149);
            this.beltProductNum_TextBox.Multiline = true;
            this.beltProductNum_TextBox.Name = "beltProductNum_TextBox";
            this.beltProductNum_TextBox.Size = new System.Drawing.Size(105, 20);
            this.beltProductNum_TextBox.TabIndex = 3;
            // 
            // driveNBushingPartNum_TextBox
            // 
            this.driveNBushingPartNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveNBushingPartNum_TextBox.Location = new System.Drawing.Point(414, 214);
            this.driveNBushingPartNum_TextBox.Multiline = true;
            this.driveNBushingPartNum_TextBox.Name = "driveNBushingPartNum_TextBox";
            this.driveNBushingPartNum_TextBox.Size = new System.Drawing.Size(74, 20);
            this.driveNBushingPartNum_TextBox.TabIndex = 13;
            // 
            // driveRBushingPartNum_TextBox
            // 
            this.driveRBushingPartNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveRBushingPartNum_TextBox.Location = new System.Drawing.Point(414, 184);
            this.driveRBushingPartNum_TextBox.Multiline = true;
            this.driveRBushingPartNum_TextBox.Name = "driveRBushingPartNum_TextBox";
            this.driveRBushingPartNum_TextBox.Size = new System.Drawing.Size(74, 20);
            this.driveRBushingPartNum_TextBox.TabIndex = 8;
            // 
            // driveNBushingProdNum_TextBox
            // 
            this.driveNBushingProdNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveNBushingProdNum_TextBox.Location = new System.Drawing.Point(512, 214);
            this.driveNBushingProdNum_TextBox.Multiline = true;
            this.driveNBushingProdNum_TextBox.Name = "driveNBushingProdNum_TextBox";
            this.driveNBushingProdNum_TextBox.Size = new System.Drawing.Size(74, 20);
            this.driveNBushingProdNum_TextBox.TabIndex = 14;
            // 
            // driveRBushingProdNum_TextBox
            // 
            this.driveRBushingProdNum_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driveRBushingProdNum_TextBox.Location = new System.Drawing.Point(512, 184);
            this.driveRBushingProdNum_TextBox.Multiline = true;
            this.driveRBushingProdNum_TextBox.Name = "driveRBushingProdNum_TextBox";
            this.driveRBushingProdNum_TextBox.Size = new System.Drawing.Size(74, 20);
            this.driveRBushingProdNum_TextBox.TabIndex = 9;
            // 
            // sonicTenMeter_Label
            // 
            this.sonicTenMeter_Label.AutoSize = true;
            this.sonicTenMeter_Label.BackColor = System.Drawing.Color.Transparent;
            this.sonicTenMeter_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sonicTenMeter_Label.ForeColor = System.Drawing.Color.Black;
            this.sonicTenMeter_Label.Location = new System.Drawing.Point(301, 8);
            this.sonicTenMeter_Label.Name = "sonicTenMeter_Label";
            this.sonicTenMeter_Label.Size = new System.Drawing.Size(154, 20);
            this.sonicTenMeter_Label.TabIndex = 10;
            this.sonicTenMeter_Label.Text = "Sonic Tension Meter";
            // 
            // usedSTMForce_TextBox
            // 
            this.usedSTMForce_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedSTMForce_TextBox.Location = new System.Drawing.Point(296, 107);
            this.usedSTMForce_TextBox.Multiline = true;
            this.usedSTMForce_TextBox.Name = "usedSTMForce_TextBox";
            this.usedSTMForce_TextBox.Size = new System.Drawing.Size(68, 20);
            this.usedSTMForce_TextBox.TabIndex = 21;
            // 
            // stmMass_Label
            // 
            this.stmMass_Label.AutoSize = true;
            this.stmMass_Label.BackColor = System.Drawing.Color.Transparent;
            this.stmMass_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmMass_Label.ForeColor = System.Drawing.Color.Black;
            this.stmMass_Label.Location = new System.Drawing.Point(455, 48);
            this.stmMass_Label.Name = "stmMass_Label";
            this.stmMass_Label.Size = new System.Drawing.Size(32, 13);
            this.stmMass_Label.TabIndex = 24;
            this.stmMass_Label.Text = "Mass";
            // 
            // stmWidth_Label
            // 
            this.stmWidth_Label.AutoSize = true;
            this.stmWidth_Label.BackColor = System.Drawing.Color.Transparent;
            this.stmWidth_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmWidth_Label.ForeColor = System.Drawing.Color.Black;
            this.stmWidth_Label.Location = new System.Drawing.Point(454, 82);
            this.stmWidth_Label.Name = "stmWidth_Label";
            this.stmWidth_Label.Size = new System.Drawing.Size(35, 13);
            this.stmWidth_Label.TabIndex = 25;
            this.stmWidth_Label.Text = "Width";
            // 
            // stmSpan_Label
            // 
            this.stmSpan_Label.AutoSize = true;
            this.stmSpan_Label.BackColor = System.Drawing.Color.Transparent;
            this.stmSpan_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmSpan_Label.ForeColor = System.Drawing.Color.Black;
            this.stmSpan_Label.Location = new System.Drawing.Point(454, 111);
            this.stmSpan_Label.Name = "stmSpan_Label";
            this.stmSpan_Label.Size = new System.Drawing.Size(32, 13);
            this.stmSpan_Label.TabIndex = 26;
            this.stmSpan_Label.Text = "Span";
            // 
            // stmMass_TextBox
            // 
            this.stmMass_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmMass_TextBox.Location = new System.Drawing.Point(515, 45);
            this.stmMass_TextBox.Name = "stmMass_TextBox";
            this.stmMass_TextBox.Size = new System.Drawing.Size(78, 21);
            this.stmMass_TextBox.TabIndex = 23;
            // 
            // stmWidth_TextBox
            // 
            this.stmWidth_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmWidth_TextBox.Location = new System.Drawing.Point(515, 79);
            this.stmWidth_TextBox.Name = "stmWidth_TextBox";
            this.stmWidth_TextBox.Size = new System.Drawing.Size(78, 21);
            this.stmWidth_TextBox.TabIndex = 24;
            // 
            // stmSpan_TextBox
            // 
            this.stmSpan_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stmSpan_TextBox.Location = new System.Drawing.Point(515, 110);
            this.stmSpan_TextBox.Name = "stmSpan_TextBox";
            this.stmSpan_TextBox.Size = new System.Drawing.Size(78, 21);
            this.stmSpan_TextBox.TabIndex = 25;
            // 
            // newSTMForce_TextBox
            // 
            this.newSTMForce_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newSTMForce_TextBox.Location = new System.Drawing.Point(296, 78);
            this.newSTMForce_TextBox.Multiline = true;
            this.newSTMForce_TextBox.Name = "newSTMForce_TextBox";
            this.newSTMForce_TextBox.Size = new System.Drawing.Size(68, 20);
            this.newSTMForce_TextBox.TabIndex = 17;
            // 
            // menuStrip1
            // 
            this.menuStrip1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem});
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Index = 0;
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.printMenuItem});
            this.fileMenuItem.Text = "&File";
            // 
            // printMenuItem
            // 
            this.printMenuItem.Index = 0;
            this.printMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.printMenuItem.Text = "&Print";
            this.printMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 17);
            this.label2.TabIndex = 55;
            this.label2.Text = "www.beltmaker.example/drivedesign";
            // 
            // stmForce_Label
            // 
            this.stmForce_Label.BackColor = System.Drawing.Color.Transparent;
            this.stmForce_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stmForce_Label.ForeColor = System.Drawing.Color.Black;
            this.stmForce_Label.Location = new System.Drawing.Point(293, 38);
            this.stmForce_Label.Name = "stmForce_Label";
            this.stmForce_Label.Size = new System.Drawing.Size(68, 36);
            this.stmForce_Label.TabIndex = 69;
            this.stmForce_Label.Text = " STM \r\nForce:";
            this.stmForce_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // stmBeltFreq_Label
            // 
            this.stmBeltFreq_Label.BackColor = System.Drawing.Color.Transparent;
            this.stmBeltFreq_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stmBeltFreq_Label.ForeColor = System.Drawing.Color.Black;
            this.stmBeltFreq_Label.Location = new System.Drawing.Point(377, 38);
            this.stmBeltFreq_Label.Name = "stmBeltFreq_Label";
            this.stmBeltFreq_Label.Size = new System.Drawing.Size(68, 42);
            this.stmBeltFreq_Label.TabIndex = 72;
            this.stmBeltFreq_Label.Text = "Belt \r\nFreq:";
            this.stmBeltFreq_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // usedBeltFreq_TextBox
            // 
            this.usedBeltFreq_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedBeltFreq_TextBox.Location = new System.Drawing.Point(377, 107);
            this.usedBeltFreq_TextBox.Multiline = true;
            this.usedBeltFreq_TextBox.Name = "usedBeltFreq_TextBox";
            this.usedBeltFreq_TextBox.Size = new System.Drawing.Size(68, 20);
            this.usedBeltFreq_TextBox.TabIndex = 22;
            // 
            // newBeltFreq_TextBox
            // 
            this.newBeltFreq_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newBeltFreq_TextBox.Location = new System.Drawing.Point(377, 78);
            this.newBeltFreq_TextBox.Multiline = true;
            this.newBeltFreq_TextBox.Name = "newBeltFreq_TextBox";
            this.newBeltFreq_TextBox.Size = new System.Drawing.Size(68, 20);
            this.newBeltFreq_TextBox.TabIndex = 18;
            // 
            // QRCodePicBox
            // 
            this.QRCodePicBox.Location = new System.Drawing.Point(453, 2);
            this.QRCodePicBox.Name = "QRCodePicBox";
            this.QRCodePicBox.Size = new System.Drawing.Size(89, 80);
            this.QRCodePicBox.TabIndex = 73;
            this.QRCodePicBox.TabStop = false;
            // 
            // bushingPartNo_Label
            // 
            this.bushingPartNo_Label.BackColor = System.Drawing.Color.Transparent;
            this.bushingPartNo_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bushingPartNo_Label.ForeColor = System.Drawing.Color.Black;
            this.bushingPartNo_Label.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bushingPartNo_Label.Location = new System.Drawing.Point(402, 144);
            this.bushingPartNo_Label.Name = "bushingPartNo_Label";
            this.bushingPartNo_Label.Size = new System.Drawing.Size(95, 37);
            this.bushingPartNo_Label.TabIndex = 61;
            this.bushingPartNo_Label.Text = "Bushing Part Number";
            this.bushingPartNo_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bushingProductNo_Label
            // 
            this.bushingProductNo_Label.BackColor = System.Drawing.Color.Transparent;
            this.bushingProductNo_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bushingProductNo_Label.ForeColor = System.Drawing.Color.Black;
            this.bushingProductNo_Label.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bushingProductNo_Label.Location = new System.Drawing.Point(492, 144);
            this.bushingProductNo_Label.Name = "bushingProductNo_Label";
            this.bushingProductNo_Label.Size = new System.Drawing.Size(111, 37);
            this.bushingProductNo_Label.TabIndex = 62;
            this.bushingProductNo_Label.Text = "Bushing Product Number";
            this.bushingProductNo_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.deflectionDist_Label);
            this.groupBox1.Controls.Add(this.Tensioning_Label);
            this.groupBox1.Controls.Add(this.newBeltTen_Label);
            this.groupBox1.Controls.Add(this.usedBeltTen_Label);
            this.groupBox1.Controls.Add(this.newBeltFreq_TextBox);
            this.groupBox1.Controls.Add(this.stmBeltFreq_Label);
            this.groupBox1.Controls.Add(this.sonicTenMeter_Label);
            this.groupBox1.Controls.Add(this.usedBeltFreq_TextBox);
            this.groupBox1.Controls.Add(this.deflectionForce_Label);
            this.groupBox1.Controls.Add(this.stmMass_Label);
            this.groupBox1.Controls.Add(this.stmForce_Label);
            this.groupBox1.Controls.Add(this.stmWidth_Label);
            this.groupBox1.Controls.Add(this.stmSpan_Label);
            this.groupBox1.Controls.Add(this.newSTMForce_TextBox);
            this.groupBox1.Controls.Add(this.usedBeltDefDist_TextBox);
            this.groupBox1.Controls.Add(this.newBeltDefDist_TextBox);
            this.groupBox1.Controls.Add(this.newBeltDefForce_TextBox);
            this.groupBox1.Controls.Add(this.usedBeltDefForce_TextBox);
            this.groupBox1.Controls.Add(this.stmMass_TextBox);
            this.groupBox1.Controls.Add(this.stmWidth_TextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.stmSpan_TextBox);
            this.groupBox1.Controls.Add(this.usedSTMForce_TextBox);
            this.groupBox1.Location = new System.Drawing.Point(-6, 240);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(619, 150);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblVersion.Location = new System.Drawing.Point(318, 63);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(56, 17);
            this.lblVersion.TabIndex = 75;
            this.lblVersion.Text = "Version";
            // 
            // DriveInfoLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(715, 421);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bushingProductNo_Label);
            this.Controls.Add(this.bushingPartNo_Label);
            this.Controls.Add(this.QRCodePicBox);
            this.Controls.Add(this.driveNBushingProdNum_TextBox);
            this.Controls.Add(this.driveRBushingProdNum_TextBox);
            this.Controls.Add(this.beltProductNum_TextBox);
            this.Controls.Add(this.driveNProductNum_TextBox);
            this.Controls.Add(this.driveRProductNum_TextBox);
            this.Controls.Add(this.productNum_Label);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.driveNBushingPartNum_TextBox);
            this.Controls.Add(this.driveRBushingPartNum_TextBox);
            this.Controls.Add(this.driveNInstallDate_TextBox);
            this.Controls.Add(this.beltInstallDate_TextBox);
            this.Controls.Add(this.driveRInstallDate_TextBox);
            this.Controls.Add(this.beltPartNumber_TextBox);
            this.Controls.Add(this.driveNPartNum_TestBox);
            this.Controls.Add(this.driveRPartNum_TextBox);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.installDate_Label);
            this.Controls.Add(this.beltPartNo_label);
            this.Controls.Add(this.partNo_Label);
            this.Controls.Add(this.driveN_Label);
            this.Controls.Add(this.driveR_Label);
            this.Controls.Add(this.DriveId_Label);
            this.Menu = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(623, 439);
            this.Name = "DriveInfoLabel";
            this.Text = "DriveInfoLabel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected Label driveR_Label;
        protected Label driveN_Label;
        protected TextBox textBox2;
        protected Label beltPartNo_label;
        protected Label Tensioning_Label;
        protected Label newBeltTen_Label;
        protected Label usedBeltTen_Label;        
        protected Label installDate_Label;
        protected Label deflectionForce_Label;
        protected Label deflectionDist_Label;
        protected TextBox driveRPartNum_TextBox;
        protected TextBox driveNPartNum_TestBox;
        protected TextBox beltPartNumber_TextBox;
        protected TextBox usedBeltDefDist_TextBox;
        protected TextBox newBeltDefDist_TextBox;
        protected TextBox driveRInstallDate_TextBox;
        protected TextBox beltInstallDate_TextBox;
        protected TextBox driveNInstallDate_TextBox;
        protected TextBox newBeltDefForce_TextBox;
        protected TextBox usedBeltDefForce_TextBox;
        protected PictureBox pictureBox1;
        protected Label partNo_Label;
        protected Label productNum_Label;
        protected TextBox driveRProductNum_TextBox;
        protected TextBox driveNProductNum_TextBox;
        protected TextBox beltProductNum_TextBox;
        protected TextBox driveNBushingPartNum_TextBox;
        protected TextBox driveRBushingPartNum_TextBox;
        protected TextBox driveNBushingProdNum_TextBox;
        protected TextBox driveRBushingProdNum_TextBox;
        protected Label sonicTenMeter_Label;
        protected TextBox usedSTMForce_TextBox;
        protected Label stmMass_Label;
        protected Label stmWidth_Label;
        protected Label stmSpan_Label;
        protected TextBox stmMass_TextBox;
        protected TextBox stmWidth_TextBox;
        protected TextBox stmSpan_TextBox;
        protected TextBox newSTMForce_TextBox;
        protected Label label2;
        private MainMenu menuStrip1;
        private MenuItem fileMenuItem;
        private MenuItem printMenuItem;
        protected Label stmForce_Label;
        protected Label stmBeltFreq_Label;
        protected TextBox usedBeltFreq_TextBox;
        protected TextBox newBeltFreq_TextBox;
        protected Label DriveId_Label;
        protected PictureBox QRCodePicBox;
        protected Label bushingPartNo_Label;
        protected Label bushingProductNo_Label;
        protected GroupBox groupBox1;
        protected Label lblVersion;
    }
}
