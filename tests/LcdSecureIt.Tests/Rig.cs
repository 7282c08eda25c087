/*
 * Provides xUnit collection fixtures that run the external processes the tests need. BoardRig
 * starts stubs/start-board and waits for the device link and the state file, reads and edits that
 * state file with regular expressions, and sets drawer inputs. ServiceRig also starts the service
 * under mono-service and waits until the remoting port answers and the board is connected. Each
 * collection gets one rig, disposed after its last test. Parallel runs are disabled because every
 * rig uses the same /tmp paths and the same device link.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LcdSecureItService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LcdSecureIt.Tests
{
    /// <summary>
    /// The stand-in control board (stubs/start-board) and, for ServiceRig, the service started
    /// as the README starts it.
    /// </summary>
    public class BoardRig : IDisposable
    {
        /// <summary>
        /// Example: from /repo/tests/LcdSecureIt.Tests/bin/Debug/net48/, FindRoot climbs folder by
        /// folder until it finds the one holding LcdSecureIt.slnx.
        /// </summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public const string BoardFolder = "/tmp/lcdsecureit-board";
        const string BoardLink = "/dev/ttyACM0";

        Process m_Board;

        public BoardRig()
        {
            // Deleting the folder removes state left by an earlier run, so the board starts fresh.
            if (Directory.Exists(BoardFolder))
            {
                Directory.Delete(BoardFolder, true);
            }
            StartBoard();
        }

        static string FindRoot(string folder)
        {
            // TrimEnd matters because GetDirectoryName of a path ending in '/' returns the same
            // folder.
            return File.Exists(Path.Combine(folder, "LcdSecureIt.slnx")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        public static Process Start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.WorkingDirectory = Root;
            info.RedirectStandardOutput = true;
            info.RedirectStandardInput = true;
            // Every process started here gets MONO_IOMAP=all and preloads stubs/libserialshim.so.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Root, "stubs", "libserialshim.so");
            return Process.Start(info);
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The limit is 40 seconds. DoEvents pumps messages so that Forms timers keep
                // ticking while the test waits.
                Assert.True(watch.Elapsed.TotalSeconds < 40, "Timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public void StartBoard()
        {
            m_Board = Start(Path.Combine(Root, "stubs", "start-board"), "");
            // Both the device link and the state file must exist before the board counts as ready.
            WaitFor(() => File.Exists(BoardLink) && File.Exists(StatePath), "the stand-in board");
        }

        public void StopBoard()
        {
            // kill sends the default termination signal. The rig then waits for the process to
            // exit and for the link to disappear.
            Process.Start("kill", m_Board.Id.ToString()).WaitForExit();
            m_Board.WaitForExit();
            WaitFor(() => !File.Exists(BoardLink), "the stand-in board to stop");
        }

        static string StatePath
        {
            get
            {
                return Path.Combine(BoardFolder, "state.json");
            }
        }

        // A value of the stand-in board's state
        public static string State(string name)
        {
            // Example: both "lock": "1" and "lock": 1 give "1"; the optional quote is skipped and
            // the value ends at a comma, a brace or a quote.
            return Regex.Match(File.ReadAllText(StatePath), "\"" + name + "\": \"?([^,}\"]*)").Groups[1].Value;
        }

        // The PINs in the stand-in board's table, up to its PIN count
        public static long[] BoardPins()
        {
            string pins = Regex.Match(File.ReadAllText(StatePath), "\"pins\": \\[([^\\]]*)\\]").Groups[1].Value;
            // Example: "pins": [123456, 654321, 0] with a pincount of 2 gives {123456, 654321}.
            return pins.Split(',').Select(long.Parse).Take(int.Parse(State("pincount"))).ToArray();
        }

        // Changes a value of the idle board's state, as a person editing state.json would
        public static void SetState(string name, string value)
        {
            // Group 1 keeps the key while the value up to the next comma or brace is replaced. The
            // value is inserted as given, so string values need their own quotes.
            File.WriteAllText(StatePath, Regex.Replace(File.ReadAllText(StatePath), "(\"" + name + "\": )[^,}]*", "${1}" + value));
        }

        public static void SetDrawer(bool open)
        {
            // The whole inputs file is rewritten, and user is always reset to 0.
            File.WriteAllText(Path.Combine(BoardFolder, "inputs.txt"), "drawer=" + (open ? 1 : 0) + "\nuser=0\n");
        }

        public virtual void Dispose()
        {
            StopBoard();
        }
    }

    public class ServiceRig : BoardRig
    {
        const string LockFile = "/tmp/LcdSecureItService.exe.lock";

        public ServiceRig()
        {
            if (ChannelServices.GetChannel("tcp") == null)
            {
                ChannelServices.RegisterChannel(new TcpChannel(), false);
            }
            // mono-service sends the service to the background
            Start("mono-service", Path.Combine(Root, "LcdSecureItService", "bin", "Debug", "net48", "LcdSecureItService.exe")).WaitForExit();
            // mono-service returns once the service is in the background, so readiness is judged
            // by the port.
            WaitFor(PortOpen, "the service");
            // The port can open before the board is connected, because a later timer tick may be
            // the one that connects it.
            WaitFor(() => Settings.theControlBoard.IsConnected, "the service to connect the board");
        }

        static bool PortOpen()
        {
            try
            {
                // A connection that opens and then closes is enough to prove the port is open.
                new TcpClient("localhost", LcdSecureItService.LcdSecureItService.RemotingPort).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        // The service's settings, reached as the tray program reaches them
        public LcdSecureItSettings Settings
        {
            get
            {
                // Each get builds a new proxy on the fixed port 8091, not on the tray's configured
                // NetworkPort.
                return (LcdSecureItSettings)Activator.GetObject(typeof(LcdSecureItSettings), "tcp://localhost:8091/" + LcdSecureItService.LcdSecureItService.SettingsUri);
            }
        }

        public override void Dispose()
        {
            // The lock file holds the service's process id. The rig waits for its /proc entry to
            // vanish before stopping the board.
            string pid = File.ReadAllText(LockFile).Trim();
            Process.Start("kill", pid).WaitForExit();
            WaitFor(() => !Directory.Exists("/proc/" + pid), "the service to stop");
            base.Dispose();
        }
    }

    /// <summary>
    /// Tests marked [Collection("board")] share one BoardRig.
    /// </summary>
    [CollectionDefinition("board")]
    public class BoardCollection : ICollectionFixture<BoardRig>
    {
    }

    /// <summary>
    /// Tests marked [Collection("service")] share one ServiceRig, which also runs the board.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceRig>
    {
    }
}
