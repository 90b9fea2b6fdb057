using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateIdentificationAttachmentType", Schema = "dbo")]
    public class NoncorporateIdentificationAttachmentType
    {
        private static string SysDataSP = EncodedStrings.Get(509876);

        public string _ModelName { get { return EncodedStrings.Get(509387); } }
        public string _TableName { get { return EncodedStrings.Get(509468); } }
        public string _SelectSQL { get { return EncodedStrings.Get(509553); } }
        public override string ToString() { return ToStringUrlParameters().Replace(EncodedStrings.Get(10112), EncodedStrings.Get(4394)).Replace(EncodedStrings.Get(15062), EncodedStrings.Get(8419)).Replace(EncodedStrings.Get(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(EncodedStrings.Get(10112), EncodedStrings.Get(4394)).Replace(EncodedStrings.Get(15062), EncodedStrings.Get(8419)).Replace(EncodedStrings.Get(3788), EncodedStrings.Get(11900)).Replace(EncodedStrings.Get(15067), EncodedStrings.Get(3604)).Replace(EncodedStrings.Get(15074), EncodedStrings.Get(15079)); }
        public string ToStringUrlParameters(bool withParents = false) { return EncodedStrings.Get(8419) + (EntryID >= 1 ? EncodedStrings.Get(15084) + EntryID.ToString() + EncodedStrings.Get(6461) : EncodedStrings.Get(15109)) + (string.IsNullOrEmpty(this.NoncorporateIdentificationAttachmentTypeName) ? EncodedStrings.Get(509775) : EncodedStrings.Get(509676) + NoncorporateIdentificationAttachmentTypeName + EncodedStrings.Get(6461)) + EncodedStrings.Get(24846) + IsRequired.ToString() + EncodedStrings.Get(6461) + (!CreatedBy.HasValue ? EncodedStrings.Get(15897) : EncodedStrings.Get(15868) + CreatedBy.ToString() + EncodedStrings.Get(6461)) + (!CreatedOn.HasValue ? EncodedStrings.Get(15957) : EncodedStrings.Get(15928) + CreatedOn.ToString() + EncodedStrings.Get(6461)) + (!UpdatedBy.HasValue ? EncodedStrings.Get(16017) : EncodedStrings.Get(15988) + UpdatedBy.ToString() + EncodedStrings.Get(6461)) + (!UpdatedOn.HasValue ? EncodedStrings.Get(16077) : EncodedStrings.Get(16048) + UpdatedOn.ToString() + EncodedStrings.Get(6461)) + EncodedStrings.Get(16108) + IsDeleted.ToString() + EncodedStrings.Get(16137) + SysRowVersion.ToString() + EncodedStrings.Get(24877); }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(EncodedStrings.Get(8419), "").Replace(EncodedStrings.Get(16224), "").Replace(EncodedStrings.Get(6461), ""); }
        public int EntryID { get; set; }
        public string NoncorporateIdentificationAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public virtual async Task<ICollection<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachmentAttachmentTypes(string sqlFilter = "") { try { return await DTO.NoncorporateIdentificationAttachment_X(EncodedStrings.Get(0x095f) + EntryID.ToString() + (sqlFilter ?? "")); } catch (Exception) { throw; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + EncodedStrings.Get(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16427) + Utils.valNull(search) + EncodedStrings.Get(16597) + id.ToString(CultureInfo.InvariantCulture); }
    }

    public class NoncorporateIdentificationAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string NoncorporateIdentificationAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        private string SysDataSP = EncodedStrings.Get(509876);

        public string Search() { return EncodedStrings.Get(5722) + SysDataSP + EncodedStrings.Get(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Get(1525)) + EncodedStrings.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Get(1525)) + (EntryID_1.HasValue ? EncodedStrings.Get(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : EncodedStrings.Get(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (NoncorporateIdentificationAttachmentTypeName_1 == null ? "" : EncodedStrings.Get(509969) + Utils.valNull(NoncorporateIdentificationAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : EncodedStrings.Get(25044) + Utils.valNull(IsRequired_1.ToString(), true)); }
    }
}
