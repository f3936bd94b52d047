using System;
using System.Windows;

namespace App
{
    public partial class WriteWindow : Window
    {
        public static WriteWindow GetInstance() => throw new NotImplementedException();
    }
}
