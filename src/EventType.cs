/*
 * Represents an event type row and turns it into text. A query-string form from
 * ToStringUrlParameters is the base for a flat text form, a JSON-like form and ToStringUrl. Static
 * methods build paging and row-navigation calls from session values and a procedure name shared by
 * every instance. EventType_Search builds a filtered search call from whichever filter properties
 * are set. Child permits are fetched through DTO with a command that names this row's EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbEventType", Schema="dbo")]
	public partial class EventType
	{
		public EventType() {}

		/// <summary>
		/// Static, so a value set through SysDataSP changes the procedure for every later EventType
		/// call in the process, not for one instance.
		/// </summary>
		private static string _SysDataSP = "ErpWeb.sp_050_EventType";
		public string _ModelName { get { return "EventType"; } }
		public string _TableName { get { return "tbEventType"; } }
		public string _SelectSQL { get { return "select * from dbo.tbEventType"; } }

		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("&RowNo_=", "")
				.Replace("&_LicenseKey=", "")
				.Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Example: "?EntryID=5&EventTypeName=Gala&" becomes "EntryID": "5", "EventTypeName":
			// "Gala", " and the last & leaves a trailing separator; no braces are added, and
			// withParents changes nothing for this type.
			return ToStringUrlParameters(withParents)
				.Replace("&RowNo_=", "")
				.Replace("&_LicenseKey=", "")
				.Replace("?", "\"")
				.Replace("&", "\", \"")
				.Replace("=", "\": \"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// The text always starts with ? and ends with &. A row with EntryID below 1 is written
			// as NEW=1 instead of its id, and missing or empty values are written as the literal
			// text null.
			return
				"?" +
					(EntryID >= 1 ?
						"EntryID=" + EntryID.ToString() + "&" : "NEW=1&") +
				(string.IsNullOrEmpty(EventTypeName) ? "EventTypeName=null&" :
					"EventTypeName=" + EventTypeName + "&") +
				(!CreatedBy.HasValue ? "CreatedBy=null&" :
					"CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=null&" :
					"CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null&" :
					"UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null&" :
					"UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" +
					IsDeleted.ToString() + "&" +
				"SysRowVersion=" +
					SysRowVersion.ToString() + "&";
		}

		public string ToStringUrl()
		{
			// Example: EntryID 5 and name Gala give 5EventTypeName=GalaCreatedBy=null… with every
			// & removed, while a new row keeps its NEW=1 text.
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("EntryID=", "")
				.Replace("&", "");
		}

		public virtual async Task<ICollection<PublicEventPermit>> PublicEventPermitEventTypeFKs(string sqlFilter = "")
		{
			// sqlFilter is appended directly after the id with no separator, so a non-empty filter
			// must supply its own leading comma or space.
			var lst = DTO.PublicEventPermit_X(
				"PublicEventPermit_EventTypeFK_Rows " +
					"@EntryID=" + EntryID.ToString() +
					sqlFilter);

			return lst;
		}

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(
			string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page values are formatted with the invariant culture, and the session id goes
			// through SingleQuotesExceptNull while the user id is inserted as it is.
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					",@Search=" + Utils.valNull(search) +
					",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
					",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext return identical text for the same id and
			// search.
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					",@Search=" + Utils.valNull(search) +
					",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					",@Search=" + Utils.valNull(search) +
					",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					",@Search=" + Utils.valNull(search) +
					",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					",@Search=" + Utils.valNull(search) +
					",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public string EventTypeName { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EventType_Search
	{
		public EventType_Search() {}

		private string _SysDataSP = "ErpWeb.sp_050_EventType";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			// Each filter is appended only when set, so an unset filter is left out of the call
			// rather than sent as null.
			return
				"exec " + SysDataSP + " " +
					"@EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SessionID=" + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
					(EntryID_1.HasValue ?
						",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
					(EntryID_2.HasValue ?
						",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
					(EventTypeName_1 != null ?
						",@EventTypeName_1=" + Utils.valNull(EventTypeName_1, false) : "");
		}
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string EventTypeName_1 { get; set; }
	}
}
