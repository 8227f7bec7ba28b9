namespace Midelor.WinControls
{
    partial class ServiceFactorGridForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.grdSF = new SourceGrid.Grid();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblSelectSF = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // grdSF
            // 
            this.grdSF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSF.EnableSort = true;
            this.grdSF.Location = new System.Drawing.Point(12, 50);
            this.grdSF.Name = "grdSF";
            this.grdSF.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdSF.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdSF.Size = new System.Drawing.Size(718, 602);
            this.grdSF.TabIndex = 0;
            this.grdSF.TabStop = true;
            this.grdSF.ToolTipText = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(604, 661);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(126, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblSelectSF
            // 
            this.lblSelectSF.AutoSize = true;
            this.lblSelectSF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSF.Location = new System.Drawing.Point(257, 19);
            this.lblSelectSF.Name = "lblSelectSF";
            this.lblSelectSF.Size = new System.Drawing.Size(193, 16);
            this.lblSelectSF.TabIndex = 2;
            this.lblSelectSF.Text = "Please Select a Service Factor";
            // 
            // ServiceFactorGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 692);
            this.Controls.Add(this.lblSelectSF);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdSF);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceFactorGridForm";
            this.ShowIcon = false;
            this.Text = "ServiceFactorForm";
            this.Load += new System.EventHandler(this.ServiceFactorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SourceGrid.Grid grdSF;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblSelectSF;
    }
}
