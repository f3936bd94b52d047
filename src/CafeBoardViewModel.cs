/*
 * Part of a view model that raises change notifications and feeds a board screen's labels, layout
 * sizes, list filters and command handlers. Do_work runs an endless loop that rewrites the
 * next-run label on each pass. UpdateLayoutSizes scales constants read from EmbeddedDataReader by
 * the desktop window's scaling factor and stores them as strings in the layout size properties.
 * The Execute wrappers adapt the command signature to parameterless methods, and the Match
 * predicates test one search-text property each.
 */
using System;

namespace App
{
    public partial class CafeBoardViewModel : ObservableObject, INamed
    {
        /// <summary>
        /// Never returns, so it must run on a thread the caller can afford to block for good. Each
        /// pass writes NextRunText, calls RunInAppThread(10), then advances the counter.
        /// </summary>
        public void Do_work()
        {
            // The counter starts at 1, so the first label reads "다음실행시간 1" and the first fixed
            // text appears on the fifth pass.
            int pass = 1;
            while (true)
            {
                // Every fifth pass (pass = 5, 10, 15…) shows the fixed five-minute text; other
                // passes show the counter itself, e.g. "다음실행시간 3".
                if (pass % 5 == 0)
                {
                    NextRunText = "다음실행시간 5분";
                }
                else
                {
                    NextRunText = "다음실행시간 " + pass.ToString();
                }
                RunInAppThread(10);
                // No upper bound is checked; the value only grows while the loop runs.
                pass += 1;
            }
        }

        /// <summary>
        /// Sizes come from one column unit and one row unit, each multiplied by a per-part factor,
        /// so a scaling factor of 1.5 turns a unit of 100 with a factor of 2 into "300". Where a
        /// Saved property is assigned after a computed value, the saved value is the one left in
        /// place when the method returns.
        /// </summary>
        public void UpdateLayoutSizes()
        {
            // The same scaling factor is applied to both units, so column and row sizes grow
            // together.
            double screenScalingFactor = Get_screenScalingFactor(GetDesktopWindow());
            // Every width below is a multiple of this unit.
            double columnUnit = EmbeddedDataReader.ReadDouble(4692) * screenScalingFactor;
            double rowUnit;
            double size = columnUnit * EmbeddedDataReader.ReadDouble(4700);
            LeftWidth = size.ToString();
            size = columnUnit * EmbeddedDataReader.ReadDouble(4708);
            MiddleWidth = size.ToString();
            size = columnUnit * EmbeddedDataReader.ReadDouble(4716);
            RightWidth = size.ToString();
            // These assignments come after the computed widths, so the three main widths end up
            // equal to the saved values.
            LeftWidth = SavedLeftWidth;
            MiddleWidth = SavedMiddleWidth;
            RightWidth = SavedRightWidth;
            size = columnUnit * EmbeddedDataReader.ReadDouble(4724);
            BottomWidth = size.ToString();

            // The row unit is read and scaled separately from the column unit, and every height
            // below is a multiple of it.
            rowUnit = EmbeddedDataReader.ReadDouble(4732) * screenScalingFactor;
            size = rowUnit * EmbeddedDataReader.ReadDouble(4740);
            TopHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4748);
            ListHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4756);
            LogHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4764);
            StatusHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4772);
            FooterHeight = size.ToString();
            // As with the widths, the five main heights are replaced by their saved values.
            TopHeight = SavedTopHeight;
            ListHeight = SavedListHeight;
            LogHeight = SavedLogHeight;
            StatusHeight = SavedStatusHeight;
            FooterHeight = SavedFooterHeight;

            size = rowUnit * EmbeddedDataReader.ReadDouble(4780);
            ButtonHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4788);
            InputHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4796);
            OptionHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4804);
            SettingHeight = size.ToString();
            // OptionHeight and MemoHeight are set again further down, so their final values are
            // the computed ones, not these saved ones.
            OptionHeight = SavedOptionHeight;
            SettingHeight = SavedSettingHeight;
            DetailHeight = SavedDetailHeight;
            MemoHeight = SavedMemoHeight;
            size = rowUnit * EmbeddedDataReader.ReadDouble(4812);
            OptionHeight = size.ToString();
            size = rowUnit * EmbeddedDataReader.ReadDouble(4820);
            MemoHeight = size.ToString();
        }

        /// <summary>
        /// Only this wrapper passes the command parameter on; every other Execute method ignores
        /// it.
        /// </summary>
        private void ExecuteMessageReceived(object parameter) => OnMessageReceived(parameter);
        private void ExecuteAction01(object parameter) => Action01();
        private void ExecuteAction02(object parameter) => Action02();
        private void ExecuteAction03(object parameter) => Action03();
        private void ExecuteAction04(object parameter) => Action04();
        private void ExecuteReportExcessSelection(object parameter) => ReportExcessSelection();
        private void ExecuteReportExcessVisible(object parameter) => ReportExcessVisible();
        private void ExecuteValidateLayout(object parameter) => ValidateLayout();
        private void ExecuteValidateHeader(object parameter) => ValidateHeader();
        private void ExecuteValidateBounds(object parameter) => ValidateBounds();
        private void ExecuteRenumberCheckedItems(object parameter) => RenumberCheckedItems();
        private void ExecuteRenumberSelectableItems(object parameter) => RenumberSelectableItems();
        private void ExecuteRenumberReadyItems(object parameter) => RenumberReadyItems();
        private void ExecuteAction05(object parameter) => Action05();
        private void ExecuteResetState(object parameter) => ResetState();
        private void ExecuteAction06(object parameter) => Action06();
        /// <summary>
        /// The four ApplyOption wrappers differ only in the integer read from EmbeddedDataReader
        /// and passed to ApplyOption.
        /// </summary>
        private void ExecuteApplyOption1(object parameter) => ApplyOption(EmbeddedDataReader.ReadInt32(4828));
        private void ExecuteApplyOption2(object parameter) => ApplyOption(EmbeddedDataReader.ReadInt32(4832));
        private void ExecuteApplyOption3(object parameter) => ApplyOption(EmbeddedDataReader.ReadInt32(4836));
        private void ExecuteApplyOption4(object parameter) => ApplyOption(EmbeddedDataReader.ReadInt32(4840));
        private void ExecuteAction07(object parameter) => Action07();
        private void ExecuteAction08(object parameter) => Action08();
        private void ExecuteAction09(object parameter) => Action09();
        private void ExecuteRefreshItemStates(object parameter) => RefreshItemStates();
        private void ExecuteMergeDuplicates(object parameter) => MergeDuplicates();
        private void ExecuteAction10(object parameter) => Action10();
        private void ExecuteEnsureMinimumSelected(object parameter) => EnsureMinimumSelected();
        private void ExecutePickFile(object parameter) => PickFile();
        private void ExecuteAction11(object parameter) => Action11();
        private void ExecuteAction12(object parameter) => Action12();
        private void ExecuteRunWorkerSafely(object parameter) => RunWorkerSafely();
        private void ExecuteAction13(object parameter) => Action13();
        private void ExecuteAction14(object parameter) => Action14();
        private void ExecuteAction15(object parameter) => Action15();
        private void ExecuteSave(object parameter) => Save();
        private void ExecuteRemoveItem(object parameter) => RemoveItem();
        private void ExecuteImport(object parameter) => Import();
        private void ExecuteIncrementCount(object parameter) => IncrementCount();
        private void ExecuteDecrementCount(object parameter) => DecrementCount();
        private void ExecuteFetchPages(object parameter) => FetchPages();
        private void ExecuteAction16(object parameter) => Action16();
        private void ExecuteAction17(object parameter) => Action17();
        private void ExecuteShowDisabledState(object parameter) => ShowDisabledState();
        private void ExecuteToggleLockState(object parameter) => ToggleLockState();
        private void ExecuteAction18(object parameter) => Action18();
        private void ExecuteAction19(object parameter) => Action19();

        /// <summary>
        /// string.Contains is an ordinal, case-sensitive match, so "Abc" does not match the search
        /// text "abc". A null Name throws before any match is tried.
        /// </summary>
        private bool MatchesLoginFilter(LoginState item) => item.Name.Contains(LoginSearchText);

        private void Reload()
        {
            ReloadCore();
        }

        /// <summary>
        /// The same ordinal, case-sensitive match as the login filter, applied to KeyWord.
        /// </summary>
        private bool MatchesKeyWordFilter(KeyWordFilter item) => item.KeyWord.Contains(KeyWordSearchText);

        private bool MatchesNickNameFilter(NickNameRule item) => item.AddNickName.Contains(NickNameSearchText);

        private bool MatchesAddressFilter(AddressRule item) => item.NoticeBoardName.Contains(AddressSearchText);

        private bool MatchesExclusionFilter(ExclusionRule item) => item.ExclusionID.Contains(ExclusionSearchText);

        /// <summary>
        /// ApplyFirstMode and ApplySecondMode differ only in the integer they read and pass to
        /// SetMode.
        /// </summary>
        private void ApplyFirstMode()
        {
            SetMode(EmbeddedDataReader.ReadInt32(4844));
        }

        /// <summary>
        /// Nothing happens unless IsLimitEnabled is true. Otherwise it counts items whose WorkState
        /// equals a resource string and shows a warning through Installer.Write when that count is
        /// greater than MaxCount.
        /// </summary>
        private void CheckItemLimit()
        {
            if (IsLimitEnabled)
            {
                int count = EmbeddedDataReader.ReadInt32(4848);
                // The start index, step and increment are all read from EmbeddedDataReader, so
                // which items are visited depends on those values as well as on Items.Count.
                for (int j = EmbeddedDataReader.ReadInt32(4852); j < Items.Count; j += EmbeddedDataReader.ReadInt32(4860))
                    if (Items[j].WorkState == StringResources.ReadString(18130))
                        count += EmbeddedDataReader.ReadInt32(4856);
                // The comparison is strict: a count equal to MaxCount gives no warning.
                if (count > Convert.ToInt32(MaxCount))
                {
                    Installer.Write(null, StringResources.ReadString(18133), null, MessageIcon.Warning);
                }
            }
        }

        private void ApplySecondMode()
        {
            SetMode(EmbeddedDataReader.ReadInt32(4864));
        }
    }
}
