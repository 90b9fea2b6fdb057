using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class EmailReceivedAttachment_Search 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailReceivedFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailReceivedFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;
        private string _ModelName = Constants.Numbers.SysDataDefaultValue;

        public EmailReceivedAttachment_Search () { }


        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public string Search()
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ( EntryID_1.HasValue ? (" AND  [EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true) + "") : "" ) + (!EntryID_2.HasValue ? "" : (" AND  [EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true) + "")) + (!EmailReceivedFK_1.HasValue ? "" : (" AND  [EmailReceivedFK] >= " + MyCode.Utils.valNull(EmailReceivedFK_1.ToString(),true) + "")) + (!EmailReceivedFK_2.HasValue ? "" : (" AND  [EmailReceivedFK] <= " + MyCode.Utils.valNull(EmailReceivedFK_2.ToString(),true) + "")) + ((Filename_1 == null) ? "" : (" AND  [Filename] LIKE N'%' + " + MyCode.Utils.valNull(Filename_1,false) + " + '%'")) + (!FileSize_1.HasValue ? "" : (" AND  [FileSize] >= " + MyCode.Utils.valNull(FileSize_1.ToString(),true) + "")) + (!FileSize_2.HasValue ? "" : (" AND  [FileSize] <= " + MyCode.Utils.valNull(FileSize_2.ToString(),true) + "")) + ((MimeType_1 == null) ? "" : (" AND  [MimeType] LIKE N'%' + " + MyCode.Utils.valNull(MimeType_1,false) + " + '%'")) + ((Notes_1 == null) ? "" : (" AND  [Notes] LIKE N'%' + " + MyCode.Utils.valNull(Notes_1,false) + " + '%'")) + (!AttachmentType_1.HasValue ? "" : (" AND  [AttachmentType] >= " + MyCode.Utils.valNull(AttachmentType_1.ToString(),true) + "")) + (!AttachmentType_2.HasValue ? "" : (" AND  [AttachmentType] <= " + MyCode.Utils.valNull(AttachmentType_2.ToString(),true) + ""));
        }
        #endif
    }
}
