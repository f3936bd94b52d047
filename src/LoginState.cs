/*
 * Holds one account's login row: credentials, cafe fields and display-state strings. The checkbox,
 * image path, visibility, loading and verification setters call OnPropertyChanged; the rest are
 * auto-properties whose setters raise nothing.
 */
using System;
using System.Windows;

namespace App
{
    public class LoginState : ObservableObject
    {
        /// <summary>
        /// An account starts unchecked.
        /// </summary>
        private bool _IDCheckBox = false;
        public bool IDCheckBox { get { return _IDCheckBox; } set { _IDCheckBox = value; OnPropertyChanged("IDCheckBox"); } }
        private string _IDImage = "";
        public string IDImage { get { return _IDImage; } set { _IDImage = value; OnPropertyChanged("IDImage"); } }
        /// <summary>
        /// This pair starts opposite, one visible and one hidden, like the loading pair below;
        /// setting one never changes the other.
        /// </summary>
        private string _ImgVisible = "Visible";
        public string ImgVisible { get { return _ImgVisible; } set { _ImgVisible = value; OnPropertyChanged(nameof(ImgVisible)); } }
        private string _ImgVisible2 = "Hidden";
        public string ImgVisible2 { get { return _ImgVisible2; } set { _ImgVisible2 = value; OnPropertyChanged(nameof(ImgVisible2)); } }
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public Object Tag { get; set; }
        public string Name { get; set; } = "";
        public int Idx { get; set; } = 0;
        public string Pass { get; set; } = "";
        public string CafeID { get; set; } = string.Empty;
        public string CafeList1 { get; set; } = string.Empty;
        /// <summary>
        /// Unlike Tick in the other classes, this one starts empty rather than from the clock.
        /// </summary>
        public string Tick { get; set; } = string.Empty;
        private string _Verification = "All";
        public string Verification { get { return _Verification; } set { _Verification = value; OnPropertyChanged(nameof(Verification)); } }
        private string _LoadingVisible = "Visible";
        public string LoadingVisible { get { return _LoadingVisible; } set { _LoadingVisible = value; OnPropertyChanged(nameof(LoadingVisible)); } }
        private string _LoadingVisible2 = "Hidden";
        public string LoadingVisible2 { get { return _LoadingVisible2; } set { _LoadingVisible2 = value; OnPropertyChanged(nameof(LoadingVisible2)); } }
    }
}
