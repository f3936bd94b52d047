/*
 * Holds one nickname rule row: a check flag read from embedded data at construction, plus Num and
 * AddNickName text that start empty. Only IsChecked raises OnPropertyChanged, so edits to the text
 * properties are not announced to bound views.
 */
using System.Diagnostics;

namespace App;

public class NickNameRule : ObservableObject
{
    private bool isChecked;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string num;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string addNickName;

    public NickNameRule()
    {
        // A nonzero embedded value means the rule starts checked.
        isChecked = EmbeddedDataReader.ReadInt32(9004) != 0;
        num = string.Empty;
        addNickName = string.Empty;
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

    public string AddNickName
    {
        get
        {
            return addNickName;
        }
        set
        {
            addNickName = value;
        }
    }
}
