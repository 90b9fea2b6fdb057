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
    #if REPEAT // built in NoncorporateIdentificationAttachment.2.cs
    [Table("tbNoncorporateIdentificationAttachment", Schema = "dbo")]
    #endif
    public partial class NoncorporateIdentificationAttachment
    {
        #if REPEAT // built in NoncorporateIdentificationAttachment.2.cs
        private NoncorporateIdentification _NoncorporateIdentificationNoncorporateIdentificationFK;
        private NoncorporateIdentificationAttachmentType _NoncorporateIdentificationAttachmentTypeAttachmentType;
        private static string SysDataSP = EncodedStrings.Get(509156);
        #endif

        #if REPEAT // built in NoncorporateIdentificationAttachment.2.cs
        public string _ModelName { get { return EncodedStrings.Get(508650); } }
        public string _TableName { get { return EncodedStrings.Get(508723); } }
        public string _SelectSQL { get { return EncodedStrings.Get(508800); } }
        public override string ToString() { return ToStringUrlParameters().Replace(EncodedStrings.Get(10112), EncodedStrings.Get(4394)).Replace(EncodedStrings.Get(15062), EncodedStrings.Get(8419)).Replace(EncodedStrings.Get(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(EncodedStrings.Get(10112), EncodedStrings.Get(4394)).Replace(EncodedStrings.Get(15062), EncodedStrings.Get(8419)).Replace(EncodedStrings.Get(3788), EncodedStrings.Get(11900)).Replace(EncodedStrings.Get(15067), EncodedStrings.Get(3604)).Replace(EncodedStrings.Get(15074), EncodedStrings.Get(15079)); }
        public string ToStringUrlParameters(bool withParents = false) { return EncodedStrings.Get(8419) + (this.EntryID >= 1 ? EncodedStrings.Get(15084) + EntryID.ToString() + EncodedStrings.Get(6461) : EncodedStrings.Get(15109)) + (this.NoncorporateIdentificationFK < 1 ? "" : !withParents ? EncodedStrings.Get(508915) + NoncorporateIdentificationFK.ToString() + EncodedStrings.Get(6461) : EncodedStrings.Get(508982) + NoncorporateIdentificationNoncorporateIdentificationFK.ToStringUrlParameters(withParents) + EncodedStrings.Get(3607)) + (string.IsNullOrEmpty(this.Filename) ? EncodedStrings.Get(23574) : EncodedStrings.Get(23547) + Filename + EncodedStrings.Get(6461)) + (!this.FileSize.HasValue ? EncodedStrings.Get(23630) : EncodedStrings.Get(23603) + FileSize.ToString() + EncodedStrings.Get(6461)) + (string.IsNullOrEmpty(this.MimeType) ? EncodedStrings.Get(23686) : EncodedStrings.Get(23659) + MimeType + EncodedStrings.Get(6461)) + (string.IsNullOrEmpty(this.Notes) ? EncodedStrings.Get(15845) : EncodedStrings.Get(15824) + Notes + EncodedStrings.Get(6461)) + (!this.AttachmentType.HasValue ? "" : !withParents ? EncodedStrings.Get(23715) + AttachmentType.ToString() + EncodedStrings.Get(6461) : EncodedStrings.Get(23754) + NoncorporateIdentificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + EncodedStrings.Get(3607)) + (!this.CreatedBy.HasValue ? EncodedStrings.Get(15897) : EncodedStrings.Get(15868) + CreatedBy.ToString() + EncodedStrings.Get(6461)) + (!this.CreatedOn.HasValue ? EncodedStrings.Get(15957) : EncodedStrings.Get(15928) + CreatedOn.ToString() + EncodedStrings.Get(6461)) + (!this.UpdatedBy.HasValue ? EncodedStrings.Get(16017) : EncodedStrings.Get(15988) + UpdatedBy.ToString() + EncodedStrings.Get(6461)) + (!this.UpdatedOn.HasValue ? EncodedStrings.Get(16077) : EncodedStrings.Get(16048) + UpdatedOn.ToString() + EncodedStrings.Get(6461)) + EncodedStrings.Get(16108) + IsDeleted.ToString() + EncodedStrings.Get(16137) + SysRowVersion.ToString() + EncodedStrings.Get(6461) + (string.IsNullOrEmpty(this.SysRef) ? EncodedStrings.Get(16199) : EncodedStrings.Get(16176) + SysRef + EncodedStrings.Get(6461)) + EncodedStrings.Get(16224);
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(EncodedStrings.Get(8419), "").Replace(EncodedStrings.Get(16224), "").Replace(EncodedStrings.Get(6461), ""); }
        public int EntryID { get; set; }
        [InverseProperty("NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs")]
        [ForeignKey("NoncorporateIdentificationFK")]
        public virtual NoncorporateIdentification NoncorporateIdentificationNoncorporateIdentificationFK { get { return this.NoncorporateIdentificationFK < 1 ? null : _NoncorporateIdentificationNoncorporateIdentificationFK ?? (_NoncorporateIdentificationNoncorporateIdentificationFK = DTO.NoncorporateIdentification_X(EncodedStrings.Get(434087) + NoncorporateIdentificationFK.ToString())[0]); } }
        public int NoncorporateIdentificationFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        [InverseProperty("NoncorporateIdentificationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NoncorporateIdentificationAttachmentType NoncorporateIdentificationAttachmentTypeAttachmentType { get { return !AttachmentType.HasValue ? null : _NoncorporateIdentificationAttachmentTypeAttachmentType ?? (_NoncorporateIdentificationAttachmentTypeAttachmentType = DTO.NoncorporateIdentificationAttachmentType_X(EncodedStrings.Get(509049) + AttachmentType.ToString())[0]); } }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in NoncorporateIdentificationAttachment.2.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + EncodedStrings.Get(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16597) + id.ToString(CultureInfo.InvariantCulture); }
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
        private string SysDataSP = EncodedStrings.Get(509156);

        #if REPEAT // built in NoncorporateIdentificationAttachment_Search.cs
        public string Search() { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + (EntryID_1.HasValue ? EncodedStrings.Get(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : EncodedStrings.Get(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!NoncorporateIdentificationFK_1.HasValue ? "" : EncodedStrings.Get(509241) + Utils.valNull(NoncorporateIdentificationFK_1.ToString(), true)) + (!NoncorporateIdentificationFK_2.HasValue ? "" : EncodedStrings.Get(509314) + Utils.valNull(NoncorporateIdentificationFK_2.ToString(), true)) + (Filename_1 == null ? "" : EncodedStrings.Get(24225) + Utils.valNull(Filename_1, false)) + (!FileSize_1.HasValue ? "" : EncodedStrings.Get(24258) + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : EncodedStrings.Get(24291) + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : EncodedStrings.Get(24324) + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : EncodedStrings.Get(17503) + Utils.valNull(Notes_1, false)) + (!AttachmentType_1.HasValue ? "" : EncodedStrings.Get(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : EncodedStrings.Get(24402) + Utils.valNull(AttachmentType_2.ToString(), true)); }
        #endif
    }
}
