using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Maintenance.cs
	[Table(name: "tbMaintenance", Schema = "dbo")]
	#endif
	public partial class Maintenance
	{
		// DEFAULT NON-SYSTEM CONSTRUCTOR
		#if REPEAT // built in Maintenance.cs
		public Maintenance() {}
		#endif
		// SYSTEM
		#if REPEAT // built in Maintenance.cs
		public string _ModelName { get => "Maintenance"; }
		public string _TableName { get => "tbMaintenance"; }
		public string _SelectSQL { get => "SELECT * FROM tbMaintenance";}
		#endif
		// FIELDS
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ChatUserFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _CourierAddressFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MaintenanceTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _DateReported;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ReportCount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UrgencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		// LOOKUPS/FKs
		private ChatUser _ChatUserChatUserFK;
		private CourierAddress _CourierAddressCourierAddressFK;
		private MaintenanceType _MaintenanceTypeMaintenanceTypeFK;
		private Urgency _UrgencyUrgencyFK;
		// TO STRING
		#if REPEAT // built in Maintenance.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("&", "?").Replace("EntryID=", "?").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("&", "?").Replace("EntryID=", "?").Replace("Age", "age").Replace("Gender=", "gender:'").Replace("False", "M");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return
				"?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
				+ (ChatUserFK < 1 ? "" : (withParents ? "ChatUserFK=" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "}&" : "ChatUserFK=" + ChatUserFK + "&"))
				+ (CourierAddressFK < 1 ? "" : (withParents ? "CourierAddressFK=" + CourierAddressCourierAddressFK.ToStringUrlParameters(withParents) + "}&" : "CourierAddressFK=" + CourierAddressFK + "&"))
				+ (MaintenanceTypeFK < 1 ? "" : (withParents ? "MaintenanceTypeFK=" + MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents) + "}&" : "MaintenanceTypeFK=" + MaintenanceTypeFK + "&"))
				+ "DateReported="
				+ DateReported.ToString() + "&"
				+ (!ReportCount.HasValue ? "" : "ReportCount=" + ReportCount + "&")
				+ (!UrgencyFK.HasValue ? "" : (withParents ? "UrgencyFK=" + UrgencyUrgencyFK.ToStringUrlParameters(withParents) + "}&" : "UrgencyFK=" + UrgencyFK + "&"))
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
				+ "IsDeleted="
				+ IsDeleted.ToString() + "&"
				+ "SysRowVersion="
				+ SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
		}
		#endif
		// EXACT MATCH FOREIGN KEY ARRAYS
		public virtual async Task<ICollection<MaintenanceAttachment>> MaintenanceAttachmentMaintenanceFKs(string sqlFilter = "") {
			return await DTO.MaintenanceAttachment("SELECT * FROM [dbo].[tbMaintenanceAttachment] WHERE MaintenanceFK="+EntryID +" "+ sqlFilter);
		}
		public virtual async Task<ICollection<MaintenanceProgress>> MaintenanceProgressMaintenanceFKs(string sqlFilter = "") {
			return await DTO.MaintenanceProgress("SELECT * FROM [dbo].[tbMaintenanceProgress] WHERE MaintenanceFK="+EntryID +" "+ sqlFilter);
		}
		// PARENT FOREIGN KEY OBJECTS
		[ForeignKey("ChatUserFK")]
		[InverseProperty("MaintenanceChatUserFKs")]
		public virtual ChatUser ChatUserChatUserFK { get => ChatUserFK < 1 ? null : _ChatUserChatUserFK = _ChatUserChatUserFK ?? DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ChatUserFK).FirstOrDefault(); }
		[ForeignKey("CourierAddressFK")]
		[InverseProperty("MaintenanceCourierAddressFKs")]
		public virtual CourierAddress CourierAddressCourierAddressFK { get => CourierAddressFK < 1 ? null : _CourierAddressCourierAddressFK = _CourierAddressCourierAddressFK ?? DTO.CourierAddress_X("SELECT * FROM tbCourierAddress WHERE EntryID=" + CourierAddressFK).FirstOrDefault(); }
		[ForeignKey("MaintenanceTypeFK")]
		[InverseProperty("MaintenanceMaintenanceTypeFKs")]
		public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK { get => MaintenanceTypeFK < 1 ? null : _MaintenanceTypeMaintenanceTypeFK = _MaintenanceTypeMaintenanceTypeFK ?? DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID=" + MaintenanceTypeFK).FirstOrDefault(); }
		[ForeignKey("UrgencyFK")]
		[InverseProperty("MaintenanceUrgencyFKs")]
		public virtual Urgency UrgencyUrgencyFK { get => !UrgencyFK.HasValue ? null : _UrgencyUrgencyFK = _UrgencyUrgencyFK ?? DTO.Urgency_X("SELECT * FROM tbUrgency WHERE EntryID=" + UrgencyFK).FirstOrDefault(); }
		// ALL ROWS
		#if REPEAT // built in Maintenance.cs
		public static string SysDataSP { private get; set; } = "rtbMaintenance_S";
		public static string ALL(string search="", int pageNo = 1, int pageSize=25) {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " "+Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@RowsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search="") {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " "+Utils.valNull(search) + ", @FirstRowOnPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="") {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " "+Utils.valNull(search) + ", @LastRowOnPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="") {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " "+Utils.valNull(search) + ", @PreviousToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="") {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + " "+Utils.valNull(search) + ", @NextFromRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}
}
