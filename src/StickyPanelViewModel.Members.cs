namespace App
{
    using System.Text;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;

    public partial class StickyPanelViewModel
    {
        /// <summary>
        /// The chosen file's path, or the empty string when the dialog is cancelled.
        /// </summary>
        public string OpenFile(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Fills ButtonCollection2, which every tab shares, with the stickers of the tab's pack, read
        /// the way LoadStickyData reads the tabs.
        /// </summary>
        public void LoadSticky(object parameter)
        {
            StickyTabSettings tab = (StickyTabSettings)parameter;
            this.ButtonCollection2.Clear();
            string value = WebScraper.DownloadString(string.Concat(tab.domain, tab.packCode), "", null, Encoding.UTF8);
            JObject jobject = JObject.Parse(value);
            foreach (JToken jtoken in jobject[StringResources.ReadString(9314)].Children())
            {
                StickerImage stickerImage = new StickerImage();
                stickerImage.originalUrl = jtoken[StringResources.ReadString(9323)].ToString();
                stickerImage.type = jtoken[StringResources.ReadString(9346)].ToString();
                stickerImage.seq = jtoken[StringResources.ReadString(9355)].ToString();
                stickerImage.stickerCode = jtoken[StringResources.ReadString(9362)].ToString();
                stickerImage.imageWidth = jtoken[StringResources.ReadString(9385)].ToString();
                stickerImage.imageHeight = jtoken[StringResources.ReadString(9406)].ToString();
                stickerImage.MainStickyLoadCommand = this.MainStickyLoadCommand;
                this.ButtonCollection2.Add(stickerImage);
            }
        }

        public void LoadMainSticky(object parameter)
        {
            selectedSticker = (StickerImage)parameter;
            StickerState = selectedSticker.stickerCode;
        }

        /// <summary>
        /// Makes a comment task of the comment, the chosen sticker and the uploaded image, gives it
        /// to the board and saves it, then closes the write window.
        /// </summary>
        public void CompleteWrite()
        {
            CommentTask task = new CommentTask();
            task.CommentText = Comment;
            task.Sticker = selectedSticker?.stickerCode ?? string.Empty;
            task.StickerState = StickerState;
            task.Photo = uploadedImagePath;
            task.PhotoState = PhotoState;
            owner.Comments.Add(task);
            SaveStickyData(task);
            CancelWrite();
        }
    }
}
