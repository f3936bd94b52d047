/*
 * Tests how the sticker panel's view model picks stickers, raises change notifications, and hands
 * a finished comment to its board.
 */
using System;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace App.Tests
{
    public class StickyPanelViewModelTests
    {
        [Fact]
        public void ChoosingAStickerMakesItTheSelectedOne()
        {
            StickyPanelViewModel panel = new StickyPanelViewModel(new CafeBoardViewModel());

            // The command takes a StickerImage and makes its stickerCode the selected sticker
            // state.
            panel.MainStickyLoadCommand.Execute(new StickerImage { stickerCode = "smile01" });

            Assert.Equal("smile01", panel.StickerState);
        }

        [Fact]
        public void StickersAndTabsNotifyWhatIsBoundToThem()
        {
            int changes = 0;
            StickerImage sticker = new StickerImage();
            StickyTabSettings tab = new StickyTabSettings();
            ((INotifyPropertyChanged)sticker).PropertyChanged += (sender, e) => changes++;
            ((INotifyPropertyChanged)tab).PropertyChanged += (sender, e) => changes++;

            sticker.stickerCode = "smile01";
            tab.packCode = "pack01";

            // Each of the two assignments raises exactly one change notification, so the total is
            // 2.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void CompletingAWriteGivesTheBoardTheCommentAndSavesItUnderItsTick()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            StickyPanelViewModel panel = new StickyPanelViewModel(board) { Comment = "좋은 글 감사합니다" };
            panel.MainStickyLoadCommand.Execute(new StickerImage { stickerCode = "smile01" });
            // A task saved in an earlier run of the program is in the file, not yet in the store.
            File.WriteAllText(ItemStore.FilePath, "{ \"1\": { \"\": \"earlier.png\" } }");
            // With Data cleared, the write has to read the file. The check below that earlier.png
            // is still in the file shows the save keeps the earlier entry rather than overwriting
            // it.
            ItemStore.Data = null;

            // The last step closes the WPF write window, which Mono cannot load: the test stops there.
            Assert.ThrowsAny<Exception>(() => panel.WriteCompletionCommand.Execute(null));

            // The board should hold exactly one comment task, with the panel's text and sticker.
            // Its Tick is the key under which the task is stored, both in memory and in the file.
            CommentTask task = Assert.Single(board.Comments);
            Assert.Equal("좋은 글 감사합니다", task.CommentText);
            Assert.Equal("smile01", task.Sticker);
            Assert.NotNull(ItemStore.Data[task.Tick]);
            Assert.Contains(task.Tick, File.ReadAllText(ItemStore.FilePath));
            Assert.Contains("earlier.png", File.ReadAllText(ItemStore.FilePath));
        }
    }
}
