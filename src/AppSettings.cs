using System;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// Each persisted setter writes to the per-user store on every assignment, even when the value
    /// is unchanged, since there is no equality check.
    /// </summary>
    public class AppSettings : ObservableObject
    {
        public string Guid
        {
            get
            {
                return this.GuidText;
            }
            set
            {
                // Assigning GuidText directly skips this write, so only this setter persists the
                // value. Unlike LoginIDSaveFlag, it raises no change notification.
                this.GuidText = value;
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36047), StaticHolder122.Wrap(this));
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
                // The same resource string serves as both the store key and the name passed to
                // listeners. If the write throws, the field is already updated but no notification
                // goes out.
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(276), Sentinel032.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36056), SingletonHolder1002.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(326), StaticHolder116.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(36075), StaticHolder015.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(307), SingletonHolder0172.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(362), Sentinel062.Wrap(this));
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
                // This setter writes nothing to the store, so the value lasts only as long as this
                // instance.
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(428), StaticHolder012.Wrap(this));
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
                ShellRegistration.WriteUserSetting(Installer.registryRoot, StringResources.ReadString(443), Installer.DecryptString(Sentinel006.Wrap(this)));
            }
        }
        public AppSettings()
        {
            // Fields are assigned directly rather than through the setters, so construction writes
            // nothing to the store. Defaults come from embedded data, where nonzero means true.
            this.autoStart = (EmbeddedDataReader.ReadInt32(9016) != 0);
            this.auto3DayAlarm = (EmbeddedDataReader.ReadInt32(9020) != 0);
            this.autoLogin = (EmbeddedDataReader.ReadInt32(9024) != 0);
            // Starts empty rather than null, so readers need no null check.
            this.loginId = "";
            this.loginPassword = "";
        }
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
