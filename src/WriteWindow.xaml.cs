using System.Windows;

namespace App
{
    /// <summary>
    /// The comment-writing window. One is open at a time; its sticker panel belongs to the board of
    /// the main window.
    /// </summary>
    public partial class WriteWindow : Window
    {
        private static WriteWindow instance;

        public WriteWindow()
        {
            InitializeComponent();
        }

        public static WriteWindow GetInstance()
        {
            if (instance == null)
            {
                instance = new WriteWindow();
                instance.DataContext = new StickyPanelViewModel(((MainWindow3)Application.Current.MainWindow).BoardModel);
                instance.Closed += (sender, e) => instance = null;
            }
            return instance;
        }
    }
}
