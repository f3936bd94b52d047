/*
 * Backs a login screen by exposing the user id, password, auto-login choice and version as
 * bindable properties that raise change notifications, plus lazily created commands for login,
 * sign-up and find-account. Login first checks that the id and password are not blank, then hands
 * the work to a new thread held on Installer. Every page change goes through the MainWindow3 given
 * to the constructor, so commands only work on an instance built with a window. The auto-login
 * choice is written to SettingsStore each time it is set.
 */
using System.Threading;

namespace App
{
    public partial class LoginViewModel : ObservableObject, INamed
    {
        public string StatusMessage;
        bool loginFlag;
        static string refreshTime;
        MainWindow3 ownerWindow;


        bool isInitialize;
        bool isLoadVisible;
        string userId;
        string password;
        /// <summary>
        /// Assigns the field without raising PropertyChanged, so bound controls are not told when
        /// it changes.
        /// </summary>
        public bool IsInitialize
        {
            get => isInitialize; set => isInitialize = value;
        }
        public bool IsLoadVisible
        {
            get
            {
                return isLoadVisible;
            }
            set
            {
                isLoadVisible = value;
                RaisePropertyChanged("IsLoadVisible");
            }
        }
        public string UserId
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
                RaisePropertyChanged("UserId");
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
                RaisePropertyChanged("Password");
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string Name {
            get
            {
                return "";
            }
        }

        MainWindow3 mainWindow;
        public void ShowLoginPage()
        {
            mainWindow.ShowPage(PageType.Login);
        }
        public void ShowSignUpPage()
        {
            mainWindow.ShowPage(PageType.SignUp);
        }
        public void ShowFindAccountPage()
        {
            mainWindow.ShowPage(PageType.FindAccount);
        }

        private System.Windows.Input.ICommand _UserLoginCommand;
        private System.Windows.Input.ICommand _SignUPCommand;
        private System.Windows.Input.ICommand _FindAccountCommand;

        /// <summary>
        /// Built on first read and then cached, so every binding gets the same command instance.
        /// </summary>
        public System.Windows.Input.ICommand UserLoginCommand
        {
            get
            {
                if (_UserLoginCommand == null)
                {
                    _UserLoginCommand = new RelayCommand(OnUserLogin);
                }

                return _UserLoginCommand;
            }
        }
        public System.Windows.Input.ICommand SignUPCommand
        {
            get
            {
                if (_SignUPCommand == null)
                {
                    _SignUPCommand = new RelayCommand(OnSignUp);
                }

                return _SignUPCommand;
            }
        }
        public System.Windows.Input.ICommand FindAccountCommand
        {
            get
            {
                if (_FindAccountCommand == null)
                {
                    _FindAccountCommand = new RelayCommand(OnFindAccount);
                }

                return _FindAccountCommand;
            }
        }

        private void OnUserLogin(object parameter) => StartLogin();

        private void OnSignUp(object parameter) => ShowSignUpPage();
        private void OnFindAccount(object parameter) => ShowFindAccountPage();

        public LoginViewModel(MainWindow3 window)
        {
            // Each flag comes from EmbeddedDataReader.ReadInt32, and any nonzero result counts as
            // true.
            loginFlag = EmbeddedDataReader.ReadInt32(5048) != 0;
            isInitialize = EmbeddedDataReader.ReadInt32(5052) != 0;

            // These go through the property setters, so the bindings receive change notifications
            // for the initial empty values.
            UserId = string.Empty;
            Password = string.Empty;

            this.Version = StringResources.ReadString(12988);

            mainWindow = window;
            // Because it goes through the setter, the value just read is written straight back to
            // SettingsStore.
            IsAutoLogin = SettingsStore.ReadBool(Installer.autoLoginValueName);
        }

        public Thread WorkerThread;
        Thread loginThread;

        private void StartLogin()
        {
            try
            {
                // The null-conditional Trim treats null, empty and whitespace-only input as
                // missing. For example, "  " trims to "", so a message is written and no thread
                // starts.
                if (string.IsNullOrEmpty(UserId?.Trim()))
                {
                    Installer.Write(null, "카페 아이디", null, MessageIcon.Output);
                    return;
                }
                if (string.IsNullOrEmpty(Password?.Trim()))
                {
                    Installer.Write(null, "카페 비밀번호", null, MessageIcon.Output);
                    return;
                }
                // The thread is stored on Installer, not on this instance. Start returns at once,
                // and ExecuteLogin runs off the calling thread.
                Installer.loginThread = new Thread(RunLogin);
                Installer.loginThread.SetApartmentState((ApartmentState)EmbeddedDataReader.ReadInt32(4968));
                // With a nonzero value the thread is a background thread and does not keep the
                // process running at exit.
                Installer.loginThread.IsBackground = EmbeddedDataReader.ReadInt32(4972) != 0;
                Installer.loginThread.Start();
            }
            catch
            {
            }
        }

        private void RunLogin()
        {
            ExecuteLogin();
        }


        bool isAutoLogin;
        public bool IsAutoLogin
        {
            get
            {
                return isAutoLogin;
            }
            // The choice is saved on every assignment, even when the value has not changed.
            set
            {
                isAutoLogin = value;
                SettingsStore.WriteBool(Installer.autoLoginValueName, isAutoLogin);
                RaisePropertyChanged("IsAutoLogin");
            }
        }


        string version;
        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
                RaisePropertyChanged("Version");
            }
        }

        private void OnVersionChecked()
        {
            // The panels are laid out before the Start page is shown, in both the success path and
            // the failure path.
            mainWindow.LayoutPanels();
            mainWindow.ShowPage(PageType.Start);
        }

        private void OnVersionCheckFailed()
        {
            mainWindow.LayoutPanels();
            // Even after the failure message, the flow still goes on to the Start page.
            IsLoadVisible = EmbeddedDataReader.ReadInt32(5040) != 0;
            Installer.Write("", "카페 버전확인 실패!! 이전 기록으로 바로 이동합니다.", null, MessageIcon.Output);
            mainWindow.ShowPage(PageType.Start);
        }
    }
}
