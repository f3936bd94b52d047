/*
 * Plain data holders with no behaviour beyond their constructors and defaults. OperationResult
 * carries a message, three flags and an untyped payload. Its constructor fills the flags and
 * payload from embedded integers compared with zero. LicenseInfo and BankAccountInfo hold only
 * string fields, each initialised to an empty string.
 */
using System.Net.NetworkInformation;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App
{
    public class OperationResult
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string msg;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isLogout;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isExcept;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool abort;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object result;


        public string Msg { get => msg; set => msg = value; }
        public bool IsLogout { get => isLogout; set => isLogout = value; }
        public bool IsExcept { get => isExcept; set => isExcept = value; }

        public bool Abort { get => abort; set => abort = value; }

        /// <summary>
        /// The payload is typed as object, so it can hold anything, and consumers must check its
        /// runtime type before casting.
        /// </summary>
        public object resultData { get => result; set => result = value; }



        public OperationResult()
        {
            this.msg = string.Empty;
            // A nonzero embedded integer makes the flag true and 0 makes it false. The starting
            // state comes from embedded data, so a new OperationResult is not guaranteed to start
            // with every flag cleared.
            this.isLogout = (EmbeddedDataReader.ReadInt32(9028) != 0);
            this.isExcept = (EmbeddedDataReader.ReadInt32(9032) != 0);
            this.abort = (EmbeddedDataReader.ReadInt32(9036) != 0);
            // The comparison yields a bool that is boxed into the object field, so a freshly built
            // result holds a boxed true or false rather than null.
            this.result = (EmbeddedDataReader.ReadInt32(9040) != 0);
        }
    }

    public class LicenseInfo
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string memCode = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string uniqCode = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string expireDatetime = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string startDatetime = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string periodText = string.Empty;
        /// <summary>
        /// The uppercase and snake_case spellings are the names Newtonsoft.Json uses as JSON keys
        /// when no attribute renames them, so renaming a property changes the key it maps to.
        /// </summary>
        public string MEMCODE { get => memCode; set => memCode = value; }
        public string UNIQCODE { get => uniqCode; set => uniqCode = value; }
        /// <summary>
        /// Dates and the period are kept as raw strings, and nothing here parses or checks them, so
        /// any format comparison is left to the caller.
        /// </summary>
        public string expire_datetime { get => expireDatetime; set => expireDatetime = value; }
        public string start_datetime { get => startDatetime; set => startDatetime = value; }
        public string period { get => periodText; set => periodText = value; }
    }

    public class BankAccountInfo
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string accountHolder = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string accountNumber = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string bankName = string.Empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string qrText = string.Empty;
        /// <summary>
        /// The empty-string defaults mean a field never set reads as "" rather than null, which
        /// lets callers compare or concatenate without a null check.
        /// </summary>
        public string account_holder { get => accountHolder; set => accountHolder = value; }
        public string account_number { get => accountNumber; set => accountNumber = value; }
        public string bank_name { get => bankName; set => bankName = value; }
        public string qr { get => qrText; set => qrText = value; }
    }
}
