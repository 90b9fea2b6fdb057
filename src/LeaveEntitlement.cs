/*
 * Models one row of dbo.tbLeaveEntitlement, which links a leave type and a pay grade with a
 * DaysPerAnnum count, and turns that row into text. ToStringUrlParameters builds the "&Name=value"
 * field string, and ToString, ToStringJson and ToStringUrl each reshape it. With withParents set,
 * it pulls in the linked leave type and pay grade through the lazy lookup properties. The static
 * ALL and Row* methods build query strings for the stored procedure named in SysDataSP, adding the
 * session's user and session ids, for paging and for row-by-row navigation.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbLeaveEntitlement", Schema="dbo")]
	public class LeaveEntitlement
	{
		public int EntryID { get; set; }
		public int LeaveTypeFK { get; set; }
		public int PayGradeFK { get; set; }
		/// <summary>
		/// A byte, so the count runs from 0 to 255, and 0 is written as an empty "DaysPerAnnum=" in
		/// the field string.
		/// </summary>
		public byte DaysPerAnnum { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		// Parents
		private LeaveType _LeaveTypeLeaveTypeFK = null;
		/// <summary>
		/// Caches for the lookup properties below; once a parent is loaded it is kept even if its
		/// key changes later.
		/// </summary>
		private PayGrade _PayGradePayGradeFK = null;

		/// <summary>
		/// Static, so one assignment to SysDataSP changes the procedure name for every caller in
		/// the process.
		/// </summary>
		private static string _SysDataSP = "spLeaveEntitlement";

		public static string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string _ModelName { get { return @"LeaveEntitlement"; } }
		public string _TableName { get { return @"tbLeaveEntitlement"; } }
		/// <summary>
		/// Selects every column of every row, with no filter on IsDeleted.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT tbLeaveEntitlement.* FROM tbLeaveEntitlement"; } }
		

		public override string ToString() 
		{ 
			// Uses the field string without parents and strips every "&", so the fields run
			// together, e.g. "EntryID=3LeaveTypeFK=4PayGradeFK=2DaysPerAnnum=20...".
			return ToStringUrlParameters().Replace("\r", "").Replace("\n", "").Replace("&", ""); 
		}

		/// <summary>
		/// Defaults to withParents true, so each call can query the database for both parents.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// Removes "&amp;" before turning each remaining "&" into "<br>", and swaps double
			// quotes for single, so each field shows on its own line.
			return ToStringUrlParameters(withParents).Replace("\r", "").Replace("\n", "").Replace("&amp;", "").Replace("&", "<br>").Replace("\"", "'");
		}

		/// <summary>
		/// A key below 1 adds nothing, not even its name; with withParents, a set key is replaced
		/// by "&amp;LeaveType=" or "&amp;PayGrade=" followed by that parent's own field string.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field adds "&" whether or not it has a value (the last, SysRef, only when set);
			// an unset field adds "Name=&", e.g. "&EntryID=&LeaveTypeFK=4&".
			return "&"
				+ (this.EntryID < 1 ? "EntryID=&" : ("EntryID=" + EntryID.ToString()) + "&")
				+ (this.LeaveTypeFK < 1 ? "" : withParents ? ("&LeaveType=" + LeaveTypeLeaveTypeFK.ToStringUrlParameters(withParents) + "&") : ("LeaveTypeFK=" + LeaveTypeFK.ToString()) + "&")
				+ (this.PayGradeFK < 1 ? "" : withParents ? ("&PayGrade=" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&") : ("PayGradeFK=" + PayGradeFK.ToString()) + "&")
				+ (this.DaysPerAnnum < 1 ? "DaysPerAnnum=&" : ("DaysPerAnnum=" + DaysPerAnnum.ToString()) + "&")
				+ (this.CreatedBy == null ? "CreatedBy=&" : ("CreatedBy=" + CreatedBy.ToString()) + "&")
				+ (this.CreatedOn == null ? "CreatedOn=&" : ("CreatedOn=" + CreatedOn.ToString()) + "&")
				+ (this.UpdatedBy == null ? "UpdatedBy=&" : ("UpdatedBy=" + UpdatedBy.ToString()) + "&")
				+ (this.UpdatedOn == null ? "UpdatedOn=&" : ("UpdatedOn=" + UpdatedOn.ToString()) + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=" : ("SysRef=" + SysRef) + "&")
				+ "";
		}

		/// <summary>
		/// Gives the same text as ToString but keeps any line breaks; parents are never included.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
		}

		[ForeignKey("LeaveTypeFK")]
		[InverseProperty("LeaveEntitlementLeaveTypeFKs")]
		public virtual LeaveType LeaveTypeLeaveTypeFK
		{
			get
			{
				// LeaveTypeFK is an int, so the only way to return null without a query is a key
				// below 1.
				if (LeaveTypeFK == null || LeaveTypeFK < 1) return null;
				// When no row matches, FirstOrDefault leaves the cache null, so each later get
				// runs the query again.
				if (_LeaveTypeLeaveTypeFK == null)
				{
					_LeaveTypeLeaveTypeFK = DTO.LeaveType_X("SELECT * FROM tbLeaveType WHERE EntryID = " + LeaveTypeFK.ToString()).FirstOrDefault();
				}
				return _LeaveTypeLeaveTypeFK;
			}
		}

		[ForeignKey("PayGradeFK")]
		[InverseProperty("LeaveEntitlementPayGradeFKs")]
		public virtual PayGrade PayGradePayGradeFK
		{
			get
			{
				// Same rule as the leave type: a key of 0 or less returns null with no lookup.
				if (PayGradeFK == null || PayGradeFK < 1) return null;
				if (_PayGradePayGradeFK == null)
				{
					_PayGradePayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + PayGradeFK.ToString()).FirstOrDefault();
				}
				return _PayGradePayGradeFK;
			}
		}

		/// <summary>
		/// The search text is URL-encoded, and both numbers use the invariant culture, so the query
		/// string does not depend on the server locale.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			+ "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The id goes into PageSize, so RowFirst(10) asks for page 1 with 10 rows.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageNumber=" + "1"
			+ "&PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// No PageNumber is sent; PageSize is fixed at 1 and the id goes to SelectTopRows.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&PageSize=" + "1"
			+ "&SelectTopRows=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Sends the id as RowPrevious with no paging values; RowNext below differs only in its key
		/// name.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
			+ "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
