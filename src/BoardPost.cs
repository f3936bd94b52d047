/*
 * Holds one board post as a bindable object: its index, its titles and contents in several
 * language variants, the author, date, reply, hit and comment counts, category, attachment and
 * link text. Most setters store the value and then raise a change notification whose property name
 * is read from the string resources, so a bound view refreshes. The setters of type, DisPlayName,
 * pagelink, Link, BCODE and DisPlayConetnetString only store. GotoLinkCommand lets the view open
 * the post: it calls LaunchPost, which joins the server host, API path, BCODE, b_idx and pagelink
 * into one address, keeps it in Link and starts it.
 */
using System;
using System.Windows.Input;

namespace App
{
    public partial class BoardPost : ObservableObject
    {
        private string bIdx;

        private string hrefText;

        private string bTitle;

        private string bTitleEn;

        private string bTitleCn;

        private string bTitleJp;

        private string bContents;

        private string bContentsEn;

        private string bContentsCn;

        private string bContentsJp;

        private string bUserIdx;

        private string mName;

        private string bRegdate;

        private string bReply;

        private string bHits;

        private string commentCnt;

        private string numText;

        private string fileText;

        private string bCate;

        /// <summary>
        /// Backs Select; its first value is set in the constructor from embedded data, not from a
        /// literal default.
        /// </summary>
        private bool select;

        private string contentString;

        private string typeText;

        private string pagelinkText;

        private string displayName;

        private string link;

        /// <summary>
        /// Board code that LaunchPost puts into the address beside the post index.
        /// </summary>
        private string bcode;

        /// <summary>
        /// Null until GotoLinkCommand is first read.
        /// </summary>
        private ICommand gotoLinkCommand;

        private string displayContentString;

        /// <summary>
        /// Setting this raises no change notification, so a view that already read the value keeps
        /// the old one.
        /// </summary>
        public string type
        {
            get
            {
                return this.typeText;
            }
            set
            {
                this.typeText = value;
            }
        }

        public string b_idx
        {
            get
            {
                return bIdx;
            }
            set
            {
                bIdx = value;
                // Each notifying setter assigns the field before raising, so a handler that reads
                // the property back gets the new value.
                this.RaisePropertyChanged(StringResources.ReadString(36110));
            }
        }

        public string b_title
        {
            get
            {
                return bTitle;
            }
            set
            {
                bTitle = value;
                this.RaisePropertyChanged(StringResources.ReadString(36121));
            }
        }

        public string b_title_en
        {
            get
            {
                return bTitleEn;
            }
            set
            {
                bTitleEn = value;
                this.RaisePropertyChanged(StringResources.ReadString(36136));
            }
        }

        public string b_title_cn
        {
            get
            {
                return bTitleCn;
            }
            set
            {
                bTitleCn = value;
                this.RaisePropertyChanged(StringResources.ReadString(36157));
            }
        }

        public string b_title_jp
        {
            get
            {
                return bTitleJp;
            }
            set
            {
                bTitleJp = value;
                this.RaisePropertyChanged(StringResources.ReadString(36178));
            }
        }

        public string b_contents_en
        {
            get
            {
                return bContentsEn;
            }
            set
            {
                bContentsEn = value;
                this.RaisePropertyChanged(StringResources.ReadString(36199));
            }
        }

        public string b_contents_jp
        {
            get
            {
                return bContentsJp;
            }
            set
            {
                bContentsJp = value;
                this.RaisePropertyChanged(StringResources.ReadString(36226));
            }
        }

        public string b_hits
        {
            get
            {
                return bHits;
            }
            set
            {
                bHits = value;
                this.RaisePropertyChanged(StringResources.ReadString(36253));
            }
        }

        public string b_user_idx
        {
            get
            {
                return bUserIdx;
            }
            set
            {
                bUserIdx = value;
                this.RaisePropertyChanged(StringResources.ReadString(36266));
            }
        }

        /// <summary>
        /// Author name; besides storing it, the setter may also fill DisPlayName.
        /// </summary>
        public string m_name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
                // Only an exact empty string takes this branch: null does not equal string.Empty,
                // so a null name, like any non-empty name, leaves DisPlayName as it was.
                if (value == string.Empty) DisPlayName = StringResources.ReadString(36287);
                this.RaisePropertyChanged(StringResources.ReadString(5301));
            }
        }

        public string b_regdate
        {
            get
            {
                return bRegdate;
            }
            set
            {
                bRegdate = value;
                this.RaisePropertyChanged(StringResources.ReadString(36296));
            }
        }

        public string b_reply
        {
            get
            {
                return bReply;
            }
            set
            {
                bReply = value;
                this.RaisePropertyChanged(StringResources.ReadString(36315));
            }
        }

        public string comment_cnt
        {
            get
            {
                return commentCnt;
            }
            set
            {
                commentCnt = value;
                this.RaisePropertyChanged(StringResources.ReadString(36330));
            }
        }

        public string num
        {
            get
            {
                return this.numText;
            }
            set
            {
                this.numText = value;
                this.RaisePropertyChanged(StringResources.ReadString(36353));
            }
        }

        /// <summary>
        /// Selection flag for the view; it starts from the value read in the constructor.
        /// </summary>
        public bool Select
        {
            get
            {
                return select;
            }
            set
            {
                select = value;
                this.RaisePropertyChanged(StringResources.ReadString(36360));
            }
        }

        public string b_cate
        {
            get
            {
                return bCate;
            }
            set
            {
                bCate = value;
                this.RaisePropertyChanged(StringResources.ReadString(36373));
            }
        }

        public string file
        {
            get
            {
                return this.fileText;
            }
            set
            {
                this.fileText = value;
                this.RaisePropertyChanged(StringResources.ReadString(36386));
            }
        }

        public string href
        {
            get
            {
                return this.hrefText;
            }
            set
            {
                this.hrefText = value;
                this.RaisePropertyChanged(StringResources.ReadString(36395));
            }
        }

        public string Contentstring
        {
            get
            {
                return contentString;
            }
            set
            {
                contentString = value;
                this.RaisePropertyChanged(StringResources.ReadString(36404));
            }
        }

        /// <summary>
        /// Plain store with no notification; m_name also writes it when given an empty string.
        /// </summary>
        public string DisPlayName
        {
            get
            {
                return displayName;
            }
            set
            {
                displayName = value;
            }
        }

        /// <summary>
        /// Last part of the launch address; the constructor sets it to empty, so it adds nothing if
        /// never assigned.
        /// </summary>
        public string pagelink
        {
            get
            {
                return this.pagelinkText;
            }
            set
            {
                this.pagelinkText = value;
            }
        }

        /// <summary>
        /// Holds the address last built by LaunchPost; it is empty until the first launch and
        /// overwritten on each one.
        /// </summary>
        public string Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
            }
        }

        /// <summary>
        /// Plain store; its value goes into the launch address, so it has to be set before the
        /// command runs.
        /// </summary>
        public string BCODE
        {
            get
            {
                return bcode;
            }
            set
            {
                bcode = value;
            }
        }

        /// <summary>
        /// Sets the link and display strings to empty rather than null; the other string fields
        /// stay null until assigned.
        /// </summary>
        public BoardPost()
        {
            // Any nonzero integer read here starts the post as selected; zero starts it
            // unselected.
            select = EmbeddedDataReader.ReadInt32(9080) != 0;
            pagelink = string.Empty;
            displayName = string.Empty;
            link = string.Empty;
            bcode = string.Empty;
            displayContentString = string.Empty;
        }

        public ICommand GotoLinkCommand
        {
            get
            {
                // The command is built on first access and that same instance is returned
                // afterwards.
                if (gotoLinkCommand == null)
                {
                    gotoLinkCommand = new RelayCommand(GotoLink);
                }
                return gotoLinkCommand;
            }
        }

        /// <summary>
        /// Builds the post address from nine parts and opens it. The array size and each slot index
        /// are read from embedded data, so the order of the parts in the address follows those
        /// indices, not the order of these statements. string.Concat treats a null element as
        /// empty, so an unset b_idx or BCODE shortens the address instead of throwing.
        /// </summary>
        protected void LaunchPost()
        {
            try
            {
                // If a read index falls outside the array length, the exception is caught below
                // and nothing is launched.
                string[] parts = new string[EmbeddedDataReader.ReadInt32(9044)];
                parts[EmbeddedDataReader.ReadInt32(9048)] = ApiClient.ServerHost;
                parts[EmbeddedDataReader.ReadInt32(9052)] = ApiClient.ApiPath;
                parts[EmbeddedDataReader.ReadInt32(9056)] = StringResources.ReadString(9595);
                parts[EmbeddedDataReader.ReadInt32(9060)] = BCODE;
                parts[EmbeddedDataReader.ReadInt32(9064)] = StringResources.ReadString(36431);
                parts[EmbeddedDataReader.ReadInt32(9068)] = b_idx;
                parts[EmbeddedDataReader.ReadInt32(9072)] = StringResources.ReadString(36444);
                parts[EmbeddedDataReader.ReadInt32(9076)] = pagelink;
                // The address is kept in Link before it is started.
                Link = string.Concat(parts);
                // The empty catch below drops any exception from building or starting the address,
                // so the command gives no sign of failure; if Process.Start throws, Link still
                // keeps the new address.
                System.Diagnostics.Process.Start(Link);
            }
            catch
            {
            }
        }

        public string b_contents
        {
            get
            {
                return bContents;
            }
            set
            {
                bContents = value;
                this.RaisePropertyChanged(StringResources.ReadString(36459));
            }
        }

        public string b_contents_cn
        {
            get
            {
                return bContentsCn;
            }
            set
            {
                bContentsCn = value;
                this.RaisePropertyChanged(StringResources.ReadString(36480));
            }
        }

        /// <summary>
        /// Plain store with no notification; the constructor starts it as empty.
        /// </summary>
        public string DisPlayConetnetString
        {
            get
            {
                return displayContentString;
            }
            set
            {
                displayContentString = value;
            }
        }

        /// <summary>
        /// The command parameter is ignored; each run rebuilds the address from the current
        /// property values.
        /// </summary>
        private void GotoLink(object parameter)
        {
            this.LaunchPost();
        }
    }
}
