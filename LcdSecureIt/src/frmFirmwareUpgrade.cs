/*
 * Lets the user pick a HEX firmware image and write it to the control board by running an external
 * dfu-programmer executable. On load the path box is filled with the default image in the firmware
 * folder beside the executable, and Browse can replace it. Upgrade passes that path to
 * UpgradeFirmware, which asks the board to enter its bootloader, polls for it with
 * IsBootBoardConnected, runs erase, flash and reset in that order, then waits for the board to
 * come back. Every wait runs on the UI thread with Thread.Sleep, so each status change is followed
 * by Refresh to repaint the label.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LcdSecureIt
{
    public partial class frmFirmwareUpgrade : Form
    {
        /// <summary>
        /// Folder beside the running executable; it is the browse dialog's start folder and the
        /// base of the default image path.
        /// </summary>
        string fwpath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), 
            "firmware");
        string dfupath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\dfu-programmer\\dfu-programmer.exe";
        string filename = "C36-430_FW.HEX";
        /// <summary>
        /// Passed as the first argument of every dfu-programmer command line in this form.
        /// </summary>
        string chipname = "at90usb647";
        
        public frmFirmwareUpgrade()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Each Browse resets the filter and suggests the default file name; the path box
            // changes only when the dialog returns OK.
            this.dlgFirmwareBrowse.DefaultExt = "hex";
            this.dlgFirmwareBrowse.Filter = "HEX files (*.hex)|*.hex";
            if (System.IO.Directory.Exists(fwpath))
                this.dlgFirmwareBrowse.InitialDirectory = fwpath;
            this.dlgFirmwareBrowse.FileName = filename;
            if (this.dlgFirmwareBrowse.ShowDialog() == DialogResult.OK)
            {
                this.txtFirmwarePath.Text = this.dlgFirmwareBrowse.FileName;
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // The path is checked here, so UpgradeFirmware never starts with a missing image file.
            if (File.Exists(txtFirmwarePath.Text))
            {
                if (UpgradeFirmware(txtFirmwarePath.Text))
                    lblUpgradeInstruction.Text = "Done! Firmware Upgraded to " + LcdSecureItApplicationContext.theLcdSettings.theControlBoard.FwVersionString;
                else
                    lblUpgradeInstruction.Text = "Upgrade Failed!";
                this.Activate();
            }
            else
                lblUpgradeInstruction.Text = "File does not exist!";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns false if the tool is missing, if it does not exit within 10 seconds, or if its
        /// output differs from the expected text, which must match exactly, including the trailing
        /// CRLF.
        /// </summary>
        private bool IsBootBoardConnected()
        {
            //get product name from bootloader
            System.Diagnostics.Process procInfo = new System.Diagnostics.Process();
            procInfo.StartInfo.FileName = dfupath;
            if (System.IO.File.Exists(dfupath))
            {
                procInfo.StartInfo.Arguments = chipname + " get product-name";
                procInfo.StartInfo.RedirectStandardOutput = true;
                procInfo.StartInfo.CreateNoWindow = true;
                procInfo.StartInfo.UseShellExecute = false;
                procInfo.Start();
                if (procInfo.WaitForExit(10000))
                {
                    String result = procInfo.StandardOutput.ReadToEnd();
                    if (result == "Product Name: 0x96 (150)\r\n")
                        return true;
                }
                return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns true only when erase and flash both exit with code 0 and the control board
        /// reconnects before the progress bar reaches 100. If the tool is missing, nothing is run
        /// and false is returned.
        /// </summary>
        private Boolean UpgradeFirmware(string path)
        {
            string Upstr = "...Do NOT unplug usb or remove power.";
            Boolean result = false;
            
            System.Diagnostics.Process theProc = new System.Diagnostics.Process();

            theProc.StartInfo.FileName = dfupath;
            lblUpgradeInstruction.Text = "Upgrading" + Upstr;
            
            lblUpgradeInstruction.Refresh();
            progUpgrade.Value = 0;
            if (File.Exists(dfupath))
            {
                // Check whether the control board is connected
                Boolean lcdControlBoardConnected = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected;
                
                lblUpgradeInstruction.Text = "Activating Bootloader" + Upstr;
                lblUpgradeInstruction.Refresh();

                // activate the bootloader only if the control boards was connected
                if (lcdControlBoardConnected)
                {
                    try
                    {
                        LcdSecureItApplicationContext.theLcdSettings.theControlBoard.ActivateBootloader();
                    }
                    catch (LcdSecureItService.DeviceNotConnectedException) { }
                }
                
                bool connected = IsBootBoardConnected();

                if (!lcdControlBoardConnected && !connected)
                {
                    lblUpgradeInstruction.Text = "No board found" + Upstr;
                    lblUpgradeInstruction.Refresh();
                    return false;
                }
                // Polls once a second, advancing the bar by 1, and gives up when the bar reaches
                // 25, so the wait is at most about 25 seconds.
                while (!connected)
                {
                    lblUpgradeInstruction.Text = "Waiting for boot board" + Upstr;
                    lblUpgradeInstruction.Refresh();
                    if (progUpgrade.Value < 25)
                        this.progUpgrade.Increment(1);
                    else
                        break;
                    System.Threading.Thread.Sleep(1000);
                    connected = IsBootBoardConnected();
                }
                progUpgrade.Value = 25;
                // Probed again rather than reusing connected, because the wait loop can end by
                // timeout.
                if (IsBootBoardConnected())
                {
                    lblUpgradeInstruction.Text = "Erasing" + Upstr;
                    lblUpgradeInstruction.Refresh();
                    theProc.StartInfo.Arguments = chipname + " erase";
                    theProc.Start();
                    if (theProc.WaitForExit(10000) && theProc.ExitCode == 0)
                    {
                        // Cosmetic delay after erase: 5 steps of 3 take the bar from 25 to 40.
                        for (int i = 0; i < 5; i++)
                        {
                            this.progUpgrade.Increment(3);
                            System.Threading.Thread.Sleep(1000);
                        }
                        
                        lblUpgradeInstruction.Text = "Flashing" + Upstr;
                        lblUpgradeInstruction.Refresh();
                        theProc.StartInfo.Arguments = chipname + " flash \"" + path + "\"";
                        theProc.Start();
                        if (theProc.WaitForExit(20000) && theProc.ExitCode == 0)
                        {
                            lblUpgradeInstruction.Text = "Flashing Complete" + Upstr;
                            lblUpgradeInstruction.Refresh();
                            btnUpgrade.Enabled = false;
                            result = true;
                        }
                    }
                }
                // Reset runs whether or not erase and flash succeeded, so the board is always told
                // to leave the bootloader. Its WaitForExit has no timeout.
                lblUpgradeInstruction.Text = "Resetting" + Upstr;
                lblUpgradeInstruction.Refresh();
                for (int i = 0; i < 5; i++)
                {
                    this.progUpgrade.Increment(1);
                    System.Threading.Thread.Sleep(1000);
                }
                theProc.StartInfo.Arguments = chipname + " reset";
                theProc.Start();
                theProc.WaitForExit();
                lblUpgradeInstruction.Text = "Waiting for board" + Upstr;
                lblUpgradeInstruction.Refresh();
                // Worked numbers: after a successful flash the bar is at 45 (40 plus 5), otherwise
                // 30; both jump to 80 here.
                this.progUpgrade.Value=80;

                // Gives the board about 20 one-second tries (80 to 100) to reconnect; running out
                // turns a successful flash into a failure.
                while (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected != true)
                {
                    if (progUpgrade.Value < 100) 
                        this.progUpgrade.Increment(1);
                    else
                    {
                        result = false;
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                    LcdSecureItApplicationContext.theLcdSettings.theControlBoard.Connect();
                }
                
                // Fills the bar to 100 in 100 ms steps after an early reconnect.
                while (progUpgrade.Value < 100)
                {
                    this.progUpgrade.Increment(1);
                    System.Threading.Thread.Sleep(100);
                }

            }
            return result;
        }

        private void frmFirmwareUpgrade_Load(object sender, EventArgs e)
        {
            this.txtFirmwarePath.Text = Path.Combine(fwpath, filename);
        }

        /// <summary>
        /// Recovery path: any exception from the request is reported as a prompt to reconnect the
        /// board.
        /// </summary>
        private void btnManualBootload_Click(object sender, EventArgs e)
        {
            try
            {
                LcdSecureItApplicationContext.theLcdSettings.theControlBoard.ActivateBootloader();
            }
            catch (Exception)
            {
                MessageBox.Show("Please re-connect the control board");
            }
        }


    }
}
