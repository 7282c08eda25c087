/*
 * Saves changed settings, loads them back and checks the values, including a serial number with a
 * space and an equals sign that comes back through the PIN database.
 */
using LcdSecureItService;
using Xunit;

namespace LcdSecureIt.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsLoadAgain()
        {
            LcdSecureItSettings settings = LcdSecureItSettings.Load();
            LcdSecureItSettings original = LcdSecureItSettings.Load();
            settings.DrawerClosedAction = LcdSecureItSettings.DrawerClosedActionEnum.SaveScr;
            settings.LockSeconds = 17;
            settings.FeatureInstalledLocking = false;
            settings.CabinetSerialNumber = "CAB 1=2";
            settings.Save();

            LcdSecureItSettings loaded = LcdSecureItSettings.Load();
            // Saving the copy loaded before the changes restores the stored settings before any
            // assert can fail.
            original.Save();

            Assert.Equal(LcdSecureItSettings.DrawerClosedActionEnum.SaveScr, loaded.DrawerClosedAction);
            Assert.Equal(17, loaded.LockSeconds);
            Assert.False(loaded.FeatureInstalledLocking);
            Assert.Equal("CAB 1=2", loaded.thePinDatabase.SerialNumber);
        }
    }
}
