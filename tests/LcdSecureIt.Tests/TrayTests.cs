/*
 * Drives the tray program's windows inside the test process against the shared service and board,
 * then checks the board's state, the service's settings and the settings file. Every window runs
 * on an STA thread of its own that the test joins, and any exception thrown there is rethrown to
 * the test. Modal dialogs block the thread that opens them, so they are answered by Windows Forms
 * timers armed just before the click that shows them. The last test instead starts the built tray
 * program as a process and reads its output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LcdSecureItService;
using Xunit;

namespace LcdSecureIt.Tests
{
    [Collection("service")]
    public class TrayTests
    {
        ServiceRig m_Rig;

        public TrayTests(ServiceRig rig)
        {
            m_Rig = rig;
            // xUnit makes a new instance for every test, so this baseline is set again before each
            // one: the hash of an empty password, all three features on, network management off
            // and the drawer closed.
            LcdSecureItSettings settings = rig.Settings;
            settings.PowerUserPasswordHash = Hash("");
            settings.FeatureInstalledLocking = true;
            settings.FeatureInstalledHeightAdjust = true;
            settings.FeatureInstalledAutoRetract = true;
            settings.IsNetworkManaged = false;
            settings.Save();
            BoardRig.SetDrawer(false);
        }

        static string Hash(string password)
        {
            // Hashes the password's bytes in the system's default encoding with MD5 and writes
            // them as upper-case hex pairs joined by hyphens, the form the settings file holds
            // after a password change.
            return BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes(password)));
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls; Single fails the test when no control, or more than
            // one, has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Runs the action on a UI thread of its own
        static void OnUiThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // Windows Forms windows and their dialogs need a single-threaded apartment; as a
            // background thread, a stuck window does not keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // A dialog nobody answers fails the test instead of holding up the run
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "The window is stuck on a dialog");
            if (error != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the stack trace from the UI
                // thread, so a failed assertion inside the action points at its own line.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Starts the tray program's main window as Program does, and closes it after the action
        static void WithMainWindow(Action<FormMainUI, LcdSecureItApplicationContext> action)
        {
            OnUiThread(() =>
            {
                LcdSecureItApplicationContext context = new LcdSecureItApplicationContext();
                FormMainUI form = Application.OpenForms.OfType<FormMainUI>().Single();
                BoardRig.WaitFor(() => Find<Label>(form, "lblControlBoardStatus").Text == "Control board present.", "the main window");
                try
                {
                    action(form, context);
                }
                finally
                {
                    // The main window is looked up again, since the action may have closed it and
                    // opened a new one, as sending to the tray does.
                    Application.OpenForms.OfType<FormMainUI>().Single().Dispose();
                }
            });
        }

        // Answers the modal dialog of that type once it shows
        static void WhenShown(string typeName, Action<Form> answer)
        {
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside a modal dialog, so it must be armed before the call that shows the dialog and
            // blocks.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                // Matching by type name also finds dialogs of Mono's own types, such as
                // MessageBoxForm and DialogForm, without referring to those types.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && form.GetType().Name == typeName);
                if (dialog != null)
                {
                    // Stopping first means a dialog still open at the next tick is not answered
                    // twice.
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        // Types the path into the file dialog that is showing and presses its Open or Save button,
        // after what the user does first while it shows
        static void AnswerFileDialog(string path, Action first = null)
        {
            WhenShown("DialogForm", dialog =>
            {
                if (first != null)
                {
                    first();
                }
                // Mono's dialog opens in the folder it last showed, and refuses any file while that
                // folder is gone: first go to the home folder, as a user clicks Personal
                Control personal = dialog.Controls.Cast<Control>().SelectMany(panel => panel.Controls.Cast<Control>()).Single(place => place.Text == "Personal");
                // The place buttons sit one level inside the dialog's panels, and their
                // PerformClick is not public, so it is called through reflection.
                personal.GetType().GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(personal, null);
                // The file name box is the combo box that shows PIN_Database when the dialog
                // opens.
                dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "PIN_Database").Text = path;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            });
        }

        [Fact]
        public void TheMainWindowShowsTheServiceAndTheBoard()
        {
            WithMainWindow((form, context) =>
            {
                Assert.Equal("Service is running.", Find<Label>(form, "lblServiceStatus").Text);
                Assert.True(Find<Button>(form, "btnPinAdd").Enabled);
            });
        }

        [Fact]
        public void OnlyTheRightPasswordShowsTheSettingsAndANewOneIsKept()
        {
            m_Rig.Settings.PowerUserPasswordHash = Hash("secret");
            WithMainWindow((form, context) =>
            {
                TextBox password = Find<TextBox>(form, "txtPassword");
                GroupBox settings = Find<GroupBox>(form, "grpSettings");
                password.Text = "wrong";
                Assert.False(settings.Visible);
                password.Text = "secret";
                Assert.True(settings.Visible);

                // Armed before the click, because the password dialog is modal and the click
                // returns only after it closes.
                WhenShown("FormPasswordChange", dialog =>
                {
                    ((FormPasswordChange)dialog).txtOldPassword.Text = "secret";
                    ((FormPasswordChange)dialog).txtNewPassword.Text = "new one";
                    dialog.AcceptButton.PerformClick();
                });
                Find<Button>(form, "cmdChangePassword").PerformClick();

                Assert.True(settings.Visible);
            });
            Assert.Contains("PowerUserPasswordHash=" + Hash("new one"), File.ReadAllText("/usr/share/LcdSecureIt/LcdSecureIt/Settings.txt"));
        }

        [Fact]
        public void TaskLightSettingsReachTheServiceAndTheBoard()
        {
            WithMainWindow((form, context) =>
            {
                Find<RadioButton>(form, "rdoBlank").Checked = true;
                Find<CheckBox>(form, "chkTaskLight").Checked = true;
                Find<ComboBox>(form, "cmbLightOnDuration").SelectedIndex = 7;
            });
            // These checks run after the window is disposed: the drawer action must be in the
            // service's settings, and index 7 of the duration list must reach the board as 420
            // seconds.
            Assert.Equal(LcdSecureItSettings.DrawerClosedActionEnum.Blank, m_Rig.Settings.DrawerClosedAction);
            Assert.Equal("420", BoardRig.State("lighttime"));
        }

        // Moves the track bar as a user does
        static void Scroll(TrackBar trackBar, int value)
        {
            // Setting Value alone raises ValueChanged but not Scroll, the event a user's drag
            // raises; OnScroll is protected, hence the reflection.
            trackBar.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(trackBar, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void HeightSettingsReachTheBoard()
        {
            // With no extra seconds, the home time on the board comes only from the minutes list,
            // where index 3 is expected as 180 seconds.
            m_Rig.Settings.HeightHomeSeconds = 0;
            WithMainWindow((form, context) =>
            {
                Scroll(Find<TrackBar>(form, "trckSpeedUp"), 40);
                BoardRig.WaitFor(() => BoardRig.State("upspeed") == "40", "the speed on the board");

                Scroll(Find<TrackBar>(form, "trckCurrentUp"), 50);
                Assert.Equal("Approximately: 2.4A", Find<Label>(form, "lblCurrentLimAmps").Text);

                Find<CheckBox>(form, "chkCabReturn").Checked = true;
                Find<ComboBox>(form, "cmbHeightMinutes").SelectedIndex = 3;
            });
            Assert.Equal("180", BoardRig.State("hometime"));
        }

        [Fact]
        public void RetractionSettingsReachTheBoard()
        {
            // Zero seconds leave only the minutes in the result, where index 4 is expected to
            // reach the board as 240 seconds.
            m_Rig.Settings.RetractSeconds = 0;
            WithMainWindow((form, context) =>
            {
                Find<CheckBox>(form, "chkRetractInfo").Checked = true;
                Find<ComboBox>(form, "cmbRetractMinutes").SelectedIndex = 4;
            });
            Assert.Equal("240", BoardRig.State("retracttime"));
        }

        [Fact]
        public void PinsAddedRemovedAndCommittedReachTheBoard()
        {
            // A cleared board with PIN length 4 makes the two four-digit PINs below the only ones
            // expected on it.
            m_Rig.Settings.theControlBoard.ResetPins();
            m_Rig.Settings.theControlBoard.PinLength = 4;
            WithMainWindow((form, context) =>
            {
                Find<CheckBox>(form, "chkLockUser").Checked = true;
                Find<ComboBox>(form, "cmbLockMinutes").SelectedIndex = 2;

                Find<TabControl>(form, "tabSettings").SelectedIndex = 2;
                TextBox pin = Find<TextBox>(form, "txtAddPin");
                pin.Text = "4321";
                Find<Button>(form, "btnPinAdd").PerformClick();
                pin.Text = "1234";
                Find<Button>(form, "btnPinAdd").PerformClick();
                Find<Button>(form, "btnCommit").PerformClick();
                // The board holds the PINs in ascending order, whatever order they were added in.
                Assert.Equal(new long[] { 1234, 4321 }, BoardRig.BoardPins());

                // Index 0 is 1234, as the result below shows, so only 4321 is left after the
                // second commit.
                Find<ListBox>(form, "lstPins").SelectedIndex = 0;
                Find<Button>(form, "btnPinRemove").PerformClick();
                Find<Button>(form, "btnCommit").PerformClick();
            });
            Assert.Equal(new long[] { 4321 }, BoardRig.BoardPins());
            // The lock time on the board is the chosen minutes plus the stored lock seconds; index
            // 2 gives 120, so with 17 stored seconds the board would hold 137.
            Assert.Equal(120 + m_Rig.Settings.LockSeconds, int.Parse(BoardRig.State("locktime")));
        }

        [Fact]
        public void PinsGoFromAFileToTheBoardAndFromTheBoardToAFile()
        {
            string pinFile = Path.GetTempFileName();
            // The file holds a header, the PIN length 5 and three codes; 777 is not five digits
            // long and is expected not to reach the board.
            File.WriteAllLines(pinFile, new[] { "[LcdSecureIt PIN Database]", "5", "55555", "66666", "777" });
            string savedFile = pinFile + ".saved.txt";
            WithMainWindow((form, context) =>
            {
                Find<TabControl>(form, "tabSettings").SelectedIndex = 2;
                AnswerFileDialog(pinFile);
                Find<Button>(form, "btnSendPins").PerformClick();
                Assert.Equal(new long[] { 55555, 66666 }, BoardRig.BoardPins());
                Assert.Equal("5", BoardRig.State("pinlen"));

                AnswerFileDialog(savedFile);
                Find<Button>(form, "btnPinToFile").PerformClick();
            });
            // The saved file keeps the header and length and adds a comment line before the length
            // and another before the codes.
            Assert.Equal(new[] { "[LcdSecureIt PIN Database]", "#Length of PIN in digits", "5", "#Each line from here to end of file is a valid code", "55555", "66666" }, File.ReadAllLines(savedFile));
        }

        // Stops the stand-in board off the UI thread, so the window sees it gone only at its next
        // request to the board
        void StopBoardUnseen()
        {
            System.Threading.Tasks.Task.Run(() => m_Rig.StopBoard()).Wait();
        }

        [Fact]
        public void PinJobsLeaveTheWindowWorkingWhenTheBoardGoesAway()
        {
            WithMainWindow((form, context) =>
            {
                Label status = Find<Label>(form, "lblControlBoardStatus");
                Find<TabControl>(form, "tabSettings").SelectedIndex = 2;
                // Each PIN job first has the board taken away, then must report it in a message
                // box, leave the window enabled, and let the status refresh see the board go and
                // come back.
                foreach (string button in new[] { "btnPinRef", "btnCommit", "btnPinToFile" })
                {
                    bool told = false;
                    WhenShown("MessageBoxForm", box =>
                    {
                        told = true;
                        box.Close();
                    });
                    if (button == "btnPinToFile")
                    {
                        // The board goes while the save dialog shows
                        AnswerFileDialog(Path.GetTempFileName() + ".pins.txt", StopBoardUnseen);
                    }
                    else
                    {
                        StopBoardUnseen();
                    }
                    Find<Button>(form, button).PerformClick();

                    // told is set by the timer tick inside the modal loop, so it is already true
                    // once the click returns.
                    Assert.True(told, button);
                    Assert.True(form.Enabled && Find<GroupBox>(form, "grpSettings").Enabled, button);
                    // The status refresh goes on
                    BoardRig.WaitFor(() => status.Text == "Control board not present.", "the window to see the board gone");
                    m_Rig.StartBoard();
                    BoardRig.WaitFor(() => status.Text == "Control board present.", "the window to see the board back");
                }
            });
        }

        [Fact]
        public void NetworkManagedPinsShowAndAPortThatIsNoNumberIsMarkedUnsaved()
        {
            Directory.CreateDirectory("/tmp/lcdsecureit-network-pins");
            File.WriteAllLines("/tmp/lcdsecureit-network-pins/CAB-9.txt", new[] { "2468", "1357" });
            LcdSecureItSettings settings = m_Rig.Settings;
            settings.CabinetSerialNumber = "CAB-9";
            settings.IsNetworkManaged = true;
            settings.Save();
            try
            {
                WithMainWindow((form, context) =>
                {
                    Find<TabControl>(form, "tabSettings").SelectedIndex = 2;
                    ListBox pins = Find<ListBox>(form, "lstPins");
                    // The file lists 2468 first, but the window is expected to show 1357 first, so
                    // the list is sorted.
                    BoardRig.WaitFor(() => pins.Items.Count == 2 && pins.Items[0].ToString() == "1357", "the network PINs");
                    TextBox port = Find<TextBox>(form, "txtRemotingPort");
                    Assert.Equal(Convert.ToString(settings.NetworkManagedRemotingPort), port.Text);

                    // A port that does not parse as a number turns the set button red to mark it
                    // unsaved.
                    port.Text = "80x";
                    Assert.Equal(System.Drawing.Color.Red, Find<Button>(form, "btnNetSet").ForeColor);
                });
            }
            finally
            {
                settings.IsNetworkManaged = false;
                settings.Save();
            }
        }

        [Fact]
        public void TheInfoTabShowsTheDeviceAndAFirmwareToUpgrade()
        {
            // A firmware minor of 20 makes the label show 4.20 with an upgrade warning; finally
            // sets it back to 30, the value the upgrade test expects as 4.30.
            BoardRig.SetState("fwminor", "20");
            BoardRig.SetDrawer(true);
            try
            {
                WithMainWindow((form, context) =>
                {
                    BoardRig.WaitFor(() => Find<Label>(form, "lblDrawerOpen").Text == "Drawer is Open", "the drawer state");
                    Assert.Equal("4.20 UPGRADE REQUIRED", Find<Label>(form, "lblControlBoardFirmwareRevision").Text);
                    Assert.Equal("003", Find<Label>(form, "lblControlBoardHardwareRevision").Text);
                    Assert.Equal("Task Light is On", Find<Label>(form, "lblTlOn").Text);
                    Assert.Equal("Actuator Current: 0.0 Amps", Find<Label>(form, "lblMeasCurrent").Text);
                });
            }
            finally
            {
                BoardRig.SetState("fwminor", "30");
            }
        }

        [Fact]
        public void SendToTrayAndReopenFromTheTrayIcon()
        {
            WithMainWindow((form, context) =>
            {
                bool ended = false;
                context.ThreadExit += (sender, e) => ended = true;

                Find<Button>(form, "btnSendToTray").PerformClick();
                Assert.True(form.IsDisposed);
                // The tray icon's double-click handler is private, so it is called through
                // reflection with a null sender.
                typeof(LcdSecureItApplicationContext).GetMethod("m_TrayIcon_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(context, new object[] { null, EventArgs.Empty });
                FormMainUI reopened = Application.OpenForms.OfType<FormMainUI>().Single();
                Assert.True(reopened.Visible);

                Find<Button>(reopened, "btnShutdown").PerformClick();
                Assert.True(ended);
            });
        }

        [Fact]
        public void TheFirmwareIsUpgradedThroughTheBootloader()
        {
            string hexFile = Path.GetTempFileName();
            File.WriteAllText(hexFile, "not a HEX file");
            LcdSecureItApplicationContext.theLcdSettings = m_Rig.Settings;
            OnUiThread(() =>
            {
                frmFirmwareUpgrade form = new frmFirmwareUpgrade();
                form.Show();
                Find<TextBox>(form, "txtFirmwarePath").Text = hexFile;
                Find<Button>(form, "btnUpgrade").PerformClick();
                // Text that is not HEX makes the upgrade fail and say so on the form.
                Assert.Equal("Upgrade Failed!", Find<Label>(form, "lblUpgradeInstruction").Text);

                // A single Intel HEX end-of-file record is enough for the upgrade to succeed.
                File.WriteAllText(hexFile, ":00000001FF");
                Find<Button>(form, "btnUpgrade").PerformClick();
                Assert.Equal("Done! Firmware Upgraded to 4.30", Find<Label>(form, "lblUpgradeInstruction").Text);
                form.Dispose();
            });
            // The board records which file it was given, and the service must be connected again
            // after the bootloader.
            Assert.Equal(hexFile, BoardRig.State("firmware"));
            Assert.True(m_Rig.Settings.theControlBoard.IsConnected);
        }

        [Fact]
        public void TheDrawerClosedActionRunsWhenTheDrawerCloses()
        {
            m_Rig.Settings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.Lock;
            m_Rig.Settings.Save();
            // This test runs the built tray program as a separate process under mono and reads
            // what it writes to standard output.
            Process tray = BoardRig.Start("mono", Path.Combine(BoardRig.Root, "LcdSecureIt", "bin", "Debug", "net48", "LcdSecureIt.exe"));
            try
            {
                // Opens and closes the drawer until the starting tray program has seen it
                System.Threading.Tasks.Task<string> line = tray.StandardOutput.ReadLineAsync();
                // At most 20 rounds, each 1.5 seconds open and up to 1.5 seconds waiting closed
                // (about a minute), until the program's first output line arrives.
                for (int i = 0; i < 20 && !line.IsCompleted; i++)
                {
                    BoardRig.SetDrawer(true);
                    Thread.Sleep(1500);
                    BoardRig.SetDrawer(false);
                    line.Wait(1500);
                }
                Assert.True(line.IsCompleted);
                Assert.Equal("user32: LockWorkStation", line.Result);
            }
            finally
            {
                tray.Kill();
            }
        }
    }
}
