/*
 * Holds one exclusion rule row: a check flag read from embedded data at construction, plus Num and
 * ExclusionID text that start empty. Only IsChecked raises OnPropertyChanged.
 */
using System.Diagnostics;

namespace App;

public class ExclusionRule : ObservableObject
{
    private bool isChecked;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string num;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string exclusionId;

    public ExclusionRule()
    {
        // Any nonzero embedded value starts the rule checked.
        isChecked = EmbeddedDataReader.ReadInt32(9012) != 0;
        num = string.Empty;
        exclusionId = string.Empty;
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

    public string ExclusionID
    {
        get
        {
            return exclusionId;
        }
        set
        {
            // ExclusionID is stored as given, and empty or null values are accepted.
            exclusionId = value;
        }
    }
}
