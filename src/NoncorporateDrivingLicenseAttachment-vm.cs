using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateDrivingLicenseAttachment", Schema = "dbo")]
    public partial class NoncorporateDrivingLicenseAttachment {
        #region Model

        public string _ModelName { get { return "NoncorporateDrivingLicenseAttachment"; } }
        public string _TableName { get { return "tbNoncorporateDrivingLicenseAttachment"; } }
        public string _SelectSQL { get { return "select [EntryID],[NoncorporateDrivingLicenseFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef]"; } }

        public override string ToString() {
            return ToStringUrlParameters().Replace("{", "{{").Replace("}", "}}").Replace("&", "");
        }

        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("{", "{{")
                .Replace("}", "}}")
                .Replace("[", "&lbk;")
                .Replace("]", "&rbk;")
                .Replace("...", "&...");
        }

        public string ToStringUrlParameters(bool withParents=false) {
            return "&" + (EntryID<1?"":"EntryID=" + EntryID.ToString() + "&") + (NoncorporateDrivingLicenseFK< 1 ? "" : withParents ? "[NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK]" + NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK.ToStringUrlParameters(withParents) + "&..." : "NoncorporateDrivingLicenseFK=" + NoncorporateDrivingLicenseFK.ToString() + "&") + (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!AttachmentType.HasValue ? "" : withParents ? "[NoncorporateDrivingLicenseAttachmentTypeAttachmentType]" + NoncorporateDrivingLicenseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&..." : "AttachmentType=" + AttachmentType.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "...";
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&", "")
                .Replace("...", "")
                .Replace("{", "");
        }
        #endregion Model
        #region DTO

        // with Parent, by Relationship Type
        [InverseProperty("NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs")]
        [ForeignKey("NoncorporateDrivingLicenseFK")]
        public virtual NoncorporateDrivingLicense NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK { get {
            return NoncorporateDrivingLicenseFK < 1 ? null : _NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK ?? (_NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK = DTO.NoncorporateDrivingLicense_X("SELECT * FROM tbNoncorporateDrivingLicense WHERE EntryID=" + NoncorporateDrivingLicenseFK.ToString()).FirstOrDefault());
        } }
                NoncorporateDrivingLicense _NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK;

        // with Parent, by Relationship Type
        [ForeignKey("AttachmentType")]
        [InverseProperty("NoncorporateDrivingLicenseAttachmentAttachmentTypes")]
        public virtual NoncorporateDrivingLicenseAttachmentType NoncorporateDrivingLicenseAttachmentTypeAttachmentType { get {
            return !AttachmentType.HasValue ? null : _NoncorporateDrivingLicenseAttachmentTypeAttachmentType ?? (_NoncorporateDrivingLicenseAttachmentTypeAttachmentType = DTO.NoncorporateDrivingLicenseAttachmentType_X("SELECT * FROM tbNoncorporateDrivingLicenseAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
        } }
                NoncorporateDrivingLicenseAttachmentType _NoncorporateDrivingLicenseAttachmentTypeAttachmentType;

        #endregion DTO
        static string _SysDataSP = "sp_NoncorporateDrivingLicenseAttachment_sel";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+ " , @search = " + Utils.valNull(search) + " , @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int? FileSize { get; set; }
        public string Filename { get; set; }
        public bool IsDeleted { get; set; }
        public string MimeType { get; set; }
        public int NoncorporateDrivingLicenseFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class NoncorporateDrivingLicenseAttachment_Search
    {
        string _SysDataSP = "sp_NoncorporateDrivingLicenseAttachment_sel";
        #if REPEAT // built in NoncorporateDrivingLicenseAttachment_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachment_Search.cs
        public string Search() { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (NoncorporateDrivingLicenseFK_1 == null ? "" : ", @NoncorporateDrivingLicenseFK_1 = " + Utils.valNull(NoncorporateDrivingLicenseFK_1.ToString(), true)) + (NoncorporateDrivingLicenseFK_2 == null ? "" : ", @NoncorporateDrivingLicenseFK_2 = " + Utils.valNull(NoncorporateDrivingLicenseFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true)); }
        #endif
    }
}
