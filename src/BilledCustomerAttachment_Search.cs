using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
    public partial class BilledCustomerAttachment_Search {

        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        string SysDataSP = "cmm_BilledCustomerAttachmentSysData";
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        public BilledCustomerAttachment_Search() { }
        #endif
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _entryID_1;
        public int? EntryID_1 {
            set { _entryID_1 = value; }
            get { return _entryID_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _billedCustomerFK_1;
        public int? BilledCustomerFK_1 {
            set { _billedCustomerFK_1 = value; }
            get { return _billedCustomerFK_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _filename_1;
        public string Filename_1 {
            set { _filename_1 = value; }
            get { return _filename_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _fileSize_1;
        public int? FileSize_1 {
            set { _fileSize_1 = value; }
            get { return _fileSize_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _mimeType_1;
        public string MimeType_1 {
            set { _mimeType_1 = value; }
            get { return _mimeType_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _notes_1;
        public string Notes_1 {
            set { _notes_1 = value; }
            get { return _notes_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _attachmentType_1;
        public int? AttachmentType_1 {
            set { _attachmentType_1 = value; }
            get { return _attachmentType_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _entryID_2;
        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        public int? EntryID_2 {
            set { _entryID_2 = value; }
            get { return _entryID_2; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _billedCustomerFK_2;
        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        public int? BilledCustomerFK_2 {
            set { _billedCustomerFK_2 = value; }
            get { return _billedCustomerFK_2; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _filename_2;
        public string Filename_2 {
            set { _filename_2 = value; }
            get { return _filename_2; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _fileSize_2;
        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        public int? FileSize_2 {
            set { _fileSize_2 = value; }
            get { return _fileSize_2; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _mimeType_2;
        public string MimeType_2 {
            set { _mimeType_2 = value; }
            get { return _mimeType_2; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _notes_2;
        public string Notes_2 {
            set { _notes_2 = value; }
            get { return _notes_2; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _attachmentType_2;
        #if REPEAT // built in BilledCustomerAttachment_Search.Criteria.cs
        public int? AttachmentType_2 {
            set { _attachmentType_2 = value; }
            get { return _attachmentType_2; }
        }
        public string Search() {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ((!EntryID_1.HasValue) ? "" : "," + Utils.valNull(EntryID_1.ToString(), true) + "")
                + ((!EntryID_2.HasValue) ? "" : "," + Utils.valNull(EntryID_2.ToString(), true) + "")
                + ((!BilledCustomerFK_1.HasValue) ? "" : "," + Utils.valNull(BilledCustomerFK_1.ToString(), true) + "")
                + ((!BilledCustomerFK_2.HasValue) ? "" : "," + Utils.valNull(BilledCustomerFK_2.ToString(), true) + "")
                + ((Filename_1 == null) ? "" : "," + Utils.valNull(Filename_1, false) + "")
                + ((!FileSize_1.HasValue) ? "" : "," + Utils.valNull(FileSize_1.ToString(), true) + "")
                + ((!FileSize_2.HasValue) ? "" : "," + Utils.valNull(FileSize_2.ToString(), true) + "")
                + ((MimeType_1 == null) ? "" : "," + Utils.valNull(MimeType_1, false) + "")
                + ((Notes_1 == null) ? "" : "," + Utils.valNull(Notes_1, false) + "")
                + ((!AttachmentType_1.HasValue) ? "" : "," + Utils.valNull(AttachmentType_1.ToString(), true) + "")
                + ((!AttachmentType_2.HasValue) ? "" : "," + Utils.valNull(AttachmentType_2.ToString(), true) + "");
        }
        #endif
  
    }
}
