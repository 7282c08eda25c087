/*
 * Runs the tray program: it connects to the settings object the service publishes over TCP
 * remoting, shows the tray icon and the main window, and polls the board once a second. Each tick
 * reads the drawer state through the remote settings and, when the drawer goes from open to
 * closed, blanks the monitor, locks the workstation or starts the screen saver. theLcdSettings and
 * refreshTimer are public statics, so other code shares the same proxy and timer. The main
 * window's ShutdownLcdSecureIt event hides the icon and ends the message loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using LcdSecureItService;
using LcdSecureIt.Properties;

namespace LcdSecureIt
{
    /// <summary>
    /// The tray program: the tray icon, the main window, and the drawer-closed action.
    /// </summary>
    public class LcdSecureItApplicationContext : ApplicationContext
    {
        // The service's settings object, with its control board and PIN database
        public static LcdSecureItSettings theLcdSettings;
        /// <summary>
        /// This is a Windows Forms timer, so ticks run on the UI thread and need a running message
        /// loop.
        /// </summary>
        public static Timer refreshTimer = new Timer();

        const int WM_SYSCOMMAND = 0x0112;
        const int SC_SCREENSAVE = 0xF140;
        const int SC_MONITORPOWER = 0xF170;
        static readonly IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern bool LockWorkStation();

        NotifyIcon m_TrayIcon;
        FormMainUI m_MainForm;
        bool m_LastDrawerOpen;

        public LcdSecureItApplicationContext()
        {
            // Runs before the timer starts, so that a tick finds a proxy instead of a null field.
            LoadRemoteObjects();

            m_TrayIcon = new NotifyIcon();
            m_TrayIcon.Icon = Resources.LcdSecureIt;
            m_TrayIcon.Text = "LCD SecureIT";
            m_TrayIcon.DoubleClick += m_TrayIcon_DoubleClick;
            m_TrayIcon.Visible = true;

            refreshTimer.Interval = 1000;
            refreshTimer.Tick += refreshTimer_Tick;
            refreshTimer.Start();

            ShowMainForm();
        }

        /// <summary>
        /// Takes the settings object that the service publishes.
        /// </summary>
        public void LoadRemoteObjects()
        {
            // Registering a second channel named "tcp" throws, and LoadRemoteObjects is public and
            // may run again.
            if (ChannelServices.GetChannel("tcp") == null)
            {
                ChannelServices.RegisterChannel(new TcpChannel(), false);
            }
            theLcdSettings = (LcdSecureItSettings)Activator.GetObject(typeof(LcdSecureItSettings),
                "tcp://localhost:" + Settings.Default.NetworkPort + "/" + LcdSecureItService.LcdSecureItService.SettingsUri);
        }

        void ShowMainForm()
        {
            // Send To Tray disposes the window, so a new one is made
            if (m_MainForm == null || m_MainForm.IsDisposed)
            {
                m_MainForm = new FormMainUI(this);
                m_MainForm.ShutdownLcdSecureIt += m_MainForm_ShutdownLcdSecureIt;
            }
            m_MainForm.Show();
            m_MainForm.Activate();
        }

        void m_TrayIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowMainForm();
        }

        void m_MainForm_ShutdownLcdSecureIt(object sender, EventArgs e)
        {
            // Hiding the icon first keeps it from lingering in the tray after the thread exits.
            m_TrayIcon.Visible = false;
            ExitThread();
        }

        // Does the drawer-closed action when the drawer goes from open to closed
        void refreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (theLcdSettings.theControlBoard.IsConnected)
                {
                    bool drawerOpen = theLcdSettings.theControlBoard.IsDrawerOpen();
                    // Example: the last tick saw the drawer open and this one sees it closed, so
                    // the action runs once; later ticks with the drawer still closed do nothing.
                    if (m_LastDrawerOpen && !drawerOpen)
                    {
                        switch (theLcdSettings.DrawerClosedAction)
                        {
                            case LcdSecureItSettings.DrawerClosedActionEnum.Blank:
                                // An lParam of 2 asks the monitor to power off.
                                SendMessage(HWND_BROADCAST, WM_SYSCOMMAND, (IntPtr)SC_MONITORPOWER, (IntPtr)2);
                                break;
                            case LcdSecureItSettings.DrawerClosedActionEnum.Lock:
                                LockWorkStation();
                                break;
                            case LcdSecureItSettings.DrawerClosedActionEnum.SaveScr:
                                SendMessage(HWND_BROADCAST, WM_SYSCOMMAND, (IntPtr)SC_SCREENSAVE, IntPtr.Zero);
                                break;
                        }
                    }
                    // This is only updated while connected, so after a disconnection the last
                    // known state is kept.
                    m_LastDrawerOpen = drawerOpen;
                }
            }
            catch (Exception)
            {
                // The service or the board is gone: FormMainUI shows which
            }
        }
    }
}
