using System;
using Microsoft.Win32;

namespace App
{
    /// <summary>
    /// A flag kept under Installer.registryRoot in the per-user registry. A missing value reads as
    /// false.
    /// </summary>
    public static class SettingsStore
    {
        public static bool ReadBool(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Installer.registryRoot))
            {
                return Convert.ToBoolean(key?.GetValue(name) ?? false);
            }
        }

        public static void WriteBool(string name, bool value)
        {
            ShellRegistration.WriteUserSetting(Installer.registryRoot, name, value);
        }
    }
}
