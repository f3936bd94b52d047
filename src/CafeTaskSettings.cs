/*
 * Holds the settings and live status of one cafe task row for data binding. The constructor sets
 * the text fields to empty strings and reads the check flag and four page bounds from
 * EmbeddedDataReader. It takes the work color and background defaults from StringResources. Only
 * IsChecked, WorkState, WorkColor and WorkStateBg raise OnPropertyChanged when set, and the rest
 * are plain storage. The name passed to each notification is looked up through StringResources on
 * every set rather than written inline.
 */
using System.Diagnostics;

namespace App;

public class CafeTaskSettings : ObservableObject
{
    private bool isChecked;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string num;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cafeName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cafeId;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string boardName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string insertId;

    /// <summary>
    /// Unlike the text fields around them, workState, workColor and workStateBg carry no
    /// DebuggerBrowsable attribute, so they stay visible in the debugger.
    /// </summary>
    private string workState;

    private string workColor;

    private string workStateBg;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cafeUrl;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string delay;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string keyWord;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string operation;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string menuId;

    /// <summary>
    /// The fields form two start and end page pairs, and their setters accept any int with no check
    /// that a start is at or below its end.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int startPage1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int endPage1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int startPage2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int endPage2;

    public CafeTaskSettings()
    {
        // Any nonzero embedded value starts the task checked.
        isChecked = EmbeddedDataReader.ReadInt32(8984) != 0;
        num = string.Empty;
        cafeName = string.Empty;
        cafeId = string.Empty;
        boardName = string.Empty;
        insertId = string.Empty;
        // WorkState starts empty while WorkColor and WorkStateBg get resource strings, so a new
        // row has color values but no state text.
        workState = string.Empty;
        workColor = StringResources.ReadString(35944);
        workStateBg = StringResources.ReadString(35959);
        cafeUrl = string.Empty;
        delay = string.Empty;
        keyWord = string.Empty;
        operation = string.Empty;
        menuId = string.Empty;
        // Each page bound comes from its own embedded value, so changing a default means changing
        // the embedded data and not this constructor.
        startPage1 = EmbeddedDataReader.ReadInt32(8988);
        endPage1 = EmbeddedDataReader.ReadInt32(8992);
        startPage2 = EmbeddedDataReader.ReadInt32(8996);
        endPage2 = EmbeddedDataReader.ReadInt32(9000);
    }

    public bool IsChecked
    {
        get
        {
            return isChecked;
        }
        set
        {
            isChecked = value;
            // The same resource id 35864 is used for the IsChecked notification in AddressRule,
            // ExclusionRule and NickNameRule.
            OnPropertyChanged(StringResources.ReadString(35864));
        }
    }

    public string Num
    {
        get
        {
            return num;
        }
        set
        {
            num = value;
        }
    }

    public string CafeName
    {
        get
        {
            return cafeName;
        }
        set
        {
            cafeName = value;
        }
    }

    public string CafeID
    {
        get
        {
            return cafeId;
        }
        set
        {
            cafeId = value;
        }
    }

    public string BoardName
    {
        get
        {
            return boardName;
        }
        set
        {
            boardName = value;
        }
    }

    public string InsertID
    {
        get
        {
            return insertId;
        }
        set
        {
            insertId = value;
        }
    }

    public string WorkState
    {
        get
        {
            return workState;
        }
        set
        {
            workState = value;
            // Setting WorkState leaves WorkColor and WorkStateBg untouched, so a caller that wants
            // the three to match sets each one.
            OnPropertyChanged(StringResources.ReadString(35883));
        }
    }

    public string WorkColor
    {
        get
        {
            return workColor;
        }
        set
        {
            workColor = value;
            OnPropertyChanged(StringResources.ReadString(35902));
        }
    }

    public string WorkStateBg
    {
        get
        {
            return workStateBg;
        }
        set
        {
            workStateBg = value;
            OnPropertyChanged(StringResources.ReadString(35921));
        }
    }

    public string CafeURL
    {
        get
        {
            return cafeUrl;
        }
        set
        {
            cafeUrl = value;
        }
    }

    /// <summary>
    /// Delay is kept as a string, and nothing here parses or validates it.
    /// </summary>
    public string Delay
    {
        get
        {
            return delay;
        }
        set
        {
            delay = value;
        }
    }

    public string KeyWord
    {
        get
        {
            return keyWord;
        }
        set
        {
            keyWord = value;
        }
    }

    public string Operation
    {
        get
        {
            return operation;
        }
        set
        {
            operation = value;
        }
    }

    public string Menuid
    {
        get
        {
            return menuId;
        }
        set
        {
            menuId = value;
        }
    }

    /// <summary>
    /// The page bounds raise no notification, so changing them after binding does not refresh a
    /// bound view.
    /// </summary>
    public int StartPage1
    {
        get
        {
            return startPage1;
        }
        set
        {
            startPage1 = value;
        }
    }

    public int EndPage1
    {
        get
        {
            return endPage1;
        }
        set
        {
            endPage1 = value;
        }
    }

    public int StartPage2
    {
        get
        {
            return startPage2;
        }
        set
        {
            startPage2 = value;
        }
    }

    public int EndPage2
    {
        get
        {
            return endPage2;
        }
        set
        {
            endPage2 = value;
        }
    }
}
