using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
		#if REPEAT // built in PickupDetailsAttachment.Mapped.cs
		[Table("tbPickupDetailsAttachment", Schema = "dbo")]
		#endif
	public partial class PickupDetailsAttachment
	{
		private PickupDetails pickupDetails;
		private PickupDetailsAttachmentType pickupDetailsAttachmentType;
		private static string sysDataSP = A.OTWB.B(213925);
				#if REPEAT // built in PickupDetailsAttachment.Mapped.cs
				public string _ModelName {
			get {
				return A.OTWB.B(213657);
			}
		}
		public string _TableName {
			get {
				return A.OTWB.B(213704);
			}
		}
		public string _SelectSQL {
			get {
				return A.OTWB.B(213755);
			}
		}
				public override string ToString() {
			return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return A.OTWB.B(8419) + ((EntryID >= 1) ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109)) + ((PickupDetailsFK < 1) ? "" : (withParents ? (A.OTWB.B(206725) + PickupDetailsPickupDetailsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(206684) + PickupDetailsFK.ToString() + A.OTWB.B(6461)))) + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : (A.OTWB.B(23547) + Filename + A.OTWB.B(6461))) + ((FileSize == null) ? A.OTWB.B(23630) : (A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461))) + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : (A.OTWB.B(23659) + MimeType + A.OTWB.B(6461))) + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : (A.OTWB.B(15824) + Notes + A.OTWB.B(6461))) + ((AttachmentType == null) ? "" : (withParents ? (A.OTWB.B(23754) + PickupDetailsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461)))) + ((CreatedBy == null) ? A.OTWB.B(15897) : (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + ((CreatedOn == null) ? A.OTWB.B(15957) : (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + ((UpdatedBy == null) ? A.OTWB.B(16017) : (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + ((UpdatedOn == null) ? A.OTWB.B(16077) : (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224);
		}
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}
				[ForeignKey("PickupDetailsFK"), InverseProperty("PickupDetailsAttachmentPickupDetailsFKs")]
		public virtual PickupDetails PickupDetailsPickupDetailsFK
		{
			get
			{
				return (PickupDetailsFK >= 1) ? (pickupDetails ?? (pickupDetails = DTO.PickupDetails_X(A.OTWB.B(206920) + PickupDetailsFK.ToString()).FirstOrDefault())) : null;
			}
		}
		[ForeignKey("AttachmentType"), InverseProperty("PickupDetailsAttachmentAttachmentTypes")]
		public virtual PickupDetailsAttachmentType PickupDetailsAttachmentTypeAttachmentType
		{
			get
			{
				return AttachmentType.HasValue ? (pickupDetailsAttachmentType ?? (pickupDetailsAttachmentType = DTO.PickupDetailsAttachmentType_X(A.OTWB.B(213844) + AttachmentType.ToString()).FirstOrDefault())) : null;
			}
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return A.OTWB.B(5722) + sysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return A.OTWB.B(5722) + sysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return A.OTWB.B(5722) + sysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return A.OTWB.B(5722) + sysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return A.OTWB.B(5722) + sysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
				#endif
		}
}
