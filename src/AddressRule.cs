/*
 * Holds one address rule row for data binding: a check flag, three state display strings and two
 * plain text fields. The constructor fills them from EmbeddedDataReader and StringResources
 * lookups, and only the check flag and the three state strings raise OnPropertyChanged when set.
 */
using System.Diagnostics;

namespace App;

public class AddressRule : ObservableObject
{
    private bool isChecked;

    private string addressState;

    private string addressColor;

    private string addressStateBg;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string num;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string noticeBoardName;

    public AddressRule()
    {
        // Any nonzero embedded value starts the rule checked, and zero starts it unchecked.
        isChecked = EmbeddedDataReader.ReadInt32(9008) != 0;
        addressState = StringResources.ReadString(17858);
        // These two lookups use the same resource ids as the WorkColor and WorkStateBg defaults in
        // CafeTaskSettings, so both classes start with the same two strings.
        addressColor = StringResources.ReadString(35944);
        addressStateBg = StringResources.ReadString(35959);
        num = string.Empty;
        noticeBoardName = string.Empty;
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
            // The notification is raised on every set, even when the new value equals the old one.
            OnPropertyChanged(StringResources.ReadString(35864));
        }
    }

    public string AdressState
    {
        get
        {
            return addressState;
        }
        set
        {
            addressState = value;
            OnPropertyChanged(StringResources.ReadString(35974));
        }
    }

    public string AdressColor
    {
        get
        {
            return addressColor;
        }
        set
        {
            addressColor = value;
            OnPropertyChanged(StringResources.ReadString(35997));
        }
    }

    public string AdressStateBg
    {
        get
        {
            return addressStateBg;
        }
        set
        {
            addressStateBg = value;
            OnPropertyChanged(StringResources.ReadString(36020));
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
            // No change notification is raised here, so a bound view does not pick up a new Num
            // until it reads the property again.
            num = value;
        }
    }

    public string NoticeBoardName
    {
        get
        {
            return noticeBoardName;
        }
        set
        {
            noticeBoardName = value;
        }
    }
}
