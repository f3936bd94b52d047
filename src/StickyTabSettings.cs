using System.ComponentModel;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// Bindable settings for one sticker tab: backgrounds, pack code, domain and tab names. Every
    /// string field starts empty, not null, so an unset tab yields empty text.
    /// </summary>
    public class StickyTabSettings : ObservableObject, INotifyPropertyChanged
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand stickyLoadCommand;

        private string backGround = string.Empty;

        private string overBackGround = string.Empty;

        private string packCode = string.Empty;

        private string domain = string.Empty;

        private string tabOnName = string.Empty;

        private string tabOffName = string.Empty;

        private string previewName = string.Empty;

        public StickyTabSettings()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is a plain setter with no change notification. Assign the command before the tab is
        /// bound, or the view keeps the earlier value.
        /// </summary>
        public ICommand StickyLoadCommand
        {
            get
            {
                return stickyLoadCommand;
            }
            set
            {
                stickyLoadCommand = value;
            }
        }

        public string BackGround
        {
            get
            {
                return backGround;
            }
            set
            {
                backGround = value;
                // Each setter stores the value before raising its notification, so handlers read
                // the new value. The name passed must match the bound property or the view does
                // not refresh.
                OnPropertyChanged(StringResources.ReadString(36507));
            }
        }

        public string OverBackGround
        {
            get
            {
                return overBackGround;
            }
            set
            {
                overBackGround = value;
                OnPropertyChanged(StringResources.ReadString(36507));
            }
        }

        public string packCode
        {
            get
            {
                return this.packCode;
            }
            set
            {
                this.packCode = value;
                OnPropertyChanged(StringResources.ReadString(9176));
            }
        }

        public string domain
        {
            get
            {
                return this.domain;
            }
            set
            {
                this.domain = value;
                OnPropertyChanged(StringResources.ReadString(9582));
            }
        }

        public string tabOnName
        {
            get
            {
                return this.tabOnName;
            }
            set
            {
                this.tabOnName = value;
                OnPropertyChanged(StringResources.ReadString(9598));
            }
        }

        public string tabOffName
        {
            get
            {
                return this.tabOffName;
            }
            set
            {
                this.tabOffName = value;
                OnPropertyChanged(StringResources.ReadString(9617));
            }
        }

        public string previewName
        {
            get
            {
                return this.previewName;
            }
            set
            {
                this.previewName = value;
                OnPropertyChanged(StringResources.ReadString(9638));
            }
        }
    }
}
