using System.Windows;

namespace App
{
    /// <summary>
    /// The main window: the login, sign-up, find-account and start (board) pages, one at a time.
    /// Sign-up opens in a second window over this one that shares its login model, so hiding that
    /// window returns to the login page.
    /// </summary>
    public partial class MainWindow3 : Window
    {
        public LoginViewModel LoginModel { get; set; }

        public SignUpViewModel SignUpModel { get; }

        public CafeBoardViewModel BoardModel { get; }

        public MainWindow3()
        {
            LoginModel = new LoginViewModel(this);
            SignUpModel = new SignUpViewModel(this);
            BoardModel = new CafeBoardViewModel();
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// May be called from the login thread, so it runs on the window's own.
        /// </summary>
        public void ShowPage(PageType page)
        {
            Dispatcher.Invoke(() =>
            {
                if (page != PageType.SignUp)
                {
                    Pages.SelectedIndex = (int)page;
                    return;
                }
                MainWindow3 signUpWindow = new MainWindow3 { Owner = this, LoginModel = LoginModel };
                signUpWindow.Pages.SelectedIndex = (int)PageType.SignUp;
                signUpWindow.Show();
            });
        }

        public void LayoutPanels()
        {
            BoardModel.UpdateLayoutSizes();
        }

        private void OnShowLoginPage(object sender, RoutedEventArgs e)
        {
            LoginModel.ShowLoginPage();
        }
    }
}
