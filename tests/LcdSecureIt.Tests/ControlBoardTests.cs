/*
 * Checks ControlBoard against the board process started by the shared BoardRig fixture: the PIN
 * table, the tray lock, behaviour when the board disappears, and the console tool's traylock
 * command. Every test in the "board" collection uses the same rig, one test at a time.
 */
using LcdSecureItService;
using Xunit;

namespace LcdSecureIt.Tests
{
    [Collection("board")]
    public class ControlBoardTests
    {
        BoardRig m_Rig;

        public ControlBoardTests(BoardRig rig)
        {
            m_Rig = rig;
        }

        [Fact]
        public void PinsWrittenToTheBoardReadBack()
        {
            ControlBoard board = new ControlBoard();
            // Connect returns true here because the rig has already started the board.
            Assert.True(board.Connect());

            board.PinLength = 6;
            board.NumberOfPins = 2;
            board.WritePin(0, 123456);
            board.WritePin(1, 654321);

            Assert.Equal(6u, board.PinLength);
            Assert.Equal(2u, board.NumberOfPins);
            // Reading back the second slot checks that the index addresses the slot that was
            // written.
            Assert.Equal(654321ul, board.ReadPin(1));
            board.Disconnect();
        }

        [Fact]
        public void TheTrayLocksAndUnlocks()
        {
            ControlBoard board = new ControlBoard();
            board.Connect();

            board.TrayLock(1);
            Assert.True(board.IsTrayLocked());
            board.TrayUnLock();
            Assert.False(board.IsTrayLocked());
            board.Disconnect();
        }

        [Fact]
        public void ARequestWithoutTheBoardThrows()
        {
            ControlBoard board = new ControlBoard();
            // Before Connect, any request throws.
            Assert.Throws<DeviceNotConnectedException>(() => board.IsDrawerOpen());

            board.Connect();
            // After the board stops, a request must throw, mark the board disconnected and make a
            // reconnect fail.
            m_Rig.StopBoard();
            try
            {
                Assert.Throws<DeviceNotConnectedException>(() => board.IsDrawerOpen());
                Assert.False(board.IsConnected);
                Assert.False(board.Connect());
            }
            finally
            {
                // Restarted in finally so that later tests in the collection still have a board.
                m_Rig.StartBoard();
            }
        }

        [Fact]
        public void TheConsoleToolLocksTheTray()
        {
            ControlBoard board = new ControlBoard();
            board.Connect();
            // Unlocking first means the board's lock value can only become 1 through the tool.
            board.TrayUnLock();
            board.Disconnect();

            System.Diagnostics.Process tool = BoardRig.Start("mono", System.IO.Path.Combine(BoardRig.Root, "LcdSecureItConsole", "bin", "Debug", "net48", "LcdSecureItConsole.exe") + " traylock");
            try
            {
                // The tool then waits for a key, which only a terminal can give
                BoardRig.WaitFor(() => BoardRig.State("lock") == "1", "the console tool to lock the tray");
            }
            finally
            {
                // The tool keeps running while it waits for a key, so it is killed.
                tool.Kill();
            }
        }
    }
}
