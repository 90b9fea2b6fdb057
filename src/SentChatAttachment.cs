namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
	
    #if REPEAT // built in SentChatAttachment.Mapped.cs
    [Table("tbSentChatAttachment",Schema="dbo")]
    #endif
    public partial class SentChatAttachment {
        private SentChat SentChatFK_cache;
        private SentChatAttachmentType AttachmentTypeSentChatAttachmentType_cache;

        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public SentChatAttachment() {
        }
        #endif
		
        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public string _ModelName { get { return "SentChatAttachment"; } }
        #endif

        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public string _TableName { get { return "tbSentChatAttachment"; } }
        #endif

        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public string _SelectSQL { get { return @"SELECT tbSentChatAttachment.* FROM tbSentChatAttachment "; } }
        public override string ToString() {
            return ToStringUrlParameters().Replace("&", "|amp;").Replace("=", "|eq;").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&", "|amp;").Replace("=", "|eq;").Replace("\"", "|quot;").Replace("{", "|lbracket;").Replace("}", "|rbracket;");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString())
                    + (SentChatFK < 1 ? "" : withParents ? "&SentChatFK={"+SentChatSentChatFK.ToStringUrlParameters(withParents)+"}" : "&SentChatFK=[" + SentChatFK.ToString() + "]")
                    + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")
                    + (FileSize == null ? "" : "&FileSize=" + FileSize.ToString() + "")
                    + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")
                    + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                    + (AttachmentType == null ? "" : withParents ? "&AttachmentType={"+SentChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"}" : "&AttachmentType=[" + AttachmentType.ToString() + "]")
                    + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                    + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                    + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                    + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                    + "&IsDeleted=" + IsDeleted.ToString() + "" + "&SysRowVersion=" + SysRowVersion.ToString()
                    + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                    + "|amp;";
        }
        #endif

        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("|amp;", "");
        }
        [InverseProperty("SentChatAttachmentSentChatFKs"),ForeignKey("SentChatFK")]
        public virtual SentChat SentChatSentChatFK { get { return SentChatFK < 1 ? null : SentChatFK_cache == null ? SentChatFK_cache = (DTO.SentChat_X("SELECT * FROM tbSentChat WHERE EntryID=" + SentChatFK.ToString()).FirstOrDefault()) : SentChatFK_cache; } }
        [InverseProperty("SentChatAttachmentAttachmentTypes"),ForeignKey("AttachmentType")]
        public virtual SentChatAttachmentType SentChatAttachmentTypeAttachmentType { get { return !AttachmentType.HasValue ? null : AttachmentTypeSentChatAttachmentType_cache == null ? AttachmentTypeSentChatAttachmentType_cache = (DTO.SentChatAttachmentType_X("SELECT * FROM tbSentChatAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : AttachmentTypeSentChatAttachmentType_cache; } }
        #endif

        #if REPEAT // built in SentChatAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "sp_tbSentChatAttachment";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SentChatAttachment_Search {
        private string _sysDataSP = "sp_tbSentChatAttachment";

        #if REPEAT // built in SentChatAttachment_Search.cs
        public SentChatAttachment_Search() {
        }
        #endif

        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in SentChatAttachment_Search.cs
        public string Search() {
            return "exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (SentChatFK_1 == null ? "" : ", @SentChatFK_1=" + Utils.valNull(SentChatFK_1.ToString(), true))
                    + (SentChatFK_2 == null ? "" : ", @SentChatFK_2=" + Utils.valNull(SentChatFK_2.ToString(), true))
                    + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false))
                    + (FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
                    + (FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
                    + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false))
                    + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                    + (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
                    + (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
;
        }
        #endif
    }
}
