using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // Search
    public partial class TaxAuditAttachment_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxAuditFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxAuditFK_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _FileSize_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;
        
        private string ModelName = ErpWeb.Services.MyCode.Utils.sTableTaxAuditAttachment;

        #if REPEAT // built in TaxAuditAttachment_Search.Criteria.cs
        public TaxAuditAttachment_Search() { }
        #endif

        public string Search()
        {
            return ""
                + "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? " ,@a1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? " ,@a2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (TaxAuditFK_1.HasValue ? " ,@a3=" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true) : "")
                + (TaxAuditFK_2.HasValue ? " ,@a4=" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true) : "")
                + (Filename_1 == null ? "" : " ,@a5=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1))
                + (FileSize_1.HasValue ? " ,@a6=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
                + (FileSize_2.HasValue ? " ,@a7=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                + (MimeType_1 == null ? "" : " ,@a8=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1))
                + (Notes_1 == null ? "" : " ,@a9=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                + (AttachmentType_1.HasValue ? " ,@a10=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
                + (AttachmentType_2.HasValue ? " ,@a11=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
                ;
        }
    }
}// ErpWeb.Services.Models.TaxAuditAttachment_Search
