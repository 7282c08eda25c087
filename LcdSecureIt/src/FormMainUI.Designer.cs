namespace LcdSecureIt
{
    partial class FormMainUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainUI));
            this.grpRetractTimeout = new System.Windows.Forms.GroupBox();
            this.chkRetractInfo = new System.Windows.Forms.CheckBox();
            this.lblRetractUser = new System.Windows.Forms.Label();
            this.lblRetractSeconds = new System.Windows.Forms.Label();
            this.lblRetractAnd = new System.Windows.Forms.Label();
            this.lblRetractMinutes = new System.Windows.Forms.Label();
            this.cmbRetractSeconds = new System.Windows.Forms.ComboBox();
            this.cmbRetractMinutes = new System.Windows.Forms.ComboBox();
            this.lblLockSeconds = new System.Windows.Forms.Label();
            this.lblLockWalk = new System.Windows.Forms.Label();
            this.grpLock = new System.Windows.Forms.GroupBox();
            this.chkLockUser = new System.Windows.Forms.CheckBox();
            this.lblLockand = new System.Windows.Forms.Label();
            this.lblLockMinutes = new System.Windows.Forms.Label();
            this.cmbLockSeconds = new System.Windows.Forms.ComboBox();
            this.cmbLockMinutes = new System.Windows.Forms.ComboBox();
            this.tabPageHeight = new System.Windows.Forms.TabPage();
            this.grpHeightReturn = new System.Windows.Forms.GroupBox();
            this.lblHeightWalk = new System.Windows.Forms.Label();
            this.lblHeightSeconds = new System.Windows.Forms.Label();
            this.lblHeightAnd = new System.Windows.Forms.Label();
            this.lblHeightMinutes = new System.Windows.Forms.Label();
            this.cmbHeightSeconds = new System.Windows.Forms.ComboBox();
            this.cmbHeightMinutes = new System.Windows.Forms.ComboBox();
            this.chkCabReturn = new System.Windows.Forms.CheckBox();
            this.grpSpeed = new System.Windows.Forms.GroupBox();
            this.lblSpeedDnInd = new System.Windows.Forms.Label();
            this.lblSpeedUpInd = new System.Windows.Forms.Label();
            this.trckSpeedDn = new System.Windows.Forms.TrackBar();
            this.trckSpeedUp = new System.Windows.Forms.TrackBar();
            this.lblSpeedDn = new System.Windows.Forms.Label();
            this.lblSpeedUp = new System.Windows.Forms.Label();
            this.grpCurrent = new System.Windows.Forms.GroupBox();
            this.lblCurrentLimAmps = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCurrentUpInd = new System.Windows.Forms.Label();
            this.trckCurrentUp = new System.Windows.Forms.TrackBar();
            this.tabPageTaskLight = new System.Windows.Forms.TabPage();
            this.grpTrayReturn = new System.Windows.Forms.GroupBox();
            this.chkDelay = new System.Windows.Forms.CheckBox();
            this.rdoLock = new System.Windows.Forms.RadioButton();
            this.rdoSaver = new System.Windows.Forms.RadioButton();
            this.rdoBlank = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.grpTLDuration = new System.Windows.Forms.GroupBox();
            this.chkTaskLight = new System.Windows.Forms.CheckBox();
            this.lblTaskLightMinInd = new System.Windows.Forms.Label();
            this.cmbLightOnDuration = new System.Windows.Forms.ComboBox();
            this.btnPinToFile = new System.Windows.Forms.Button();
            this.btnSendPins = new System.Windows.Forms.Button();
            this.lblControlBoardFirmwareRevision = new System.Windows.Forms.Label();
            this.lblSoftwareRevNumber = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.grpCommStatus = new System.Windows.Forms.GroupBox();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this.lblControlBoardStatus = new System.Windows.Forms.Label();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabPageLocking = new System.Windows.Forms.TabPage();
            this.grpPinList = new System.Windows.Forms.GroupBox();
            this.lblPinsLoaded = new System.Windows.Forms.Label();
            this.grpAddPin = new System.Windows.Forms.GroupBox();
            this.txtAddPin = new System.Windows.Forms.TextBox();
            this.btnPinAdd = new System.Windows.Forms.Button();
            this.btnCommit = new System.Windows.Forms.Button();
            this.progPinLoad = new System.Windows.Forms.ProgressBar();
            this.btnPinRef = new System.Windows.Forms.Button();
            this.lblDigits = new System.Windows.Forms.Label();
            this.btnPinRemove = new System.Windows.Forms.Button();
            this.lstPins = new System.Windows.Forms.ListBox();
            this.cmbPinDigit = new System.Windows.Forms.ComboBox();
            this.grpPIN = new System.Windows.Forms.GroupBox();
            this.grpNetPin = new System.Windows.Forms.GroupBox();
            this.btnNetSet = new System.Windows.Forms.Button();
            this.chkNetPin = new System.Windows.Forms.CheckBox();
            this.lblPinStatus = new System.Windows.Forms.Label();
            this.lblLblRemoteStatus = new System.Windows.Forms.Label();
            this.lblRemotingPort = new System.Windows.Forms.Label();
            this.txtSerialNum = new System.Windows.Forms.TextBox();
            this.txtRemotingPort = new System.Windows.Forms.TextBox();
            this.lblSn = new System.Windows.Forms.Label();
            this.tabPageRetraction = new System.Windows.Forms.TabPage();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.grpServerPort = new System.Windows.Forms.GroupBox();
            this.txtNetPort = new System.Windows.Forms.TextBox();
            this.grpPinDebug = new System.Windows.Forms.GroupBox();
            this.btnPinDebugSet = new System.Windows.Forms.Button();
            this.btnPinDebugGet = new System.Windows.Forms.Button();
            this.lblPinDebugValue = new System.Windows.Forms.Label();
            this.txtPinDebugValue = new System.Windows.Forms.TextBox();
            this.lblPinDebugNum = new System.Windows.Forms.Label();
            this.txtPinDebugNum = new System.Windows.Forms.TextBox();
            this.btnBootLoad = new System.Windows.Forms.Button();
            this.grpRevisions = new System.Windows.Forms.GroupBox();
            this.lblControlBoardHardwareRevision = new System.Windows.Forms.Label();
            this.lblControlBoardHardware = new System.Windows.Forms.Label();
            this.lblControlBoardFirmware = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpMonitor = new System.Windows.Forms.GroupBox();
            this.lblActuatorStatus = new System.Windows.Forms.Label();
            this.lblTlOn = new System.Windows.Forms.Label();
            this.lblMeasCurrent = new System.Windows.Forms.Label();
            this.lblUserPresent = new System.Windows.Forms.Label();
            this.lblDrawerLock = new System.Windows.Forms.Label();
            this.lblDrawerOpen = new System.Windows.Forms.Label();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPwordInd = new System.Windows.Forms.Label();
            this.cmdChangePassword = new System.Windows.Forms.Button();
            this.tipGetList = new System.Windows.Forms.ToolTip(this.components);
            this.tipAddToList = new System.Windows.Forms.ToolTip(this.components);
            this.tipCommit = new System.Windows.Forms.ToolTip(this.components);
            this.btnSendToTray = new System.Windows.Forms.Button();
            this.grpRetractTimeout.SuspendLayout();
            this.grpLock.SuspendLayout();
            this.tabPageHeight.SuspendLayout();
            this.grpHeightReturn.SuspendLayout();
            this.grpSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckSpeedDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trckSpeedUp)).BeginInit();
            this.grpCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckCurrentUp)).BeginInit();
            this.tabPageTaskLight.SuspendLayout();
            this.grpTrayReturn.SuspendLayout();
            this.grpTLDuration.SuspendLayout();
            this.grpCommStatus.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabPageLocking.SuspendLayout();
            this.grpPinList.SuspendLayout();
            this.grpAddPin.SuspendLayout();
            this.grpPIN.SuspendLayout();
            this.grpNetPin.SuspendLayout();
            this.tabPageRetraction.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.grpServerPort.SuspendLayout();
            this.grpPinDebug.SuspendLayout();
            this.grpRevisions.SuspendLayout();
            this.grpMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRetractTimeout
            // 
            this.grpRetractTimeout.Controls.Add(this.chkRetractInfo);
            this.grpRetractTimeout.Controls.Add(this.lblRetractUser);
            this.grpRetractTimeout.Controls.Add(this.lblRetractSeconds);
            this.grpRetractTimeout.Controls.Add(this.lblRetractAnd);
            this.grpRetractTimeout.Controls.Add(this.lblRetractMinutes);
            this.grpRetractTimeout.Controls.Add(this.cmbRetractSeconds);
            this.grpRetractTimeout.Controls.Add(this.cmbRetractMinutes);
            this.grpRetractTimeout.Location = new System.Drawing.Point(6, 6);
            this.grpRetractTimeout.Name = "grpRetractTimeout";
            this.grpRetractTimeout.Size = new System.Drawing.Size(211, 101);
            this.grpRetractTimeout.TabIndex = 0;
            this.grpRetractTimeout.TabStop = false;
            this.grpRetractTimeout.Text = "Retraction timeout";
            // 
            // chkRetractInfo
            // 
            this.chkRetractInfo.AutoSize = true;
            this.chkRetractInfo.Location = new System.Drawing.Point(9, 19);
            this.chkRetractInfo.Name = "chkRetractInfo";
            this.chkRetractInfo.Size = new System.Drawing.Size(102, 17);
            this.chkRetractInfo.TabIndex = 0;
            this.chkRetractInfo.Text = "Retract the tray:";
            this.chkRetractInfo.UseVisualStyleBackColor = true;
            this.chkRetractInfo.CheckedChanged += new System.EventHandler(this.chkRetractInfo_CheckedChanged);
            // 
            // lblRetractUser
            // 
            this.lblRetractUser.AutoSize = true;
            this.lblRetractUser.Location = new System.Drawing.Point(34, 79);
            this.lblRetractUser.Name = "lblRetractUser";
            this.lblRetractUser.Size = new System.Drawing.Size(154, 13);
            this.lblRetractUser.TabIndex = 7;
            this.lblRetractUser.Text = "after the user has walked away";
            // 
            // lblRetractSeconds
            // 
            this.lblRetractSeconds.AutoSize = true;
            this.lblRetractSeconds.Location = new System.Drawing.Point(134, 39);
            this.lblRetractSeconds.Name = "lblRetractSeconds";
            this.lblRetractSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblRetractSeconds.TabIndex = 4;
            this.lblRetractSeconds.Text = "Seconds";
            // 
            // lblRetractAnd
            // 
            this.lblRetractAnd.AutoSize = true;
            this.lblRetractAnd.Location = new System.Drawing.Point(92, 59);
            this.lblRetractAnd.Name = "lblRetractAnd";
            this.lblRetractAnd.Size = new System.Drawing.Size(25, 13);
            this.lblRetractAnd.TabIndex = 3;
            this.lblRetractAnd.Text = "and";
            // 
            // lblRetractMinutes
            // 
            this.lblRetractMinutes.AutoSize = true;
            this.lblRetractMinutes.Location = new System.Drawing.Point(29, 39);
            this.lblRetractMinutes.Name = "lblRetractMinutes";
            this.lblRetractMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblRetractMinutes.TabIndex = 2;
            this.lblRetractMinutes.Text = "Minutes";
            // 
            // cmbRetractSeconds
            // 
            this.cmbRetractSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetractSeconds.FormattingEnabled = true;
            this.cmbRetractSeconds.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29",
            "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49",
            "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.cmbRetractSeconds.Location = new System.Drawing.Point(123, 55);
            this.cmbRetractSeconds.Name = "cmbRetractSeconds";
            this.cmbRetractSeconds.Size = new System.Drawing.Size(70, 21);
            this.cmbRetractSeconds.TabIndex = 2;
            this.cmbRetractSeconds.SelectedIndexChanged += new System.EventHandler(this.cmbRetractSeconds_SelectedIndexChanged);
            // 
            // cmbRetractMinutes
            // 
            this.cmbRetractMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetractMinutes.FormattingEnabled = true;
            this.cmbRetractMinutes.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15"});
            this.cmbRetractMinutes.Location = new System.Drawing.Point(16, 55);
            this.cmbRetractMinutes.Name = "cmbRetractMinutes";
            this.cmbRetractMinutes.Size = new System.Drawing.Size(70, 21);
            this.cmbRetractMinutes.TabIndex = 1;
            this.cmbRetractMinutes.SelectedIndexChanged += new System.EventHandler(this.cmbRetractMinutes_SelectedIndexChanged);
            // 
            // lblLockSeconds
            // 
            this.lblLockSeconds.AutoSize = true;
            this.lblLockSeconds.Location = new System.Drawing.Point(133, 42);
            this.lblLockSeconds.Name = "lblLockSeconds";
            this.lblLockSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblLockSeconds.TabIndex = 4;
            this.lblLockSeconds.Text = "Seconds";
            // 
            // lblLockWalk
            // 
            this.lblLockWalk.AutoSize = true;
            this.lblLockWalk.Location = new System.Drawing.Point(12, 85);
            this.lblLockWalk.Name = "lblLockWalk";
            this.lblLockWalk.Size = new System.Drawing.Size(154, 13);
            this.lblLockWalk.TabIndex = 5;
            this.lblLockWalk.Text = "after the user has walked away";
            // 
            // grpLock
            // 
            this.grpLock.Controls.Add(this.chkLockUser);
            this.grpLock.Controls.Add(this.lblLockWalk);
            this.grpLock.Controls.Add(this.lblLockSeconds);
            this.grpLock.Controls.Add(this.lblLockand);
            this.grpLock.Controls.Add(this.lblLockMinutes);
            this.grpLock.Controls.Add(this.cmbLockSeconds);
            this.grpLock.Controls.Add(this.cmbLockMinutes);
            this.grpLock.Location = new System.Drawing.Point(7, 6);
            this.grpLock.Name = "grpLock";
            this.grpLock.Size = new System.Drawing.Size(212, 104);
            this.grpLock.TabIndex = 0;
            this.grpLock.TabStop = false;
            this.grpLock.Text = "Locking timeout";
            // 
            // chkLockUser
            // 
            this.chkLockUser.Location = new System.Drawing.Point(9, 15);
            this.chkLockUser.Name = "chkLockUser";
            this.chkLockUser.Size = new System.Drawing.Size(104, 24);
            this.chkLockUser.TabIndex = 0;
            this.chkLockUser.Text = "Lock the tray:";
            this.chkLockUser.UseVisualStyleBackColor = true;
            this.chkLockUser.CheckedChanged += new System.EventHandler(this.chkLockUser_CheckedChanged);
            // 
            // lblLockand
            // 
            this.lblLockand.AutoSize = true;
            this.lblLockand.Location = new System.Drawing.Point(91, 62);
            this.lblLockand.Name = "lblLockand";
            this.lblLockand.Size = new System.Drawing.Size(25, 13);
            this.lblLockand.TabIndex = 3;
            this.lblLockand.Text = "and";
            // 
            // lblLockMinutes
            // 
            this.lblLockMinutes.AutoSize = true;
            this.lblLockMinutes.Location = new System.Drawing.Point(28, 42);
            this.lblLockMinutes.Name = "lblLockMinutes";
            this.lblLockMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblLockMinutes.TabIndex = 2;
            this.lblLockMinutes.Text = "Minutes";
            // 
            // cmbLockSeconds
            // 
            this.cmbLockSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLockSeconds.FormattingEnabled = true;
            this.cmbLockSeconds.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29",
            "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49",
            "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.cmbLockSeconds.Location = new System.Drawing.Point(122, 58);
            this.cmbLockSeconds.Name = "cmbLockSeconds";
            this.cmbLockSeconds.Size = new System.Drawing.Size(70, 21);
            this.cmbLockSeconds.TabIndex = 2;
            this.cmbLockSeconds.SelectedIndexChanged += new System.EventHandler(this.cmbLockSeconds_SelectedIndexChanged);
            // 
            // cmbLockMinutes
            // 
            this.cmbLockMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLockMinutes.FormattingEnabled = true;
            this.cmbLockMinutes.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15"});
            this.cmbLockMinutes.Location = new System.Drawing.Point(15, 58);
            this.cmbLockMinutes.Name = "cmbLockMinutes";
            this.cmbLockMinutes.Size = new System.Drawing.Size(70, 21);
            this.cmbLockMinutes.TabIndex = 1;
            this.cmbLockMinutes.SelectedIndexChanged += new System.EventHandler(this.cmbLockMinutes_SelectedIndexChanged);
            // 
            // tabPageHeight
            // 
            this.tabPageHeight.Controls.Add(this.grpHeightReturn);
            this.tabPageHeight.Controls.Add(this.grpSpeed);
            this.tabPageHeight.Controls.Add(this.grpCurrent);
            this.tabPageHeight.Location = new System.Drawing.Point(4, 22);
            this.tabPageHeight.Name = "tabPageHeight";
            this.tabPageHeight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHeight.Size = new System.Drawing.Size(432, 362);
            this.tabPageHeight.TabIndex = 0;
            this.tabPageHeight.Text = "Height Adjustability";
            this.tabPageHeight.UseVisualStyleBackColor = true;
            // 
            // grpHeightReturn
            // 
            this.grpHeightReturn.Controls.Add(this.lblHeightWalk);
            this.grpHeightReturn.Controls.Add(this.lblHeightSeconds);
            this.grpHeightReturn.Controls.Add(this.lblHeightAnd);
            this.grpHeightReturn.Controls.Add(this.lblHeightMinutes);
            this.grpHeightReturn.Controls.Add(this.cmbHeightSeconds);
            this.grpHeightReturn.Controls.Add(this.cmbHeightMinutes);
            this.grpHeightReturn.Controls.Add(this.chkCabReturn);
            this.grpHeightReturn.Location = new System.Drawing.Point(20, 239);
            this.grpHeightReturn.Name = "grpHeightReturn";
            this.grpHeightReturn.Size = new System.Drawing.Size(222, 107);
            this.grpHeightReturn.TabIndex = 4;
            this.grpHeightReturn.TabStop = false;
            this.grpHeightReturn.Text = "Automatic height return";
            // 
            // lblHeightWalk
            // 
            this.lblHeightWalk.AutoSize = true;
            this.lblHeightWalk.Location = new System.Drawing.Point(20, 84);
            this.lblHeightWalk.Name = "lblHeightWalk";
            this.lblHeightWalk.Size = new System.Drawing.Size(154, 13);
            this.lblHeightWalk.TabIndex = 13;
            this.lblHeightWalk.Text = "after the user has walked away";
            // 
            // lblHeightSeconds
            // 
            this.lblHeightSeconds.AutoSize = true;
            this.lblHeightSeconds.Location = new System.Drawing.Point(138, 44);
            this.lblHeightSeconds.Name = "lblHeightSeconds";
            this.lblHeightSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblHeightSeconds.TabIndex = 12;
            this.lblHeightSeconds.Text = "Seconds";
            // 
            // lblHeightAnd
            // 
            this.lblHeightAnd.AutoSize = true;
            this.lblHeightAnd.Location = new System.Drawing.Point(99, 64);
            this.lblHeightAnd.Name = "lblHeightAnd";
            this.lblHeightAnd.Size = new System.Drawing.Size(25, 13);
            this.lblHeightAnd.TabIndex = 11;
            this.lblHeightAnd.Text = "and";
            // 
            // lblHeightMinutes
            // 
            this.lblHeightMinutes.AutoSize = true;
            this.lblHeightMinutes.Location = new System.Drawing.Point(33, 44);
            this.lblHeightMinutes.Name = "lblHeightMinutes";
            this.lblHeightMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblHeightMinutes.TabIndex = 9;
            this.lblHeightMinutes.Text = "Minutes";
            // 
            // cmbHeightSeconds
            // 
            this.cmbHeightSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeightSeconds.FormattingEnabled = true;
            this.cmbHeightSeconds.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29",
            "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49",
            "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.cmbHeightSeconds.Location = new System.Drawing.Point(130, 60);
            this.cmbHeightSeconds.Name = "cmbHeightSeconds";
            this.cmbHeightSeconds.Size = new System.Drawing.Size(70, 21);
            this.cmbHeightSeconds.TabIndex = 10;
            this.cmbHeightSeconds.SelectedIndexChanged += new System.EventHandler(this.cmbHeightSecond_SelectedIndexChanged);
            // 
            // cmbHeightMinutes
            // 
            this.cmbHeightMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeightMinutes.FormattingEnabled = true;
            this.cmbHeightMinutes.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15"});
            this.cmbHeightMinutes.Location = new System.Drawing.Point(23, 60);
            this.cmbHeightMinutes.Name = "cmbHeightMinutes";
            this.cmbHeightMinutes.Size = new System.Drawing.Size(70, 21);
            this.cmbHeightMinutes.TabIndex = 8;
            this.cmbHeightMinutes.SelectedIndexChanged += new System.EventHandler(this.cmbHeightMinutes_SelectedIndexChanged);
            // 
            // chkCabReturn
            // 
            this.chkCabReturn.AutoSize = true;
            this.chkCabReturn.Location = new System.Drawing.Point(16, 19);
            this.chkCabReturn.Name = "chkCabReturn";
            this.chkCabReturn.Size = new System.Drawing.Size(187, 17);
            this.chkCabReturn.TabIndex = 2;
            this.chkCabReturn.Text = "Return cabinet to highest position:";
            this.chkCabReturn.UseVisualStyleBackColor = true;
            this.chkCabReturn.CheckedChanged += new System.EventHandler(this.chkCabReturn_CheckedChanged);
            // 
            // grpSpeed
            // 
            this.grpSpeed.Controls.Add(this.lblSpeedDnInd);
            this.grpSpeed.Controls.Add(this.lblSpeedUpInd);
            this.grpSpeed.Controls.Add(this.trckSpeedDn);
            this.grpSpeed.Controls.Add(this.trckSpeedUp);
            this.grpSpeed.Controls.Add(this.lblSpeedDn);
            this.grpSpeed.Controls.Add(this.lblSpeedUp);
            this.grpSpeed.Location = new System.Drawing.Point(20, 124);
            this.grpSpeed.Name = "grpSpeed";
            this.grpSpeed.Size = new System.Drawing.Size(401, 109);
            this.grpSpeed.TabIndex = 1;
            this.grpSpeed.TabStop = false;
            this.grpSpeed.Text = "Cabinet up / down speed limits";
            // 
            // lblSpeedDnInd
            // 
            this.lblSpeedDnInd.AutoSize = true;
            this.lblSpeedDnInd.Location = new System.Drawing.Point(366, 64);
            this.lblSpeedDnInd.Name = "lblSpeedDnInd";
            this.lblSpeedDnInd.Size = new System.Drawing.Size(25, 13);
            this.lblSpeedDnInd.TabIndex = 4;
            this.lblSpeedDnInd.Text = "100";
            // 
            // lblSpeedUpInd
            // 
            this.lblSpeedUpInd.AutoSize = true;
            this.lblSpeedUpInd.Location = new System.Drawing.Point(366, 31);
            this.lblSpeedUpInd.Name = "lblSpeedUpInd";
            this.lblSpeedUpInd.Size = new System.Drawing.Size(25, 13);
            this.lblSpeedUpInd.TabIndex = 4;
            this.lblSpeedUpInd.Text = "100";
            // 
            // trckSpeedDn
            // 
            this.trckSpeedDn.Location = new System.Drawing.Point(172, 56);
            this.trckSpeedDn.Maximum = 100;
            this.trckSpeedDn.Name = "trckSpeedDn";
            this.trckSpeedDn.Size = new System.Drawing.Size(200, 45);
            this.trckSpeedDn.TabIndex = 1;
            this.trckSpeedDn.TickFrequency = 5;
            this.trckSpeedDn.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trckSpeedDn.Value = 100;
            this.trckSpeedDn.Scroll += new System.EventHandler(this.trckSpeedDn_Scroll);
            // 
            // trckSpeedUp
            // 
            this.trckSpeedUp.Location = new System.Drawing.Point(172, 19);
            this.trckSpeedUp.Maximum = 100;
            this.trckSpeedUp.Name = "trckSpeedUp";
            this.trckSpeedUp.Size = new System.Drawing.Size(200, 45);
            this.trckSpeedUp.TabIndex = 0;
            this.trckSpeedUp.TickFrequency = 5;
            this.trckSpeedUp.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trckSpeedUp.Value = 100;
            this.trckSpeedUp.Scroll += new System.EventHandler(this.trckSpeedUp_Scroll);
            // 
            // lblSpeedDn
            // 
            this.lblSpeedDn.AutoSize = true;
            this.lblSpeedDn.Location = new System.Drawing.Point(6, 64);
            this.lblSpeedDn.Name = "lblSpeedDn";
            this.lblSpeedDn.Size = new System.Drawing.Size(147, 13);
            this.lblSpeedDn.TabIndex = 1;
            this.lblSpeedDn.Text = "Downward motion speed limit:";
            // 
            // lblSpeedUp
            // 
            this.lblSpeedUp.AutoSize = true;
            this.lblSpeedUp.Location = new System.Drawing.Point(20, 31);
            this.lblSpeedUp.Name = "lblSpeedUp";
            this.lblSpeedUp.Size = new System.Drawing.Size(133, 13);
            this.lblSpeedUp.TabIndex = 1;
            this.lblSpeedUp.Text = "Upward motion speed limit:";
            // 
            // grpCurrent
            // 
            this.grpCurrent.Controls.Add(this.lblCurrentLimAmps);
            this.grpCurrent.Controls.Add(this.label3);
            this.grpCurrent.Controls.Add(this.lblCurrentUpInd);
            this.grpCurrent.Controls.Add(this.trckCurrentUp);
            this.grpCurrent.Location = new System.Drawing.Point(20, 17);
            this.grpCurrent.Name = "grpCurrent";
            this.grpCurrent.Size = new System.Drawing.Size(401, 100);
            this.grpCurrent.TabIndex = 0;
            this.grpCurrent.TabStop = false;
            this.grpCurrent.Text = "Cabinet current limit";
            // 
            // lblCurrentLimAmps
            // 
            this.lblCurrentLimAmps.AutoSize = true;
            this.lblCurrentLimAmps.Location = new System.Drawing.Point(217, 64);
            this.lblCurrentLimAmps.Name = "lblCurrentLimAmps";
            this.lblCurrentLimAmps.Size = new System.Drawing.Size(91, 13);
            this.lblCurrentLimAmps.TabIndex = 5;
            this.lblCurrentLimAmps.Text = "Approximately: 0A";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Cabinet motion current limit:";
            // 
            // lblCurrentUpInd
            // 
            this.lblCurrentUpInd.AutoSize = true;
            this.lblCurrentUpInd.Location = new System.Drawing.Point(366, 31);
            this.lblCurrentUpInd.Name = "lblCurrentUpInd";
            this.lblCurrentUpInd.Size = new System.Drawing.Size(25, 13);
            this.lblCurrentUpInd.TabIndex = 4;
            this.lblCurrentUpInd.Text = "100";
            // 
            // trckCurrentUp
            // 
            this.trckCurrentUp.Location = new System.Drawing.Point(172, 19);
            this.trckCurrentUp.Maximum = 100;
            this.trckCurrentUp.Name = "trckCurrentUp";
            this.trckCurrentUp.Size = new System.Drawing.Size(200, 45);
            this.trckCurrentUp.TabIndex = 0;
            this.trckCurrentUp.TickFrequency = 5;
            this.trckCurrentUp.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trckCurrentUp.Value = 100;
            this.trckCurrentUp.Scroll += new System.EventHandler(this.trckCurrentUp_Scroll);
            // 
            // tabPageTaskLight
            // 
            this.tabPageTaskLight.Controls.Add(this.grpTrayReturn);
            this.tabPageTaskLight.Controls.Add(this.grpTLDuration);
            this.tabPageTaskLight.Location = new System.Drawing.Point(4, 22);
            this.tabPageTaskLight.Name = "tabPageTaskLight";
            this.tabPageTaskLight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTaskLight.Size = new System.Drawing.Size(432, 362);
            this.tabPageTaskLight.TabIndex = 2;
            this.tabPageTaskLight.Text = "Task Light";
            this.tabPageTaskLight.UseVisualStyleBackColor = true;
            // 
            // grpTrayReturn
            // 
            this.grpTrayReturn.Controls.Add(this.chkDelay);
            this.grpTrayReturn.Controls.Add(this.rdoLock);
            this.grpTrayReturn.Controls.Add(this.rdoSaver);
            this.grpTrayReturn.Controls.Add(this.rdoBlank);
            this.grpTrayReturn.Controls.Add(this.rdoNone);
            this.grpTrayReturn.Location = new System.Drawing.Point(20, 17);
            this.grpTrayReturn.Name = "grpTrayReturn";
            this.grpTrayReturn.Size = new System.Drawing.Size(290, 113);
            this.grpTrayReturn.TabIndex = 0;
            this.grpTrayReturn.TabStop = false;
            this.grpTrayReturn.Text = "Action to be taken on drawer closure / Keyboard return";
            // 
            // chkDelay
            // 
            this.chkDelay.AutoSize = true;
            this.chkDelay.Checked = true;
            this.chkDelay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelay.Location = new System.Drawing.Point(10, 112);
            this.chkDelay.Name = "chkDelay";
            this.chkDelay.Size = new System.Drawing.Size(233, 17);
            this.chkDelay.TabIndex = 4;
            this.chkDelay.Text = "Enable 5 second delay prior to taking action";
            this.chkDelay.UseVisualStyleBackColor = true;
            this.chkDelay.Visible = false;
            this.chkDelay.CheckedChanged += new System.EventHandler(this.chkDelay_CheckedChanged);
            // 
            // rdoLock
            // 
            this.rdoLock.AutoSize = true;
            this.rdoLock.Checked = true;
            this.rdoLock.Location = new System.Drawing.Point(10, 89);
            this.rdoLock.Name = "rdoLock";
            this.rdoLock.Size = new System.Drawing.Size(222, 17);
            this.rdoLock.TabIndex = 3;
            this.rdoLock.TabStop = true;
            this.rdoLock.Text = "Immediate Lock Computer (reccomended)";
            this.rdoLock.UseVisualStyleBackColor = true;
            this.rdoLock.CheckedChanged += new System.EventHandler(this.rdoLock_CheckedChanged);
            // 
            // rdoSaver
            // 
            this.rdoSaver.AutoSize = true;
            this.rdoSaver.Location = new System.Drawing.Point(10, 66);
            this.rdoSaver.Name = "rdoSaver";
            this.rdoSaver.Size = new System.Drawing.Size(141, 17);
            this.rdoSaver.TabIndex = 2;
            this.rdoSaver.Text = "Immediate Screen Saver";
            this.rdoSaver.UseVisualStyleBackColor = true;
            this.rdoSaver.CheckedChanged += new System.EventHandler(this.rdoSaver_CheckedChanged);
            // 
            // rdoBlank
            // 
            this.rdoBlank.AutoSize = true;
            this.rdoBlank.Location = new System.Drawing.Point(10, 43);
            this.rdoBlank.Name = "rdoBlank";
            this.rdoBlank.Size = new System.Drawing.Size(140, 17);
            this.rdoBlank.TabIndex = 1;
            this.rdoBlank.Text = "Immediate Blank Screen";
            this.rdoBlank.UseVisualStyleBackColor = true;
            this.rdoBlank.CheckedChanged += new System.EventHandler(this.rdoBlank_CheckedChanged);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Location = new System.Drawing.Point(10, 20);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(51, 17);
            this.rdoNone.TabIndex = 0;
            this.rdoNone.Text = "None";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdoNone_CheckedChanged);
            // 
            // grpTLDuration
            // 
            this.grpTLDuration.Controls.Add(this.chkTaskLight);
            this.grpTLDuration.Controls.Add(this.lblTaskLightMinInd);
            this.grpTLDuration.Controls.Add(this.cmbLightOnDuration);
            this.grpTLDuration.Location = new System.Drawing.Point(20, 136);
            this.grpTLDuration.Name = "grpTLDuration";
            this.grpTLDuration.Size = new System.Drawing.Size(290, 91);
            this.grpTLDuration.TabIndex = 2;
            this.grpTLDuration.TabStop = false;
            this.grpTLDuration.Text = "Task Light Timeout";
            // 
            // chkTaskLight
            // 
            this.chkTaskLight.AutoSize = true;
            this.chkTaskLight.Location = new System.Drawing.Point(10, 19);
            this.chkTaskLight.Name = "chkTaskLight";
            this.chkTaskLight.Size = new System.Drawing.Size(259, 17);
            this.chkTaskLight.TabIndex = 2;
            this.chkTaskLight.Text = "Turn task light off after drawer has been open for:";
            this.chkTaskLight.UseVisualStyleBackColor = true;
            this.chkTaskLight.CheckedChanged += new System.EventHandler(this.chkTaskLight_CheckedChanged);
            // 
            // lblTaskLightMinInd
            // 
            this.lblTaskLightMinInd.AutoSize = true;
            this.lblTaskLightMinInd.Location = new System.Drawing.Point(89, 52);
            this.lblTaskLightMinInd.Name = "lblTaskLightMinInd";
            this.lblTaskLightMinInd.Size = new System.Drawing.Size(44, 13);
            this.lblTaskLightMinInd.TabIndex = 1;
            this.lblTaskLightMinInd.Text = "Minutes";
            // 
            // cmbLightOnDuration
            // 
            this.cmbLightOnDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLightOnDuration.FormattingEnabled = true;
            this.cmbLightOnDuration.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29",
            "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49",
            "50", "51", "52", "53", "54", "55", "56", "57", "58", "59",
            "60", "61", "62", "63", "64", "65", "66", "67", "68", "69",
            "70", "71", "72", "73", "74", "75", "76", "77", "78", "79",
            "80", "81", "82", "83", "84", "85", "86", "87", "88", "89",
            "90", "91", "92", "93", "94", "95", "96", "97", "98", "99"});
            this.cmbLightOnDuration.Location = new System.Drawing.Point(10, 49);
            this.cmbLightOnDuration.Name = "cmbLightOnDuration";
            this.cmbLightOnDuration.Size = new System.Drawing.Size(73, 21);
            this.cmbLightOnDuration.TabIndex = 0;
            this.cmbLightOnDuration.SelectedIndexChanged += new System.EventHandler(this.cmbLightOnDuration_SelectedIndexChanged);
            // 
            // btnPinToFile
            // 
            this.btnPinToFile.Location = new System.Drawing.Point(6, 49);
            this.btnPinToFile.Name = "btnPinToFile";
            this.btnPinToFile.Size = new System.Drawing.Size(197, 23);
            this.btnPinToFile.TabIndex = 1;
            this.btnPinToFile.Text = "Copy PIN Codes from Device to File";
            this.btnPinToFile.UseVisualStyleBackColor = true;
            this.btnPinToFile.Click += new System.EventHandler(this.btnPinToFile_Click);
            // 
            // btnSendPins
            // 
            this.btnSendPins.Location = new System.Drawing.Point(6, 20);
            this.btnSendPins.Name = "btnSendPins";
            this.btnSendPins.Size = new System.Drawing.Size(197, 23);
            this.btnSendPins.TabIndex = 0;
            this.btnSendPins.Text = "Copy PIN Codes from File to Device";
            this.btnSendPins.UseVisualStyleBackColor = true;
            this.btnSendPins.Click += new System.EventHandler(this.btnSendPins_Click);
            // 
            // lblControlBoardFirmwareRevision
            // 
            this.lblControlBoardFirmwareRevision.AutoSize = true;
            this.lblControlBoardFirmwareRevision.Location = new System.Drawing.Point(197, 47);
            this.lblControlBoardFirmwareRevision.Name = "lblControlBoardFirmwareRevision";
            this.lblControlBoardFirmwareRevision.Size = new System.Drawing.Size(22, 13);
            this.lblControlBoardFirmwareRevision.TabIndex = 2;
            this.lblControlBoardFirmwareRevision.Text = "0.0";
            // 
            // lblSoftwareRevNumber
            // 
            this.lblSoftwareRevNumber.AutoSize = true;
            this.lblSoftwareRevNumber.Location = new System.Drawing.Point(197, 25);
            this.lblSoftwareRevNumber.Name = "lblSoftwareRevNumber";
            this.lblSoftwareRevNumber.Size = new System.Drawing.Size(22, 13);
            this.lblSoftwareRevNumber.TabIndex = 2;
            this.lblSoftwareRevNumber.Text = "0.0";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.Location = new System.Drawing.Point(30, 91);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(321, 13);
            this.lblCopyRight.TabIndex = 1;
            this.lblCopyRight.Text = "Copyright 2014 Northwind Healthcare Carts.  Powered by Atmel.";
            // 
            // grpCommStatus
            // 
            this.grpCommStatus.Controls.Add(this.lblServiceStatus);
            this.grpCommStatus.Controls.Add(this.lblControlBoardStatus);
            this.grpCommStatus.Location = new System.Drawing.Point(7, 444);
            this.grpCommStatus.Name = "grpCommStatus";
            this.grpCommStatus.Size = new System.Drawing.Size(181, 77);
            this.grpCommStatus.TabIndex = 19;
            this.grpCommStatus.TabStop = false;
            this.grpCommStatus.Text = "Hardware communication status";
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.AutoSize = true;
            this.lblServiceStatus.ForeColor = System.Drawing.Color.Red;
            this.lblServiceStatus.Location = new System.Drawing.Point(6, 28);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(106, 13);
            this.lblServiceStatus.TabIndex = 14;
            this.lblServiceStatus.Text = "Service Not Running";
            // 
            // lblControlBoardStatus
            // 
            this.lblControlBoardStatus.AutoSize = true;
            this.lblControlBoardStatus.ForeColor = System.Drawing.Color.Red;
            this.lblControlBoardStatus.Location = new System.Drawing.Point(6, 16);
            this.lblControlBoardStatus.Name = "lblControlBoardStatus";
            this.lblControlBoardStatus.Size = new System.Drawing.Size(130, 13);
            this.lblControlBoardStatus.TabIndex = 13;
            this.lblControlBoardStatus.Text = "Control Board Not Present";
            // 
            // grpSettings
            // 
            this.grpSettings.AutoSize = true;
            this.grpSettings.Controls.Add(this.tabSettings);
            this.grpSettings.Location = new System.Drawing.Point(1, 12);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(452, 426);
            this.grpSettings.TabIndex = 18;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Settings";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabPageTaskLight);
            this.tabSettings.Controls.Add(this.tabPageHeight);
            this.tabSettings.Controls.Add(this.tabPageLocking);
            this.tabSettings.Controls.Add(this.tabPageRetraction);
            this.tabSettings.Controls.Add(this.tabPageInfo);
            this.tabSettings.Location = new System.Drawing.Point(6, 19);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(440, 388);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.SelectedIndexChanged += new System.EventHandler(this.tabSettings_SelectedIndexChanged);
            // 
            // tabPageLocking
            // 
            this.tabPageLocking.Controls.Add(this.grpPinList);
            this.tabPageLocking.Controls.Add(this.grpPIN);
            this.tabPageLocking.Controls.Add(this.grpLock);
            this.tabPageLocking.Location = new System.Drawing.Point(4, 22);
            this.tabPageLocking.Name = "tabPageLocking";
            this.tabPageLocking.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLocking.Size = new System.Drawing.Size(432, 362);
            this.tabPageLocking.TabIndex = 1;
            this.tabPageLocking.Text = "Locking";
            this.tabPageLocking.UseVisualStyleBackColor = true;
            // 
            // grpPinList
            // 
            this.grpPinList.Controls.Add(this.lblPinsLoaded);
            this.grpPinList.Controls.Add(this.grpAddPin);
            this.grpPinList.Controls.Add(this.btnCommit);
            this.grpPinList.Controls.Add(this.progPinLoad);
            this.grpPinList.Controls.Add(this.btnPinRef);
            this.grpPinList.Controls.Add(this.lblDigits);
            this.grpPinList.Controls.Add(this.btnPinRemove);
            this.grpPinList.Controls.Add(this.lstPins);
            this.grpPinList.Controls.Add(this.cmbPinDigit);
            this.grpPinList.Location = new System.Drawing.Point(225, 6);
            this.grpPinList.Name = "grpPinList";
            this.grpPinList.Size = new System.Drawing.Size(201, 350);
            this.grpPinList.TabIndex = 2;
            this.grpPinList.TabStop = false;
            this.grpPinList.Text = "Pin list";
            // 
            // lblPinsLoaded
            // 
            this.lblPinsLoaded.AutoSize = true;
            this.lblPinsLoaded.Location = new System.Drawing.Point(11, 303);
            this.lblPinsLoaded.Name = "lblPinsLoaded";
            this.lblPinsLoaded.Size = new System.Drawing.Size(77, 13);
            this.lblPinsLoaded.TabIndex = 7;
            this.lblPinsLoaded.Text = "PINs loaded: 0";
            // 
            // grpAddPin
            // 
            this.grpAddPin.Controls.Add(this.txtAddPin);
            this.grpAddPin.Controls.Add(this.btnPinAdd);
            this.grpAddPin.Location = new System.Drawing.Point(114, 105);
            this.grpAddPin.Name = "grpAddPin";
            this.grpAddPin.Size = new System.Drawing.Size(82, 76);
            this.grpAddPin.TabIndex = 4;
            this.grpAddPin.TabStop = false;
            this.grpAddPin.Text = "Pin addition";
            // 
            // txtAddPin
            // 
            this.txtAddPin.Location = new System.Drawing.Point(6, 19);
            this.txtAddPin.MaxLength = 10;
            this.txtAddPin.Name = "txtAddPin";
            this.txtAddPin.Size = new System.Drawing.Size(70, 20);
            this.txtAddPin.TabIndex = 3;
            this.txtAddPin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddPin_KeyPress);
            // 
            // btnPinAdd
            // 
            this.btnPinAdd.Location = new System.Drawing.Point(6, 45);
            this.btnPinAdd.Name = "btnPinAdd";
            this.btnPinAdd.Size = new System.Drawing.Size(70, 21);
            this.btnPinAdd.TabIndex = 4;
            this.btnPinAdd.Text = "Add to List";
            this.btnPinAdd.UseVisualStyleBackColor = true;
            this.btnPinAdd.Click += new System.EventHandler(this.btnPinAdd_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCommit.Location = new System.Drawing.Point(118, 234);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 40);
            this.btnCommit.TabIndex = 6;
            this.btnCommit.Text = "Commit Changes";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // progPinLoad
            // 
            this.progPinLoad.Location = new System.Drawing.Point(8, 322);
            this.progPinLoad.Name = "progPinLoad";
            this.progPinLoad.Size = new System.Drawing.Size(185, 22);
            this.progPinLoad.TabIndex = 3;
            this.progPinLoad.Visible = false;
            // 
            // btnPinRef
            // 
            this.btnPinRef.Location = new System.Drawing.Point(118, 58);
            this.btnPinRef.Name = "btnPinRef";
            this.btnPinRef.Size = new System.Drawing.Size(75, 40);
            this.btnPinRef.TabIndex = 2;
            this.btnPinRef.Text = "Get List From Board";
            this.btnPinRef.UseVisualStyleBackColor = true;
            this.btnPinRef.Click += new System.EventHandler(this.btnPinRef_Click);
            // 
            // lblDigits
            // 
            this.lblDigits.AutoSize = true;
            this.lblDigits.Location = new System.Drawing.Point(119, 15);
            this.lblDigits.Name = "lblDigits";
            this.lblDigits.Size = new System.Drawing.Size(73, 13);
            this.lblDigits.TabIndex = 4;
            this.lblDigits.Text = "Digits in a pin:";
            // 
            // btnPinRemove
            // 
            this.btnPinRemove.Location = new System.Drawing.Point(118, 187);
            this.btnPinRemove.Name = "btnPinRemove";
            this.btnPinRemove.Size = new System.Drawing.Size(75, 40);
            this.btnPinRemove.TabIndex = 5;
            this.btnPinRemove.Text = "Remove Selected";
            this.btnPinRemove.UseVisualStyleBackColor = true;
            this.btnPinRemove.Click += new System.EventHandler(this.btnPinRemove_Click);
            // 
            // lstPins
            // 
            this.lstPins.FormatString = "\"0000000000\"";
            this.lstPins.Location = new System.Drawing.Point(6, 15);
            this.lstPins.Name = "lstPins";
            this.lstPins.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstPins.Size = new System.Drawing.Size(104, 277);
            this.lstPins.TabIndex = 0;
            // 
            // cmbPinDigit
            // 
            this.cmbPinDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPinDigit.FormattingEnabled = true;
            this.cmbPinDigit.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"});
            this.cmbPinDigit.Location = new System.Drawing.Point(120, 31);
            this.cmbPinDigit.Name = "cmbPinDigit";
            this.cmbPinDigit.Size = new System.Drawing.Size(70, 21);
            this.cmbPinDigit.TabIndex = 1;
            this.cmbPinDigit.SelectedIndexChanged += new System.EventHandler(this.cmbPinDigit_SelectedIndexChanged);
            this.cmbPinDigit.Click += new System.EventHandler(this.cmbPinDigit_Click);
            // 
            // grpPIN
            // 
            this.grpPIN.Controls.Add(this.btnPinToFile);
            this.grpPIN.Controls.Add(this.grpNetPin);
            this.grpPIN.Controls.Add(this.btnSendPins);
            this.grpPIN.Location = new System.Drawing.Point(8, 116);
            this.grpPIN.Name = "grpPIN";
            this.grpPIN.Size = new System.Drawing.Size(211, 240);
            this.grpPIN.TabIndex = 1;
            this.grpPIN.TabStop = false;
            this.grpPIN.Text = "PIN code management";
            // 
            // grpNetPin
            // 
            this.grpNetPin.Controls.Add(this.btnNetSet);
            this.grpNetPin.Controls.Add(this.chkNetPin);
            this.grpNetPin.Controls.Add(this.lblPinStatus);
            this.grpNetPin.Controls.Add(this.lblLblRemoteStatus);
            this.grpNetPin.Controls.Add(this.lblRemotingPort);
            this.grpNetPin.Controls.Add(this.txtSerialNum);
            this.grpNetPin.Controls.Add(this.txtRemotingPort);
            this.grpNetPin.Controls.Add(this.lblSn);
            this.grpNetPin.Enabled = false;
            this.grpNetPin.Location = new System.Drawing.Point(6, 78);
            this.grpNetPin.Name = "grpNetPin";
            this.grpNetPin.Size = new System.Drawing.Size(200, 156);
            this.grpNetPin.TabIndex = 1;
            this.grpNetPin.TabStop = false;
            this.grpNetPin.Text = "Network pin management";
            this.grpNetPin.Visible = false;
            // 
            // btnNetSet
            // 
            this.btnNetSet.Location = new System.Drawing.Point(119, 124);
            this.btnNetSet.Name = "btnNetSet";
            this.btnNetSet.Size = new System.Drawing.Size(75, 26);
            this.btnNetSet.TabIndex = 3;
            this.btnNetSet.Text = "Set";
            this.btnNetSet.UseVisualStyleBackColor = true;
            this.btnNetSet.Visible = false;
            this.btnNetSet.Click += new System.EventHandler(this.btnNetSet_Click);
            // 
            // chkNetPin
            // 
            this.chkNetPin.AutoSize = true;
            this.chkNetPin.Location = new System.Drawing.Point(11, 14);
            this.chkNetPin.Name = "chkNetPin";
            this.chkNetPin.Size = new System.Drawing.Size(171, 17);
            this.chkNetPin.TabIndex = 0;
            this.chkNetPin.Text = "Use network PIN management";
            this.chkNetPin.UseVisualStyleBackColor = true;
            this.chkNetPin.CheckedChanged += new System.EventHandler(this.chkNetPin_CheckedChanged);
            // 
            // lblPinStatus
            // 
            this.lblPinStatus.AutoSize = true;
            this.lblPinStatus.Location = new System.Drawing.Point(120, 93);
            this.lblPinStatus.Name = "lblPinStatus";
            this.lblPinStatus.Size = new System.Drawing.Size(16, 13);
            this.lblPinStatus.TabIndex = 5;
            this.lblPinStatus.Text = "-1";
            this.lblPinStatus.Visible = false;
            // 
            // lblLblRemoteStatus
            // 
            this.lblLblRemoteStatus.AutoSize = true;
            this.lblLblRemoteStatus.Location = new System.Drawing.Point(16, 93);
            this.lblLblRemoteStatus.Name = "lblLblRemoteStatus";
            this.lblLblRemoteStatus.Size = new System.Drawing.Size(100, 13);
            this.lblLblRemoteStatus.TabIndex = 5;
            this.lblLblRemoteStatus.Text = "Cabinet PIN Status:";
            this.lblLblRemoteStatus.Visible = false;
            // 
            // lblRemotingPort
            // 
            this.lblRemotingPort.AutoSize = true;
            this.lblRemotingPort.Location = new System.Drawing.Point(18, 63);
            this.lblRemotingPort.Name = "lblRemotingPort";
            this.lblRemotingPort.Size = new System.Drawing.Size(98, 13);
            this.lblRemotingPort.TabIndex = 5;
            this.lblRemotingPort.Text = "PIN Remoting Port:";
            this.lblRemotingPort.Visible = false;
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Location = new System.Drawing.Point(119, 37);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.Size = new System.Drawing.Size(74, 20);
            this.txtSerialNum.TabIndex = 1;
            this.txtSerialNum.Visible = false;
            this.txtSerialNum.TextChanged += new System.EventHandler(this.txtSerialNum_TextChanged);
            // 
            // txtRemotingPort
            // 
            this.txtRemotingPort.Location = new System.Drawing.Point(119, 63);
            this.txtRemotingPort.Name = "txtRemotingPort";
            this.txtRemotingPort.Size = new System.Drawing.Size(74, 20);
            this.txtRemotingPort.TabIndex = 2;
            this.txtRemotingPort.Visible = false;
            this.txtRemotingPort.TextChanged += new System.EventHandler(this.txtRemotingPort_TextChanged);
            // 
            // lblSn
            // 
            this.lblSn.AutoSize = true;
            this.lblSn.Location = new System.Drawing.Point(5, 40);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(115, 13);
            this.lblSn.TabIndex = 5;
            this.lblSn.Text = "Cabinet Serial Number:";
            this.lblSn.Visible = false;
            // 
            // tabPageRetraction
            // 
            this.tabPageRetraction.Controls.Add(this.grpRetractTimeout);
            this.tabPageRetraction.Location = new System.Drawing.Point(4, 22);
            this.tabPageRetraction.Name = "tabPageRetraction";
            this.tabPageRetraction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRetraction.Size = new System.Drawing.Size(432, 362);
            this.tabPageRetraction.TabIndex = 3;
            this.tabPageRetraction.Text = "Auto Retraction";
            this.tabPageRetraction.UseVisualStyleBackColor = true;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.grpServerPort);
            this.tabPageInfo.Controls.Add(this.grpPinDebug);
            this.tabPageInfo.Controls.Add(this.btnBootLoad);
            this.tabPageInfo.Controls.Add(this.grpRevisions);
            this.tabPageInfo.Controls.Add(this.grpMonitor);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(432, 362);
            this.tabPageInfo.TabIndex = 5;
            this.tabPageInfo.Text = "Status Information";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // grpServerPort
            // 
            this.grpServerPort.Controls.Add(this.txtNetPort);
            this.grpServerPort.Location = new System.Drawing.Point(21, 224);
            this.grpServerPort.Name = "grpServerPort";
            this.grpServerPort.Size = new System.Drawing.Size(128, 56);
            this.grpServerPort.TabIndex = 9;
            this.grpServerPort.TabStop = false;
            this.grpServerPort.Text = "Server port";
            this.grpServerPort.Visible = false;
            // 
            // txtNetPort
            // 
            this.txtNetPort.Location = new System.Drawing.Point(10, 19);
            this.txtNetPort.Name = "txtNetPort";
            this.txtNetPort.Size = new System.Drawing.Size(100, 20);
            this.txtNetPort.TabIndex = 0;
            this.txtNetPort.Text = global::LcdSecureIt.Properties.Settings.Default.NetworkPort;
            // 
            // grpPinDebug
            // 
            this.grpPinDebug.Controls.Add(this.btnPinDebugSet);
            this.grpPinDebug.Controls.Add(this.btnPinDebugGet);
            this.grpPinDebug.Controls.Add(this.lblPinDebugValue);
            this.grpPinDebug.Controls.Add(this.txtPinDebugValue);
            this.grpPinDebug.Controls.Add(this.lblPinDebugNum);
            this.grpPinDebug.Controls.Add(this.txtPinDebugNum);
            this.grpPinDebug.Location = new System.Drawing.Point(21, 286);
            this.grpPinDebug.Name = "grpPinDebug";
            this.grpPinDebug.Size = new System.Drawing.Size(266, 70);
            this.grpPinDebug.TabIndex = 8;
            this.grpPinDebug.TabStop = false;
            this.grpPinDebug.Text = "PIN debug";
            this.grpPinDebug.Visible = false;
            // 
            // btnPinDebugSet
            // 
            this.btnPinDebugSet.Location = new System.Drawing.Point(177, 12);
            this.btnPinDebugSet.Name = "btnPinDebugSet";
            this.btnPinDebugSet.Size = new System.Drawing.Size(75, 23);
            this.btnPinDebugSet.TabIndex = 4;
            this.btnPinDebugSet.Text = "Set";
            this.btnPinDebugSet.UseVisualStyleBackColor = true;
            // 
            // btnPinDebugGet
            // 
            this.btnPinDebugGet.Location = new System.Drawing.Point(177, 41);
            this.btnPinDebugGet.Name = "btnPinDebugGet";
            this.btnPinDebugGet.Size = new System.Drawing.Size(75, 23);
            this.btnPinDebugGet.TabIndex = 5;
            this.btnPinDebugGet.Text = "Get";
            this.btnPinDebugGet.UseVisualStyleBackColor = true;
            // 
            // lblPinDebugValue
            // 
            this.lblPinDebugValue.AutoSize = true;
            this.lblPinDebugValue.Location = new System.Drawing.Point(85, 16);
            this.lblPinDebugValue.Name = "lblPinDebugValue";
            this.lblPinDebugValue.Size = new System.Drawing.Size(34, 13);
            this.lblPinDebugValue.TabIndex = 3;
            this.lblPinDebugValue.Text = "Value";
            // 
            // txtPinDebugValue
            // 
            this.txtPinDebugValue.Location = new System.Drawing.Point(76, 31);
            this.txtPinDebugValue.Name = "txtPinDebugValue";
            this.txtPinDebugValue.Size = new System.Drawing.Size(84, 20);
            this.txtPinDebugValue.TabIndex = 2;
            // 
            // lblPinDebugNum
            // 
            this.lblPinDebugNum.AutoSize = true;
            this.lblPinDebugNum.Location = new System.Drawing.Point(11, 17);
            this.lblPinDebugNum.Name = "lblPinDebugNum";
            this.lblPinDebugNum.Size = new System.Drawing.Size(44, 13);
            this.lblPinDebugNum.TabIndex = 1;
            this.lblPinDebugNum.Text = "Position";
            // 
            // txtPinDebugNum
            // 
            this.txtPinDebugNum.Location = new System.Drawing.Point(14, 32);
            this.txtPinDebugNum.Name = "txtPinDebugNum";
            this.txtPinDebugNum.Size = new System.Drawing.Size(41, 20);
            this.txtPinDebugNum.TabIndex = 0;
            // 
            // btnBootLoad
            // 
            this.btnBootLoad.Location = new System.Drawing.Point(302, 233);
            this.btnBootLoad.Name = "btnBootLoad";
            this.btnBootLoad.Size = new System.Drawing.Size(120, 47);
            this.btnBootLoad.TabIndex = 0;
            this.btnBootLoad.Text = "Upgrade Firmware";
            this.btnBootLoad.UseVisualStyleBackColor = true;
            this.btnBootLoad.Click += new System.EventHandler(this.btnBootLoad_Click);
            // 
            // grpRevisions
            // 
            this.grpRevisions.Controls.Add(this.lblControlBoardHardwareRevision);
            this.grpRevisions.Controls.Add(this.lblControlBoardFirmwareRevision);
            this.grpRevisions.Controls.Add(this.lblSoftwareRevNumber);
            this.grpRevisions.Controls.Add(this.lblCopyRight);
            this.grpRevisions.Controls.Add(this.lblControlBoardHardware);
            this.grpRevisions.Controls.Add(this.lblControlBoardFirmware);
            this.grpRevisions.Controls.Add(this.label5);
            this.grpRevisions.Location = new System.Drawing.Point(21, 100);
            this.grpRevisions.Name = "grpRevisions";
            this.grpRevisions.Size = new System.Drawing.Size(401, 117);
            this.grpRevisions.TabIndex = 6;
            this.grpRevisions.TabStop = false;
            this.grpRevisions.Text = "Version information";
            // 
            // lblControlBoardHardwareRevision
            // 
            this.lblControlBoardHardwareRevision.AutoSize = true;
            this.lblControlBoardHardwareRevision.Location = new System.Drawing.Point(197, 70);
            this.lblControlBoardHardwareRevision.Name = "lblControlBoardHardwareRevision";
            this.lblControlBoardHardwareRevision.Size = new System.Drawing.Size(22, 13);
            this.lblControlBoardHardwareRevision.TabIndex = 2;
            this.lblControlBoardHardwareRevision.Text = "0.0";
            // 
            // lblControlBoardHardware
            // 
            this.lblControlBoardHardware.AutoSize = true;
            this.lblControlBoardHardware.Location = new System.Drawing.Point(23, 70);
            this.lblControlBoardHardware.Name = "lblControlBoardHardware";
            this.lblControlBoardHardware.Size = new System.Drawing.Size(167, 13);
            this.lblControlBoardHardware.TabIndex = 0;
            this.lblControlBoardHardware.Text = "Control Board Hardware Revision:";
            // 
            // lblControlBoardFirmware
            // 
            this.lblControlBoardFirmware.AutoSize = true;
            this.lblControlBoardFirmware.Location = new System.Drawing.Point(27, 47);
            this.lblControlBoardFirmware.Name = "lblControlBoardFirmware";
            this.lblControlBoardFirmware.Size = new System.Drawing.Size(163, 13);
            this.lblControlBoardFirmware.TabIndex = 0;
            this.lblControlBoardFirmware.Text = "Control Board Firmware Revision:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(75, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "LCDSecureIt Revision:";
            // 
            // grpMonitor
            // 
            this.grpMonitor.Controls.Add(this.lblActuatorStatus);
            this.grpMonitor.Controls.Add(this.lblTlOn);
            this.grpMonitor.Controls.Add(this.lblMeasCurrent);
            this.grpMonitor.Controls.Add(this.lblUserPresent);
            this.grpMonitor.Controls.Add(this.lblDrawerLock);
            this.grpMonitor.Controls.Add(this.lblDrawerOpen);
            this.grpMonitor.Location = new System.Drawing.Point(21, 18);
            this.grpMonitor.Name = "grpMonitor";
            this.grpMonitor.Size = new System.Drawing.Size(401, 76);
            this.grpMonitor.TabIndex = 5;
            this.grpMonitor.TabStop = false;
            this.grpMonitor.Text = "Device status";
            // 
            // lblActuatorStatus
            // 
            this.lblActuatorStatus.AutoSize = true;
            this.lblActuatorStatus.ForeColor = System.Drawing.Color.Black;
            this.lblActuatorStatus.Location = new System.Drawing.Point(223, 25);
            this.lblActuatorStatus.Name = "lblActuatorStatus";
            this.lblActuatorStatus.Size = new System.Drawing.Size(115, 13);
            this.lblActuatorStatus.TabIndex = 11;
            this.lblActuatorStatus.Text = "Actuator is Not Moving";
            // 
            // lblTlOn
            // 
            this.lblTlOn.AutoSize = true;
            this.lblTlOn.Enabled = false;
            this.lblTlOn.ForeColor = System.Drawing.Color.Red;
            this.lblTlOn.Location = new System.Drawing.Point(105, 50);
            this.lblTlOn.Name = "lblTlOn";
            this.lblTlOn.Size = new System.Drawing.Size(85, 13);
            this.lblTlOn.TabIndex = 2;
            this.lblTlOn.Text = "Task Light Is Off";
            // 
            // lblMeasCurrent
            // 
            this.lblMeasCurrent.AutoSize = true;
            this.lblMeasCurrent.Location = new System.Drawing.Point(223, 50);
            this.lblMeasCurrent.Name = "lblMeasCurrent";
            this.lblMeasCurrent.Size = new System.Drawing.Size(112, 13);
            this.lblMeasCurrent.TabIndex = 10;
            this.lblMeasCurrent.Text = "Actuator Current: 0.0A";
            // 
            // lblUserPresent
            // 
            this.lblUserPresent.AutoSize = true;
            this.lblUserPresent.Enabled = false;
            this.lblUserPresent.ForeColor = System.Drawing.Color.Red;
            this.lblUserPresent.Location = new System.Drawing.Point(105, 25);
            this.lblUserPresent.Name = "lblUserPresent";
            this.lblUserPresent.Size = new System.Drawing.Size(99, 13);
            this.lblUserPresent.TabIndex = 1;
            this.lblUserPresent.Text = "User Is Not Present";
            // 
            // lblDrawerLock
            // 
            this.lblDrawerLock.AutoSize = true;
            this.lblDrawerLock.Enabled = false;
            this.lblDrawerLock.ForeColor = System.Drawing.Color.Red;
            this.lblDrawerLock.Location = new System.Drawing.Point(7, 50);
            this.lblDrawerLock.Name = "lblDrawerLock";
            this.lblDrawerLock.Size = new System.Drawing.Size(91, 13);
            this.lblDrawerLock.TabIndex = 0;
            this.lblDrawerLock.Text = "Drawer Is Locked";
            // 
            // lblDrawerOpen
            // 
            this.lblDrawerOpen.AutoSize = true;
            this.lblDrawerOpen.Enabled = false;
            this.lblDrawerOpen.ForeColor = System.Drawing.Color.Red;
            this.lblDrawerOpen.Location = new System.Drawing.Point(7, 25);
            this.lblDrawerOpen.Name = "lblDrawerOpen";
            this.lblDrawerOpen.Size = new System.Drawing.Size(87, 13);
            this.lblDrawerOpen.TabIndex = 0;
            this.lblDrawerOpen.Text = "Drawer Is Closed";
            // 
            // btnShutdown
            // 
            this.btnShutdown.Location = new System.Drawing.Point(313, 487);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new System.Drawing.Size(133, 34);
            this.btnShutdown.TabIndex = 23;
            this.btnShutdown.Text = "Shutdown LCD SecureIT";
            this.btnShutdown.UseVisualStyleBackColor = true;
            this.btnShutdown.Click += new System.EventHandler(this.btnShutdown_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(194, 472);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(109, 20);
            this.txtPassword.TabIndex = 20;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPwordInd
            // 
            this.lblPwordInd.AutoSize = true;
            this.lblPwordInd.Location = new System.Drawing.Point(191, 456);
            this.lblPwordInd.Name = "lblPwordInd";
            this.lblPwordInd.Size = new System.Drawing.Size(120, 13);
            this.lblPwordInd.TabIndex = 21;
            this.lblPwordInd.Text = "Configuration password:";
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Location = new System.Drawing.Point(194, 498);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(109, 23);
            this.cmdChangePassword.TabIndex = 21;
            this.cmdChangePassword.Text = "Change Password";
            this.cmdChangePassword.UseVisualStyleBackColor = true;
            this.cmdChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // btnSendToTray
            // 
            this.btnSendToTray.Location = new System.Drawing.Point(313, 444);
            this.btnSendToTray.Name = "btnSendToTray";
            this.btnSendToTray.Size = new System.Drawing.Size(134, 37);
            this.btnSendToTray.TabIndex = 22;
            this.btnSendToTray.Text = "Send To Tray";
            this.btnSendToTray.UseVisualStyleBackColor = true;
            this.btnSendToTray.Click += new System.EventHandler(this.btnSendToTray_Click);
            // 
            // FormMainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 526);
            this.Controls.Add(this.btnSendToTray);
            this.Controls.Add(this.grpCommStatus);
            this.Controls.Add(this.cmdChangePassword);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnShutdown);
            this.Controls.Add(this.lblPwordInd);
            this.Controls.Add(this.txtPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(462, 554);
            this.MinimumSize = new System.Drawing.Size(462, 554);
            this.Name = "FormMainUI";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "LCDSecureIT - C36-430";
            this.Load += new System.EventHandler(this.FormMainUI_Load);
            this.grpRetractTimeout.ResumeLayout(false);
            this.grpRetractTimeout.PerformLayout();
            this.grpLock.ResumeLayout(false);
            this.grpLock.PerformLayout();
            this.tabPageHeight.ResumeLayout(false);
            this.grpHeightReturn.ResumeLayout(false);
            this.grpHeightReturn.PerformLayout();
            this.grpSpeed.ResumeLayout(false);
            this.grpSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckSpeedDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trckSpeedUp)).EndInit();
            this.grpCurrent.ResumeLayout(false);
            this.grpCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trckCurrentUp)).EndInit();
            this.tabPageTaskLight.ResumeLayout(false);
            this.grpTrayReturn.ResumeLayout(false);
            this.grpTrayReturn.PerformLayout();
            this.grpTLDuration.ResumeLayout(false);
            this.grpTLDuration.PerformLayout();
            this.grpCommStatus.ResumeLayout(false);
            this.grpCommStatus.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabPageLocking.ResumeLayout(false);
            this.grpPinList.ResumeLayout(false);
            this.grpPinList.PerformLayout();
            this.grpAddPin.ResumeLayout(false);
            this.grpAddPin.PerformLayout();
            this.grpPIN.ResumeLayout(false);
            this.grpNetPin.ResumeLayout(false);
            this.grpNetPin.PerformLayout();
            this.tabPageRetraction.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.grpServerPort.ResumeLayout(false);
            this.grpServerPort.PerformLayout();
            this.grpPinDebug.ResumeLayout(false);
            this.grpPinDebug.PerformLayout();
            this.grpRevisions.ResumeLayout(false);
            this.grpRevisions.PerformLayout();
            this.grpMonitor.ResumeLayout(false);
            this.grpMonitor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpRetractTimeout;
        private System.Windows.Forms.Label lblRetractUser;
        private System.Windows.Forms.Label lblRetractSeconds;
        private System.Windows.Forms.Label lblRetractAnd;
        private System.Windows.Forms.Label lblRetractMinutes;
        private System.Windows.Forms.ComboBox cmbRetractSeconds;
        private System.Windows.Forms.ComboBox cmbRetractMinutes;
        private System.Windows.Forms.Label lblLockSeconds;
        private System.Windows.Forms.Label lblLockWalk;
        private System.Windows.Forms.GroupBox grpLock;
        private System.Windows.Forms.Label lblLockand;
        private System.Windows.Forms.Label lblLockMinutes;
        private System.Windows.Forms.ComboBox cmbLockSeconds;
        private System.Windows.Forms.ComboBox cmbLockMinutes;
        private System.Windows.Forms.TabPage tabPageHeight;
        private System.Windows.Forms.GroupBox grpSpeed;
        private System.Windows.Forms.Label lblSpeedDnInd;
        private System.Windows.Forms.Label lblSpeedUpInd;
        private System.Windows.Forms.TrackBar trckSpeedDn;
        private System.Windows.Forms.TrackBar trckSpeedUp;
        private System.Windows.Forms.Label lblSpeedDn;
        private System.Windows.Forms.Label lblSpeedUp;
        private System.Windows.Forms.GroupBox grpCurrent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCurrentUpInd;
        private System.Windows.Forms.TrackBar trckCurrentUp;
        private System.Windows.Forms.TabPage tabPageTaskLight;
        private System.Windows.Forms.GroupBox grpTrayReturn;
        private System.Windows.Forms.CheckBox chkDelay;
        private System.Windows.Forms.RadioButton rdoLock;
        private System.Windows.Forms.RadioButton rdoSaver;
        private System.Windows.Forms.RadioButton rdoBlank;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.GroupBox grpTLDuration;
        private System.Windows.Forms.Button btnPinToFile;
        private System.Windows.Forms.Button btnSendPins;
        private System.Windows.Forms.Label lblControlBoardFirmwareRevision;
        private System.Windows.Forms.Label lblSoftwareRevNumber;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.GroupBox grpCommStatus;
        private System.Windows.Forms.Label lblServiceStatus;
        private System.Windows.Forms.Label lblControlBoardStatus;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabPageLocking;
        private System.Windows.Forms.GroupBox grpPIN;
        private System.Windows.Forms.TabPage tabPageRetraction;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Button btnBootLoad;
        private System.Windows.Forms.GroupBox grpRevisions;
        private System.Windows.Forms.Label lblControlBoardFirmware;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpMonitor;
        private System.Windows.Forms.Label lblDrawerLock;
        private System.Windows.Forms.Label lblDrawerOpen;
        private System.Windows.Forms.Button btnShutdown;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cmbLightOnDuration;
        private System.Windows.Forms.CheckBox chkNetPin;
        private System.Windows.Forms.Label lblTlOn;
        private System.Windows.Forms.Label lblUserPresent;
        private System.Windows.Forms.Label lblControlBoardHardwareRevision;
        private System.Windows.Forms.Label lblControlBoardHardware;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPwordInd;
        private System.Windows.Forms.Button cmdChangePassword;
        private System.Windows.Forms.GroupBox grpPinList;
        private System.Windows.Forms.ListBox lstPins;
        private System.Windows.Forms.ProgressBar progPinLoad;
        private System.Windows.Forms.GroupBox grpPinDebug;
        private System.Windows.Forms.Button btnPinDebugSet;
        private System.Windows.Forms.Button btnPinDebugGet;
        private System.Windows.Forms.Label lblPinDebugValue;
        private System.Windows.Forms.TextBox txtPinDebugValue;
        private System.Windows.Forms.Label lblPinDebugNum;
        private System.Windows.Forms.TextBox txtPinDebugNum;
        private System.Windows.Forms.Button btnPinRef;
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Label lblDigits;
        private System.Windows.Forms.Button btnPinRemove;
        private System.Windows.Forms.Button btnPinAdd;
        private System.Windows.Forms.TextBox txtAddPin;
        private System.Windows.Forms.ComboBox cmbPinDigit;
        private System.Windows.Forms.GroupBox grpAddPin;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.TextBox txtSerialNum;
        private System.Windows.Forms.Button btnNetSet;
        private System.Windows.Forms.Label lblRemotingPort;
        private System.Windows.Forms.TextBox txtRemotingPort;
        private System.Windows.Forms.GroupBox grpNetPin;
        private System.Windows.Forms.Label lblPinStatus;
        private System.Windows.Forms.Label lblLblRemoteStatus;
        private System.Windows.Forms.Label lblCurrentLimAmps;
        private System.Windows.Forms.Label lblPinsLoaded;
        private System.Windows.Forms.CheckBox chkRetractInfo;
        private System.Windows.Forms.CheckBox chkLockUser;
        private System.Windows.Forms.GroupBox grpServerPort;
        public System.Windows.Forms.TextBox txtNetPort;
        private System.Windows.Forms.ToolTip tipGetList;
        private System.Windows.Forms.ToolTip tipAddToList;
        private System.Windows.Forms.ToolTip tipCommit;
        private System.Windows.Forms.Button btnSendToTray;
        private System.Windows.Forms.CheckBox chkCabReturn;
        private System.Windows.Forms.GroupBox grpHeightReturn;
        private System.Windows.Forms.Label lblHeightWalk;
        private System.Windows.Forms.Label lblHeightSeconds;
        private System.Windows.Forms.Label lblHeightAnd;
        private System.Windows.Forms.Label lblHeightMinutes;
        private System.Windows.Forms.ComboBox cmbHeightSeconds;
        private System.Windows.Forms.ComboBox cmbHeightMinutes;
        private System.Windows.Forms.Label lblMeasCurrent;
        private System.Windows.Forms.Label lblActuatorStatus;
        private System.Windows.Forms.Label lblTaskLightMinInd;
        private System.Windows.Forms.CheckBox chkTaskLight;
    }
}
