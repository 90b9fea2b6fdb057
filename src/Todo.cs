/*
 * Maps one row of tbTodo and turns it into text or SQL. One builder, ToStringUrlParameters,
 * produces the text forms, and the other To-methods reshape its output by replacing characters.
 * The parent ChatUser and PickupSchedule rows load lazily through DTO queries the first time they
 * are read, and are then kept in private fields. The static methods only build EXEC statements for
 * the procedure named in the shared SysDataSP, passing the session user and session id; callers
 * run them.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTodo", Schema = "dbo")]
	public partial class Todo
	{
		/// <summary>
		/// Caches for the lazily loaded parents. The key setters never clear them, so changing
		/// ChatUserFK or DueTime after a read still returns the old parent.
		/// </summary>
		private ChatUser _ChatUserChatUserFK;
		private PickupSchedule _PickupScheduleDueTime;
		private static string _SysDataSP = "SysData";

		public string _ModelName { get { return nameof(Todo); } }
		public string _TableName { get { return "tbTodo"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbTodo WHERE EntryID = @EntryID"; } }
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Defaults withParents to true, so parents appear nested in braces; any
			// DateTimeParam(" or new Date(" wrapper is reduced to a bare quoted value.
			return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",")
				.Replace("DateTimeParam(\"", "\"")
				.Replace("new Date(\"", "\"").Replace("\")", "\"");
		}
		/// <summary>
		/// Every pair ends in "&amp;". Keys below 1 and null or empty values are left out, while
		/// DueDate, IsCancelled, IsDeleted and SysRowVersion always appear. With withParents, a key
		/// becomes its parent's own parameters in braces, which triggers the lazy load. Dates and
		/// booleans use default ToString formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
				(ChatUserFK < 1 ? "" : withParents ? "ChatUserFK={" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "}&" : "ChatUserFK=" + ChatUserFK + "&") +
				(string.IsNullOrEmpty(TodoTask) ? "" : "TodoTask=" + TodoTask + "&") +
				("DueDate=" + DueDate + "&") +
				(DueTime < 1 ? "" : withParents ? "DueTime={" + PickupScheduleDueTime.ToStringUrlParameters(withParents) + "}&" : "DueTime=" + DueTime + "&") +
				("IsCancelled=" + IsCancelled + "&") +
				(!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted + "&") +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
				("IsDeleted=" + IsDeleted + "&") +
				("SysRowVersion=" + SysRowVersion + "&") +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"";
		}
		/// <summary>
		/// Strips '&amp;' as well, so pairs run together, e.g. "EntryID=5IsCancelled=False=".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		[ForeignKey(nameof(ChatUserFK))]
		[InverseProperty("TodoChatUserFKs")]
		public virtual ChatUser ChatUserChatUserFK
		{
			get
			{
				// Keys below 1 return null without a query. If no row is found, null is cached, so
				// the query runs again on the next read.
				return ChatUserFK < 1 ? null : _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT Top 1 * FROM tbChatUser WHERE EntryID = " + ChatUserFK).FirstOrDefault());
			}
		}

		[ForeignKey(nameof(DueTime))]
		[InverseProperty("TodoDueTimes")]
		public virtual PickupSchedule PickupScheduleDueTime
		{
			get
			{
				// DueTime holds a tbPickupSchedule EntryID, loaded the same way.
				return DueTime < 1 ? null : _PickupScheduleDueTime ?? (_PickupScheduleDueTime = DTO.PickupSchedule_X("SELECT Top 1 * FROM tbPickupSchedule WHERE EntryID = " + DueTime).FirstOrDefault());
			}
		}

		/// <summary>
		/// Page numbers are formatted with the invariant culture; search goes through
		/// Utils.valNull.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SessionSearch=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SessionSearch=" + Utils.valNull(search) + ", @ID=0, @ID_First=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SessionSearch=" + Utils.valNull(search) + ", @ID=0, @ID_Last=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SessionSearch=" + Utils.valNull(search) + ", @ID=0, @ID_Previous=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SessionSearch=" + Utils.valNull(search) + ", @ID=0, @ID_Next=" + id.ToString(CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int ChatUserFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateCompleted { get; set; }
		public DateTime DueDate { get; set; }
		public int DueTime { get; set; }
		public int EntryID { get; set; }
		public bool IsCancelled { get; set; }
		public bool IsDeleted { get; set; }
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public string TodoTask { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
