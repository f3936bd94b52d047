using System;
using System.Collections.ObjectModel;

namespace App
{
    public partial class CafeBoardViewModel
    {
        public string Name => throw new NotImplementedException();
        public string LoginSearchText { get; set; }
        public string KeyWordSearchText { get; set; }
        public string NickNameSearchText { get; set; }
        public string AddressSearchText { get; set; }
        public string ExclusionSearchText { get; set; }
        public string NextRunText { get; set; }
        public string MaxCount { get; set; }
        public string LeftWidth { get; set; }
        public string MiddleWidth { get; set; }
        public string RightWidth { get; set; }
        public string SavedLeftWidth { get; set; }
        public string SavedMiddleWidth { get; set; }
        public string SavedRightWidth { get; set; }
        public string BottomWidth { get; set; }
        public string TopHeight { get; set; }
        public string ListHeight { get; set; }
        public string LogHeight { get; set; }
        public string StatusHeight { get; set; }
        public string FooterHeight { get; set; }
        public string SavedTopHeight { get; set; }
        public string SavedListHeight { get; set; }
        public string SavedLogHeight { get; set; }
        public string SavedStatusHeight { get; set; }
        public string SavedFooterHeight { get; set; }
        public string ButtonHeight { get; set; }
        public string InputHeight { get; set; }
        public string OptionHeight { get; set; }
        public string SettingHeight { get; set; }
        public string SavedOptionHeight { get; set; }
        public string SavedSettingHeight { get; set; }
        public string DetailHeight { get; set; }
        public string SavedDetailHeight { get; set; }
        public string MemoHeight { get; set; }
        public string SavedMemoHeight { get; set; }
        public bool IsLimitEnabled { get; set; }
        public ObservableCollection<CafeTaskSettings> Items { get; set; }
        private void ReportExcessVisible() => throw new NotImplementedException();
        private void ValidateLayout() => throw new NotImplementedException();
        private void ValidateHeader() => throw new NotImplementedException();
        private void ValidateBounds() => throw new NotImplementedException();
        private void RenumberCheckedItems() => throw new NotImplementedException();
        private void RenumberSelectableItems() => throw new NotImplementedException();
        private void RenumberReadyItems() => throw new NotImplementedException();
        private void Action05() => throw new NotImplementedException();
        private void ResetState() => throw new NotImplementedException();
        private void Action06() => throw new NotImplementedException();
        private void ApplyOption(int value) => throw new NotImplementedException();
        private void Action07() => throw new NotImplementedException();
        private void Action08() => throw new NotImplementedException();
        private void Action09() => throw new NotImplementedException();
        private void RefreshItemStates() => throw new NotImplementedException();
        private void MergeDuplicates() => throw new NotImplementedException();
        private void Action10() => throw new NotImplementedException();
        private void EnsureMinimumSelected() => throw new NotImplementedException();
        private void PickFile() => throw new NotImplementedException();
        private void Action11() => throw new NotImplementedException();
        private void Action12() => throw new NotImplementedException();
        private void RunWorkerSafely() => throw new NotImplementedException();
        private void Action13() => throw new NotImplementedException();
        private void Action14() => throw new NotImplementedException();
        private void Action15() => throw new NotImplementedException();
        private void Save() => throw new NotImplementedException();
        private void RemoveItem() => throw new NotImplementedException();
        private void Import() => throw new NotImplementedException();
        private void IncrementCount() => throw new NotImplementedException();
        private void DecrementCount() => throw new NotImplementedException();
        private void FetchPages() => throw new NotImplementedException();
        private void Action16() => throw new NotImplementedException();
        private void Action17() => throw new NotImplementedException();
        private void ShowDisabledState() => throw new NotImplementedException();
        private void ToggleLockState() => throw new NotImplementedException();
        private void Action18() => throw new NotImplementedException();
        private void Action19() => throw new NotImplementedException();
        private void ReloadCore() => throw new NotImplementedException();
        private void SetMode(int value) => throw new NotImplementedException();
        private void RunInAppThread(int value) => throw new NotImplementedException();
        private static double Get_screenScalingFactor(IntPtr window) => throw new NotImplementedException();
        private static IntPtr GetDesktopWindow() => throw new NotImplementedException();
        private void OnMessageReceived(object parameter) => throw new NotImplementedException();
        private void Action01() => throw new NotImplementedException();
        private void Action02() => throw new NotImplementedException();
        private void Action03() => throw new NotImplementedException();
        private void Action04() => throw new NotImplementedException();
        private void ReportExcessSelection() => throw new NotImplementedException();
    }
}
