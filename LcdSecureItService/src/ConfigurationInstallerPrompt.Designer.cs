namespace LcdSecureItService
{
    partial class ConfigurationInstallerPrompt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationInstallerPrompt));
            this.chkLockingInstalled = new System.Windows.Forms.CheckBox();
            this.chkHeightAdjustable = new System.Windows.Forms.CheckBox();
            this.chkAutoRetract = new System.Windows.Forms.CheckBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.chkNetPin = new System.Windows.Forms.CheckBox();
            this.txtConfig = new System.Windows.Forms.TextBox();
            this.txtConfirm = new System.Windows.Forms.TextBox();
            this.lblConfigPword = new System.Windows.Forms.Label();
            this.lblConfirmPword = new System.Windows.Forms.Label();
            this.grpFeatures = new System.Windows.Forms.GroupBox();
            this.lblSerialNum = new System.Windows.Forms.Label();
            this.txtSerialNum = new System.Windows.Forms.TextBox();
            this.lblPinRemoting = new System.Windows.Forms.Label();
            this.txtPinRemoting = new System.Windows.Forms.TextBox();
            this.grpFeatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLockingInstalled
            // 
            this.chkLockingInstalled.AutoSize = true;
            this.chkLockingInstalled.Location = new System.Drawing.Point(6, 19);
            this.chkLockingInstalled.Name = "chkLockingInstalled";
            this.chkLockingInstalled.Size = new System.Drawing.Size(64, 17);
            this.chkLockingInstalled.TabIndex = 0;
            this.chkLockingInstalled.Text = "Locking";
            this.chkLockingInstalled.UseVisualStyleBackColor = true;
            // 
            // chkHeightAdjustable
            // 
            this.chkHeightAdjustable.AutoSize = true;
            this.chkHeightAdjustable.Location = new System.Drawing.Point(6, 42);
            this.chkHeightAdjustable.Name = "chkHeightAdjustable";
            this.chkHeightAdjustable.Size = new System.Drawing.Size(115, 17);
            this.chkHeightAdjustable.TabIndex = 1;
            this.chkHeightAdjustable.Text = "Height Adjustability";
            this.chkHeightAdjustable.UseVisualStyleBackColor = true;
            // 
            // chkAutoRetract
            // 
            this.chkAutoRetract.AutoSize = true;
            this.chkAutoRetract.Location = new System.Drawing.Point(6, 65);
            this.chkAutoRetract.Name = "chkAutoRetract";
            this.chkAutoRetract.Size = new System.Drawing.Size(100, 17);
            this.chkAutoRetract.TabIndex = 2;
            this.chkAutoRetract.Text = "Auto Retraction";
            this.chkAutoRetract.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(93, 292);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // chkNetPin
            // 
            this.chkNetPin.AutoSize = true;
            this.chkNetPin.Enabled = false;
            this.chkNetPin.Location = new System.Drawing.Point(6, 88);
            this.chkNetPin.Name = "chkNetPin";
            this.chkNetPin.Size = new System.Drawing.Size(149, 17);
            this.chkNetPin.TabIndex = 3;
            this.chkNetPin.Text = "Network Pin Management";
            this.chkNetPin.UseVisualStyleBackColor = true;
            this.chkNetPin.Visible = false;
            this.chkNetPin.CheckedChanged += new System.EventHandler(this.chkNetPin_CheckedChanged);
            // 
            // txtConfig
            // 
            this.txtConfig.Location = new System.Drawing.Point(11, 222);
            this.txtConfig.Name = "txtConfig";
            this.txtConfig.Size = new System.Drawing.Size(149, 20);
            this.txtConfig.TabIndex = 4;
            this.txtConfig.UseSystemPasswordChar = true;
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(11, 266);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Size = new System.Drawing.Size(149, 20);
            this.txtConfirm.TabIndex = 5;
            this.txtConfirm.UseSystemPasswordChar = true;
            // 
            // lblConfigPword
            // 
            this.lblConfigPword.AutoSize = true;
            this.lblConfigPword.Location = new System.Drawing.Point(12, 203);
            this.lblConfigPword.Name = "lblConfigPword";
            this.lblConfigPword.Size = new System.Drawing.Size(121, 13);
            this.lblConfigPword.TabIndex = 3;
            this.lblConfigPword.Text = "Configuration Password:";
            // 
            // lblConfirmPword
            // 
            this.lblConfirmPword.AutoSize = true;
            this.lblConfirmPword.Location = new System.Drawing.Point(12, 246);
            this.lblConfirmPword.Name = "lblConfirmPword";
            this.lblConfirmPword.Size = new System.Drawing.Size(159, 13);
            this.lblConfirmPword.TabIndex = 3;
            this.lblConfirmPword.Text = "Confirm Configuration Password:";
            // 
            // grpFeatures
            // 
            this.grpFeatures.Controls.Add(this.chkHeightAdjustable);
            this.grpFeatures.Controls.Add(this.chkLockingInstalled);
            this.grpFeatures.Controls.Add(this.chkAutoRetract);
            this.grpFeatures.Controls.Add(this.chkNetPin);
            this.grpFeatures.Location = new System.Drawing.Point(11, 12);
            this.grpFeatures.Name = "grpFeatures";
            this.grpFeatures.Size = new System.Drawing.Size(171, 109);
            this.grpFeatures.TabIndex = 7;
            this.grpFeatures.TabStop = false;
            this.grpFeatures.Text = "Installed Features";
            this.grpFeatures.Enter += new System.EventHandler(this.grpFeatures_Enter);
            // 
            // lblSerialNum
            // 
            this.lblSerialNum.AutoSize = true;
            this.lblSerialNum.Location = new System.Drawing.Point(10, 124);
            this.lblSerialNum.Name = "lblSerialNum";
            this.lblSerialNum.Size = new System.Drawing.Size(137, 13);
            this.lblSerialNum.TabIndex = 8;
            this.lblSerialNum.Text = "Network Pin Serial Number:";
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Location = new System.Drawing.Point(11, 140);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.Size = new System.Drawing.Size(100, 20);
            this.txtSerialNum.TabIndex = 9;
            this.txtSerialNum.Text = "SN_01";
            // 
            // lblPinRemoting
            // 
            this.lblPinRemoting.AutoSize = true;
            this.lblPinRemoting.Location = new System.Drawing.Point(8, 163);
            this.lblPinRemoting.Name = "lblPinRemoting";
            this.lblPinRemoting.Size = new System.Drawing.Size(141, 13);
            this.lblPinRemoting.TabIndex = 8;
            this.lblPinRemoting.Text = "Network PIN Remoting Port:";
            // 
            // txtPinRemoting
            // 
            this.txtPinRemoting.Location = new System.Drawing.Point(11, 179);
            this.txtPinRemoting.Name = "txtPinRemoting";
            this.txtPinRemoting.Size = new System.Drawing.Size(100, 20);
            this.txtPinRemoting.TabIndex = 9;
            this.txtPinRemoting.Text = "9979";
            // 
            // ConfigurationInstallerPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(195, 319);
            this.Controls.Add(this.txtPinRemoting);
            this.Controls.Add(this.txtSerialNum);
            this.Controls.Add(this.lblPinRemoting);
            this.Controls.Add(this.lblSerialNum);
            this.Controls.Add(this.grpFeatures);
            this.Controls.Add(this.lblConfirmPword);
            this.Controls.Add(this.lblConfigPword);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.txtConfig);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationInstallerPrompt";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RMS C36-430 Installation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ConfigurationInstallerPrompt_Load);
            this.grpFeatures.ResumeLayout(false);
            this.grpFeatures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.CheckBox chkLockingInstalled;
        public System.Windows.Forms.CheckBox chkHeightAdjustable;
        public System.Windows.Forms.CheckBox chkAutoRetract;
        public System.Windows.Forms.CheckBox chkNetPin;
        private System.Windows.Forms.Label lblConfigPword;
        private System.Windows.Forms.Label lblConfirmPword;
        public System.Windows.Forms.TextBox txtConfig;
        public System.Windows.Forms.TextBox txtConfirm;
        private System.Windows.Forms.GroupBox grpFeatures;
        private System.Windows.Forms.Label lblSerialNum;
        public System.Windows.Forms.TextBox txtSerialNum;
        private System.Windows.Forms.Label lblPinRemoting;
        public System.Windows.Forms.TextBox txtPinRemoting;
    }
}
