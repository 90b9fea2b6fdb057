namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Dynamic;
    using System.Globalization;
    using System.Web.WebPages;

    #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
    [Table("tbLegalProceedingAttachment", Schema="dbo")]
    #endif
    public partial class LegalProceedingAttachment
    {
        private LegalProceeding _legalProceeding;
        private LegalProceedingAttachmentType _attachmentType;

        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public string _ModelName { get { return "LegalProceedingAttachment"; } }
        public string _TableName { get { return "tbLegalProceedingAttachment"; } }
        public string _SelectSQL { get { return "exec spztbLegalProceedingAttachment @db = {db}, @sessionid = {sessionid}, @id = {id}"; }  }
        #endif

        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("=",": ").Replace("&", "");
        }
        #endif
        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            // null values are converted to blank strings for Json
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=",": ").Replace(", :",", ").Replace(": ,",": ").Replace("{, ","{");
        }
        #endif
        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") + ((LegalProceedingFK >= 1) ? (withParents ? "LegalProceedingLegalProceedingFK=" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + "&" : "LegalProceedingFK=" + LegalProceedingFK.ToString() + "&") : "") + ((string.IsNullOrEmpty(Filename)) ? "" : "Filename=" + Filename + "&") + ((!FileSize.HasValue) ? "" : "FileSize=" + FileSize.ToString() + "&") + ((string.IsNullOrEmpty(MimeType)) ? "" : "MimeType=" + MimeType + "&") + ((string.IsNullOrEmpty(Notes)) ? "" : "Notes=" + Notes + "&") + ((!AttachmentType.HasValue) ? "" : (withParents ? "LegalProceedingAttachmentTypeAttachmentType=" + LegalProceedingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")) + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + ((string.IsNullOrEmpty(SysRef)== true) ? "" : "SysRef=" + SysRef + "&") + "?";
        }
        #endif

        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&","").Replace("?","").Replace("&","");
        }
        #endif
        
        [InverseProperty("LegalProceedingAttachmentLegalProceedingFKs")]
        [ForeignKey("LegalProceedingFK")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK
        {
            get
            {
                return (LegalProceedingFK < 1) ? null : _legalProceeding ?? (_legalProceeding = DTO.LegalProceeding_X("EXEC spztbLegalProceeding " + LegalProceedingFK.ToString()).FirstOrDefault()); // Parent
            }
        }
                
        [InverseProperty("LegalProceedingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual LegalProceedingAttachmentType LegalProceedingAttachmentTypeAttachmentType
        {
            get
            {
                return (AttachmentType.HasValue) ? _attachmentType ?? (_attachmentType = DTO.LegalProceedingAttachmentType_X("EXEC spztbLegalProceedingAttachmentType " + AttachmentType.ToString()).FirstOrDefault()) : null; // Parent
            }
        }
                        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @first = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @last = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @previous = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LegalProceedingAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @next = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
