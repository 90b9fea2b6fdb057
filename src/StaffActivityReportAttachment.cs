using System.Linq;
using ErpWeb.Services.MyCode;using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in StaffActivityReportAttachment.Mapped.cs
    [Table("tbStaffActivityReportAttachment", Schema = "dbo")]
    #endif
    public partial class StaffActivityReportAttachment
    {
        private StaffActivityReport _StaffActivityReportStaffActivityReportFK;
        private StaffActivityReportAttachmentType _StaffActivityReportAttachmentTypeAttachmentType;
        private static string _SearchSQL = global::A.OTWB.B(594486);
        #if REPEAT // built in StaffActivityReportAttachment.Mapped.cs
        public string _ModelName { get { return global::A.OTWB.B(593947); } }
        public string _TableName { get { return global::A.OTWB.B(594006); } }
        public string _SelectSQL { get { return global::A.OTWB.B(594069); } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) + (EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) + (this.StaffActivityReportFK < 1 ? "" : withParents ? global::A.OTWB.B(594223) + this.StaffActivityReportStaffActivityReportFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(594170) + StaffActivityReportFK.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(Filename) ? global::A.OTWB.B(23574) : global::A.OTWB.B(23547) + Filename + global::A.OTWB.B(6461)) + (!FileSize.HasValue ? global::A.OTWB.B(23630) : global::A.OTWB.B(23603) + FileSize.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? global::A.OTWB.B(23686) : global::A.OTWB.B(23659) + MimeType + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461)) + (!this.AttachmentType.HasValue ? "" : withParents ? global::A.OTWB.B(23754) + this.StaffActivityReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(23715) + AttachmentType.ToString() + global::A.OTWB.B(6461)) + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)) + global::A.OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        [ForeignKey(nameof(StaffActivityReportFK))]
        [InverseProperty("StaffActivityReportAttachmentStaffActivityReportFKs")]
        public virtual StaffActivityReport StaffActivityReportStaffActivityReportFK { get { return StaffActivityReportFK < 1 ? null : _StaffActivityReportStaffActivityReportFK ?? (_StaffActivityReportStaffActivityReportFK = DTO.StaffActivityReport_X(global::A.OTWB.B(594276) + StaffActivityReportFK.ToString()).FirstOrDefault()); } }
        [InverseProperty("StaffActivityReportAttachmentAttachmentTypes")]
        [ForeignKey(nameof(AttachmentType))]
        public virtual StaffActivityReportAttachmentType StaffActivityReportAttachmentTypeAttachmentType { get { return AttachmentType == null ? null : _StaffActivityReportAttachmentTypeAttachmentType ?? (_StaffActivityReportAttachmentTypeAttachmentType = DTO.StaffActivityReportAttachmentType_X(global::A.OTWB.B(594393) + AttachmentType.ToString()).FirstOrDefault()); } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
