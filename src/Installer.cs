using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Message boxes, the login thread, and where the settings live in the per-user registry.
    /// </summary>
    public static class Installer
    {
        public static Thread loginThread;

        public static bool answeredYes;

        public static string registryRoot = @"Software\App";

        /// <summary>
        /// The registry value name of the auto-login flag.
        /// </summary>
        public static string autoLoginValueName = "AutoLogin";

        public static void Write(string title, string message, object owner, MessageIcon icon)
        {
            MessageBox.Show(owner as IWin32Window, message, title, MessageBoxButtons.OK, ToBoxIcon(icon));
        }

        /// <summary>
        /// Asks yes or no; answeredYes holds whether the answer was yes.
        /// </summary>
        public static void AskYesNo(string title, string message, object owner, MessageIcon icon)
        {
            answeredYes = MessageBox.Show(owner as IWin32Window, message, title, MessageBoxButtons.YesNo, ToBoxIcon(icon)) == DialogResult.Yes;
        }

        /// <summary>
        /// A symmetric transform: applying it twice gives the text back.
        /// </summary>
        public static string EncryptString(string text)
        {
            return new string(text.Select(c => (char)(c ^ 0x1F)).ToArray());
        }

        private static MessageBoxIcon ToBoxIcon(MessageIcon icon)
        {
            return icon == MessageIcon.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
        }
    }
}
