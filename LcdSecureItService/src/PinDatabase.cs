using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Timers;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Diagnostics;

namespace LcdSecureItService
{
    public class PinDatabase : MarshalByRefObject
    {
        // Status numbers of the network PIN system (RemoteStatus)
        public enum PinDatabaseStatus
        {
            PIN_DATABASE_STATE_READY,
            PIN_DATABASE_STATE_UPDATING,
            PIN_DATABASE_STATE_UPDATE_SUCCESS,
            PIN_DATABASE_STATE_UPDATE_FAIL,
            PIN_DATABASE_STATE_UPDATE_TIMEOUT,
            PIN_DATABASE_STATE_OFFLINE
        }

        // Contains the PIN info for the selected cabinet
        private string[] m_Pins;
        int m_NumberOfPins;
        int m_LengthOfPin;
        public bool IsNetworkManaged;
        public string SerialNumber;
        int m_RemoteStatus = -1;
        public bool Dirty;
        public int RemotingPort = 9979;

        // Dynamics DLL wrapper
        public static string CartInterfaceDllPath = Environment.SystemDirectory + "\\CART_Interface.dll";
        public static string CartChannelDllPath = Environment.SystemDirectory + "\\CART_Channel.dll";
        public static string CartCommonDllPath = Environment.SystemDirectory + "\\CART_Common.dll";
        public static string NwbDllPath = Environment.SystemDirectory + "\\Networks_Base.dll";
        int setstatusresult;
        Assembly cartInterfaceAssembly;
        Assembly cartChannelAssembly;
        Type cartType;
        ConstructorInfo cartConstructor;
        ParameterInfo[] cartConstructorParameters;
        object thecart;

        // Reflection DLL wrapper added for supporting unknown version of Dynamics DLLs
        MethodInfo GetStatus;
        MethodInfo GetPins;
        MethodInfo GetPinsInt;
        MethodInfo SetStatus;
        MethodInfo SetSN;
        string[] strPins = new string[1];

        int status = 1;
        object[] gpArgs = new object[2];
        object[] gsArgs = new object[1];
        object[] ssArgs = new object[2];
        object[] args = new object[1];

        bool dlls_loaded = false;

        public PinDatabase()
        {
        }

        public PinDatabase(string filename)
        {
            m_Pins = new string[0];

            GetLocalPins(filename);

            m_NumberOfPins = m_Pins.Length;

            Array.Sort(m_Pins);

            InitRemotePinDlls();
        }

        // Overriding this method will allow the remote object to exist forever as long as the remote AppDomain exists
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public int NumberOfPins
        {
            get
            {
                return m_NumberOfPins;
            }
        }

        public int LengthOfPin
        {
            get
            {
                return m_LengthOfPin;
            }
            set
            {
                m_LengthOfPin = value;
                CleanLongPins();
            }
        }

        public string[] Pins
        {
            get
            {
                return m_Pins;
            }
        }

        public int RemoteStatus
        {
            get
            {
                return m_RemoteStatus;
            }
        }

        // Get the default path to store the PIN_Database
        public static string DefaultDatabasePath
        {
            get
            {
                string FilePath;

                FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName);
                FilePath = Path.Combine(FilePath, Application.ProductName);
                FilePath = Path.Combine(FilePath, "Pin_Database.txt");

                return FilePath;
            }
            set
            {
                // Do nothing
            }

        }

        public bool GetLocalPins(string filename)
        {
            string[] temppin = m_Pins;

            int counter = -1;
            int pin_length = 0;

            try
            {
                // If there is no PIN database file, create it
                if (!File.Exists(filename))
                {
                    using (StreamWriter tw = new StreamWriter(filename))
                    {
                        tw.WriteLine("[LcdSecureIt PIN Database]");
                        tw.WriteLine("#Length of PIN in digits");
                        tw.WriteLine(LengthOfPin.ToString("4"));
                        tw.WriteLine("#Each line from here to end of file is a valid code");
                    }
                }

                StreamReader sr = new StreamReader(filename);

                string line;
                int lineno = 0;

                // pin database counter
                counter = -1;

                Array.Resize(ref temppin, 0);

                while ((line = sr.ReadLine()) != null)
                {
                    // trim any whitespace before or after the record
                    line = line.Trim();

                    lineno++;
                    // Ignore line if it is a comment
                    if (line.StartsWith("#") == false)
                    {
                        // if line is the first valid line then it should be a file signature
                        if (counter == -1)
                        {
                            // If line is not a file signature
                            if (line.Equals("[LcdSecureIt PIN Database]") != true || lineno != 1)
                            {
                                EventLog.WriteEntry("LcdSecureIt", "Not a valid PIN list file.  Error on line " + lineno.ToString() + " " + filename, EventLogEntryType.Error, (int)EventOut.PinListNotValid);
                                sr.Close();
                                return false;
                            }
                            else
                            {
                                // otherwise increment counter
                                counter++;
                            }
                        }
                        else
                        {
                            // Second line is a valid record and should be length of PIN
                            if (counter == 0)
                            {
                                try
                                {
                                    pin_length = Convert.ToInt32(line.Trim());
                                    counter++;
                                    continue;
                                }
                                catch (Exception)
                                {
                                    EventLog.WriteEntry("LcdSecureIt", "Not a valid PIN list file.  Error on line " + lineno.ToString() + " " + filename, EventLogEntryType.Error, (int)EventOut.PinListNotValid);
                                    sr.Close();
                                    return false;
                                }
                            }

                            // if more than the maximum pins are in this file skip the rest of the file
                            if (counter <= LcdSecureItSettings.maxPins)
                            {
                                // if length of PIN doesn't match, then don't add it to list
                                if (line.Length == pin_length)
                                {
                                    // Make sure PIN is not in the PIN database
                                    // Before adding it to the database
                                    bool contained = false;

                                    if (temppin.Length > 0 && Enumerable.Contains(temppin, line))
                                    {
                                        contained = true;
                                    }

                                    // Add PIN to the database if it is not already there
                                    if (contained == false || temppin.Length == 0)
                                    {
                                        Array.Resize(ref temppin, counter);

                                        try
                                        {
                                            temppin[counter - 1] = line;
                                            counter++;
                                        }
                                        catch (Exception)
                                        {
                                            EventLog.WriteEntry("LcdSecureIt", "Not a valid PIN list file.  Error on line " + lineno.ToString() + " " + filename, EventLogEntryType.Error, (int)EventOut.PinListNotValid);
                                            sr.Close();
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // if the PIN database has PIN's in it
                if (temppin.Length > 0)
                {
                    sr.Close();

                    this.m_Pins = temppin;
                    this.m_LengthOfPin = pin_length;
                    this.m_NumberOfPins = m_Pins.Length;

                    return true;
                }
                else
                {
                    sr.Close();
                    return false;
                }
            }
            catch (DirectoryNotFoundException dnfe)
            {
                StackTrace st = new StackTrace(dnfe);
                EventLog.WriteEntry("LcdSecureIt", dnfe.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.DirectoryNotFound);
                return false;
            }
            catch (FileNotFoundException fnfe)
            {
                StackTrace st = new StackTrace(fnfe);
                EventLog.WriteEntry("LcdSecureIt", fnfe.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.FileNotFound);
                return false;
            }
        }

        // Loads the DLLs and binds their interface methods
        void InitRemotePinDlls()
        {
            gpArgs = new object[] { SerialNumber, strPins };
            gsArgs = new object[] { SerialNumber };
            ssArgs = new object[] { SerialNumber, status };
            args = new object[] { RemotingPort };

            // Dirty databases do not change their status with Dynamics
            if (!Dirty)
            {
                // Load the DLLs
                try
                {
                    cartInterfaceAssembly = Assembly.LoadFrom(CartInterfaceDllPath);
                    cartChannelAssembly = Assembly.LoadFrom(CartChannelDllPath);

                    cartType = cartInterfaceAssembly.GetTypes()[0];
                    Type[] constructorTypes = { typeof(int) };
                    cartConstructor = cartType.GetConstructor(constructorTypes);
                    cartConstructorParameters = cartConstructor.GetParameters();
                    thecart = cartConstructor.Invoke(args);
                    Convert.ChangeType(thecart, cartType);

                    // To make DLLs flexible in future, using reflection
                    GetStatus = cartType.GetMethod("ifcGetStatus");
                    GetPins = cartType.GetMethod("ifcGetPinsStringArray");
                    GetPinsInt = cartType.GetMethod("ifcGetPins");
                    SetStatus = cartType.GetMethod("ifcSetStatus");
                    SetSN = cartType.GetMethod("ifcSetSN");

                    // Sane status requires DLLs to be loaded
                    dlls_loaded = true;
                }
                catch (FileNotFoundException fnfe)
                {
                    StackTrace st = new StackTrace(fnfe);
                    EventLog.WriteEntry("LcdSecureIt", fnfe.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllNotFound);
                    m_RemoteStatus = -1;
                    dlls_loaded = false;
                }
                catch (FileLoadException fle)
                {
                    StackTrace st = new StackTrace(fle);
                    EventLog.WriteEntry("LcdSecureIt", fle.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllNotLoad);
                    m_RemoteStatus = -1;
                    dlls_loaded = false;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    StackTrace st = new StackTrace(tie);
                    EventLog.WriteEntry("LcdSecureIt", tie.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllInvocationError);
                    m_RemoteStatus = -1;
                    dlls_loaded = false;
                }
                catch (ArgumentException ae)
                {
                    StackTrace st = new StackTrace(ae);
                    EventLog.WriteEntry("LcdSecureIt", ae.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllArgumentError);
                    m_RemoteStatus = -1;
                    dlls_loaded = false;
                }
            }
        }

        // create a read-only remote pin database
        public void GetRemotePins()
        {
            if (!dlls_loaded)
            {
                InitRemotePinDlls();

                // Nothing to ask without the DLLs
                if (!dlls_loaded) return;
            }

            try
            {
                string[] gpResult = new string[1];
                int status = 1;

                gpArgs = new object[] { SerialNumber, gpResult };
                gsArgs = new object[] { SerialNumber };
                ssArgs = new object[] { SerialNumber, status };
                args = new object[] { RemotingPort };

                if (!Dirty)
                {
                    // Channel DLL needs serial number set to start with
                    SetSN.Invoke(thecart, gsArgs);

                    // Do initial get status with lock status compensation
                    // This is to satisfy Dynamics as it is searching for us
                    m_RemoteStatus = (int)GetStatus.Invoke(thecart, gsArgs);

                    // Don't continue if there was a DLL invoking error
                    if (m_RemoteStatus == -1) return;

                    // Get how many pins there are in the unit pin database
                    m_NumberOfPins = (int)GetPins.Invoke(thecart, gpArgs);

                    setstatusresult = (int)SetStatus.Invoke(thecart, ssArgs);

                    if (m_RemoteStatus != -1)
                    {
                        // Proceed onwards if there are pins in the database
                        if (m_NumberOfPins > 0)
                        {
                            // Read in the pin DB, and compare it
                            // If the older version is not the same as the new one
                            // Make dirty flag true

                            string[] pins = (string[])gpArgs[1];

                            // Trim the strings
                            for (int l = 0; l < pins.Length; l++)
                            {
                                // incase the DLL is not returning a sane string
                                pins[l] = pins[l].Trim(' ', '\0', '\n');
                            }

                            m_LengthOfPin = pins[0].Length;

                            Array.Sort(pins);

                            // Check for any differences
                            bool isdirty = false;

                            if (pins.Length == m_Pins.Length)
                            {
                                for (int l = 0; l < pins.Length; l++)
                                {
                                    if (pins[l] != m_Pins[l])
                                    {
                                        isdirty = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                isdirty = true;
                            }

                            // In case of stale PIN-DB due to bad alignment
                            if (isdirty)
                            {
                                // Ready the temp database
                                Array.Resize(ref m_Pins, m_NumberOfPins);

                                // copy pins
                                Array.Copy(pins, m_Pins, m_NumberOfPins);

                                // erase any pins that exceed what we're allowing (for older firmware doesn't dynamically change PIN size)
                                CleanLongPins();

                                Dirty = true;
                            }

                            // we versed the DLL, now on to user requests
                            status = 0;

                        }
                        else
                        {
                            Array.Resize(ref m_Pins, 0);

                            Dirty = true;
                        }
                    }
                }
                else
                {
                    ssArgs = new object[] { SerialNumber, status };

                    // Update Dynamics status, that someone is interested
                    setstatusresult = (int)SetStatus.Invoke(thecart, ssArgs);
                }
            }
            catch (FileNotFoundException fnfe)
            {
                StackTrace st = new StackTrace(fnfe);
                EventLog.WriteEntry("LcdSecureIt", fnfe.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllNotFound);
                m_RemoteStatus = -1;
            }
            catch (FileLoadException fle)
            {
                StackTrace st = new StackTrace(fle);
                EventLog.WriteEntry("LcdSecureIt", fle.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllNotLoad);
                m_RemoteStatus = -1;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                StackTrace st = new StackTrace(tie);
                EventLog.WriteEntry("LcdSecureIt", tie.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllInvocationError);
                m_RemoteStatus = -1;
            }
            catch (ArgumentException ae)
            {
                StackTrace st = new StackTrace(ae);
                EventLog.WriteEntry("LcdSecureIt", ae.Message + "\n" + st.ToString(), EventLogEntryType.Error, (int)EventOut.ChannelDllArgumentError);
                m_RemoteStatus = -1;
            }
        }

        // Compensates PIN database for change in length of 
        // PIN (happens after remote initialization)
        // Also used where max pin is less than this computers pin db
        // Should be a RARE case
        void CleanLongPins()
        {
            for (int l2 = 0; l2 < m_Pins.Length; l2++)
            {
                // if there are mistyped entries that end up in the database, remove them
                if (m_Pins[l2].Trim().Length != m_LengthOfPin)
                {
                    string[] temp = new string[m_Pins.Length];
                    int adjLen = m_Pins.Length;

                    // Make copy of this list up to the item to delete
                    Array.Copy(m_Pins, 0, temp, 0, l2);

                    // Move item to delete to the end of the array, 
                    // then chop it off
                    Array.Reverse(m_Pins);
                    Array.Resize(ref m_Pins, adjLen - (l2 + 1));
                    adjLen--;

                    // Resize to original length 
                    // This will leave the item to delete at the end of the array
                    Array.Resize(ref m_Pins, adjLen);

                    // Put the array back in order to copy the list back after the item to delete
                    Array.Reverse(m_Pins);

                    // copy back the original list up to the item to deleted
                    Array.Copy(temp, m_Pins, l2);
                    l2--;
                }
            }

            // if just changed max len due to remote
            m_NumberOfPins = m_Pins.Length;

            Array.Sort(m_Pins);
        }

        public static void WritePinDatabaseToFile(string filename, ref PinDatabase pin_db)
        {
            using (StreamWriter tw = new StreamWriter(filename))
            {
                tw.WriteLine("[LcdSecureIt PIN Database]");
                tw.WriteLine("#Length of PIN in digits");
                tw.WriteLine(pin_db.LengthOfPin.ToString("##"));
                tw.WriteLine("#Each line from here to end of file is a valid code");

                foreach (string tempstring in pin_db.Pins)
                {
                    tw.WriteLine(tempstring);
                }
            }
        }

        /// <summary>
        /// Add PIN to databease
        /// </summary>
        /// <param name="pin"></param>
        public void Add(string pin)
        {
            Array.Resize(ref m_Pins, m_Pins.Length + 1);
            m_Pins[m_Pins.Length - 1] = pin;
            Array.Sort(m_Pins);
            m_NumberOfPins++;
        }

        /// <summary>
        /// Remove a database entry at position Pos
        /// </summary>
        /// <param name="Pos"></param>
        public void Remove(int Pos)
        {
            if (Pos > 0 && Pos < m_Pins.Length)
            {
                string[] newarr = new string[m_Pins.Length - 1];
                Array.Copy(m_Pins, newarr, Pos);
                Array.Copy(m_Pins, Pos + 1, newarr, Pos, m_Pins.Length - Pos - 1);

                m_Pins = newarr;
            }
            else if (Pos == 0 && m_Pins.Length > 0)
            {
                Array.Reverse(m_Pins);
                Array.Resize(ref m_Pins, m_Pins.Length - 1);
                Array.Sort(m_Pins);
            }
            else if (m_Pins.Length == 0)
            {
                return;
            }

            m_NumberOfPins--;
        }

        // Check if database contains a pin value
        public bool Contains(string Pin)
        {
            int a = Array.BinarySearch(m_Pins, Pin);

            if (a < 0) return false;

            return true;
        }

        // Delete and clean-up the database
        public void Clear()
        {
            Array.Resize(ref m_Pins, 0);
            m_NumberOfPins = 0;
        }
    }
}
