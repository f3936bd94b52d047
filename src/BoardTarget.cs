/*
 * Carries four text values for one board target, each starting as an empty string, with plain get
 * and set. None of its setters raise OnPropertyChanged, so bound views are not told about changes
 * even though the class derives from ObservableObject.
 */
using System.Diagnostics;

namespace App;

public class BoardTarget : ObservableObject
{
    /// <summary>
    /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, while the
    /// public properties still show their values.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string board = string.Empty;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cafeId = string.Empty;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string menuId = string.Empty;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cafeName = string.Empty;

    public string Board
    {
        get
        {
            return board;
        }
        set
        {
            board = value;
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
}
