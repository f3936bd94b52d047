/*
 * Holds the user's preference and login values and writes each change to a per-user registry store
 * under Installer.registryRoot. Most setters first update the backing field. They then pass the
 * new value, read back through the property's getter, to ShellRegistration.WriteUserSetting under
 * a key name taken from StringResources. The constructor seeds three flags from embedded integers
 * compared with zero. It assigns the fields directly, so nothing is written to the registry while
 * it runs.
 */
using System;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace App
{
    public class AppSettings : ObservableObject
    {
        /// <summary>
        /// Setting this writes the value to the registry, while reading it returns GuidText without
        /// touching the registry.
        /// </summary>
        public string Guid
        {
            get
            {
                return this.GuidText;
            }
            set
            {
                this.GuidText = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36047), this.Guid);
            }
        }
        public bool LoginIDSaveFlag
        {
            get
            {
                return this.loginIdSaveFlag;
            }
            set
            {
                this.loginIdSaveFlag = value;
                // The same resource string is used both as the registry key name and as the
                // property name sent in the change notification below.
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(276), this.LoginIDSaveFlag);
                // Only this setter raises a property change notification, so listeners bound to
                // the other properties are not told when they change.
                this.RaisePropertyChanged(StringResources.ReadString(276));
            }
        }
        public bool AutoStart
        {
            get
            {
                return this.autoStart;
            }
            set
            {
                this.autoStart = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36056), this.AutoStart);
            }
        }
        public bool Auto3DayAlarm
        {
            get
            {
                return this.auto3DayAlarm;
            }
            set
            {
                this.auto3DayAlarm = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(326), this.Auto3DayAlarm);
            }
        }
        public bool AutoOrgnExpandAll
        {
            get
            {
                return this.autoOrgnExpandAll;
            }
            set
            {
                this.autoOrgnExpandAll = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36075), this.AutoOrgnExpandAll);
            }
        }
        public bool AutoLogin
        {
            get
            {
                return this.autoLogin;
            }
            set
            {
                this.autoLogin = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(307), this.AutoLogin);
            }
        }
        public string ReadAlarmDate
        {
            get
            {
                return this.readAlarmDate;
            }
            set
            {
                this.readAlarmDate = value;
                // The value is stored exactly as given, with no parsing or format check, so the
                // registry holds whatever text the caller supplied.
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(362), this.ReadAlarmDate);
            }
        }
        public string FileReceivePath
        {
            get
            {
                return this.fileReceivePath;
            }
            set
            {
                // Unlike the other setters, this one only stores the field, so nothing is written
                // to the registry and no notification is raised.
                this.fileReceivePath = value;
            }
        }
        public string LoginID
        {
            get
            {
                return this.loginId;
            }
            set
            {
                this.loginId = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(428), this.LoginID);
            }
        }
        public string LoginPassword
        {
            get
            {
                return this.loginPassword;
            }
            set
            {
                this.loginPassword = value;
                // The registry receives the output of Installer.EncryptString, while the field and
                // getter keep the value as it was assigned.
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(443), Installer.EncryptString(this.LoginPassword));
            }
        }
        public AppSettings()
        {
            // Any nonzero embedded integer becomes true, so 0 gives false and 1 or -1 gives true.
            // The fields are set rather than the properties, so these defaults reach no registry
            // key.
            this.autoStart = (EmbeddedDataReader.ReadInt32(9016) != 0);
            this.auto3DayAlarm = (EmbeddedDataReader.ReadInt32(9020) != 0);
            this.autoLogin = (EmbeddedDataReader.ReadInt32(9024) != 0);
            // Login ID and password start empty rather than null, but GuidText, readAlarmDate and
            // fileReceivePath stay null until they are assigned.
            this.loginId = "";
            this.loginPassword = "";
        }
        /// <summary>
        /// This is a public field behind the Guid property, and code that writes it directly skips
        /// the registry update done in that setter.
        /// </summary>
        public string GuidText;
        private bool loginIdSaveFlag;
        private bool autoStart;
        private bool auto3DayAlarm;
        private bool autoOrgnExpandAll;
        private bool autoLogin;
        private string readAlarmDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fileReceivePath;
        private string loginId;
        private string loginPassword;
    }
}
