/*
 * A settings and status window for a cabinet control board that it reaches through a background
 * service. Every read and write goes through the shared
 * LcdSecureItApplicationContext.theLcdSettings object, its theControlBoard and its thePinDatabase.
 * On load, the window binds the trackbar labels, removes tabs for features that are not installed,
 * copies the stored settings into the controls and hides the settings group until the password
 * matches. After that, each user change is written back to the settings and saved. A one-second
 * timer refreshes the service and board status, reacts when the board connects or disconnects, and
 * pushes trackbar values marked dirty. The PIN list moves between the board, the local PIN
 * database, the list box and text files, and the sync routines stop both timers while they run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LcdSecureItService;
using LcdSecureIt.Properties;

namespace LcdSecureIt
{
    /// <summary>
    /// Signature of the shutdown request that the shutdown button raises; it matches EventHandler's
    /// parameters.
    /// </summary>
    public delegate void ShutdownLcdSecureItEventHandler(object sender, EventArgs e);

    public partial class FormMainUI : Form
    {
        /// <summary>
        /// Raised directly by btnShutdown_Click, so a subscriber must be attached before that
        /// button can be clicked.
        /// </summary>
        public event ShutdownLcdSecureItEventHandler ShutdownLcdSecureIt;

        /// <summary>
        /// Starts true so that the first PIN addition first reloads the list from the board. Both
        /// sync methods clear it once the board and the local list agree.
        /// </summary>
        private bool m_PinListDirty = true;
        /// <summary>
        /// These three flags start true, so the first timer tick with the board connected writes
        /// the current trackbar values into the settings and saves them. The Scroll handlers set
        /// them again, and the tick clears each one after its save.
        /// </summary>
        private bool m_CurrentLimDirty = true;
        private bool m_SpeedUpDirty = true;
        private bool m_SpeedDnDirty = true;
        /// <summary>
        /// Selects which branch of changeControlState runs. Service only reloads remote objects,
        /// ControlBoard only toggles the board-dependent controls, and All does both.
        /// </summary>
        private enum ControlChange
        {
            All,
            Service,
            ControlBoard,
        }
        /// <summary>
        /// Full-scale current that turns the current-limit percentage into amps. It is replaced by
        /// the board's MaximumMeasureableCurrent when the timer sees the board connect.
        /// </summary>
        private int m_MaxCurrent = 48;

        /// <summary>
        /// Upper bound on list and board PIN counts, checked by the add, read and write paths.
        /// </summary>
        const int maxPins = 1000; //to prevent device being filled when stuck unable to delete pins.

        //for state manangment
        bool lastDrawerState;
        /// <summary>
        /// Recorded from the board in LoadSettings when the board is connected.
        /// </summary>
        bool lastUserState;
        /// <summary>
        /// Connection state seen on the previous tick; timer1_Tick compares the live state against
        /// it to detect connect and disconnect edges.
        /// </summary>
        bool lastCbConnectionState;
        /// <summary>
        /// Set only at the end of LoadSettings. Until then, most change handlers skip their write
        /// and Save, so filling the controls from the settings does not save them back.
        /// </summary>
        bool isInitialized;
        
        //for pin db handling
        bool m_DigitClicked;

        /// <summary>
        /// Kept as object and cast to LcdSecureItApplicationContext in changeControlState when the
        /// service is seen running.
        /// </summary>
        object ourParent;


        /// <summary>
        /// The parent passed here must be an LcdSecureItApplicationContext, because
        /// changeControlState casts it to that type.
        /// </summary>
        public FormMainUI(object parent)
        {
            // Builds the controls and attaches their event handlers; the labels and tooltips below
            // need the controls it creates.
            InitializeComponent();

            // Shows the running assembly's product version in the version group.
            lblSoftwareRevNumber.Text = ProductVersion;

            tipAddToList.SetToolTip(btnPinAdd, "Add entered PIN to the list of valid PINs.");
            tipCommit.SetToolTip(btnCommit, "Send the modified PIN list to the device.");
            tipGetList.SetToolTip(btnPinRef, "Get the PIN list from the device.");

            // Stored last; nothing in the constructor uses the parent.
            ourParent = parent;
        }

        /// <summary>
        /// Empty finalizer body; the controls and the timer are released through Dispose, not here.
        /// </summary>
        ~FormMainUI()
        {
        }

        /// <summary>
        /// Copies the stored settings into the controls and then sets isInitialized. If
        /// theLcdSettings is null, no control changes, but isInitialized is still set.
        /// </summary>
        private void LoadSettings()
        {
            if (LcdSecureItApplicationContext.theLcdSettings != null)
            {
                // Exactly one radio is checked, according to the stored action. These radio
                // handlers have no isInitialized guard, so checking one here writes the same
                // action back and saves.
                if (LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction == LcdSecureItService.LcdSecureItSettings.DrawerClosedActionEnum.None)
                {
                    rdoNone.Checked = true;
                }
                else if (LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction == LcdSecureItService.LcdSecureItSettings.DrawerClosedActionEnum.Blank)
                {
                    rdoBlank.Checked = true;
                }
                else if (LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction == LcdSecureItService.LcdSecureItSettings.DrawerClosedActionEnum.Lock)
                {
                    rdoLock.Checked = true;
                }
                else if (LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction == LcdSecureItService.LcdSecureItSettings.DrawerClosedActionEnum.SaveScr)
                {
                    rdoSaver.Checked = true;
                }

                // The duration items are "0" to "99" in order, so the stored minutes are used
                // directly as the index. For example, 15 selects "15". A value above 99 throws,
                // and FormMainUI_Load's catch handles it.
                cmbLightOnDuration.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.TaskLightMinutes;

                // Trackbar values must be within 0 to 100. Setting Value in code does not raise
                // Scroll, so the dirty flags are not touched here.
                trckSpeedUp.Value = LcdSecureItApplicationContext.theLcdSettings.UpSpeed;
                trckSpeedDn.Value = LcdSecureItApplicationContext.theLcdSettings.DnSpeed;
                trckCurrentUp.Value = LcdSecureItApplicationContext.theLcdSettings.CurrentLim;


                chkRetractInfo.Checked = LcdSecureItApplicationContext.theLcdSettings.RetractEnabled;
                // Minutes lists hold 0 to 15 and seconds lists hold 0 to 59, so the stored values
                // index them directly.
                cmbLockMinutes.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.LockMinutes;
                cmbLockSeconds.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.LockSeconds;

                cmbHeightMinutes.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.HeightHomeMinutes;
                cmbHeightSeconds.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.HeightHomeSeconds;

                chkLockUser.Checked = LcdSecureItApplicationContext.theLcdSettings.LockEnabled;
                chkCabReturn.Checked = LcdSecureItApplicationContext.theLcdSettings.RaiseCabinetEnabled;

                chkTaskLight.Checked = LcdSecureItApplicationContext.theLcdSettings.TaskLightTimerEnabled;
                
                cmbRetractMinutes.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.RetractMinutes;
                cmbRetractSeconds.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.RetractSeconds;

                // Network PIN management can be shown as on only when both network files exist.
                // Otherwise the box is forced off whatever the stored setting says.
                if (File.Exists(PinDatabase.CartChannelDllPath) && File.Exists(PinDatabase.CartInterfaceDllPath))
                {
                    // A change to Checked raises chkNetPin_CheckedChanged, which updates the
                    // network controls and can sync the PIN list.
                    chkNetPin.Checked = LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                }
                else
                {
                    chkNetPin.Checked = false;
                }

                // Refreshes the approximate-amps label for the loaded current limit, and marks the
                // limit dirty so the next connected tick saves it.
                trckCurrentUp_Scroll(this, null);
                
                // Stored as the inverse of the live state, so the first timer tick always sees an
                // edge. If the board is connected, the connect branch loads the version and PIN
                // count labels; if not, the disconnect branch shows "not present".
                lastCbConnectionState = !LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected;
                if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
                {
                    lastDrawerState = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsDrawerOpen();
                    lastUserState = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsUserPresent();

                    // Called only while the board is connected.
                    LcdSecureItApplicationContext.theLcdSettings.Apply();
                }
            }

            // From here on, the change handlers save user edits.
            isInitialized = true;
        }

        //**************************************************
        //********** Form Data Changes *********************
        //**************************************************

        private void FormMainUI_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds each indicator label to its trackbar's Value. A null value shows as "100",
                // and the format appends a percent sign, so a value of 75 displays as "75%".
                Binding speedUpBind = new Binding("Text", trckSpeedUp, "Value", true, DataSourceUpdateMode.OnPropertyChanged, "100", "##0'%'");
                Binding speedDnBind = new Binding("Text", trckSpeedDn, "Value", true, DataSourceUpdateMode.OnPropertyChanged, "100", "##0'%'");
                Binding currentBind = new Binding("Text", trckCurrentUp, "Value", true, DataSourceUpdateMode.OnPropertyChanged, "100", "##0'%'");

                lblSpeedUpInd.DataBindings.Add(speedUpBind);
                lblSpeedDnInd.DataBindings.Add(speedDnBind);
                lblCurrentUpInd.DataBindings.Add(currentBind);

                // Pages for features that are not installed are removed from the tab control, so
                // those settings cannot be reached.
                if (!LcdSecureItApplicationContext.theLcdSettings.FeatureInstalledLocking)
                {
                    tabSettings.TabPages.Remove(tabPageLocking);
                }
                if (!LcdSecureItApplicationContext.theLcdSettings.FeatureInstalledHeightAdjust)
                {
                    tabSettings.TabPages.Remove(tabPageHeight);
                }
                if (!LcdSecureItApplicationContext.theLcdSettings.FeatureInstalledAutoRetract)
                {
                    tabSettings.TabPages.Remove(tabPageRetraction);
                }

                // Runs before LoadSettings so the board-dependent controls start enabled or
                // disabled according to the current connection.
                changeControlState(LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected, ControlChange.ControlBoard);

                LoadSettings();

                // Hides the settings group and the change-password button unless the typed
                // password hashes to the stored hash.
                validatePassword();
            }
            catch (Exception ex)
            {
                // Any failure during load is written to the application event log with ID 301,
                // reported to the user, and the window closes.
                StackTrace stackTrace = new StackTrace(ex);

                EventLog.WriteEntry("LcdSecureIt", ex.Message + "\n" + stackTrace.ToString(), EventLogEntryType.Error, 301);
                MessageBox.Show("There was a problem initializing the wall cabinet hardware.  Is the LcdSecureIt service running and firewall open on port 8091?.  Please restart it.  If problems continue, re-install LcdSecureIt.");
                Close();
            }
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        private void thePinDatabase_RemoteUpdate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a message box reporting that the device was removed.
        /// </summary>
        private void theTaskLight_DeviceRemoved(object sender, EventArgs e)
        {
            MessageBox.Show("Device Removed");
        }

        /// <summary>
        /// Shows a message box reporting that the device was found.
        /// </summary>
        private void theTaskLight_DeviceFound(object sender, EventArgs e)
        {
            MessageBox.Show("Device Found");
        }

        /// <summary>
        /// CheckedChanged fires on both the radio losing the check and the one gaining it. The
        /// Checked test makes sure only the newly selected action is stored and saved.
        /// </summary>
        private void rdoNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNone.Checked)
            {
                LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.None;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void rdoBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBlank.Checked)
            {
                LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.Blank;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void rdoSaver_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSaver.Checked)
            {
                LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.SaveScr;
                LcdSecureItApplicationContext.theLcdSettings.Save();

            }
        }

        private void rdoLock_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoLock.Checked)
            {
                LcdSecureItApplicationContext.theLcdSettings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.Lock;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }


        /// <summary>
        /// Has an empty body; the delay box is hidden in the designer.
        /// </summary>
        private void chkDelay_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only marks the value dirty. The save happens on the next timer tick while the board is
        /// connected, so dragging the slider causes at most one save per tick.
        /// </summary>
        private void trckSpeedUp_Scroll(object sender, EventArgs e)
        {
            m_SpeedUpDirty = true;
        }

        private void trckSpeedDn_Scroll(object sender, EventArgs e)
        {
            m_SpeedDnDirty = true;
        }

        /// <summary>
        /// Also called from LoadSettings and changeControlState with null arguments, to refresh the
        /// amps label and mark the limit dirty.
        /// </summary>
        private void trckCurrentUp_Scroll(object sender, EventArgs e)
        {
            m_CurrentLimDirty = true;
            float amps;
            // Percentage of full scale divided back to amps. With m_MaxCurrent 48 and the slider
            // at 50, the result is 48/1000*50 = 2.4, shown as "Approximately: 2.4A".
            amps = ((float)m_MaxCurrent / 1000) * trckCurrentUp.Value;
            lblCurrentLimAmps.Text = "Approximately: " + amps.ToString("0.0A");
        }

        /// <summary>
        /// The combo items are the numbers from 0 in order, so SelectedIndex equals the chosen
        /// value. The handler writes it as a ushort and saves only after loading has finished.
        /// </summary>
        private void cmbLockMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.LockMinutes = (ushort)cmbLockMinutes.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void cmbLockSeconds_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.LockSeconds = (ushort)cmbLockSeconds.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void cmbRetractMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.RetractMinutes = (ushort)cmbRetractMinutes.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void cmbRetractSeconds_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.RetractSeconds = (ushort)cmbRetractSeconds.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// Runs every second while timer1 is enabled. It refreshes the service controller status
        /// and then either updates all status and board controls (service running) or disables them
        /// (service stopped). The sync routines stop this timer while they run.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Program.theService.Refresh();
            if (Program.theService.Status == ServiceControllerStatus.Running)
            {
                string PinStatusString;
                int pinStatus;
                try
                {
                    // The remote PIN status is shown as a named state with its number. Any value
                    // not in the switch shows as "Error (n)".
                    pinStatus = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.RemoteStatus;
                    switch (pinStatus)
                    {
                        case (int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_READY:
                            PinStatusString = "Ready (" + pinStatus.ToString() + ")";
                            break;
                        case ((int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_UPDATING):
                            PinStatusString = "Updating (" + pinStatus.ToString() + ")";
                            break;
                        case ((int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_UPDATE_SUCCESS):
                            PinStatusString = "Update Successful (" + pinStatus.ToString() + ")";
                            break;
                        case ((int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_UPDATE_FAIL):
                            PinStatusString = "Update Failed (" + pinStatus.ToString() + ")";
                            break;
                        case ((int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_UPDATE_TIMEOUT):
                            PinStatusString = "Update Timed Out (" + pinStatus.ToString() + ")";
                            break;
                        case ((int)PinDatabase.PinDatabaseStatus.PIN_DATABASE_STATE_OFFLINE):
                            PinStatusString = "Workstation Offline (" + pinStatus.ToString() + ")";
                            break;
                        default:
                            PinStatusString = "Error (" + pinStatus.ToString() + ")";
                            break;
                    }
                    lblPinStatus.Text = PinStatusString;

                    // Connect edge: the board is connected now but was not on the last tick. This
                    // branch updates the status label, possibly reloads the PIN list, re-enables
                    // controls and reads the board's version data.
                    if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected && !lastCbConnectionState)
                    {
                        lblControlBoardStatus.Text = "Control board present.";
                        lblControlBoardStatus.ForeColor = Color.Green;
                        // While the third tab is selected, the PIN list is reloaded from the newly
                        // connected board.
                        if (tabSettings.SelectedIndex == 2)
                        {
                            SyncPinDatabaseFromBoard();
                        }
                        changeControlState(true, ControlChange.ControlBoard);

                        try
                        {
                            uint fwMinor, fwMajor, latestMinor, latestMajor;
                            fwMinor = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.FwMinorVersion;
                            fwMajor = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.FwMajorVersion;
                            latestMinor = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.LatestFwMinor;
                            latestMajor = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.LatestFwMajor;
                            lblControlBoardHardwareRevision.Text = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.HwVersion.ToString("000");

                            // Compares versions by major number first, then minor. Firmware 1.4
                            // against latest 2.0 needs an upgrade because of the major number; 2.3
                            // against 2.5 needs one because of the minor number; 2.5 against 2.5
                            // does not.
                            if (fwMajor < latestMajor || (fwMajor == latestMajor && fwMinor < latestMinor))
                            {
                                lblControlBoardFirmwareRevision.Text = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.FwVersionString + " UPGRADE REQUIRED";
                            }
                            else
                            {
                                lblControlBoardFirmwareRevision.Text = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.FwVersionString;
                            }

                            lblPinsLoaded.Text = "PINs Loaded: " + LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins;

                            // Later amps conversions in trckCurrentUp_Scroll use this
                            // board-reported full scale.
                            m_MaxCurrent = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.MaximumMeasureableCurrent;
                        }
                        catch (SerializationException ex)
                        {
                            // Only serialization errors whose message names
                            // DeviceNotConnectedException are logged, with event ID 200. Other
                            // serialization errors here are caught without action.
                            if (ex.Message.Contains("DeviceNotConnectedException"))
                            {
                                StackTrace stackTrace = new StackTrace(ex);

                                EventLog.WriteEntry("LcdSecureIt", ex.Message + "\n" + stackTrace.ToString(), EventLogEntryType.Error, 200);
                                //Do nothing, there was a commuicatons problem.
                            }
                        }
                    }
                    else if (!LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected && lastCbConnectionState)
                    {
                        lblControlBoardStatus.Text = "Control board not present.";
                        lblControlBoardStatus.ForeColor = Color.Red;
                        changeControlState(false, ControlChange.ControlBoard);
                    }

                    if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
                    {
                        if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsTrayLocked())
                        {
                            lblDrawerLock.Text = "Drawer is Locked";
                            lblDrawerLock.ForeColor = Color.Red;
                        }
                        else
                        {
                            lblDrawerLock.Text = "Drawer is Unlocked";
                            lblDrawerLock.ForeColor = Color.Green;
                        }

                        if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsTaskLightOn())
                        {
                            lblTlOn.Text = "Task Light is On";
                            lblTlOn.ForeColor = Color.Green;
                        }
                        else
                        {
                            lblTlOn.Text = "Task Light is Off";
                            lblTlOn.ForeColor = Color.Red;
                        }

                        if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsDrawerOpen())
                        {
                            lblDrawerOpen.Text = "Drawer is Open";
                            lblDrawerOpen.ForeColor = Color.Green;
                        }
                        else
                        {
                            lblDrawerOpen.Text = "Drawer is Closed";
                            lblDrawerOpen.ForeColor = Color.Red;
                        }

                        if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsUserPresent())
                        {
                            lblUserPresent.Text = "User is Present";
                            lblUserPresent.ForeColor = Color.Green;
                        }
                        else
                        {
                            lblUserPresent.Text = "User is Not Present";
                            lblUserPresent.ForeColor = Color.Red;
                        }

                        // The board reports motion as 'N', 'U' or 'D'. Any other character leaves
                        // the label showing its previous text.
                        switch (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.MotionState)
                        {
                            case 'N':
                                lblActuatorStatus.Text = "Actuator is Not Moving";
                                break;
                            case 'U':
                                lblActuatorStatus.Text = "Actuator is Moving Up";
                                break;
                            case 'D':
                                lblActuatorStatus.Text = "Actuator is Moving Down";
                                break;
                        }

                        // The raw reading is scaled against a full count of 2550. A reading of
                        // 1275 with a maximum of 48 gives 1275/2550*48 = 24.0 Amps.
                        lblMeasCurrent.Text = "Actuator Current: " + ((float)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.MeasuredCurrent / 2550 * LcdSecureItApplicationContext.theLcdSettings.theControlBoard.MaximumMeasureableCurrent).ToString("0.0") + " Amps";

                        // Each dirty trackbar value is written and saved separately, and its flag
                        // is cleared only after Save returns. A failing save leaves the flag set,
                        // so the next tick retries it.
                        if (m_CurrentLimDirty)
                        {
                            LcdSecureItApplicationContext.theLcdSettings.CurrentLim = (ushort)(trckCurrentUp.Value);
                            LcdSecureItApplicationContext.theLcdSettings.Save();
                            m_CurrentLimDirty = false;
                        }
                        if (m_SpeedDnDirty)
                        {
                            LcdSecureItApplicationContext.theLcdSettings.DnSpeed = (ushort)(trckSpeedDn.Value);
                            LcdSecureItApplicationContext.theLcdSettings.Save();
                            m_SpeedDnDirty = false;
                        }
                        if (m_SpeedUpDirty)
                        {
                            LcdSecureItApplicationContext.theLcdSettings.UpSpeed = (ushort)(trckSpeedUp.Value);
                            LcdSecureItApplicationContext.theLcdSettings.Save();
                            m_SpeedUpDirty = false;
                        }
                    }

                    // Reached only if nothing above threw. changeControlState with Service reloads
                    // the remote objects on every tick while the service runs.
                    lblServiceStatus.Text = "Service is running.";
                    lblServiceStatus.ForeColor = Color.Green;
                    changeControlState(true, ControlChange.Service);

                    // Updated last, so an exception earlier in the tick leaves the previous state
                    // in place and the same edge is handled again on the next tick.
                    lastCbConnectionState = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected;
                }
                catch (Exception ex)
                {
                    // Connection errors are logged with event ID 200, and the UI thread pauses for
                    // 100 ms. Other exceptions in the block are caught without action.
                    if (ex.Message.Contains("DeviceNotConnectedException"))
                    {
                        StackTrace stackTrace = new StackTrace(ex);

                        EventLog.WriteEntry("LcdSecureIt", ex.Message + "\n" + stackTrace.ToString(), EventLogEntryType.Error, 200);
                        //Do nothing, there was a commuicatons problem.
                        Thread.Sleep(100);
                    }
                }

                // Outside the try block. When the settings say the PINs are network-managed, the
                // list is refreshed from the PIN database on every tick.
                if (LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged)
                {
                    SyncPinDatabaseFromBoard();
                }
            }
            else
            {
                lblServiceStatus.Text = "Service is not running.";
                lblServiceStatus.ForeColor = Color.Red;
                // All is passed with false, so the remote objects are not reloaded and every
                // board-dependent control is disabled.
                changeControlState(false, ControlChange.All);
            }
        }

        /// <summary>
        /// Service with true reloads the parent's remote objects; false does nothing for the
        /// service. ControlBoard turns the board-dependent controls on or off together.
        /// </summary>
        private void changeControlState(bool state, ControlChange whichControls)
        {
            if (whichControls == ControlChange.All || whichControls == ControlChange.Service)
            {
                if (state)
                {
                    ((LcdSecureItApplicationContext)ourParent).LoadRemoteObjects();
                }
            }

            if (whichControls == ControlChange.All || whichControls == ControlChange.ControlBoard)
            {
                cmbLightOnDuration.Enabled = state;
                trckSpeedUp.Enabled = state;
                trckSpeedDn.Enabled = state;
                trckCurrentUp.Enabled = state;
                chkRetractInfo.Enabled = state;
                chkLockUser.Enabled = state;
                chkTaskLight.Enabled = state;
                cmbRetractMinutes.Enabled = state;
                cmbRetractSeconds.Enabled = state;
                cmbLockMinutes.Enabled = state;
                cmbLockSeconds.Enabled = state;
                cmbHeightMinutes.Enabled = state;
                cmbHeightSeconds.Enabled = state;
                chkCabReturn.Enabled = state;
                lblDrawerLock.Enabled = state;
                // The PIN editing and file buttons need the board to be present and network
                // management to be off, because network-managed lists are only displayed, not
                // edited.
                btnPinRef.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                btnPinAdd.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                btnPinRemove.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                btnCommit.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                txtAddPin.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                cmbPinDigit.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                btnSendPins.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                btnPinToFile.Enabled = state && !LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged;
                rdoNone.Enabled = state;
                rdoBlank.Enabled = state;
                rdoLock.Enabled = state;
                rdoSaver.Enabled = state;

                chkDelay.Enabled = state;
                cmbLightOnDuration.Enabled = state;
                lblTlOn.Enabled = state;
                lblDrawerOpen.Enabled = state;
                lblUserPresent.Enabled = state;
                lblActuatorStatus.Enabled = state;
                lblMeasCurrent.Enabled = state;

                // On enabling, the approximate-amps label is recomputed and the current limit is
                // marked dirty for the next tick.
                if (state)
                {
                    trckCurrentUp_Scroll(this, null);
                }
            }
        }

        //*********************************************
        //******************OLD BUTTONS STUFf***********
        //*********************************************

        private void btnShutdown_Click(object sender, EventArgs e)
        {
            // Forwards the click's sender and arguments to the subscribers of ShutdownLcdSecureIt.
            ShutdownLcdSecureIt(sender, e);
        }

        private void btnBootLoad_Click(object sender, EventArgs e)
        {
            // The firmware dialog is modal, so this handler waits for it to close before
            // reconnecting.
            frmFirmwareUpgrade frmFU = new frmFirmwareUpgrade();
            frmFU.ShowDialog();
            try
            {
                // Reconnects to the board after the upgrade dialog closes; any failure is ignored,
                // and the timer's disconnect handling shows the state instead.
                LcdSecureItApplicationContext.theLcdSettings.theControlBoard.Connect();
            }
            catch (Exception) { }
        }

        private void btnPinDebugSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Parses the position as a 16-bit integer and the value as a 64-bit integer, then
                // writes that single PIN slot. Text that is not a number is ignored through the
                // FormatException catch.
                LcdSecureItApplicationContext.theLcdSettings.theControlBoard.WritePin((uint)Convert.ToInt16(txtPinDebugNum.Text), (ulong)Convert.ToInt64(txtPinDebugValue.Text));
            }
            catch (FormatException){}
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                if (ex.Message.Contains("DeviceNotConnectedException"))
                {
                    MessageBox.Show("Please re-connect the control board");
                }
            }
        }

        private void btnPinDebugGet_Click(object sender, EventArgs e)
        {
            txtPinDebugValue.Clear();
            try
            {
                // Reads one PIN slot at the parsed position and shows its numeric value. The value
                // box is cleared first, so a failed read leaves it empty.
                txtPinDebugValue.Text = (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.ReadPin((uint)Convert.ToInt16(txtPinDebugNum.Text))).ToString();
            }
            catch (FormatException){}
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                if (ex.Message.Contains("DeviceNotConnectedException"))
                {
                    MessageBox.Show("Please re-connect the control board");
                }
            }
        }

        private void btnSendPins_Click(object sender, EventArgs e)
        {
            // The settings group and board controls are disabled for the whole file-to-board copy,
            // so no other edit runs between the DoEvents calls.
            grpSettings.Enabled = false;
            changeControlState(false, ControlChange.ControlBoard);
            OpenFileDialog pinReader = new OpenFileDialog();

            pinReader.FileName = "PIN_Database";
            pinReader.DefaultExt = ".txt";
            pinReader.Filter = "Text documents (.txt)|*.txt";

            DialogResult result = pinReader.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // GetLocalPins loads the chosen file into the PIN database and returns false if
                // the file is not a valid PIN list.
                if (LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.GetLocalPins(pinReader.FileName))
                {
                    try
                    {
                        // The board's PIN length and count are set before any PIN is written, so
                        // the slots written below fall within the count the board holds.
                        LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength = (uint)LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin;
                        LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins = (uint)LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.NumberOfPins;

                        btnSendPins.Enabled = false;
                        btnPinToFile.Enabled = false;
                        btnPinDebugGet.Enabled = false;
                        btnPinDebugSet.Enabled = false;

                        progPinLoad.Visible = true;
                        progPinLoad.Minimum = 0;
                        progPinLoad.Maximum = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins.Length;
                        for (uint i = 0; i < LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins.Length; i++)
                        {
                            // Each stored PIN string is parsed as a number before writing, so
                            // leading zeros are dropped; the board's PIN length determines the
                            // padding when the PIN is read back.
                            ulong nextPin = (ulong)Convert.ToInt64(LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins[i]);
                            LcdSecureItApplicationContext.theLcdSettings.theControlBoard.WritePin(i, nextPin);
                            progPinLoad.Value = (int)i;
                            lblPinsLoaded.Text = "PINs loaded: " + progPinLoad.Value;
                            // Lets the window repaint the progress bar and counter between board
                            // writes.
                            Application.DoEvents();
                        }
                        progPinLoad.Visible = false;
                        btnSendPins.Enabled = true;
                        btnPinToFile.Enabled = true;
                        btnPinDebugGet.Enabled = true;
                        btnPinDebugSet.Enabled = true;
                    }
                    catch (System.Runtime.Serialization.SerializationException ex)
                    {
                        if (ex.Message.Contains("DeviceNotConnectedException"))
                        {
                            MessageBox.Show("Please re-connect the control board");
                        }
                    }

                    // After writing, the list is reloaded from the board, so the display shows
                    // what the board now holds.
                    btnPinRef_Click(sender, e);
                }
                else
                {
                    MessageBox.Show(null, "Not a valid PIN list file.", Application.CompanyName + " " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }


            // Controls are re-enabled only if the board is still connected; the settings group is
            // re-enabled either way.
            if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
            {
                changeControlState(true, ControlChange.ControlBoard);
            }
            grpSettings.Enabled = true;
        }

        private void chkNetPin_CheckedChanged(object sender, EventArgs e)
        {
            // Network management needs both files. If they are missing, setting Checked to false
            // raises this handler again with the box unchecked, and that nested call updates the
            // controls before this one returns.
            if(!File.Exists(PinDatabase.CartChannelDllPath) || !File.Exists(PinDatabase.CartInterfaceDllPath))
            {
                if(chkNetPin.Checked)
                {
                    chkNetPin.Checked = false;
                    MessageBox.Show("Could not find required files for network management.  Please install network utility.");
                    return;
                }
            }

            // The setting is changed only while the service runs; otherwise the status shows "-1"
            // and only the visibility and enablement below change.
            if (Program.theService.Status == ServiceControllerStatus.Running)
            {
                LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged = chkNetPin.Checked;
                if (chkNetPin.Checked)
                {
                    lblPinStatus.Text = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.RemoteStatus.ToString();
                    
                    txtSerialNum.Text = LcdSecureItApplicationContext.theLcdSettings.CabinetSerialNumber;
                    txtRemotingPort.Text = Convert.ToString(LcdSecureItApplicationContext.theLcdSettings.NetworkManagedRemotingPort);
                }
                else
                {
                    if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
                    {
                        // Makes the digits combo match the board's PIN length. This raises
                        // cmbPinDigit_SelectedIndexChanged without a user click, so no prompt is
                        // shown.
                        cmbPinDigit.SelectedIndex = (int)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength - 1;
                    }
                }
            }
            else
            {
                lblPinStatus.Text = "-1";
            }

            // The serial number, port, Set button and remote status are shown only while network
            // management is checked.
            txtSerialNum.Visible = chkNetPin.Checked;
            lblSn.Visible = chkNetPin.Checked;

            lblRemotingPort.Visible = chkNetPin.Checked;
            txtRemotingPort.Visible = chkNetPin.Checked;

            btnNetSet.Visible = chkNetPin.Checked;

            lblPinStatus.Visible = chkNetPin.Checked;
            lblLblRemoteStatus.Visible = chkNetPin.Checked;

            // While the board is connected, local PIN editing is allowed only when network
            // management is off, and the list is then reloaded from the matching source.
            if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
            {
                cmbPinDigit.Enabled = !chkNetPin.Checked;
                btnPinAdd.Enabled = !chkNetPin.Checked;
                txtAddPin.Enabled = !chkNetPin.Checked;
                btnPinRemove.Enabled = !chkNetPin.Checked;
                btnCommit.Enabled = !chkNetPin.Checked;
                btnPinToFile.Enabled = !chkNetPin.Checked;
                btnSendPins.Enabled = !chkNetPin.Checked;
                btnPinRef.Enabled = !chkNetPin.Checked;

                SyncPinDatabaseFromBoard();
            }
        }

        private void btnPinToFile_Click(object sender, EventArgs e)
        {
            // The settings group and board controls are disabled while the board is read, and
            // restored at the end whether or not the user saved.
            grpSettings.Enabled = false;
            changeControlState(false, ControlChange.ControlBoard);

            btnSendPins.Enabled = false;
            btnPinToFile.Enabled = false;
            btnPinDebugGet.Enabled = false;
            btnPinDebugSet.Enabled = false;

            progPinLoad.Minimum = 0;
            progPinLoad.Maximum = (int)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins;

            // The array grows by one element before each read, so it holds exactly the PINs read
            // when the loop ends.
            UInt64[] pinList = new UInt64[0];

            SaveFileDialog quicksave = new SaveFileDialog();
            quicksave.FileName = "PIN_Database";
            quicksave.DefaultExt = ".txt";
            quicksave.Filter = "Text documents (.txt)|*.txt";

            DialogResult result = quicksave.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    string file = quicksave.FileName;
                    progPinLoad.Visible = true;
                    // All PINs are read before the file is opened, so a connection error during
                    // reading skips the write and no file is created.
                    for (uint i = 0; i < LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins; i++)
                    {
                        Array.Resize(ref pinList, (int)i + 1);
                        progPinLoad.Value = (int)i;
                        pinList[i] = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.ReadPin(i);
                        lblPinsLoaded.Text = "PINs loaded: " + progPinLoad.Value;
                        Application.DoEvents();
                    }

                    using (StreamWriter quickFile = new StreamWriter(file))
                    {
                        quickFile.WriteLine("[LcdSecureIt PIN Database]");
                        quickFile.WriteLine("#Length of PIN in digits");
                        // The file layout is a header line, a comment, the PIN length, another
                        // comment, then one PIN per line. btnSendPins_Click reads this layout back
                        // through GetLocalPins.
                        quickFile.WriteLine(LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength.ToString("##"));
                        quickFile.WriteLine("#Each line from here to end of file is a valid code");

                        string format = "";
                        // Builds a format with one zero per digit. With a PIN length of 4, the
                        // stored number 42 is written as "0042".
                        for (int i = 0; i < LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength; i++)
                        {
                            format += "0";
                        }

                        foreach(ulong pin in pinList)
                        {
                            quickFile.WriteLine(pin.ToString(format));
                        }
                    }

                    lblPinsLoaded.Text = "PINs loaded: " + LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins;
                }
                catch (SerializationException ex)
                {
                    if (ex.Message.Contains("DeviceNotConnectedException"))
                    {
                        MessageBox.Show("Please re-connect the control board");
                    }
                }
            }
            progPinLoad.Visible = false;
            btnSendPins.Enabled = true;
            btnPinToFile.Enabled = true;
            btnPinDebugGet.Enabled = true;
            btnPinDebugSet.Enabled = true;

            if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
            {
                changeControlState(true, ControlChange.ControlBoard);
            }
            grpSettings.Enabled = true;
        }

        /// <summary>
        /// Re-checks the password on every keystroke, so the settings appear as soon as the typed
        /// text matches.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            validatePassword();
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            FormPasswordChange pwordChangeForm = new FormPasswordChange();
            if (pwordChangeForm.ShowDialog(this) == DialogResult.OK)
            {
                // The old password is verified by hashing it the same way validatePassword does
                // and comparing hex strings; only on a match is the new hash stored and saved.
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

                // Encoding.Default is the system's ANSI code page, so a password with non-ASCII
                // characters hashes to the same value only on machines with the same code page.
                byte[] msgbytes = Encoding.Default.GetBytes(pwordChangeForm.txtOldPassword.Text);
                byte[] hashbytes = md5.ComputeHash(msgbytes);

                if (BitConverter.ToString(hashbytes) == LcdSecureItApplicationContext.theLcdSettings.PowerUserPasswordHash)
                {
                    msgbytes = Encoding.Default.GetBytes(pwordChangeForm.txtNewPassword.Text);
                    hashbytes = md5.ComputeHash(msgbytes);

                    LcdSecureItApplicationContext.theLcdSettings.PowerUserPasswordHash = BitConverter.ToString(hashbytes);
                    LcdSecureItApplicationContext.theLcdSettings.Save();

                    // Putting the new password in the box raises TextChanged, so the settings stay
                    // visible under the new password.
                    txtPassword.Text = pwordChangeForm.txtNewPassword.Text;
                }
                else
                {
                    MessageBox.Show("Incorrect current password.");
                }
            }
            validatePassword();
        }

        /// <summary>
        /// BitConverter.ToString writes the hash as uppercase hex pairs joined by hyphens. The
        /// stored PowerUserPasswordHash must use that same layout to match.
        /// </summary>
        private void validatePassword()
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            byte[] msgbytes = Encoding.Default.GetBytes(txtPassword.Text);
            byte[] hashbytes = md5.ComputeHash(msgbytes);

            if (BitConverter.ToString(hashbytes) == LcdSecureItApplicationContext.theLcdSettings.PowerUserPasswordHash)
            {
                grpSettings.Visible = true;
                cmdChangePassword.Visible = true;
            }
            else
            {
                grpSettings.Visible = false;
                cmdChangePassword.Visible = false;
            }
        }

        private void btnPinAdd_Click(object sender, EventArgs e)
        {
            // Refuses the addition once the list holds maxPins entries, the same limit the sync
            // and write paths enforce.
            if (lstPins.Items.Count >= maxPins)
            {
                MessageBox.Show("Device is limited to " + maxPins + " pins.");
                txtAddPin.Clear();
                return;
            }
            int pinLength = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin;
            // "d" plus the length pads with leading zeros. With a length of 4, the input "42"
            // becomes "0042", and that string is used for both the duplicate check and the stored
            // entry.
            string format = "d" + pinLength;
            UInt64 pin;
            try
            {
                // Input longer than the PIN length is rejected. Convert.ToInt64 rejects empty or
                // non-numeric text, and the catch turns every such failure into "Not a valid PIN".
                if (txtAddPin.Text.Length > pinLength)
                {
                    throw new ArgumentException("PIN Length is wrong.");
                }
                pin = (UInt64)Convert.ToInt64(txtAddPin.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Not a valid PIN");
                txtAddPin.Clear();
                return;
            }
            txtAddPin.Clear();
            // If the list may not match the board, it is reloaded first, so the new PIN is added
            // to the board's current list and not to an old one.
            if (m_PinListDirty)
            {
                SyncPinDatabaseFromBoard();
            }

            // Duplicates are ignored silently. A new PIN rebuilds the list from the database, and
            // the red Commit button marks changes not yet sent to the board.
            if (!LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Contains(pin.ToString(format)))
            {
                LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Add(pin.ToString(format));
                lstPins.Items.Clear();
                foreach (string pinString in LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins)
                {
                    lstPins.Items.Add(pinString);
                }
                btnCommit.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Marks the next index change as made by the user, so cmbPinDigit_SelectedIndexChanged
        /// asks before clearing the list.
        /// </summary>
        private void cmbPinDigit_Click(object sender, EventArgs e)
        {
            m_DigitClicked = true;
        }

        /// <summary>
        /// Changing the PIN length clears all PINs. A user-made change that alters the length asks
        /// for confirmation first; changes made in code apply without asking.
        /// </summary>
        private void cmbPinDigit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DialogResult warning = DialogResult.Cancel;

            if(m_DigitClicked && (cmbPinDigit.SelectedIndex + 1 != LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin))
            {
                warning = MessageBox.Show("Changing PIN length will clear all pins in the list.  OK?", "Clearing PINs", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }

            if ((warning == DialogResult.OK) || (!m_DigitClicked))
            {
                // Applies only when the new length differs. For example, choosing index 5 sets the
                // length to 6, clears the database and list, and uses the list format "000000".
                if (cmbPinDigit.SelectedIndex + 1 != LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin)
                {
                    LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Clear();
                    lstPins.Items.Clear();
                    LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin = cmbPinDigit.SelectedIndex + 1;
                    string format = "";
                    for (int i = 0; i < (cmbPinDigit.SelectedIndex + 1); i++)
                    {
                        format += "0";
                    }
                    lstPins.FormatString = format;
                    // The Commit button turns red only when the new length differs from the
                    // board's, since only then must the board be rewritten.
                    if (cmbPinDigit.SelectedIndex + 1 != LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength)
                    {
                        btnCommit.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                // On cancel, the combo goes back to the database length. This raises the event
                // again, but the index then matches the length, so nothing is cleared.
                cmbPinDigit.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin - 1;
            }

            // Limits the entry box to the chosen digit count, and resets the click flag so the
            // next change made in code does not prompt.
            txtAddPin.MaxLength = cmbPinDigit.SelectedIndex + 1;
            
            m_DigitClicked = false;
        }

        private void btnPinRemove_Click(object sender, EventArgs e)
        {

            // A disabled list means the board controls are off, so the list is reloaded first,
            // before indices are taken from it.
            if(!lstPins.Enabled)
            {
                btnPinRef_Click(sender, e);
            }

            ListBox.SelectedIndexCollection selections = lstPins.SelectedIndices;
            int numRemoved = 0;
            // Selected indices run in ascending order, and each removal shifts later entries down
            // by one, so the count already removed is subtracted. Selecting 1, 3 and 4 removes
            // database positions 1, 2 and 2.
            foreach (int indexToRemove in selections)
            {
                LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Remove(indexToRemove - numRemoved++);
            }
            lstPins.Items.Clear();
            foreach (string pin in LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins)
            {
                lstPins.Items.Add(pin);
            }

            btnCommit.ForeColor = Color.Red;
        }

        private void btnPinRef_Click(object sender, EventArgs e)
        {
            // Reloads the list from the board, or from the network database when network
            // management is on.
            SyncPinDatabaseFromBoard();
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Writes the list to the board, then clears the entry box and turns the Commit button
            // back to black.
            SyncBoardFromPinDatabase();
            txtAddPin.Clear();
            btnCommit.ForeColor = Color.Black;
        }

        private void txtSerialNum_TextChanged(object sender, EventArgs e)
        {
            // Turns the Set button red while the typed serial number differs from the PIN
            // database's value.
            if (txtSerialNum.Text != LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.SerialNumber)
            {
                btnNetSet.ForeColor = Color.Red;
            }
            else
            {
                btnNetSet.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Stores the serial number, then the port, then saves. A port that cannot be parsed shows
        /// a message and returns before Save, leaving the button red.
        /// </summary>
        private void btnNetSet_Click(object sender, EventArgs e)
        {
            LcdSecureItApplicationContext.theLcdSettings.CabinetSerialNumber = txtSerialNum.Text;
            try
            {
                LcdSecureItApplicationContext.theLcdSettings.NetworkManagedRemotingPort = Convert.ToInt32(txtRemotingPort.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Not a valid port");
                return;
            }
            LcdSecureItApplicationContext.theLcdSettings.Save();
            btnNetSet.ForeColor = Color.Black;
        }

        private void txtRemotingPort_TextChanged(object sender, EventArgs e)
        {
            // Turns the Set button red while the typed port differs from the PIN database's
            // remoting port.
            if (txtRemotingPort.Text != Convert.ToString(LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.RemotingPort))
            {
                btnNetSet.ForeColor = Color.Red;
            }
            else
            {
                btnNetSet.ForeColor = Color.Black;
            }
        }

        private void txtAddPin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits are typed normally. Enter adds the PIN, backspace (character 8) passes
            // through, and any other key is swallowed by replacing it with '\0'.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar == '\r')
                {
                    btnPinAdd_Click(sender, e);
                }
                else if ((e.KeyChar == 8) || (e.KeyChar.Equals(Keys.Delete)))
                {

                }
                else
                {
                    e.KeyChar = '\0';
                }

            }
        }

        /// <summary>
        /// Stores and saves whether the tray locks after the user walks away, but only after
        /// loading has finished.
        /// </summary>
        private void chkLockUser_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.LockEnabled = chkLockUser.Checked;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// Stores and saves whether the tray retracts after the user walks away, but only after
        /// loading has finished.
        /// </summary>
        private void chkRetractInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.RetractEnabled = chkRetractInfo.Checked;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// Reloads the PIN list from its source: the network-managed database when network
        /// management is on, otherwise the board if connected. Both timers are stopped for the
        /// duration, so the one-second poll cannot run during the DoEvents calls, and both are
        /// restarted at the end.
        /// </summary>
        private void SyncPinDatabaseFromBoard()
        {
            timer1.Stop();
            LcdSecureItApplicationContext.refreshTimer.Stop();
            if (LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged)
            {
                lstPins.Items.Clear();
                lstPins.FormatString = getListFormatString(LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin);
                lstPins.FormattingEnabled = true;
                foreach (string pin in LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins)
                {
                    // Null or empty entries from the network database are skipped, so the list
                    // shows only real PINs.
                    if (pin != null && pin != "")
                    {
                        lstPins.Items.Add(pin);
                    }
                }
            }
            else if(LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
            {
                grpSettings.Enabled = false;
                changeControlState(false, ControlChange.ControlBoard);
                // The database takes its length from the board, so entries added below are padded
                // to the board's PIN length.
                LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Clear();
                try
                {
                    int pinLength = (int)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength;
                    LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin = pinLength;
                    lstPins.FormatString = getListFormatString(pinLength);
                    lstPins.FormattingEnabled = true;
                    LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Clear();
                    lstPins.Items.Clear();
                    progPinLoad.Maximum = (int)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins;
                    // The read count is capped at maxPins; if the board reports 1200 PINs, only
                    // the first 1000 are read.
                    if (progPinLoad.Maximum > maxPins)
                    {
                        progPinLoad.Maximum = maxPins;
                    }
                    progPinLoad.Value = progPinLoad.Minimum;
                    progPinLoad.Visible = true;
                    for (uint i = 0; i < progPinLoad.Maximum; i++)
                    {
                        if (i >= LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins)
                        {
                            break;
                        }
                        UInt64 ourPin = LcdSecureItApplicationContext.theLcdSettings.theControlBoard.ReadPin(i);
                        // The database stores each PIN padded with the list's zero format. With a
                        // length of 4, the value 7 is stored as "0007", and the list shows the
                        // same digits through its FormatString.
                        LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Add(ourPin.ToString(lstPins.FormatString));
                        lstPins.Items.Add(ourPin);
                        progPinLoad.Increment(1);
                        lblPinsLoaded.Text = "PINs loaded: " + progPinLoad.Value;
                        Application.DoEvents();
                    }
                }
                catch (SerializationException ex)
                {
                    if (ex.Message.Contains("DeviceNotConnectedException"))
                    {
                        MessageBox.Show("Please re-connect the control board");
                    }
                }

                // Setting the combo in code raises its change handler with no click recorded. The
                // length already matches the database, so nothing is cleared.
                cmbPinDigit.SelectedIndex = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin - 1;
                changeControlState(true, ControlChange.ControlBoard);

                progPinLoad.Visible = false;
                // The list now matches the board, so later additions no longer reload it first.
                m_PinListDirty = false;

                txtAddPin.MaxLength = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.LengthOfPin;
                btnCommit.ForeColor = Color.Black;
                grpSettings.Enabled = true;
            }

            lblPinsLoaded.Text = "PINs loaded: " + LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.NumberOfPins;
            timer1.Start();
            LcdSecureItApplicationContext.refreshTimer.Start();
        }

        /// <summary>
        /// Returns one '0' per digit for use as a list or number format; for example, a length of 3
        /// gives "000".
        /// </summary>
        private string getListFormatString(int length)
        {
            string retVal = "";

            for (int i = 0; i < length; i++)
            {
                retVal += '0';
            }

            return retVal;
        }

        /// <summary>
        /// Writes the local PIN list to the board in list order, replacing the board's PIN length
        /// and count first. It does nothing when network management is on or the board is
        /// disconnected.
        /// </summary>
        private void SyncBoardFromPinDatabase()
        {
            if (LcdSecureItApplicationContext.theLcdSettings.IsNetworkManaged)
            {
                return;
            }

            if (LcdSecureItApplicationContext.theLcdSettings.theControlBoard.IsConnected)
            {

                progPinLoad.Maximum = LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.NumberOfPins;
                // A list longer than maxPins is refused as a whole with a message, and nothing is
                // written to the board.
                if (progPinLoad.Maximum > maxPins)
                {
                    MessageBox.Show("Device is limited to " + maxPins + " pins.");
                }
                else
                {
                    // The whole window is disabled during the write, so no other handler can
                    // change the list between the DoEvents calls.
                    Enabled = false;
                    changeControlState(false, ControlChange.ControlBoard);
                    progPinLoad.Value = progPinLoad.Minimum;
                    progPinLoad.Visible = true;
                    lstPins.Items.Clear();
                    UInt16 writeNum = 0;

                    try
                    {
                        // The PIN length comes from the digits combo and the count from the list
                        // size, both set before any PIN is written.
                        LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength = (uint)(cmbPinDigit.SelectedIndex + 1);
                        LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins = (uint)(progPinLoad.Maximum);
                        foreach (string pin in LcdSecureItApplicationContext.theLcdSettings.thePinDatabase.Pins)
                        {
                            progPinLoad.Increment(1);
                            if (writeNum < maxPins)
                            {

                                lblPinsLoaded.Text = "PINs loaded: " + (writeNum);
                                // Each string is parsed back to a number, so "0042" is written as
                                // 42; the board's PIN length supplies the padding when the PIN is
                                // read back.
                                LcdSecureItApplicationContext.theLcdSettings.theControlBoard.WritePin(writeNum++, (ulong)Convert.ToInt64(pin));
                                lstPins.Items.Add(pin);
                            }
                            else
                            {
                                MessageBox.Show("Device is limited to " + maxPins + " pins.");
                                break;
                            }

                            Application.DoEvents();
                        }
                        changeControlState(true, ControlChange.ControlBoard);
                        lblPinsLoaded.Text = "PINs loaded: " + LcdSecureItApplicationContext.theLcdSettings.theControlBoard.NumberOfPins;
                        txtAddPin.MaxLength = (int)LcdSecureItApplicationContext.theLcdSettings.theControlBoard.PinLength;
                    }
                    catch (SerializationException ex)
                    {
                        if (ex.Message.Contains("DeviceNotConnectedException"))
                        {
                            MessageBox.Show("Please re-connect the control board");
                        }
                    }
                    progPinLoad.Visible = false;
                    m_PinListDirty = false;

                    Enabled = true;
                }
            }
        }

        private void tabSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the third tab reloads the PIN list, so it shows the current board or
            // network contents.
            if (tabSettings.SelectedIndex == 2)
            {
                SyncPinDatabaseFromBoard();
            }
        }

        private void btnSendToTray_Click(object sender, EventArgs e)
        {
            // Disposes the form, which closes its window and, through components, its timer and
            // tooltips.
            Dispose();
        }

        /// <summary>
        /// Stores and saves whether the cabinet returns to its highest position after the user
        /// walks away, once loading has finished.
        /// </summary>
        private void chkCabReturn_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.RaiseCabinetEnabled = chkCabReturn.Checked;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        private void cmbHeightMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.HeightHomeMinutes = (ushort)cmbHeightMinutes.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// The seconds combo holds 0 to 59 in order, so the index is stored as the number of
        /// seconds.
        /// </summary>
        private void cmbHeightSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.HeightHomeSeconds = (ushort)cmbHeightSeconds.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// Items run from 0 to 99 minutes in order, so the index is stored as the task light
        /// timeout.
        /// </summary>
        private void cmbLightOnDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.TaskLightMinutes = (ushort)cmbLightOnDuration.SelectedIndex;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }

        /// <summary>
        /// Stores and saves whether the task light turns off after the drawer has been open for the
        /// chosen time.
        /// </summary>
        private void chkTaskLight_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                LcdSecureItApplicationContext.theLcdSettings.TaskLightTimerEnabled = chkTaskLight.Checked;
                LcdSecureItApplicationContext.theLcdSettings.Save();
            }
        }
    }
}
