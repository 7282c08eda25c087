using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.ServiceProcess;
using System.Threading;

namespace LcdSecureItService
{
    /// <summary>
    /// The Windows service that owns the control board and the PIN database and publishes the
    /// settings, with both, over .NET Remoting.
    /// </summary>
    public class LcdSecureItService : ServiceBase
    {
        // The port and URI the tray program connects to
        public const int RemotingPort = 8091;
        public const string SettingsUri = "LcdSecureItSettings";

        LcdSecureItSettings m_Settings;
        TcpChannel m_Channel;
        System.Timers.Timer m_Timer;

        public LcdSecureItService()
        {
            ServiceName = "LcdSecureItService";
        }

        static void Main()
        {
            ServiceBase.Run(new LcdSecureItService());
        }

        protected override void OnStart(string[] args)
        {
            m_Settings = LcdSecureItSettings.Load();
            if (m_Settings.theControlBoard.IsConnected)
            {
                m_Settings.Apply();
            }

            BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
            provider.TypeFilterLevel = TypeFilterLevel.Full;
            Hashtable properties = new Hashtable();
            properties["port"] = RemotingPort;
            m_Channel = new TcpChannel(properties, null, provider);
            ChannelServices.RegisterChannel(m_Channel, false);
            RemotingServices.Marshal(m_Settings, SettingsUri);

            m_Timer = new System.Timers.Timer(1000);
            m_Timer.Elapsed += m_Timer_Elapsed;
            m_Timer.Start();
        }

        protected override void OnStop()
        {
            m_Timer.Stop();
            ChannelServices.UnregisterChannel(m_Channel);
            m_Settings.theControlBoard.Disconnect();
        }

        // Reconnects a board that came back, and keeps network-managed PINs in step
        void m_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick still looking for the board makes the next one wait its turn
            if (!Monitor.TryEnter(m_Timer))
            {
                return;
            }
            try
            {
                if (!m_Settings.theControlBoard.IsConnected && m_Settings.theControlBoard.Connect())
                {
                    m_Settings.Apply();
                }
                if (m_Settings.IsNetworkManaged)
                {
                    SyncBoardFromRemotePins();
                }
            }
            catch (DeviceNotConnectedException)
            {
                // The board went away: the next tick looks for it again
            }
            finally
            {
                Monitor.Exit(m_Timer);
            }
        }

        // Writes the network PIN list to the board and the local file when it changed
        void SyncBoardFromRemotePins()
        {
            PinDatabase pinDatabase = m_Settings.thePinDatabase;
            pinDatabase.GetRemotePins();
            if (pinDatabase.Dirty && m_Settings.theControlBoard.IsConnected)
            {
                m_Settings.theControlBoard.PinLength = (uint)pinDatabase.LengthOfPin;
                m_Settings.theControlBoard.NumberOfPins = (uint)pinDatabase.NumberOfPins;
                for (uint i = 0; i < pinDatabase.Pins.Length; i++)
                {
                    m_Settings.theControlBoard.WritePin(i, (ulong)Convert.ToInt64(pinDatabase.Pins[i]));
                }
                PinDatabase.WritePinDatabaseToFile(PinDatabase.DefaultDatabasePath, ref pinDatabase);
                pinDatabase.Dirty = false;
            }
        }
    }
}
