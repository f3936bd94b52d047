using System;

namespace App
{
    public partial class StickyPanelViewModel
    {
        public string OpenFile(string filter) => throw new NotImplementedException();
        public void LoadSticky(object tab) => throw new NotImplementedException();
        public void LoadMainSticky(object sticker) => throw new NotImplementedException();
        public void CompleteWrite() => throw new NotImplementedException();
    }
}
