using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
	#if REPEAT // built in AppointmentRequestAttachment.cs
	[Table("tbAppointmentRequestAttachment", Schema="dbo")]
	#endif
	public partial class AppointmentRequestAttachment {

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int AppointmentRequestFK { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Filename { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? FileSize { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string MimeType { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? AttachmentType { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string SysRef { get; set; }
		#endif

        [NotMapped]
        public string SysRowNum { get; set; }

		#if REPEAT // built in AppointmentRequestAttachment.cs
		private AppointmentRequest _AppointmentRequestAppointmentRequestFK;
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		private AppointmentRequestAttachmentType _AppointmentRequestAttachmentTypeAttachmentType;
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		private static string _SysDataSP = "symSearch";
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string _ModelName	{ get { return "AppointmentRequestAttachment"; } }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string _TableName	{ get { return "tbAppointmentRequestAttachment"; } }	
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string _SelectSQL { get { return @"Select * From [dbo].[tbAppointmentRequestAttachment]"; } }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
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
		#endif


		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("SysRowNum=", "").Replace("}", ""); }
		#endif

		#region Navigation Properties

        #if REPEAT // built in AppointmentRequestAttachment.cs
        [ForeignKey("AppointmentRequestFK")]
		[InverseProperty("AppointmentRequestAttachmentAppointmentRequestFKs")]
		public virtual AppointmentRequest AppointmentRequestAppointmentRequestFK {
			get { return AppointmentRequestFK >= 1 ? (_AppointmentRequestAppointmentRequestFK ?? (_AppointmentRequestAppointmentRequestFK = DTO.AppointmentRequest_X("Select * From [dbo].[tbAppointmentRequest] Where EntryID=" + AppointmentRequestFK.ToString()).FirstOrDefault())) : null; }
		}
        #endif

        #if REPEAT // built in AppointmentRequestAttachment.cs
        [ForeignKey("AttachmentType")]
		[InverseProperty("AppointmentRequestAttachmentAttachmentTypes")]
		public virtual AppointmentRequestAttachmentType AppointmentRequestAttachmentTypeAttachmentType {
			get { return AttachmentType.HasValue ? (_AppointmentRequestAttachmentTypeAttachmentType ?? (_AppointmentRequestAttachmentTypeAttachmentType = DTO.AppointmentRequestAttachmentType_X("Select * From [dbo].[tbAppointmentRequestAttachmentType] Where EntryID=" + AttachmentType.ToString()).FirstOrDefault())) : null; }
		}
        #endif

		#endregion

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @SysPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public static string RowFirst(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @SysSearch=" + MyCode.Utils.valNull(search) + ", @SysRowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
