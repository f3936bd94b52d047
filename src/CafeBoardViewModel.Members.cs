/*
 * Holds the state of a board of cafe comment task rows, its rule lists and the commands a view
 * binds to. Rows live in Items: Save writes them to FilePath as a JSON array, and Import clears
 * Items and refills it from that file. Each search-text setter calls Reload, while ReloadCore
 * rebuilds the five filtered lists from their full lists and announces them by name. The command
 * properties build their RelayCommand on first read and reuse it. RunWorkerSafely runs Do_work on
 * a background thread and turns any exception it throws into a LogText line.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Input;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// The board's state, its handlers and their commands. The handlers that nothing in the code
    /// describes are partial methods with no body, so their calls do nothing.
    /// </summary>
    public partial class CafeBoardViewModel
    {
        #region variable/property
        /// <summary>
        /// Holds the thread started by the latest RunWorkerSafely call; each call overwrites it
        /// with a new thread.
        /// </summary>
        public Thread WorkerThread;

        private string nextRunText = string.Empty;
        private string logText = string.Empty;
        /// <summary>
        /// Starts as "0" so IncrementCount and DecrementCount can parse it; any text that is not a
        /// whole number makes Convert.ToInt32 throw there.
        /// </summary>
        private string maxCount = "0";
        private bool isLocked;
        private int option;
        private string filePath = string.Empty;
        private string loginSearchText = string.Empty;
        private string keyWordSearchText = string.Empty;
        private string nickNameSearchText = string.Empty;
        private string addressSearchText = string.Empty;
        private string exclusionSearchText = string.Empty;
        /// <summary>
        /// The live grid sizes start as null until set; only the Saved sizes below start as "*".
        /// </summary>
        private string leftWidth, middleWidth, rightWidth, bottomWidth;
        private string topHeight, listHeight, logHeight, statusHeight, footerHeight;
        private string buttonHeight, inputHeight, optionHeight, settingHeight, detailHeight, memoHeight;

        public string Name => string.Empty;

        public string NextRunText { get { return nextRunText; } set { nextRunText = value; RaisePropertyChanged(nameof(NextRunText)); } }

        /// <summary>
        /// The board's log, one message a line.
        /// </summary>
        public string LogText { get { return logText; } set { logText = value; RaisePropertyChanged(nameof(LogText)); } }

        /// <summary>
        /// The most rows that may run at once, as text. CheckItemLimit warns above it when IsLimitEnabled.
        /// </summary>
        public string MaxCount { get { return maxCount; } set { maxCount = value; RaisePropertyChanged(nameof(MaxCount)); } }

        /// <summary>
        /// A plain auto-property: setting it raises no change notice, unlike MaxCount and most
        /// other properties here.
        /// </summary>
        public bool IsLimitEnabled { get; set; }

        public bool IsLocked { get { return isLocked; } set { isLocked = value; RaisePropertyChanged(nameof(IsLocked)); } }

        /// <summary>
        /// Changed only through SetMode and, unlike Option, raises no change notice, so a view
        /// bound to it won't see updates.
        /// </summary>
        public int Mode { get; private set; }

        public int Option { get { return option; } private set { option = value; RaisePropertyChanged(nameof(Option)); } }

        /// <summary>
        /// The JSON file that Save writes the rows to and Import reads them from.
        /// </summary>
        public string FilePath { get { return filePath; } set { filePath = value; RaisePropertyChanged(nameof(FilePath)); } }

        /// <summary>
        /// Get-only, so bindings always hold this one collection; Import clears and refills it
        /// rather than replacing it.
        /// </summary>
        public ObservableCollection<CafeTaskSettings> Items { get; } = new ObservableCollection<CafeTaskSettings>();

        /// <summary>
        /// Filled by the write window.
        /// </summary>
        public ObservableCollection<CommentTask> Comments { get; } = new ObservableCollection<CommentTask>();

        /// <summary>
        /// The five lists, each whole, and the part of it that its search text matches.
        /// </summary>
        public ObservableCollection<LoginState> LoginStates { get; } = new ObservableCollection<LoginState>();
        public ObservableCollection<KeyWordFilter> KeyWordFilters { get; } = new ObservableCollection<KeyWordFilter>();
        public ObservableCollection<NickNameRule> NickNameRules { get; } = new ObservableCollection<NickNameRule>();
        public ObservableCollection<AddressRule> AddressRules { get; } = new ObservableCollection<AddressRule>();
        public ObservableCollection<ExclusionRule> ExclusionRules { get; } = new ObservableCollection<ExclusionRule>();
        /// <summary>
        /// Plain lists that ReloadCore replaces whole; a List raises no change events of its own,
        /// so ReloadCore announces each new list by property name.
        /// </summary>
        public List<LoginState> FilteredLoginStates { get; private set; } = new List<LoginState>();
        public List<KeyWordFilter> FilteredKeyWordFilters { get; private set; } = new List<KeyWordFilter>();
        public List<NickNameRule> FilteredNickNameRules { get; private set; } = new List<NickNameRule>();
        public List<AddressRule> FilteredAddressRules { get; private set; } = new List<AddressRule>();
        public List<ExclusionRule> FilteredExclusionRules { get; private set; } = new List<ExclusionRule>();

        /// <summary>
        /// Each search setter stores the text and calls Reload without raising its own change
        /// notice; setting the same text again still reloads.
        /// </summary>
        public string LoginSearchText { get { return loginSearchText; } set { loginSearchText = value; Reload(); } }
        public string KeyWordSearchText { get { return keyWordSearchText; } set { keyWordSearchText = value; Reload(); } }
        public string NickNameSearchText { get { return nickNameSearchText; } set { nickNameSearchText = value; Reload(); } }
        public string AddressSearchText { get { return addressSearchText; } set { addressSearchText = value; Reload(); } }
        public string ExclusionSearchText { get { return exclusionSearchText; } set { exclusionSearchText = value; Reload(); } }

        /// <summary>
        /// Grid sizes as text ("*" or a number). The saved sizes start as "*", filling the space
        /// left.
        /// </summary>
        public string LeftWidth { get { return leftWidth; } set { leftWidth = value; RaisePropertyChanged(nameof(LeftWidth)); } }
        public string MiddleWidth { get { return middleWidth; } set { middleWidth = value; RaisePropertyChanged(nameof(MiddleWidth)); } }
        public string RightWidth { get { return rightWidth; } set { rightWidth = value; RaisePropertyChanged(nameof(RightWidth)); } }
        public string BottomWidth { get { return bottomWidth; } set { bottomWidth = value; RaisePropertyChanged(nameof(BottomWidth)); } }
        public string TopHeight { get { return topHeight; } set { topHeight = value; RaisePropertyChanged(nameof(TopHeight)); } }
        public string ListHeight { get { return listHeight; } set { listHeight = value; RaisePropertyChanged(nameof(ListHeight)); } }
        public string LogHeight { get { return logHeight; } set { logHeight = value; RaisePropertyChanged(nameof(LogHeight)); } }
        public string StatusHeight { get { return statusHeight; } set { statusHeight = value; RaisePropertyChanged(nameof(StatusHeight)); } }
        public string FooterHeight { get { return footerHeight; } set { footerHeight = value; RaisePropertyChanged(nameof(FooterHeight)); } }
        public string ButtonHeight { get { return buttonHeight; } set { buttonHeight = value; RaisePropertyChanged(nameof(ButtonHeight)); } }
        public string InputHeight { get { return inputHeight; } set { inputHeight = value; RaisePropertyChanged(nameof(InputHeight)); } }
        public string OptionHeight { get { return optionHeight; } set { optionHeight = value; RaisePropertyChanged(nameof(OptionHeight)); } }
        public string SettingHeight { get { return settingHeight; } set { settingHeight = value; RaisePropertyChanged(nameof(SettingHeight)); } }
        public string DetailHeight { get { return detailHeight; } set { detailHeight = value; RaisePropertyChanged(nameof(DetailHeight)); } }
        public string MemoHeight { get { return memoHeight; } set { memoHeight = value; RaisePropertyChanged(nameof(MemoHeight)); } }
        /// <summary>
        /// The saved sizes are plain properties that raise no change notice; only the live sizes
        /// above do.
        /// </summary>
        public string SavedLeftWidth { get; set; } = "*";
        public string SavedMiddleWidth { get; set; } = "*";
        public string SavedRightWidth { get; set; } = "*";
        public string SavedTopHeight { get; set; } = "*";
        public string SavedListHeight { get; set; } = "*";
        public string SavedLogHeight { get; set; } = "*";
        public string SavedStatusHeight { get; set; } = "*";
        public string SavedFooterHeight { get; set; } = "*";
        public string SavedOptionHeight { get; set; } = "*";
        public string SavedSettingHeight { get; set; } = "*";
        public string SavedDetailHeight { get; set; } = "*";
        public string SavedMemoHeight { get; set; } = "*";
        #endregion

        #region command
        /// <summary>
        /// Command backing fields, null until the matching property is first read.
        /// </summary>
        private ICommand _MessageReceivedCommand, _ReportExcessSelectionCommand, _ValidateLayoutCommand, _ValidateBoundsCommand;
        private ICommand _RenumberCheckedItemsCommand, _RenumberSelectableItemsCommand, _RenumberReadyItemsCommand, _ResetStateCommand;
        private ICommand _ApplyOption1Command, _ApplyOption2Command, _ApplyOption3Command, _ApplyOption4Command;
        private ICommand _MergeDuplicatesCommand, _EnsureMinimumSelectedCommand, _PickFileCommand, _RunWorkerSafelyCommand;
        private ICommand _SaveCommand, _RemoveItemCommand, _ImportCommand, _IncrementCountCommand, _DecrementCountCommand, _ToggleLockStateCommand;
        private ICommand _OpenWriteWindowCommand;

        /// <summary>
        /// Each property creates its RelayCommand on first read through ?? and returns that same
        /// instance afterwards; the command hands the binding's parameter to its Execute method.
        /// </summary>
        public ICommand MessageReceivedCommand => _MessageReceivedCommand ?? (_MessageReceivedCommand = new RelayCommand(ExecuteMessageReceived));
        public ICommand ReportExcessSelectionCommand => _ReportExcessSelectionCommand ?? (_ReportExcessSelectionCommand = new RelayCommand(ExecuteReportExcessSelection));
        public ICommand ValidateLayoutCommand => _ValidateLayoutCommand ?? (_ValidateLayoutCommand = new RelayCommand(ExecuteValidateLayout));
        public ICommand ValidateBoundsCommand => _ValidateBoundsCommand ?? (_ValidateBoundsCommand = new RelayCommand(ExecuteValidateBounds));
        public ICommand RenumberCheckedItemsCommand => _RenumberCheckedItemsCommand ?? (_RenumberCheckedItemsCommand = new RelayCommand(ExecuteRenumberCheckedItems));
        public ICommand RenumberSelectableItemsCommand => _RenumberSelectableItemsCommand ?? (_RenumberSelectableItemsCommand = new RelayCommand(ExecuteRenumberSelectableItems));
        public ICommand RenumberReadyItemsCommand => _RenumberReadyItemsCommand ?? (_RenumberReadyItemsCommand = new RelayCommand(ExecuteRenumberReadyItems));
        public ICommand ResetStateCommand => _ResetStateCommand ?? (_ResetStateCommand = new RelayCommand(ExecuteResetState));
        public ICommand ApplyOption1Command => _ApplyOption1Command ?? (_ApplyOption1Command = new RelayCommand(ExecuteApplyOption1));
        public ICommand ApplyOption2Command => _ApplyOption2Command ?? (_ApplyOption2Command = new RelayCommand(ExecuteApplyOption2));
        public ICommand ApplyOption3Command => _ApplyOption3Command ?? (_ApplyOption3Command = new RelayCommand(ExecuteApplyOption3));
        public ICommand ApplyOption4Command => _ApplyOption4Command ?? (_ApplyOption4Command = new RelayCommand(ExecuteApplyOption4));
        public ICommand MergeDuplicatesCommand => _MergeDuplicatesCommand ?? (_MergeDuplicatesCommand = new RelayCommand(ExecuteMergeDuplicates));
        public ICommand EnsureMinimumSelectedCommand => _EnsureMinimumSelectedCommand ?? (_EnsureMinimumSelectedCommand = new RelayCommand(ExecuteEnsureMinimumSelected));
        public ICommand PickFileCommand => _PickFileCommand ?? (_PickFileCommand = new RelayCommand(ExecutePickFile));
        public ICommand RunWorkerSafelyCommand => _RunWorkerSafelyCommand ?? (_RunWorkerSafelyCommand = new RelayCommand(ExecuteRunWorkerSafely));
        public ICommand SaveCommand => _SaveCommand ?? (_SaveCommand = new RelayCommand(ExecuteSave));
        public ICommand RemoveItemCommand => _RemoveItemCommand ?? (_RemoveItemCommand = new RelayCommand(ExecuteRemoveItem));
        public ICommand ImportCommand => _ImportCommand ?? (_ImportCommand = new RelayCommand(ExecuteImport));
        public ICommand IncrementCountCommand => _IncrementCountCommand ?? (_IncrementCountCommand = new RelayCommand(ExecuteIncrementCount));
        public ICommand DecrementCountCommand => _DecrementCountCommand ?? (_DecrementCountCommand = new RelayCommand(ExecuteDecrementCount));
        public ICommand ToggleLockStateCommand => _ToggleLockStateCommand ?? (_ToggleLockStateCommand = new RelayCommand(ExecuteToggleLockState));
        /// <summary>
        /// Wraps OpenWriteWindow in a lambda because it takes no parameter; the command parameter
        /// is dropped.
        /// </summary>
        public ICommand OpenWriteWindowCommand => _OpenWriteWindowCommand ?? (_OpenWriteWindowCommand = new RelayCommand((obj) => OpenWriteWindow()));
        #endregion

        #region method
        /// <summary>
        /// Appends the parameter's text and a line break, so LogText "a\r\n" with parameter "b"
        /// becomes "a\r\nb\r\n" on Windows; a null parameter adds just the break. RunWorkerSafely
        /// also calls it from the worker thread.
        /// </summary>
        private void OnMessageReceived(object parameter)
        {
            LogText += parameter + Environment.NewLine;
        }

        private void ReportExcessSelection() => CheckItemLimit();

        private void ValidateLayout() => UpdateLayoutSizes();

        /// <summary>
        /// Shows one warning box per row whose start page exceeds its end page in either range, one
        /// after another; equal pages pass. A row with StartPage1 5 and EndPage1 3 gets a box
        /// naming its Num.
        /// </summary>
        private void ValidateBounds()
        {
            foreach (CafeTaskSettings row in Items.Where(row => row.StartPage1 > row.EndPage1 || row.StartPage2 > row.EndPage2))
            {
                Installer.Write(null, row.Num + "번 작업의 시작 페이지가 끝 페이지보다 큽니다.", null, MessageIcon.Warning);
            }
        }

        private void RenumberCheckedItems() => Renumber(Items.Where(row => row.IsChecked));

        private void RenumberSelectableItems() => Renumber(Items);

        /// <summary>
        /// Ready means WorkState is exactly the empty string, which ResetState gives every row; a
        /// null WorkState doesn't count.
        /// </summary>
        private void RenumberReadyItems() => Renumber(Items.Where(row => row.WorkState == string.Empty));

        /// <summary>
        /// Numbers the given rows from 1 in their order and stores each number as text. Rows left
        /// out keep their old Num, so numbers can repeat across Items: with B and D checked among
        /// rows A to D, B becomes "1" and D "2" while A and C keep theirs.
        /// </summary>
        private static void Renumber(IEnumerable<CafeTaskSettings> rows)
        {
            int num = 1;
            foreach (CafeTaskSettings row in rows)
            {
                row.Num = (num++).ToString();
            }
        }

        /// <summary>
        /// Puts every row back in the ready state that RenumberReadyItems looks for.
        /// </summary>
        private void ResetState()
        {
            foreach (CafeTaskSettings row in Items)
            {
                row.WorkState = string.Empty;
            }
        }

        /// <summary>
        /// Keeps the first row of each CafeID and Menuid pair.
        /// </summary>
        private void MergeDuplicates()
        {
            // GroupBy keeps groups in order of first appearance and rows in order within each
            // group, so Skip(1) leaves exactly the earliest row of each equal pair. With rows
            // (a,1), (b,2), (a,1), only the third is removed. ToList fixes the list before any
            // removal starts.
            RemoveRows(Items.GroupBy(row => (row.CafeID, row.Menuid)).SelectMany(rows => rows.Skip(1)).ToList());
        }

        /// <summary>
        /// ToList collects the checked rows first, since removing from Items while Where still
        /// enumerates it would throw.
        /// </summary>
        private void RemoveItem() => RemoveRows(Items.Where(row => row.IsChecked).ToList());

        /// <summary>
        /// Removes the rows one at a time, so the view gets one collection change per row; a row no
        /// longer in Items is skipped by Remove.
        /// </summary>
        private void RemoveRows(List<CafeTaskSettings> rows)
        {
            foreach (CafeTaskSettings row in rows)
            {
                Items.Remove(row);
            }
        }

        /// <summary>
        /// Returns nothing, so the warning box is its only effect.
        /// </summary>
        private void EnsureMinimumSelected()
        {
            if (!Items.Any(row => row.IsChecked))
            {
                Installer.Write(null, "작업을 하나 이상 선택하세요.", null, MessageIcon.Warning);
            }
        }

        /// <summary>
        /// Parses MaxCount, adds one and stores the text back through the setter, raising its
        /// change notice: "3" becomes "4". A null MaxCount parses as 0. No bound is kept, so
        /// DecrementCount takes "0" to "-1".
        /// </summary>
        private void IncrementCount() => MaxCount = (Convert.ToInt32(MaxCount) + 1).ToString();

        private void DecrementCount() => MaxCount = (Convert.ToInt32(MaxCount) - 1).ToString();

        private void ToggleLockState() => IsLocked = !IsLocked;

        /// <summary>
        /// Shows the write window, whose sticker panel adds its comments to this board.
        /// </summary>
        private void OpenWriteWindow() => WriteWindow.GetInstance().Show();

        private void SetMode(int mode) => Mode = mode;

        /// <summary>
        /// Goes through the private Option setter, which raises the change notice that SetMode's
        /// Mode lacks.
        /// </summary>
        private void ApplyOption(int option) => Option = option;

        /// <summary>
        /// CheckFileExists is off so a name for a file that doesn't exist yet is accepted, letting
        /// Save create it; a cancelled dialog leaves FilePath unchanged.
        /// </summary>
        private void PickFile()
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog { Filter = "JSON|*.json", CheckFileExists = false })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FilePath = dialog.FileName;
                }
            }
        }

        private void Save()
        {
            // Writes every row as one JSON array, replacing any file already there; file errors
            // are not caught here and reach the command's caller.
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Items));
        }

        private void Import()
        {
            // Clears before reading, so when the file is missing or its JSON doesn't parse, the
            // exception leaves Items empty.
            Items.Clear();
            foreach (CafeTaskSettings row in JsonConvert.DeserializeObject<List<CafeTaskSettings>>(File.ReadAllText(FilePath)))
            {
                // Adds row by row, so the view sees each through the collection's change events
                // instead of a new collection.
                Items.Add(row);
            }
        }

        /// <summary>
        /// Starts a new thread on each call. Without the catch an exception from Do_work would end
        /// the process; here it becomes a line in LogText.
        /// </summary>
        private void RunWorkerSafely()
        {
            WorkerThread = new Thread(() =>
            {
                try
                {
                    Do_work();
                }
                catch (Exception ex)
                {
                    // Runs on the worker thread, so LogText and its change notice are set from
                    // there.
                    OnMessageReceived(ex.Message);
                }
            });
            // A background thread doesn't keep the process alive once the last foreground thread,
            // such as the UI thread, ends.
            WorkerThread.IsBackground = true;
            WorkerThread.Start();
        }

        /// <summary>
        /// Waits on the calling thread, the worker's.
        /// </summary>
        private void RunInAppThread(int milliseconds) => Thread.Sleep(milliseconds);

        /// <summary>
        /// Builds new lists rather than changing the old ones, then announces each by name so
        /// bindings read them again. All five are rebuilt on every call.
        /// </summary>
        private void ReloadCore()
        {
            FilteredLoginStates = LoginStates.Where(MatchesLoginFilter).ToList();
            FilteredKeyWordFilters = KeyWordFilters.Where(MatchesKeyWordFilter).ToList();
            FilteredNickNameRules = NickNameRules.Where(MatchesNickNameFilter).ToList();
            FilteredAddressRules = AddressRules.Where(MatchesAddressFilter).ToList();
            FilteredExclusionRules = ExclusionRules.Where(MatchesExclusionFilter).ToList();
            RaisePropertyChanged(nameof(FilteredLoginStates));
            RaisePropertyChanged(nameof(FilteredKeyWordFilters));
            RaisePropertyChanged(nameof(FilteredNickNameRules));
            RaisePropertyChanged(nameof(FilteredAddressRules));
            RaisePropertyChanged(nameof(FilteredExclusionRules));
        }

        /// <summary>
        /// Win32 imports for reading a device context's dots per inch.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr window);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr window, IntPtr deviceContext);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr deviceContext, int index);

        /// <summary>
        /// The window's horizontal dots per inch over the 96 of 100% scaling.
        /// </summary>
        private static double Get_screenScalingFactor(IntPtr window)
        {
            // The GetDeviceCaps index for pixels per logical inch across the screen's width.
            const int LOGPIXELSX = 88;
            IntPtr deviceContext = GetDC(window);
            // Dividing by 96.0 keeps the fraction: at 150% scaling GetDeviceCaps gives 144, and
            // 144 / 96.0 is 1.5, where integer division would give 1.
            double factor = GetDeviceCaps(deviceContext, LOGPIXELSX) / 96.0;
            // Releases the device context that GetDC took for the same window, after the value has
            // been read from it.
            ReleaseDC(window, deviceContext);
            return factor;
        }

        partial void Action01();
        partial void Action02();
        partial void Action03();
        partial void Action04();
        partial void Action05();
        partial void Action06();
        partial void Action07();
        partial void Action08();
        partial void Action09();
        partial void Action10();
        partial void Action11();
        partial void Action12();
        partial void Action13();
        partial void Action14();
        partial void Action15();
        partial void Action16();
        partial void Action17();
        partial void Action18();
        partial void Action19();
        partial void ReportExcessVisible();
        partial void ValidateHeader();
        partial void RefreshItemStates();
        partial void FetchPages();
        partial void ShowDisabledState();
        #endregion
    }
}
