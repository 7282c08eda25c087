using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace LcdSecureItService
{
    /// <summary>
    /// The cabinet's settings, with the control board and the PIN database they apply to. The
    /// service publishes one instance over .NET Remoting.
    /// </summary>
    public class LcdSecureItSettings : MarshalByRefObject
    {
        public const int maxPins = 1000;

        public enum DrawerClosedActionEnum
        {
            None,
            Blank,
            Lock,
            SaveScr
        }

        public DrawerClosedActionEnum DrawerClosedAction = DrawerClosedActionEnum.None;

        public ushort TaskLightMinutes = 5;
        public ushort UpSpeed = 100;
        public ushort DnSpeed = 100;
        public ushort CurrentLim = 100;
        public ushort LockMinutes = 1;
        public ushort LockSeconds = 0;
        public ushort HeightHomeMinutes = 1;
        public ushort HeightHomeSeconds = 0;
        public ushort RetractMinutes = 1;
        public ushort RetractSeconds = 0;

        public bool RetractEnabled = false;
        public bool LockEnabled = false;
        public bool RaiseCabinetEnabled = false;
        public bool TaskLightTimerEnabled = false;
        public bool IsNetworkManaged = false;
        public bool FeatureInstalledLocking = true;
        public bool FeatureInstalledHeightAdjust = true;
        public bool FeatureInstalledAutoRetract = true;

        public string CabinetSerialNumber = "";
        // The hash of the empty password
        public string PowerUserPasswordHash = BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(new byte[0]));
        public int NetworkManagedRemotingPort = 9979;

        public ControlBoard theControlBoard;
        public PinDatabase thePinDatabase;

        // The settings file lies beside the PIN database
        static string SettingsPath
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(PinDatabase.DefaultDatabasePath), "Settings.txt");
            }
        }

        // Lives as long as the remote AppDomain, like PinDatabase
        public override object InitializeLifetimeService()
        {
            return null;
        }

        // The saved values: every public field that is not a remote object
        static IEnumerable<FieldInfo> SavedFields()
        {
            foreach (FieldInfo field in typeof(LcdSecureItSettings).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!typeof(MarshalByRefObject).IsAssignableFrom(field.FieldType))
                {
                    yield return field;
                }
            }
        }

        /// <summary>
        /// Reads the saved settings, connects the control board and loads the PIN database.
        /// </summary>
        public static LcdSecureItSettings Load()
        {
            LcdSecureItSettings settings = new LcdSecureItSettings();

            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            if (File.Exists(SettingsPath))
            {
                foreach (string line in File.ReadAllLines(SettingsPath))
                {
                    string[] pair = line.Split(new char[] { '=' }, 2);
                    FieldInfo field = typeof(LcdSecureItSettings).GetField(pair[0], BindingFlags.Public | BindingFlags.Instance);
                    if (pair.Length == 2 && field != null)
                    {
                        field.SetValue(settings, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, pair[1]) : Convert.ChangeType(pair[1], field.FieldType));
                    }
                }
            }

            settings.theControlBoard = new ControlBoard();
            settings.theControlBoard.Connect();

            settings.thePinDatabase = new PinDatabase(PinDatabase.DefaultDatabasePath);
            settings.SetNetworkPinSettings();

            return settings;
        }

        void SetNetworkPinSettings()
        {
            thePinDatabase.SerialNumber = CabinetSerialNumber;
            thePinDatabase.RemotingPort = NetworkManagedRemotingPort;
            thePinDatabase.IsNetworkManaged = IsNetworkManaged;
        }

        /// <summary>
        /// Writes the settings, and applies them when the control board is connected.
        /// </summary>
        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (FieldInfo field in SavedFields())
            {
                lines.Add(field.Name + "=" + field.GetValue(this));
            }
            File.WriteAllLines(SettingsPath, lines);

            SetNetworkPinSettings();

            if (theControlBoard.IsConnected)
            {
                Apply();
            }
        }

        /// <summary>
        /// Sends the board-side settings to the control board. A timeout that is not enabled is
        /// sent as 0.
        /// </summary>
        public void Apply()
        {
            theControlBoard.Configure("UPSPEED", UpSpeed);
            theControlBoard.Configure("DNSPEED", DnSpeed);
            theControlBoard.Configure("CURLIM", CurrentLim);
            theControlBoard.Configure("LOCKTIME", LockEnabled ? LockMinutes * 60 + LockSeconds : 0);
            theControlBoard.Configure("RETRACTTIME", RetractEnabled ? RetractMinutes * 60 + RetractSeconds : 0);
            theControlBoard.Configure("HOMETIME", RaiseCabinetEnabled ? HeightHomeMinutes * 60 + HeightHomeSeconds : 0);
            theControlBoard.Configure("LIGHTTIME", TaskLightTimerEnabled ? TaskLightMinutes * 60 : 0);
        }
    }
}
