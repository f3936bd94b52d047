/*
 * Checks that setting LoginID on AppSettings immediately writes the value under the installer's
 * key in the current user's registry.
 */
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SetterWritesItsValueToThePerUserRegistry()
        {
            AppSettings settings = new AppSettings();

            settings.LoginID = "reader01";

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Installer.registryRoot))
            {
                Assert.Equal("reader01", key.GetValue(StringResources.ReadString(428)));
            }
        }
    }
}
