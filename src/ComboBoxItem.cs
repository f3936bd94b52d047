/*
 * Pairs a string id with an arbitrary object Tag as one selectable entry, and neither setter
 * raises change notification.
 */
using System.Diagnostics;

namespace App;

public class ComboBoxItem : ObservableObject
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string comboBoxId = string.Empty;

    /// <summary>
    /// Tag starts null, so a reader has to handle a missing value before casting it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object tag = null;

    public string ComboBoxID
    {
        get
        {
            return comboBoxId;
        }
        set
        {
            comboBoxId = value;
        }
    }

    public object Tag
    {
        get
        {
            return tag;
        }
        set
        {
            tag = value;
        }
    }
}
