/*
 * Describes one sticker tab as a bindable object: its pack code, domain, tabOnName, tabOffName and
 * previewName text, background strings, a load command and the list of stickers it shows. The text
 * properties start empty, and their setters call OnPropertyChanged with a name read from the
 * string resources. StickyLoadCommand and StickerCommentInfoList are plain properties that raise
 * nothing when replaced, so they need values before a view binds to them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace App
{
    public class StickyTabSettings : ObservableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The attribute hides this field from the debugger's variable views; it stays null until a
        /// caller assigns StickyLoadCommand.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand stickyLoadCommand;

        /// <summary>
        /// The text fields start as empty strings, so bindings read an empty string, not null,
        /// until values are assigned.
        /// </summary>
        private string backGround = string.Empty;

        private string overBackGround = string.Empty;

        private string packCodeText = string.Empty;

        private string domainText = string.Empty;

        private string tabOnNameText = string.Empty;

        private string tabOffNameText = string.Empty;

        private string previewNameText = string.Empty;

        public StickyTabSettings()
        {
        }

        /// <summary>
        /// Supplied from outside; replacing it raises no change notification, so a view that
        /// already bound to it keeps the old command.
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

        /// <summary>
        /// The stickers of the open tab. The panel hands every tab the same collection.
        /// </summary>
        public ObservableCollection<StickerImage> StickerCommentInfoList { get; set; }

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
                OnPropertyChanged(StringResources.ReadString(36507));
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks it against the stickers in StickerCommentInfoList.
        /// </summary>
        public string packCode
        {
            get
            {
                return this.packCodeText;
            }
            set
            {
                this.packCodeText = value;
                OnPropertyChanged(StringResources.ReadString(9176));
            }
        }

        /// <summary>
        /// Stored as given, with no format check; the setter notifies like the other text
        /// properties.
        /// </summary>
        public string domain
        {
            get
            {
                return this.domainText;
            }
            set
            {
                this.domainText = value;
                OnPropertyChanged(StringResources.ReadString(9582));
            }
        }

        public string tabOnName
        {
            get
            {
                return this.tabOnNameText;
            }
            set
            {
                this.tabOnNameText = value;
                OnPropertyChanged(StringResources.ReadString(9598));
            }
        }

        public string tabOffName
        {
            get
            {
                return this.tabOffNameText;
            }
            set
            {
                this.tabOffNameText = value;
                OnPropertyChanged(StringResources.ReadString(9617));
            }
        }

        public string previewName
        {
            get
            {
                return this.previewNameText;
            }
            set
            {
                this.previewNameText = value;
                OnPropertyChanged(StringResources.ReadString(9638));
            }
        }
    }
}
