using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
	[Table("tbAppointmentRequestAttachment", Schema="dbo")]
	public partial class AppointmentRequestAttachment {

		public int EntryID { get; set; }

		public int AppointmentRequestFK { get; set; }

		public string Filename { get; set; }

		public int? FileSize { get; set; }

		public string MimeType { get; set; }

		public int? AttachmentType { get; set; }

		public string Notes { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public string SysRef { get; set; }

        [NotMapped]
        public string SysRowNum { get; set; }

		private AppointmentRequest _AppointmentRequestAppointmentRequestFK;

		private AppointmentRequestAttachmentType _AppointmentRequestAttachmentTypeAttachmentType;

		private static string _SysDataSP = "symSearch";

		public string _ModelName	{ get { return "AppointmentRequestAttachment"; } }

		public string _TableName	{ get { return "tbAppointmentRequestAttachment"; } }	

		public string _SelectSQL { get { return @"Select * From [dbo].[tbAppointmentRequestAttachment]"; } }

		public override string ToString() { return ToStringUrlParameters().Replace("tbAppointmentRequestAttachment [", "Entry [").Replace("] : {", "] {").Replace("{}", ""); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("tbAppointmentRequestAttachment [", "Entry [").Replace("] : {", "] {").Replace("'", "''").Replace("{\"Bytes\":\"", "{\"Json\":{\"Base64\":\"").Replace(", \"Base64\":\"", "\"}, \"Base64\":\""); }
		public string ToStringUrlParameters(bool withParents = false) {
			return
"{" + 
	(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
	(AppointmentRequestFK < 1 ? "" : withParents ? "AppointmentRequestFK=" + AppointmentRequestAppointmentRequestFK.ToStringUrlParameters(withParents) + "&" : "AppointmentRequestFK=" + AppointmentRequestFK.ToString() + "&") +
	(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
	(FileSize == null ? "" : "FileSize=" + FileSize.ToString() + "&") +
	(string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
	(AttachmentType == null ? "" : withParents ? "AttachmentType=" + AppointmentRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") +
	(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
	(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
	(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
	(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
	(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
	"IsDeleted=" + IsDeleted.ToString() + "&" +
	"SysRowVersion=" + SysRowVersion.ToString() + "&" +
	(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
"}"; 
		}


		public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("SysRowNum=", "").Replace("}", ""); }

		#region Navigation Properties

        [ForeignKey("AppointmentRequestFK")]
		[InverseProperty("AppointmentRequestAttachmentAppointmentRequestFKs")]
		public virtual AppointmentRequest AppointmentRequestAppointmentRequestFK {
			get { return AppointmentRequestFK >= 1 ? (_AppointmentRequestAppointmentRequestFK ?? (_AppointmentRequestAppointmentRequestFK = DTO.AppointmentRequest_X("Select * From [dbo].[tbAppointmentRequest] Where EntryID=" + AppointmentRequestFK.ToString())[0])) : null; }
		}

        [ForeignKey("AttachmentType")]
		[InverseProperty("AppointmentRequestAttachmentAttachmentTypes")]
		public virtual AppointmentRequestAttachmentType AppointmentRequestAttachmentTypeAttachmentType {
			get { return AttachmentType.HasValue ? (_AppointmentRequestAttachmentTypeAttachmentType ?? (_AppointmentRequestAttachmentTypeAttachmentType = DTO.AppointmentRequestAttachmentType_X("Select * From [dbo].[tbAppointmentRequestAttachmentType] Where EntryID=" + AttachmentType.ToString())[0])) : null; }
		}

		#endregion

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @SysPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
