using System.ComponentModel;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// Bindable data for one sticker in the picker. All string fields start empty, so an unset
    /// sticker yields empty text rather than null.
    /// </summary>
    public  class StickerImage : ObservableObject, INotifyPropertyChanged
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand mainStickyLoadCommand;

        private string backGround = string.Empty;

        private string overBackGround = string.Empty;

        /// <summary>
        /// Width and height are kept as text. Nothing here parses or range-checks them.
        /// </summary>
        private string imageWidth = string.Empty;

        private string imageHeight = string.Empty;

        private string seq = string.Empty;

        private string originalUrl = string.Empty;

        private string type = string.Empty;

        private string stickerCode = string.Empty;

        public StickerImage()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// There is no change notification here. Set the command before the sticker is bound, or
        /// the view keeps the earlier one.
        /// </summary>
        public ICommand MainStickyLoadCommand
        {
            get
            {
                return mainStickyLoadCommand;
            }
            set
            {
                mainStickyLoadCommand = value;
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
                // The value is stored before the notification, so listeners see it. The name
                // passed must match the bound property's name, or bindings to it do not refresh.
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
                OnPropertyChanged(StringResources.ReadString(36528));
            }
        }

        public string imageWidth
        {
            get
            {
                return this.imageWidth;
            }
            set
            {
                this.imageWidth = value;
                OnPropertyChanged(StringResources.ReadString(9385));
            }
        }

        public string imageHeight
        {
            get
            {
                return this.imageHeight;
            }
            set
            {
                this.imageHeight = value;
                OnPropertyChanged(StringResources.ReadString(9406));
            }
        }

        public string seq
        {
            get
            {
                return this.seq;
            }
            set
            {
                this.seq = value;
                OnPropertyChanged(StringResources.ReadString(9355));
            }
        }

        public string originalUrl
        {
            get
            {
                return this.originalUrl;
            }
            set
            {
                this.originalUrl = value;
                OnPropertyChanged(StringResources.ReadString(9323));
            }
        }

        public string type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                OnPropertyChanged(StringResources.ReadString(9346));
            }
        }

        public string stickerCode
        {
            get
            {
                return this.stickerCode;
            }
            set
            {
                this.stickerCode = value;
                OnPropertyChanged(StringResources.ReadString(9362));
            }
        }
    }
}
