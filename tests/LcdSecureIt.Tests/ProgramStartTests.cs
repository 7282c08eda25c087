/*
 * Starts the console tool and the service installer under mono through BoardRig.Start and checks
 * the lines they print. Each process is ended with Kill once the expected line has been read.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LcdSecureIt.Tests
{
    // Run with no stand-in board
    public class ProgramStartTests
    {
        /// <summary>
        /// Returns only the first line the tool prints and then ends the process, so the wait for a
        /// key never stalls the test.
        /// </summary>
        static string RunConsoleTool(string arguments)
        {
            Process tool = BoardRig.Start("mono", Path.Combine(BoardRig.Root, "LcdSecureItConsole", "bin", "Debug", "net48", "LcdSecureItConsole.exe") + " " + arguments);
            // The tool then waits for a key, which only a terminal can give
            string firstLine = tool.StandardOutput.ReadLine();
            tool.Kill();
            return firstLine;
        }

        [Fact]
        public void TheConsoleToolNeedsACommandAndTheBoard()
        {
            // An empty argument string makes the tool print its command list first.
            Assert.Equal("Valid commands:", RunConsoleTool(""));
            Assert.Equal("Control board not connected.  Please reconnect and try again.", RunConsoleTool("TRAYLOCK"));
        }

        [Fact]
        public void InstallUtilRunsTheServiceInstaller()
        {
            Process installer = BoardRig.Start("mono", "/usr/lib/mono/4.5/installutil.exe LcdSecureItService/bin/Debug/net48/LcdSecureItService.exe");
            try
            {
                // AfterInstall then shows Mono's EventLog error in a message box
                string line;
                // Reads lines until the installer reports OnAfterInstall; a null line means output
                // ended first and fails the test.
                do
                {
                    line = installer.StandardOutput.ReadLine();
                    Assert.NotNull(line);
                }
                while (line != "M: OnAfterInstall");
            }
            finally
            {
                // Kill sits in finally so the installer is ended even when an assertion fails.
                installer.Kill();
            }
        }
    }
}
