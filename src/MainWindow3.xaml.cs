using System;
using System.Windows;

namespace App
{
    public partial class MainWindow3 : Window
    {
        public LoginViewModel LoginModel;

        public CafeBoardViewModel BoardModel;

        public void ShowPage(PageType page) => throw new NotImplementedException();

        public void LayoutPanels() => throw new NotImplementedException();
    }
}
