/*
 * Exercises PinDatabase on small files written to temporary paths: the header signature and length
 * lines, skipped comments, filtering by length, duplicates and sort order, creation of a missing
 * file, the fallback when the network library is absent, the write and read round trip, and Add,
 * Remove and a change of length.
 */
using System.IO;
using LcdSecureItService;
using Xunit;

namespace LcdSecureIt.Tests
{
    public class PinDatabaseTests
    {
        static string WriteFile(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void GetLocalPinsKeepsOnlyNewPinsOfTheFileLength()
        {
            // Traced: the length is 4 and the comment is skipped; "123" and "12345" have the wrong
            // length, the second "5678" is a duplicate, and the kept PINs come out sorted as 1234
            // and 5678.
            PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "#Length of PIN in digits", "4", "#comment", "5678", "123", "1234", "5678", "12345"));

            Assert.Equal(new[] { "1234", "5678" }, pinDatabase.Pins);
            Assert.Equal(2, pinDatabase.NumberOfPins);
            Assert.Equal(4, pinDatabase.LengthOfPin);
        }

        [Fact]
        public void GetLocalPinsRefusesAFileWithoutSignatureOrLength()
        {
            // A valid database is loaded first so the test can show that failed reloads leave Pins
            // unchanged. This file has no '#' line, so the comment is optional.
            PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "4", "1234"));

            // These three files lack the signature, have the signature off the first line, and
            // have a non-numeric length.
            Assert.False(pinDatabase.GetLocalPins(WriteFile("4", "1234")));
            Assert.False(pinDatabase.GetLocalPins(WriteFile("", "[LcdSecureIt PIN Database]", "4", "1234")));
            Assert.False(pinDatabase.GetLocalPins(WriteFile("[LcdSecureIt PIN Database]", "four", "1234")));
            Assert.Equal(new[] { "1234" }, pinDatabase.Pins);
        }

        [Fact]
        public void ANewDatabaseFileHoldsNoPin()
        {
            string file = Path.GetTempFileName();
            // Deleting the file leaves a path that does not exist, so the constructor has to
            // create the file with its signature.
            File.Delete(file);

            PinDatabase pinDatabase = new PinDatabase(file);

            Assert.Empty(pinDatabase.Pins);
            Assert.StartsWith("[LcdSecureIt PIN Database]", File.ReadAllText(file));
        }

        [Fact]
        public void GetRemotePinsWithoutTheNetworkDllsKeepsTheLocalPins()
        {
            string dllPath = PinDatabase.CartInterfaceDllPath;
            // CartInterfaceDllPath is static, so it is restored in finally to keep other tests
            // unaffected.
            PinDatabase.CartInterfaceDllPath = Path.GetTempFileName() + ".missing.dll";
            try
            {
                PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "4", "1234"));

                pinDatabase.GetRemotePins();

                // A status of -1 records the failed remote fetch, and the local PINs stay.
                Assert.Equal(-1, pinDatabase.RemoteStatus);
                Assert.Equal(new[] { "1234" }, pinDatabase.Pins);
            }
            finally
            {
                PinDatabase.CartInterfaceDllPath = dllPath;
            }
        }

        [Fact]
        public void WrittenFileReadsBack()
        {
            // The PINs in the file are out of order, so the read-back also shows that writing
            // sorts them.
            PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "6", "654321", "123456"));
            string file = Path.GetTempFileName();

            PinDatabase.WritePinDatabaseToFile(file, ref pinDatabase);
            PinDatabase readBack = new PinDatabase(file);

            Assert.Equal(new[] { "123456", "654321" }, readBack.Pins);
            Assert.Equal(6, readBack.LengthOfPin);
        }

        [Fact]
        public void AddRemoveAndContainsKeepTheListSorted()
        {
            PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "4", "5000"));

            pinDatabase.Add("9000");
            pinDatabase.Add("1000");
            pinDatabase.Add("3000");
            Assert.Equal(new[] { "1000", "3000", "5000", "9000" }, pinDatabase.Pins);
            Assert.True(pinDatabase.Contains("3000"));

            // Remove takes an index: removing 1 drops "3000" from 1000,3000,5000,9000, and then
            // removing 0 drops "1000".
            pinDatabase.Remove(1);
            pinDatabase.Remove(0);
            Assert.Equal(new[] { "5000", "9000" }, pinDatabase.Pins);
            Assert.Equal(2, pinDatabase.NumberOfPins);
            Assert.False(pinDatabase.Contains("3000"));
        }

        [Fact]
        public void ANewPinLengthDropsPinsOfAnotherLength()
        {
            PinDatabase pinDatabase = new PinDatabase(WriteFile("[LcdSecureIt PIN Database]", "4", "1234", "5678"));
            // Add accepts a six-digit PIN even though the database length is 4.
            pinDatabase.Add("123456");

            // Setting the length to 6 drops 1234 and 5678 and keeps 123456.
            pinDatabase.LengthOfPin = 6;

            Assert.Equal(new[] { "123456" }, pinDatabase.Pins);
            Assert.Equal(1, pinDatabase.NumberOfPins);
        }
    }
}
