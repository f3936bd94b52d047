/*
 * Holds one comment entry with text, sticker and photo, where only the checkbox and the two state
 * strings raise change notifications.
 */
using System;

namespace App
{
    public class CommentTask : ObservableObject
    {
        /// <summary>
        /// Set from the local clock's ticks when the object is constructed, so objects made within
        /// the same tick share a value.
        /// </summary>
        public string Tick { get; set; } = DateTime.Now.Ticks.ToString();
        private bool _CommentCheckBox = false;
        public bool CommentCheckBox { get { return _CommentCheckBox; } set { _CommentCheckBox = value; OnPropertyChanged("CommentCheckBox"); } }
        public string CommentText { get; set; } = string.Empty;
        public string Sticker { get; set; } = string.Empty;
        /// <summary>
        /// Starts at the same literal as the photo state below.
        /// </summary>
        private string _StickerState = "선택";
        public string StickerState { get { return _StickerState; } set { _StickerState = value; OnPropertyChanged(nameof(StickerState)); } }
        public string Photo { get; set; } = string.Empty;
        private string _PhotoState = "선택";
        public string PhotoState { get { return _PhotoState; } set { _PhotoState = value; OnPropertyChanged(nameof(PhotoState)); } }
        public string Name { get; set; } = "";
    }
}
