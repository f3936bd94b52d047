/*
 * Each test builds a fresh CafeBoardViewModel, fills its collections directly, and runs one of its
 * commands. Most commands get a null parameter; the message command gets the text. Each test then
 * checks the rows or properties that result. Row builds a task row from a cafe ID and a menu ID,
 * unchecked unless it says otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace App.Tests
{
    public class CafeBoardViewModelTests
    {
        private static CafeTaskSettings Row(string cafeId, string menuId, bool isChecked = false)
        {
            return new CafeTaskSettings { CafeID = cafeId, Menuid = menuId, IsChecked = isChecked };
        }

        [Fact]
        public void SearchTextNarrowsItsListAndEmptyTextShowsAll()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            board.LoginStates.Add(new LoginState { Name = "kim01" });
            board.LoginStates.Add(new LoginState { Name = "lee02" });

            // Filtering by "kim" keeps only kim01, and clearing the text brings both logins back.
            board.LoginSearchText = "kim";
            Assert.Equal(new[] { "kim01" }, board.FilteredLoginStates.Select(login => login.Name));

            board.LoginSearchText = "";
            Assert.Equal(2, board.FilteredLoginStates.Count);
        }

        [Fact]
        public void RenumberingNumbersTheCheckedRowsFromOne()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            board.Items.Add(Row("a", "1", isChecked: true));
            board.Items.Add(Row("b", "1"));
            board.Items.Add(Row("c", "1", isChecked: true));

            board.RenumberCheckedItemsCommand.Execute(null);

            // Checked rows are numbered 1, 2 in list order, and the unchecked row between them
            // gets an empty number.
            Assert.Equal(new[] { "1", "", "2" }, board.Items.Select(row => row.Num));
        }

        [Fact]
        public void RenumberingReadyRowsSkipsRowsWithAStateUntilTheStateIsReset()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            board.Items.Add(Row("a", "1"));
            board.Items.Add(Row("b", "1"));
            // Giving the first row a work state makes the ready-row renumbering skip it, so only
            // the second row is numbered, as 1.
            board.Items[0].WorkState = "완료";

            board.RenumberReadyItemsCommand.Execute(null);
            Assert.Equal(new[] { "", "1" }, board.Items.Select(row => row.Num));

            // After ResetState clears the state, both rows count as ready and are numbered 1 and
            // 2.
            board.ResetStateCommand.Execute(null);
            board.RenumberReadyItemsCommand.Execute(null);
            Assert.Equal(new[] { "1", "2" }, board.Items.Select(row => row.Num));
        }

        [Fact]
        public void MergingDropsARowRepeatingAnEarlierCafeAndMenu()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            board.Items.Add(Row("a", "1"));
            board.Items.Add(Row("a", "2"));
            board.Items.Add(Row("a", "1"));

            // The third row repeats cafe a with menu 1 and is dropped. The first occurrence stays,
            // and the order of the rows is kept.
            board.MergeDuplicatesCommand.Execute(null);

            Assert.Equal(new[] { "1", "2" }, board.Items.Select(row => row.Menuid));
        }

        [Fact]
        public void RemovingDropsTheCheckedRows()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();
            board.Items.Add(Row("a", "1", isChecked: true));
            board.Items.Add(Row("b", "1"));

            board.RemoveItemCommand.Execute(null);

            Assert.Equal(new[] { "b" }, board.Items.Select(row => row.CafeID));
        }

        [Fact]
        public void SavedRowsImportAsTheSameRows()
        {
            // The board saves to a temporary file, and a second board imports from the same path;
            // the test then compares cafe, menu, checked flag and start page, row by row.
            CafeBoardViewModel board = new CafeBoardViewModel { FilePath = Path.GetTempFileName() };
            board.Items.Add(Row("a", "1", isChecked: true));
            board.Items.Add(Row("b", "2"));
            board.Items[1].StartPage1 = 3;

            board.SaveCommand.Execute(null);
            CafeBoardViewModel other = new CafeBoardViewModel { FilePath = board.FilePath };
            other.ImportCommand.Execute(null);

            Assert.Equal(board.Items.Select(row => (row.CafeID, row.Menuid, row.IsChecked, row.StartPage1)), other.Items.Select(row => (row.CafeID, row.Menuid, row.IsChecked, row.StartPage1)));
            File.Delete(board.FilePath);
        }

        [Fact]
        public void CountCommandsStepTheLimitAndTheLockCommandFlipsTheLock()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();

            board.IncrementCountCommand.Execute(null);
            board.IncrementCountCommand.Execute(null);
            board.DecrementCountCommand.Execute(null);
            board.ToggleLockStateCommand.Execute(null);

            // MaxCount is a string: two increments and one decrement leave it at "1". One toggle
            // gives true, so the lock starts out false.
            Assert.Equal("1", board.MaxCount);
            Assert.True(board.IsLocked);
        }

        [Fact]
        public void AReceivedMessageIsALineOfTheLog()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();

            board.MessageReceivedCommand.Execute("first");
            board.MessageReceivedCommand.Execute("second");

            // Each message is appended with a newline after it, including the last one.
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, board.LogText);
        }

        [Fact]
        public void StartingTheWorkerChangesTheNextRunText()
        {
            CafeBoardViewModel board = new CafeBoardViewModel();

            board.RunWorkerSafelyCommand.Execute(null);
            // The test first waits up to five seconds for any next-run text. It then waits for
            // that text to change, which shows the worker keeps updating it.
            SpinWait.SpinUntil(() => board.NextRunText != "", TimeSpan.FromSeconds(5));
            string first = board.NextRunText;

            Assert.True(SpinWait.SpinUntil(() => board.NextRunText != first, TimeSpan.FromSeconds(5)));
            // A background worker thread does not keep the test process alive after the tests end.
            Assert.True(board.WorkerThread.IsBackground);
        }
    }
}
