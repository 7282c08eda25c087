namespace LcdSecureIt
{
    partial class frmFirmwareUpgrade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirmwareUpgrade));
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFirmwarePath = new System.Windows.Forms.TextBox();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dlgFirmwareBrowse = new System.Windows.Forms.OpenFileDialog();
            this.lblUpgradeInstruction = new System.Windows.Forms.Label();
            this.lblNewPath = new System.Windows.Forms.Label();
            this.progUpgrade = new System.Windows.Forms.ProgressBar();
            this.btnManualBootload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(507, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFirmwarePath
            // 
            this.txtFirmwarePath.Location = new System.Drawing.Point(137, 11);
            this.txtFirmwarePath.Name = "txtFirmwarePath";
            this.txtFirmwarePath.ReadOnly = true;
            this.txtFirmwarePath.Size = new System.Drawing.Size(364, 20);
            this.txtFirmwarePath.TabIndex = 1;
            this.txtFirmwarePath.TabStop = false;
            this.txtFirmwarePath.Text = "C:\\";
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(345, 37);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(75, 51);
            this.btnUpgrade.TabIndex = 1;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(507, 37);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 51);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgFirmwareBrowse
            // 
            this.dlgFirmwareBrowse.FileName = "openFileDialog1";
            // 
            // lblUpgradeInstruction
            // 
            this.lblUpgradeInstruction.AutoSize = true;
            this.lblUpgradeInstruction.Location = new System.Drawing.Point(12, 55);
            this.lblUpgradeInstruction.Name = "lblUpgradeInstruction";
            this.lblUpgradeInstruction.Size = new System.Drawing.Size(129, 13);
            this.lblUpgradeInstruction.TabIndex = 4;
            this.lblUpgradeInstruction.Text = "Click to upgrade firmware.";
            // 
            // lblNewPath
            // 
            this.lblNewPath.AutoSize = true;
            this.lblNewPath.Location = new System.Drawing.Point(12, 15);
            this.lblNewPath.Name = "lblNewPath";
            this.lblNewPath.Size = new System.Drawing.Size(102, 13);
            this.lblNewPath.TabIndex = 5;
            this.lblNewPath.Text = "New Firmware Path:";
            // 
            // progUpgrade
            // 
            this.progUpgrade.Location = new System.Drawing.Point(12, 94);
            this.progUpgrade.Name = "progUpgrade";
            this.progUpgrade.Size = new System.Drawing.Size(570, 23);
            this.progUpgrade.TabIndex = 6;
            // 
            // btnManualBootload
            // 
            this.btnManualBootload.Location = new System.Drawing.Point(426, 37);
            this.btnManualBootload.Name = "btnManualBootload";
            this.btnManualBootload.Size = new System.Drawing.Size(75, 51);
            this.btnManualBootload.TabIndex = 2;
            this.btnManualBootload.Text = "Activate Bootloader (Recovery)";
            this.btnManualBootload.UseVisualStyleBackColor = true;
            this.btnManualBootload.Click += new System.EventHandler(this.btnManualBootload_Click);
            // 
            // frmFirmwareUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 122);
            this.Controls.Add(this.btnManualBootload);
            this.Controls.Add(this.progUpgrade);
            this.Controls.Add(this.lblNewPath);
            this.Controls.Add(this.lblUpgradeInstruction);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.txtFirmwarePath);
            this.Controls.Add(this.btnBrowse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFirmwareUpgrade";
            this.Text = "FirmwareUpgrade";
            this.Load += new System.EventHandler(this.frmFirmwareUpgrade_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFirmwarePath;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog dlgFirmwareBrowse;
        private System.Windows.Forms.Label lblUpgradeInstruction;
        private System.Windows.Forms.Label lblNewPath;
        private System.Windows.Forms.ProgressBar progUpgrade;
        private System.Windows.Forms.Button btnManualBootload;




    }
}
