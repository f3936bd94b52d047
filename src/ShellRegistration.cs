using Microsoft.Win32;

namespace App
{
    public static class ShellRegistration
    {
        /// <summary>
        /// Writes one value under HKEY_CURRENT_USER\root, creating the key when it is missing.
        /// </summary>
        public static void WriteUserSetting(string root, string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(root))
            {
                key.SetValue(name, value);
            }
        }
    }
}
