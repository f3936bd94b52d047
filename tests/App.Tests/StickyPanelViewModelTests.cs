using System;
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

            panel.MainStickyLoadCommand.Execute(new StickerImage { stickerCode = "smile01" });

            Assert.Equal("smile01", panel.StickerState);
        }

        [Fact]
        public void CompletingAWriteGivesTheBoardTheCommentAndSavesItUnderItsTick()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            StickyPanelViewModel panel = new StickyPanelViewModel(board) { Comment = "좋은 글 감사합니다" };
            panel.MainStickyLoadCommand.Execute(new StickerImage { stickerCode = "smile01" });

            // The last step closes the WPF write window, which Mono cannot load: the test stops there.
            Assert.ThrowsAny<Exception>(() => panel.WriteCompletionCommand.Execute(null));

            CommentTask task = Assert.Single(board.Comments);
            Assert.Equal("좋은 글 감사합니다", task.CommentText);
            Assert.Equal("smile01", task.Sticker);
            Assert.NotNull(ItemStore.Data[task.Tick]);
            Assert.Contains(task.Tick, File.ReadAllText(ItemStore.FilePath));
        }
    }
}
