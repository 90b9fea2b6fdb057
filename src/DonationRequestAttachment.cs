using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DonationRequestAttachment.Mapped.cs
    [Table("tbDonationRequestAttachment", Schema = "dbo")]
    #endif
    public partial class DonationRequestAttachment
    {
        #if REPEAT // built in DonationRequestAttachment.Mapped.cs
        public DonationRequestAttachment()
        {
        }
        #endif

        #if REPEAT // built in DonationRequestAttachment.Mapped.cs
        public string _ModelName { get { return "DonationRequestAttachment"; } }
        public string _TableName { get { return "tbDonationRequestAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbDonationRequestAttachment x"; } }
        public override string ToString() { return ToStringUrlParameters(false).Replace("=", ": ").Replace("&", ", ").Replace("{, ", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", ": ").Replace("&", ", ").Replace("{", "{\"").Replace(", ", "\", \"").Replace("}", "\"}"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                            (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
                            (DonationRequestFK < 1 ? "" : withParents ? "DonationRequestDonationRequestFK={" + DonationRequestDonationRequestFK.ToStringUrlParameters(withParents) + "}&" : "DonationRequestFK=" + DonationRequestFK + "&") +
                            (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                            (!FileSize.HasValue ? "" : "FileSize=" + FileSize + "&") +
                            (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                            (!AttachmentType.HasValue ? "" : withParents ? "DonationRequestAttachmentTypeAttachmentType={" + DonationRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : "AttachmentType=" + AttachmentType + "&") +
                            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                            "IsDeleted=" + IsDeleted + "&" +
                            "SysRowVersion=" + SysRowVersion + "&" +
                            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                        "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        private DonationRequest _DonationRequestDonationRequestFK = null;
        #if REPEAT // built in DonationRequestAttachment.Mapped.cs
        [InverseProperty("DonationRequestAttachmentDonationRequestFKs")]
        [ForeignKey("DonationRequestFK")]
        public virtual DonationRequest DonationRequestDonationRequestFK
        {
            get
            {
                if (DonationRequestFK >= 1)
                {
                    if (_DonationRequestDonationRequestFK == null)
                    {
                        _DonationRequestDonationRequestFK = DTO.DonationRequest_X("SELECT * FROM tbDonationRequest WHERE EntryID=" + DonationRequestFK.ToString()).FirstOrDefault();
                    }
                    return _DonationRequestDonationRequestFK;
                }
                return null;
            }
        }
        #endif

        private DonationRequestAttachmentType _DonationRequestAttachmentTypeAttachmentType = null;
        #if REPEAT // built in DonationRequestAttachment.Mapped.cs
        [InverseProperty("DonationRequestAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual DonationRequestAttachmentType DonationRequestAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    if (_DonationRequestAttachmentTypeAttachmentType == null)
                    {
                        _DonationRequestAttachmentTypeAttachmentType = DTO.DonationRequestAttachmentType_X("SELECT * FROM tbDonationRequestAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _DonationRequestAttachmentTypeAttachmentType;
                }
                return null;
            }
        }
        #endif

        private static string _SysDataSP = "sp_DonationRequestAttachment_Search";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in DonationRequestAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @PrevRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @NextRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DonationRequestAttachment_Search
    {
        public DonationRequestAttachment_Search()
        {
        }

        private string _SysDataSP = "sp_DonationRequestAttachment_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in DonationRequestAttachment_Search.cs
        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                    " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                    (!EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ", @EntryIDTo=" + Utils.valNull(EntryID_2.ToString(), true)) +
                    (!DonationRequestFK_1.HasValue ? "" : ", @DonationRequestFK=" + Utils.valNull(DonationRequestFK_1.ToString(), true)) +
                    (!DonationRequestFK_2.HasValue ? "" : ", @DonationRequestFKTo=" + Utils.valNull(DonationRequestFK_2.ToString(), true)) +
                    (Filename_1 == null ? "" : ", @Filename=" + Utils.valNull(Filename_1, false)) +
                    (!FileSize_1.HasValue ? "" : ", @FileSize=" + Utils.valNull(FileSize_1.ToString(), true)) +
                    (!FileSize_2.HasValue ? "" : ", @FileSizeTo=" + Utils.valNull(FileSize_2.ToString(), true)) +
                    (MimeType_1 == null ? "" : ", @MimeType=" + Utils.valNull(MimeType_1, false)) +
                    (Notes_1 == null ? "" : ", @Notes=" + Utils.valNull(Notes_1, false)) +
                    (!AttachmentType_1.HasValue ? "" : ", @AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                    (!AttachmentType_2.HasValue ? "" : ", @AttachmentTypeTo=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
#pragma warning restore 1591
