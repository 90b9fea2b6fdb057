using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DeliveryProgressAttachment.Mapped.cs
    [Table("tbDeliveryProgressAttachment", Schema = "dbo")]
    #endif
    public partial class DeliveryProgressAttachment
    {
        static string _SysDataSP = A.OTWB.B(211349);

        DeliveryProgress _DeliveryProgressFK_X;
        DeliveryProgressAttachmentType _AttachmentType_X;

        #if REPEAT // built in DeliveryProgressAttachment.Mapped.cs
        public string _ModelName { get { return A.OTWB.B(210852); } }
        public string _TableName { get { return A.OTWB.B(210905); } }
        public string _SelectSQL { get { return A.OTWB.B(210962); } }
        public override string ToString() { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents = false) { return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) + ((DeliveryProgressFK >= 1 && !withParents) ? A.OTWB.B(211057) + DeliveryProgressFK.ToString() + A.OTWB.B(6461) : (DeliveryProgressFK >= 1 && withParents) ? A.OTWB.B(211104) + DeliveryProgressDeliveryProgressFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : "") + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) + (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!AttachmentType.HasValue ? "" : withParents ? A.OTWB.B(23754) + DeliveryProgressAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461)) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + this.IsDeleted + A.OTWB.B(16137) + this.SysRowVersion + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224); }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        #endif

        #if REPEAT // built in DeliveryProgressAttachment.Mapped.cs
        [ForeignKey("DeliveryProgressFK"), InverseProperty("DeliveryProgressAttachmentDeliveryProgressFKs")]
        public virtual DeliveryProgress DeliveryProgressDeliveryProgressFK { get { if (DeliveryProgressFK >= 1) { return _DeliveryProgressFK_X ?? (_DeliveryProgressFK_X = DTO.DeliveryProgress_X(A.OTWB.B(211151) + DeliveryProgressFK.ToString()).FirstOrDefault()); } else return null; } }
        [ForeignKey("AttachmentType"), InverseProperty("DeliveryProgressAttachmentAttachmentTypes")]
        public virtual DeliveryProgressAttachmentType DeliveryProgressAttachmentTypeAttachmentType { get { if (AttachmentType.HasValue) { return _AttachmentType_X ?? (_AttachmentType_X = DTO.DeliveryProgressAttachmentType_X(A.OTWB.B(211262) + AttachmentType.ToString()).FirstOrDefault()); } else return null; } }
        #endif

        #if REPEAT // built in DeliveryProgressAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        public int DeliveryProgressId { get; set; }
        public string Extension { get; set; }

        /// <summary>
        /// The rows that the data procedure gives for the command and the filter (its first two arguments).
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DeliveryProgressAttachment>> Entities(string procedure, string command, string filter)
        {
            return DTO.DeliveryProgressAttachment(await Utils.V("EXEC " + procedure + " @p0, @p1", new System.Data.SqlClient.SqlParameter("@p0", command), new System.Data.SqlClient.SqlParameter("@p1", filter)));
        }
    }

    public partial class DeliveryProgressAttachment_Search
    {
        #if REPEAT // built in DeliveryProgressAttachment.Mapped.cs
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }  string _SysDataSP = A.OTWB.B(211349);
        public string Search() { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1 != null ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : A.OTWB.B(85)) + (EntryID_2 == null ? A.OTWB.B(85) : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (DeliveryProgressFK_1 == null ? A.OTWB.B(85) : A.OTWB.B(211414) + Utils.valNull(DeliveryProgressFK_1.ToString(), true)) + (DeliveryProgressFK_2 == null ? A.OTWB.B(85) : A.OTWB.B(211467) + Utils.valNull(DeliveryProgressFK_2.ToString(), true)) + (Filename_1 == null ? A.OTWB.B(85) : A.OTWB.B(24225) + Utils.valNull(Filename_1)) + (FileSize_1 == null ? A.OTWB.B(85) : A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? A.OTWB.B(85) : A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? A.OTWB.B(85) : A.OTWB.B(24324) + Utils.valNull(MimeType_1)) + (Notes_1 == null ? A.OTWB.B(85) : A.OTWB.B(17503) + Utils.valNull(Notes_1)) + (AttachmentType_1 == null ? A.OTWB.B(85) : A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? A.OTWB.B(85) : A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true)); }
        #endif
    }
}
