/*
 * Drives the cabinet's control board over a serial port. Connect sends "ID" to every port and
 * keeps the first that answers with the board's identity. All commands and queries then go through
 * Request, which sends one line and returns the trimmed reply. The port field is the only state;
 * it is guarded by lock(this). Connect must succeed before any request. Any I/O failure closes the
 * port and throws DeviceNotConnectedException, so a caller can connect again.
 */
using System;
using System.IO.Ports;

namespace LcdSecureItService
{
    /// <summary>
    /// Driver of the cabinet's control board, a USB virtual serial port. Each request is one
    /// short ASCII line and the board answers with one line.
    /// </summary>
    public class ControlBoard : MarshalByRefObject
    {
        // Answer of the board to "ID", used to find it among the serial ports
        const string BoardIdentity = "LCDSECUREIT";

        /// <summary>
        /// Null while disconnected: IsConnected reports exactly this, Connect sets it and
        /// Disconnect or a failed Request clears it.
        /// </summary>
        SerialPort m_Port;

        public ControlBoard()
        {
        }

        // Lives as long as the remote AppDomain, like PinDatabase
        public override object InitializeLifetimeService()
        {
            // A null lease never expires, so remote proxies to this object stay valid for as long
            // as the service runs.
            return null;
        }

        /// <summary>
        /// Asks each serial port for the board's identity and keeps the first that answers.
        /// </summary>
        public bool Connect()
        {
            // Locks are reentrant, so the nested lock taken by Disconnect on the same thread does
            // not deadlock.
            lock (this)
            {
                // Closing any previous port first keeps a reconnect from holding two ports open.
                Disconnect();
                foreach (string portName in SerialPort.GetPortNames())
                {
                    SerialPort port = new SerialPort(portName, 115200);
                    port.NewLine = "\n";
                    // A port that stays silent throws TimeoutException after one second, which the
                    // catch below absorbs, so probing moves on to the next port.
                    port.ReadTimeout = 1000;
                    port.WriteTimeout = 1000;
                    try
                    {
                        port.Open();
                        // Dropping stale bytes makes sure the line read is the reply to this ID
                        // request.
                        port.DiscardInBuffer();
                        port.WriteLine("ID");
                        if (port.ReadLine().Trim() == BoardIdentity)
                        {
                            m_Port = port;
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        // Not the board
                    }
                    // Reached on a wrong answer or an exception; only the matching port is kept,
                    // and it returns above without being closed.
                    port.Close();
                }
                // Also the result when the machine has no serial ports.
                return false;
            }
        }

        public void Disconnect()
        {
            lock (this)
            {
                if (m_Port != null)
                {
                    m_Port.Close();
                    m_Port = null;
                }
            }
        }

        public bool IsConnected
        {
            get
            {
                return m_Port != null;
            }
        }

        // Sends one request line and returns the board's answer
        string Request(string request)
        {
            lock (this)
            {
                if (m_Port == null)
                {
                    throw new DeviceNotConnectedException("Control board not connected.");
                }
                try
                {
                    // Without this discard, a late reply to an earlier request could be read as
                    // the answer to this one.
                    m_Port.DiscardInBuffer();
                    m_Port.WriteLine(request);
                    return m_Port.ReadLine().Trim();
                }
                catch (Exception ex)
                {
                    // Every failure, a timeout included, drops the port; the service's timer then
                    // calls Connect again on a later tick.
                    Disconnect();
                    throw new DeviceNotConnectedException("Control board stopped answering: " + ex.Message);
                }
            }
        }

        string Get(string name)
        {
            return Request("GET " + name);
        }

        /// <summary>
        /// Sets one of the board's settings (see LcdSecureItSettings.Apply).
        /// </summary>
        public void Configure(string name, long value)
        {
            // The value is written in decimal, e.g. Configure("UPSPEED", 100) sends "SET UPSPEED
            // 100".
            Request("SET " + name + " " + value);
        }

        /// <summary>
        /// The board restarts into its DFU bootloader and leaves the serial port.
        /// </summary>
        public void ActivateBootloader()
        {
            Request("BOOT");
            // The board leaves the port after BOOT, so the handle is closed here and IsConnected
            // turns false.
            Disconnect();
        }

        public void TrayLock(int mode)
        {
            Request("LOCK " + mode);
        }

        public void TrayUnLock()
        {
            Request("UNLOCK");
        }

        public void TrayRetract(int mode)
        {
            Request("RETRACT " + mode);
        }

        public void ResetPins()
        {
            Request("RESETPINS");
        }

        public bool IsTrayLocked()
        {
            // Only an exact "1" counts as true; any other reply, including an empty one, reads as
            // false.
            return Get("LOCK") == "1";
        }

        public bool IsDrawerOpen()
        {
            return Get("DRAWER") == "1";
        }

        public bool IsUserPresent()
        {
            return Get("USER") == "1";
        }

        public bool IsTaskLightOn()
        {
            return Get("LIGHT") == "1";
        }

        // 'N' not moving, 'U' moving up, 'D' moving down
        public char MotionState
        {
            get
            {
                // An empty reply throws IndexOutOfRangeException here, not
                // DeviceNotConnectedException.
                return Get("MOTION")[0];
            }
        }

        public uint MeasuredCurrent
        {
            get
            {
                // A non-numeric reply makes Convert throw FormatException, which callers catching
                // only DeviceNotConnectedException do not handle.
                return Convert.ToUInt32(Get("CURRENT"));
            }
        }

        public int MaximumMeasureableCurrent
        {
            get
            {
                return Convert.ToInt32(Get("MAXCURRENT"));
            }
        }

        public char[] LinakOvercurrent
        {
            get
            {
                return Get("OVERCURRENT").ToCharArray();
            }
        }

        public uint FwMajorVersion
        {
            get
            {
                return Convert.ToUInt32(Get("FWMAJOR"));
            }
        }

        public uint FwMinorVersion
        {
            get
            {
                return Convert.ToUInt32(Get("FWMINOR"));
            }
        }

        public string FwVersionString
        {
            get
            {
                // Takes two requests, and pads the minor number to two digits: major 4 and minor 5
                // give "4.05".
                return FwMajorVersion + "." + FwMinorVersion.ToString("00");
            }
        }

        // Version of the firmware this software ships (C36-430_FW.HEX)
        public uint LatestFwMajor
        {
            get
            {
                return 4;
            }
        }

        public uint LatestFwMinor
        {
            get
            {
                return 30;
            }
        }

        public int HwVersion
        {
            get
            {
                return Convert.ToInt32(Get("HW"));
            }
        }

        public uint PinLength
        {
            get
            {
                return Convert.ToUInt32(Get("PINLEN"));
            }
            set
            {
                Configure("PINLEN", value);
            }
        }

        public uint NumberOfPins
        {
            get
            {
                return Convert.ToUInt32(Get("PINCOUNT"));
            }
            set
            {
                Configure("PINCOUNT", value);
            }
        }

        public ulong ReadPin(uint index)
        {
            // "PIN 3" reads slot 3, while WritePin sends "PIN 3 1234"; the board tells a read from
            // a write by the extra value.
            return Convert.ToUInt64(Request("PIN " + index));
        }

        public void WritePin(uint index, ulong pin)
        {
            Request("PIN " + index + " " + pin);
        }
    }
}
