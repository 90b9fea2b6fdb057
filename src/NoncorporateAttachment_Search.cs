using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Runtime.CompilerServices;


namespace ErpWeb.Services.Models
{
    public partial class NoncorporateAttachment_Search
    {       
        #region Search Propertes       

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        #endregion

        #region Private Variables
        private string _sqlWhere = "";
        #endregion

        #region Constructor        
        #endregion

        #region Methods
        #if REPEAT // built in NoncorporateAttachment_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + @".Noncorporateattachment_Select @pSessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                        + (EntryID_1.HasValue    ? ",@pEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                        + (EntryID_2.HasValue    ? ",@pEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                        + (NoncorporateFK_1.HasValue    ? ",@pNoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true) : "")
                        + (NoncorporateFK_2.HasValue    ? ",@pNoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true) : "")
                        + (Filename_1 != null    ? ",@pFilename_1=" + Utils.valNull(Filename_1, false) : "")
                        + (FileSize_1.HasValue    ? ",@pFileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "")
                        + (FileSize_2.HasValue    ? ",@pFileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "")
                        + (MimeType_1 != null    ? ",@pMimeType_1=" + Utils.valNull(MimeType_1, false) : "")
                        + (Notes_1 != null    ? ",@pNotes_1=" + Utils.valNull(Notes_1, false) : "")
                        + (AttachmentType_1.HasValue    ? ",@pAttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")
                        + (AttachmentType_2.HasValue    ? ",@pAttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "")
                        + "";
        }
        #endif
        #endregion
    }
}
