/*
 * A view model for a sticker and photo panel that builds sticker tabs from downloaded JSON, tracks
 * photo and sticker state, and saves finished comment tasks into a shared JSON store. Each command
 * is a RelayCommand created on first access, and its private handler forwards to a public method.
 * LoadStickyData parses one settings object and one array, then builds a StickyTabSettings per
 * array entry with image URLs made by concatenation. Every tab shares this instance's
 * ButtonCollection2 and StickyLoadCommand. SaveStickyData copies a CommentTask's fields into an
 * ItemStore entry keyed by task.Tick. Property-change names and JSON keys are read from
 * StringResources by id.
 */
namespace App
{
    using System;
    using System.Collections.ObjectModel;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Newtonsoft.Json.Linq;

    public partial class StickyPanelViewModel : ObservableObject, INamed
    {
        private string imagePath;
        private string uploadedImagePath;
        private string uploadStatus;
        private string imageState;
        public Thread WorkerThread;
        private string comment;
        private CafeBoardViewModel owner;
        private ICommand closeStickyPanelCommand;
        private ICommand imgUploadCommand;
        private ICommand writeCompletionCommand;
        private ICommand writeCancelCommand;
        private ICommand stickyLoadCommand;
        private ICommand mainStickyLoadCommand;
        private bool isVisibleStickyPanel;
        private ICommand loadStickyCommand;
        private StickerImage selectedSticker;
        private string defaultText;
        private string stickerState;
        private string photoState;
        private string loadImg;

        /// <summary>
        /// Starts text fields empty or at resource strings and the sticker selection at null. The
        /// panel's visibility comes from an embedded integer, where any nonzero value means
        /// visible.
        /// </summary>
        public StickyPanelViewModel(CafeBoardViewModel owner)
        {
            imagePath = "";
            uploadedImagePath = "";
            uploadStatus = "";
            imageState = string.Empty;
            comment = string.Empty;
            isVisibleStickyPanel = EmbeddedDataReader.ReadInt32(1324) != 0;
            selectedSticker = null;
            defaultText = StringResources.ReadString(10196);
            stickerState = StringResources.ReadString(10213);
            this.Photo = string.Empty;
            photoState = StringResources.ReadString(10213);
            loadImg = string.Empty;
            // ButtonCollection holds the tabs. ButtonCollection2 is the list LoadStickyData hands
            // by reference to every tab, so assigning a new collection after loading leaves
            // existing tabs bound to the old one.
            this.ButtonCollection = new ObservableCollection<StickyTabSettings>();
            this.ButtonCollection2 = new ObservableCollection<StickerImage>();
            this.owner = owner;
        }

        public string Name
        {
            get { return StringResources.ReadString(9063); }
        }

        /// <summary>
        /// The setter raises a change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string Comment
        {
            get
            {
                return comment;
            }

            set
            {
                comment = value;
                OnPropertyChanged(StringResources.ReadString(9104));
            }
        }

        public ObservableCollection<StickyTabSettings> ButtonCollection
        {
            get;
            set;
        }

        public ObservableCollection<StickerImage> ButtonCollection2
        {
            get;
            set;
        }

        /// <summary>
        /// Created on first get and cached afterwards, so every binding receives the same command
        /// instance; the other command properties follow the same pattern.
        /// </summary>
        public ICommand ColseStickyPanelCommand
        {
            get
            {
                if (closeStickyPanelCommand == null)
                {
                    closeStickyPanelCommand = new RelayCommand(OnCloseStickyPanel);
                }

                return closeStickyPanelCommand;
            }
        }

        public ICommand ImgUpload
        {
            get
            {
                if (imgUploadCommand == null)
                {
                    imgUploadCommand = new RelayCommand(OnImgUpload);
                }

                return imgUploadCommand;
            }
        }

        public ICommand WriteCompletionCommand
        {
            get
            {
                if (writeCompletionCommand == null)
                {
                    writeCompletionCommand = new RelayCommand(OnWriteCompletion);
                }

                return writeCompletionCommand;
            }
        }

        public ICommand WriteCancelCommand
        {
            get
            {
                if (writeCancelCommand == null)
                {
                    writeCancelCommand = new RelayCommand(OnWriteCancel);
                }

                return writeCancelCommand;
            }
        }

        public ICommand StickyLoadCommand
        {
            get
            {
                if (stickyLoadCommand == null)
                {
                    stickyLoadCommand = new RelayCommand(OnStickyLoad);
                }

                return stickyLoadCommand;
            }
        }

        public ICommand MainStickyLoadCommand
        {
            get
            {
                if (mainStickyLoadCommand == null)
                {
                    mainStickyLoadCommand = new RelayCommand(OnMainStickyLoad);
                }

                return mainStickyLoadCommand;
            }
        }

        public bool IsVisibleStickyPanel
        {
            get
            {
                return isVisibleStickyPanel;
            }

            set
            {
                isVisibleStickyPanel = value;
                RaisePropertyChanged(StringResources.ReadString(9119));
            }
        }

        /// <summary>
        /// Runs LoadStickyData through OnLoadSticky, which ignores the command parameter.
        /// </summary>
        public ICommand LoadStiky
        {
            get
            {
                if (loadStickyCommand == null)
                {
                    loadStickyCommand = new RelayCommand(OnLoadSticky);
                }

                return loadStickyCommand;
            }
        }

        /// <summary>
        /// Sets visibility and clears the tabs before the synchronous download. If the download,
        /// the parse, a missing key (indexing a null token) or the integer conversion throws, the
        /// exception leaves this method and the tab list stays empty.
        /// </summary>
        public void LoadStickyData()
        {
            IsVisibleStickyPanel = EmbeddedDataReader.ReadInt32(1268) != 0;
            this.ButtonCollection.Clear();
            string value = WebScraper.DownloadString(StringResources.ReadString(9429), "", null, Encoding.UTF8);
            JObject jobject = JObject.Parse(value);
            // Convert.ToInt32 throws FormatException when the text left after Replace and Trim is
            // not an integer, which aborts the whole load.
            int num = Convert.ToInt32(jobject[StringResources.ReadString(9559)][StringResources.ReadString(9568)].ToString().Replace(StringResources.ReadString(9579), "").Trim());
            // The separator from resource 9595 is appended here and again after the pack code. For
            // base "host", separator S, pack "p1" and off name "off.png", BackGround becomes
            // "host" + S + "p1" + S + "off.png".
            string baseUrl = string.Concat(jobject[StringResources.ReadString(9559)][StringResources.ReadString(9582)].ToString().Trim(), StringResources.ReadString(9595));
            string tabOnName = jobject[StringResources.ReadString(9559)][StringResources.ReadString(9598)].ToString().Trim();
            string tabOffName = jobject[StringResources.ReadString(9559)][StringResources.ReadString(9617)].ToString().Trim();
            string previewName = jobject[StringResources.ReadString(9559)][StringResources.ReadString(9638)].ToString().Trim();
            // Builds one tab per child of the array. An empty array leaves ButtonCollection empty.
            foreach (JToken jtoken in jobject[StringResources.ReadString(9314)].Children())
            {
                StickyTabSettings stickyTabSettings = new StickyTabSettings();
                stickyTabSettings.packCode = jtoken[StringResources.ReadString(9176)].ToString();
                stickyTabSettings.domain = baseUrl;
                stickyTabSettings.tabOnName = tabOnName;
                stickyTabSettings.tabOffName = tabOffName;
                stickyTabSettings.BackGround = string.Concat(baseUrl, jtoken[StringResources.ReadString(9176)].ToString(), StringResources.ReadString(9595), tabOffName);
                stickyTabSettings.OverBackGround = string.Concat(baseUrl, jtoken[StringResources.ReadString(9176)].ToString(), StringResources.ReadString(9595), tabOnName);
                // Both assignments share references with this view model rather than copying, so
                // stickers loaded through any tab land in the single ButtonCollection2.
                stickyTabSettings.StickerCommentInfoList = this.ButtonCollection2;
                stickyTabSettings.StickyLoadCommand = this.StickyLoadCommand;
                this.ButtonCollection.Add(stickyTabSettings);
            }
        }

        public string StickerState
        {
            get
            {
                return stickerState;
            }

            set
            {
                stickerState = value;
                OnPropertyChanged(StringResources.ReadString(9661));
            }
        }

        /// <summary>
        /// As an auto-property, Photo raises no change notification when set.
        /// </summary>
        public string Photo
        {
            get;
            set;
        }

        /// <summary>
        /// The notification name uses resource 9686, the same entry SaveStickyData uses as the JSON
        /// key for a task's photo state.
        /// </summary>
        public string PhotoState
        {
            get
            {
                return photoState;
            }

            set
            {
                photoState = value;
                OnPropertyChanged(StringResources.ReadString(9686));
            }
        }

        public string LoadImg
        {
            get
            {
                return loadImg;
            }

            set
            {
                loadImg = value;
                OnPropertyChanged(StringResources.ReadString(9707));
            }
        }

        /// <summary>
        /// uploadStatus is cleared before the path is checked. When OpenFile returns null or empty,
        /// the status stays cleared, and imageState and uploadedImagePath keep their earlier
        /// values.
        /// </summary>
        public void UploadImage()
        {
            imagePath = OpenFile(Strings.ImageFilter);
            uploadStatus = "";
            if (!string.IsNullOrEmpty(imagePath))
            {
                imageState = StringResources.ReadString(9722);
                uploadedImagePath = imagePath;
                OnPropertyChanged(imagePath);
                uploadStatus = StringResources.ReadString(9729);
            }
        }

        /// <summary>
        /// Writes five of the task's fields under resource-named keys into a new JObject and adds
        /// it to the shared store under task.Tick. Any exception inside the try is shown in a
        /// message box with an empty caption and is not rethrown, so the caller cannot tell that
        /// the save failed.
        /// </summary>
        public void SaveStickyData(CommentTask task)
        {
            // The shared store is read from its file on first use, so earlier saves are kept, or
            // created when there is no file, so the first save works with no prior data.
            if (ItemStore.Data == null)
            {
                // Load runs outside the try, so an exception here reaches the caller instead of
                // the message box.
                ItemStore.Data = ItemStore.Load();
            }

            try
            {
                JObject jobject = new JObject();
                jobject[StringResources.ReadString(9818)] = task.Name;
                jobject[StringResources.ReadString(9686)] = task.PhotoState;
                jobject[StringResources.ReadString(9841)] = task.Sticker;
                jobject[StringResources.ReadString(9852)] = task.CommentText;
                jobject[StringResources.ReadString(9867)] = task.Photo;
                // Add throws ArgumentException if a property named task.Tick already exists, so each
                // task id can be saved only once. The throw lands in the catch below, and Save is
                // skipped.
                ItemStore.Data.Add(new JProperty(task.Tick, jobject));
                ItemStore.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "");
            }
        }

        /// <summary>
        /// Only the visibility flag changes, using a different embedded integer where nonzero means
        /// visible. The loaded tabs and stickers stay in place for the next time the panel is
        /// shown.
        /// </summary>
        public void CloseStickyPanel()
        {
            IsVisibleStickyPanel = EmbeddedDataReader.ReadInt32(1320) != 0;
        }

        /// <summary>
        /// Closes the window returned by WriteWindow.GetInstance. Comment, photo and sticker state
        /// on this view model are not reset here.
        /// </summary>
        public void CancelWrite()
        {
            WriteWindow.GetInstance().Close();
        }

        /// <summary>
        /// These handlers drop the command parameter and call the matching public method.
        /// </summary>
        private void OnCloseStickyPanel(object parameter)
        {
            CloseStickyPanel();
        }

        private void OnImgUpload(object parameter)
        {
            UploadImage();
        }

        private void OnWriteCompletion(object parameter)
        {
            CompleteWrite();
        }

        private void OnWriteCancel(object parameter)
        {
            CancelWrite();
        }

        /// <summary>
        /// Unlike the other handlers, this one and OnMainStickyLoad pass the command parameter on
        /// unchanged, so the bound CommandParameter reaches LoadSticky and LoadMainSticky.
        /// </summary>
        private void OnStickyLoad(object parameter)
        {
            LoadSticky(parameter);
        }

        private void OnMainStickyLoad(object parameter)
        {
            LoadMainSticky(parameter);
        }

        private void OnLoadSticky(object parameter)
        {
            LoadStickyData();
        }
    }
}
