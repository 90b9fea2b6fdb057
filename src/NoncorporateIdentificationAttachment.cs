using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Net.Mail;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NoncorporateIdentificationAttachment.Mapped.cs
    [Table("tbNoncorporateIdentificationAttachment", Schema = "dbo")]
    #endif
    public partial class NoncorporateIdentificationAttachment
    {
        #if REPEAT // built in NoncorporateIdentificationAttachment.Mapped.cs
        private NoncorporateIdentification _NoncorporateIdentificationNoncorporateIdentificationFK;
        private NoncorporateIdentificationAttachmentType _NoncorporateIdentificationAttachmentTypeAttachmentType;
        private static string SysDataSP = A.OTWB.B(509156);
        #endif

        #if REPEAT // built in NoncorporateIdentificationAttachment.Mapped.cs
        public string _ModelName { get { return A.OTWB.B(508650); } }
        public string _TableName { get { return A.OTWB.B(508723); } }
        public string _SelectSQL { get { return A.OTWB.B(508800); } }
        public override string ToString() { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents = false) { return A.OTWB.B(8419) + (this.EntryID >= 1 ? A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) + (this.NoncorporateIdentificationFK < 1 ? "" : !withParents ? A.OTWB.B(508915) + NoncorporateIdentificationFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(508982) + NoncorporateIdentificationNoncorporateIdentificationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) + (string.IsNullOrEmpty(this.Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) + (!this.FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!this.AttachmentType.HasValue ? "" : !withParents ? A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461) : A.OTWB.B(23754) + NoncorporateIdentificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) + (!this.CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!this.CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!this.UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!this.UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        public int EntryID { get; set; }
        [InverseProperty("NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs")]
        [ForeignKey("NoncorporateIdentificationFK")]
        public virtual NoncorporateIdentification NoncorporateIdentificationNoncorporateIdentificationFK { get { return this.NoncorporateIdentificationFK < 1 ? null : _NoncorporateIdentificationNoncorporateIdentificationFK ?? (_NoncorporateIdentificationNoncorporateIdentificationFK = DTO.NoncorporateIdentification_X(A.OTWB.B(434087) + NoncorporateIdentificationFK.ToString()).FirstOrDefault()); } }
        public int NoncorporateIdentificationFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        [InverseProperty("NoncorporateIdentificationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NoncorporateIdentificationAttachmentType NoncorporateIdentificationAttachmentTypeAttachmentType { get { return !AttachmentType.HasValue ? null : _NoncorporateIdentificationAttachmentTypeAttachmentType ?? (_NoncorporateIdentificationAttachmentTypeAttachmentType = DTO.NoncorporateIdentificationAttachmentType_X(A.OTWB.B(509049) + AttachmentType.ToString()).FirstOrDefault()); } }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in NoncorporateIdentificationAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }

    public partial class NoncorporateIdentificationAttachment_Search
    {
        #if REPEAT // built in NoncorporateIdentificationAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NoncorporateIdentificationFK_1 { get; set; }
        public int? NoncorporateIdentificationFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        private string SysDataSP = A.OTWB.B(509156);

        #if REPEAT // built in NoncorporateIdentificationAttachment_Search.cs
        public string Search() { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!NoncorporateIdentificationFK_1.HasValue ? "" : A.OTWB.B(509241) + Utils.valNull(NoncorporateIdentificationFK_1.ToString(), true)) + (!NoncorporateIdentificationFK_2.HasValue ? "" : A.OTWB.B(509314) + Utils.valNull(NoncorporateIdentificationFK_2.ToString(), true)) + (Filename_1 == null ? "" : A.OTWB.B(24225) + Utils.valNull(Filename_1, false)) + (!FileSize_1.HasValue ? "" : A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : A.OTWB.B(24324) + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) + (!AttachmentType_1.HasValue ? "" : A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true)); }
        #endif
    }
}
