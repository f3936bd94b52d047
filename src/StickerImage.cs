/*
 * Describes one sticker as a bindable object: its background and hover background, image width and
 * height, sequence, original URL, type and sticker code, all kept as strings that start empty
 * rather than null. Each of these setters stores the value and then calls OnPropertyChanged with a
 * property name read from the string resources. The load command is supplied from outside through
 * its setter, and nothing in the class creates it.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace App
{
    public  class StickerImage : ObservableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The attribute hides this field from the debugger's variable views; it stays null until a
        /// caller assigns MainStickyLoadCommand.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand mainStickyLoadCommand;

        /// <summary>
        /// The text fields start as empty strings, so a binding reads an empty string, not null,
        /// before any data arrives.
        /// </summary>
        private string backGround = string.Empty;

        private string overBackGround = string.Empty;

        private string imageWidthText = string.Empty;

        private string imageHeightText = string.Empty;

        private string seqText = string.Empty;

        private string originalUrlText = string.Empty;

        private string typeText = string.Empty;

        private string stickerCodeText = string.Empty;

        public StickerImage()
        {
        }

        /// <summary>
        /// Setting the command raises no change notification, so a view that already bound to it
        /// keeps the earlier command.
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

        /// <summary>
        /// Width and height are kept as text, so no numeric parsing or range check happens here.
        /// </summary>
        public string imageWidth
        {
            get
            {
                return this.imageWidthText;
            }
            set
            {
                this.imageWidthText = value;
                OnPropertyChanged(StringResources.ReadString(9385));
            }
        }

        public string imageHeight
        {
            get
            {
                return this.imageHeightText;
            }
            set
            {
                this.imageHeightText = value;
                OnPropertyChanged(StringResources.ReadString(9406));
            }
        }

        public string seq
        {
            get
            {
                return this.seqText;
            }
            set
            {
                this.seqText = value;
                OnPropertyChanged(StringResources.ReadString(9355));
            }
        }

        /// <summary>
        /// Stored as given, with no check on its format.
        /// </summary>
        public string originalUrl
        {
            get
            {
                return this.originalUrlText;
            }
            set
            {
                this.originalUrlText = value;
                OnPropertyChanged(StringResources.ReadString(9323));
            }
        }

        public string type
        {
            get
            {
                return this.typeText;
            }
            set
            {
                this.typeText = value;
                OnPropertyChanged(StringResources.ReadString(9346));
            }
        }

        public string stickerCode
        {
            get
            {
                return this.stickerCodeText;
            }
            set
            {
                this.stickerCodeText = value;
                OnPropertyChanged(StringResources.ReadString(9362));
            }
        }
    }
}
