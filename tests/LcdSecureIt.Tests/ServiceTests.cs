/*
 * Checks that the service carries settings to the board. Saved settings show up in the board's
 * state, a stopped board comes back as an error and is reconnected after a restart, and network
 * PIN files reach both the board and the PIN database. All tests share the ServiceRig of the
 * "service" collection, whose tests xUnit runs one at a time, so board stops and network mode are
 * undone in finally blocks.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using LcdSecureItService;
using Xunit;

namespace LcdSecureIt.Tests
{
    [Collection("service")]
    public class ServiceTests
    {
        ServiceRig m_Rig;

        public ServiceTests(ServiceRig rig)
        {
            m_Rig = rig;
        }

        [Fact]
        public void ASettingSavedThroughTheServiceReachesTheBoard()
        {
            LcdSecureItSettings settings = m_Rig.Settings;
            settings.UpSpeed = 42;
            settings.RetractEnabled = true;
            settings.RetractMinutes = 2;
            settings.RetractSeconds = 5;
            settings.Save();

            Assert.Equal("42", BoardRig.State("upspeed"));
            // Retraction time reaches the board in seconds: 2 minutes and 5 seconds give 2 * 60 +
            // 5 = 125.
            Assert.Equal("125", BoardRig.State("retracttime"));
        }

        [Fact]
        public void ABoardThatIsGoneIsReportedAndReconnected()
        {
            m_Rig.StopBoard();
            try
            {
                // With the board stopped, the call fails as a SerializationException whose message
                // names DeviceNotConnectedException, and the settings' board then reports itself
                // not connected.
                SerializationException error = Assert.Throws<SerializationException>(() => m_Rig.Settings.theControlBoard.IsDrawerOpen());
                Assert.Contains("DeviceNotConnectedException", error.Message);
                Assert.False(m_Rig.Settings.theControlBoard.IsConnected);
            }
            finally
            {
                m_Rig.StartBoard();
            }
            BoardRig.WaitFor(() => m_Rig.Settings.theControlBoard.IsConnected, "the service to reconnect the board");
        }

        [Fact]
        public void NetworkManagedPinsReachTheBoard()
        {
            // PINs the service has not seen before
            long first = 1000 + System.Environment.TickCount % 8000;
            Directory.CreateDirectory("/tmp/lcdsecureit-network-pins");
            // The file lists the larger PIN first, yet both checks below expect ascending order; a
            // tick count of 123456 gives first = 1000 + 3456 = 4456 and a file of 4457, 4456.
            File.WriteAllLines("/tmp/lcdsecureit-network-pins/CAB-7.txt", new[] { (first + 1).ToString(), first.ToString() });
            LcdSecureItSettings settings = m_Rig.Settings;
            settings.CabinetSerialNumber = "CAB-7";
            settings.IsNetworkManaged = true;
            settings.Save();
            try
            {
                // The service sets the PIN count before it writes the PINs
                BoardRig.WaitFor(() => BoardRig.State("pincount") == "2" && BoardRig.BoardPins().All(pin => pin != 0), "the network PINs on the board");
                Assert.Equal(new[] { first, first + 1 }, BoardRig.BoardPins());
                Assert.Equal(new[] { first.ToString(), (first + 1).ToString() }, settings.thePinDatabase.Pins);
            }
            finally
            {
                settings.IsNetworkManaged = false;
                settings.Save();
            }
        }
    }
}
