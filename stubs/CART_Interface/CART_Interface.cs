// Stand-in for the network PIN system's client DLL, outside code these machines lack, written
// from PinDatabase's calls alone. It serves the PIN list of a cabinet serial number from the
// plain file /tmp/lcdsecureit-network-pins/<serial number>.txt, one PIN a line, and remembers
// the status last set (the numbers of PinDatabase.PinDatabaseStatus). A serial number with no
// file answers the status -1, an error.
using System.IO;
using System.Linq;

namespace CART_Interface
{
    public class CartInterface
    {
        const string PinFolder = "/tmp/lcdsecureit-network-pins";

        int m_Status;

        public CartInterface(int remotingPort)
        {
        }

        string PinFile(string serialNumber)
        {
            return Path.Combine(PinFolder, serialNumber + ".txt");
        }

        // Each call names the serial number again
        public void ifcSetSN(string serialNumber)
        {
        }

        public int ifcGetStatus(string serialNumber)
        {
            return File.Exists(PinFile(serialNumber)) ? m_Status : -1;
        }

        public int ifcGetPinsStringArray(string serialNumber, ref string[] pins)
        {
            pins = File.ReadAllLines(PinFile(serialNumber)).Where(line => line.Trim() != "").ToArray();
            return pins.Length;
        }

        public int ifcSetStatus(string serialNumber, int status)
        {
            m_Status = status;
            return 0;
        }
    }
}
