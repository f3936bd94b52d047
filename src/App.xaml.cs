using System.Windows;

namespace App
{
    public partial class MainApp : Application
    {
    }
}
