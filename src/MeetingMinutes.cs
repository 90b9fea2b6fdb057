/*
 * Maps one meeting-minutes row and turns it into text in two ways: flat name=value strings, and
 * command text that calls the dbo.sp_MeetingMinutes_Select stored procedure. ToStringUrlParameters
 * builds the raw delimited form, and ToString, ToStringJson and ToStringUrl each post-process it
 * with different replacements. The parent Meeting is loaded lazily through a cached field. Every
 * command builder starts with the shared static SysDataSP prefix, followed by the session user and
 * session ID.
 */
using System.Linq;
using System;

using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
	[Table("tbMeetingMinutes", Schema = "dbo")]
	public partial class MeetingMinutes {
		/// <summary>
		/// Caches the parent row once MeetingMeetingFK has loaded it; it stays null while MeetingFK
		/// is below 1.
		/// </summary>
		private Meeting _MeetingMeetingFK;
		/// <summary>
		/// Static, so one prefix is shared by every command builder in every instance; it defaults
		/// to empty.
		/// </summary>
		private static string _SysDataSP = "";

		public string _ModelName { get { return "Meeting_Minutes"; } }
		public string _TableName { get { return "tbMeetingMinutes"; } }
		public string _SelectSQL { get { return
		"select e.* From dbo.vcMeetingMinutes e";
		} }

		/// <summary>
		/// Removes every comma after swapping "[,]" and "§", so the fields run together with no
		/// separator.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters(false).Replace("[,]", ",").Replace("§", "&")
			.Replace(",", "");
		}
		/// <summary>
		/// With parents included by default, swaps "=" for "¥", drops "~Null~" markers and turns
		/// "~Date~" into ";".
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("[,]", ",").Replace("§", "&").Replace("=", "¥")
			.Replace("~Null~", "").Replace("~Date~", ";");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return "&" +
			(EntryID<1 ? "" : "EntryID=" + EntryID.ToString() + ",")
			+ (MeetingFK<1 ? "" : !withParents ? "MeetingFK=" + MeetingFK.ToString() + "," : "@MeetingMeetingFK=" + MeetingMeetingFK.ToStringUrlParameters(withParents) + ",,")
			+ (string.IsNullOrEmpty(Minutes) ? "Minutes=~Null~," : "Minutes=" + Minutes + ",")
			+ (!CreatedBy.HasValue ? "CreatedBy=~Null~," : "CreatedBy=" + CreatedBy.ToString() + ",")
			+ (!CreatedOn.HasValue ? "CreatedOn=~Null~," : "CreatedOn=" + CreatedOn.ToString() + ",")
			+ (!UpdatedBy.HasValue ? "UpdatedBy=~Null~," : "UpdatedBy=" + UpdatedBy.ToString() + ",")
			+ (!UpdatedOn.HasValue ? "UpdatedOn=~Null~," : "UpdatedOn=" + UpdatedOn.ToString() + ",")
			+ "IsDeleted=" + IsDeleted.ToString() + ","
			+ "SysRowVersion=" + SysRowVersion.ToString() + ","
			+ (string.IsNullOrEmpty(SysRef) ? "~Null~," : "SysRef=" + SysRef + ",")
			+ "";
		}
		/// <summary>
		/// Strips the leading "&amp;" and all commas from the parameter string, leaving the pairs
		/// concatenated.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("&", "").Replace(",", "");
		}


			[ForeignKey("MeetingFK")]
			[InverseProperty("MeetingMinutesMeetingFKs")]
			public virtual Meeting MeetingMeetingFK {
				// A key below 1 returns null without a query. Otherwise the first matching
				// tbMeeting row is cached; if no row matches, the cache stays null and the next
				// access queries again.
				get { return MeetingFK<1 ? null : _MeetingMeetingFK ?? (_MeetingMeetingFK = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID=" + MeetingFK.ToString()).FirstOrDefault()); }
			}

		/// <summary>
		/// The positional arguments are user ID, session ID (quoted unless "null"), search, page
		/// number and page size. Numbers are formatted with the invariant culture so they never
		/// pick up locale digit separators.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return SysDataSP + "dbo.sp_MeetingMinutes_Select "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
			+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
			+ pageNo.ToString(CultureInfo.InvariantCulture) + ", "
			+ pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "") {
			return SysDataSP + "dbo.sp_MeetingMinutes_Select "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
			+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
			+ "@RowFirst = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		/// <summary>
		/// RowLast, RowPrevious and RowNext differ only in the named parameter carrying the id.
		/// </summary>
		public static string RowLast(int id, string search = "") {
			return SysDataSP + "dbo.sp_MeetingMinutes_Select "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
			+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
			+ "@RowLast = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowPrevious(int id, string search = "") {
			return SysDataSP + "dbo.sp_MeetingMinutes_Select "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
			+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
			+ "@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "") {
			return SysDataSP + "dbo.sp_MeetingMinutes_Select "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", "
			+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
			+ "@RowNext = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int MeetingFK { get; set; }
		public string Minutes { get; set; }
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
