using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Pensioner Attachments
    /// </summary>
    #if REPEAT // built in PensionerAttachment.Mapped.cs
    [Table("tbPensionerAttachment", Schema = "dbo")]
    #endif
    public partial class PensionerAttachment
    {
        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public string _ModelName { get { return "PensionerAttachment"; } }
        public string _TableName { get { return "tbPensionerAttachment"; } }
        public string _SelectSQL { get { return "SELECT tb.* FROM tbPensionerAttachment tb"; } }
        #endif


        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(((char)9).ToString(), "").Replace(((char)13).ToString(), "&").Replace(((char)10).ToString(), "");
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(((char)9).ToString(), "").Replace(((char)13).ToString(), "&").Replace(((char)10).ToString(), "").Replace((char)34, '\'').Replace(((char)14).ToString(), @"");
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
                (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + "&") +
                (PensionerFK < 1 ? "" : (withParents ? @"PensionerPensionerFK." + PensionerPensionerFK.ToStringUrlParameters(withParents) + "&" : @"PensionerFK=" + PensionerFK.ToString() + "&")) +
                (string.IsNullOrEmpty(Filename) ? @"Filename=&" : @"Filename=" + Filename + "&") +
                (!FileSize.HasValue ? @"FileSize=&" : @"FileSize=" + FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(MimeType) ? @"MimeType=&" : @"MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? @"Notes=&" : @"Notes=" + Notes + "&") +
                (!AttachmentType.HasValue ? "" : (withParents ? @"PensionerAttachmentTypeAttachmentType." + PensionerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : @"AttachmentType=" + AttachmentType.ToString() + "&")) +
                (!CreatedBy.HasValue ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&") +
                @"IsDeleted=" +
                IsDeleted.ToString() +
                "&" + @"SysRowVersion=" +
                SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&") +
                "&";
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"&", "").Replace(@"&", "").Replace(@"&", "");
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        private Pensioner _PensionerPensionerFK;
        [ForeignKey("PensionerFK")]
        [InverseProperty("PensionerAttachmentPensionerFKs")]
        public virtual Pensioner PensionerPensionerFK
        {
            get
            {
                return PensionerFK < 1 ? null : _PensionerPensionerFK ?? (_PensionerPensionerFK = DTO.Pensioner_X("select tb.* from tbPensioner tb where tb.EntryID = " + PensionerFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private PensionerAttachmentType _PensionerAttachmentTypeAttachmentType;
        #if REPEAT // built in PensionerAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("PensionerAttachmentAttachmentTypes")]
        public virtual PensionerAttachmentType PensionerAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType == null ? null : _PensionerAttachmentTypeAttachmentType ?? (_PensionerAttachmentTypeAttachmentType = DTO.PensionerAttachmentType_X("select tb.* from tbPensionerAttachmentType tb where tb.EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        #region SP Main
        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@FirstId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@LastId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PreviousId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@NextId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    /// <summary>
    /// Holding Pensioner Attachments that supports the Search on Pensioner Attachments
    /// </summary>
    public partial class PensionerAttachment_Search
    {
        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PensionerFK_1 { get; set; }
        public int? PensionerFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in PensionerAttachment.Mapped.cs
        public string Search()
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : @",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : @",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (PensionerFK_1 == null ? "" : @",@PensionerFK_1=" + Utils.valNull(this.PensionerFK_1.ToString(), true)) +
            (PensionerFK_2 == null ? "" : @",@PensionerFK_2=" + Utils.valNull(this.PensionerFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : @",@Filename_1=" + Utils.valNull(this.Filename_1)) +
            (FileSize_1 == null ? "" : @",@FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), true)) +
            (FileSize_2 == null ? "" : @",@FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : @",@MimeType_1=" + Utils.valNull(this.MimeType_1)) +
            (Notes_1 == null ? "" : @",@Notes_1=" + Utils.valNull(this.Notes_1)) +
            (AttachmentType_1 == null ? "" : @",@AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), true)) +
            (AttachmentType_2 == null ? "" : @",@AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
