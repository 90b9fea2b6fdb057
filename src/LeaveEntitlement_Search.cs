/*
 * Holds optional pairs of values for the leave-entitlement fields and turns the non-null ones into
 * a query string for the stored procedure in SysDataSP, together with the session's user and
 * session ids.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// MVC model binding skips SysDataSP, so request data cannot change which procedure the search
	/// names.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class LeaveEntitlement_Search
	{
		public int? EntryID_1 { get; set; }
		public int? LeaveTypeFK_1 { get; set; }
		public int? PayGradeFK_1 { get; set; }
		public byte? DaysPerAnnum_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? LeaveTypeFK_2 { get; set; }
		public int? PayGradeFK_2 { get; set; }
		public byte? DaysPerAnnum_2 { get; set; }

		/// <summary>
		/// A per-instance field, so changing it affects only this search object and not the model's
		/// static SysDataSP.
		/// </summary>
		private string _SysDataSP = "spLeaveEntitlement";

		public string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public LeaveEntitlement_Search()
		{
		}
		

		/// <summary>
		/// Null filters add nothing, and the rest follow the order EntryID, LeaveTypeFK,
		/// PayGradeFK, DaysPerAnnum, with each _1 before its _2. So PayGradeFK_1 = 3 alone adds
		/// just "&amp;PayGradeFK_1=" followed by Utils.valNull's result for "3".
		/// </summary>
		public string Search()
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ (this.EntryID_1 == null ? "" : ("&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) ))
			+ (this.EntryID_2 == null ? "" : ("&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) ))
			+ (this.LeaveTypeFK_1 == null ? "" : ("&LeaveTypeFK_1=" + Utils.valNull(LeaveTypeFK_1.ToString(), true) ))
			+ (this.LeaveTypeFK_2 == null ? "" : ("&LeaveTypeFK_2=" + Utils.valNull(LeaveTypeFK_2.ToString(), true) ))
			+ (this.PayGradeFK_1 == null ? "" : ("&PayGradeFK_1=" + Utils.valNull(PayGradeFK_1.ToString(), true) ))
			+ (this.PayGradeFK_2 == null ? "" : ("&PayGradeFK_2=" + Utils.valNull(PayGradeFK_2.ToString(), true) ))
			+ (this.DaysPerAnnum_1 == null ? "" : ("&DaysPerAnnum_1=" + Utils.valNull(DaysPerAnnum_1.ToString(), true) ))
			+ (this.DaysPerAnnum_2 == null ? "" : ("&DaysPerAnnum_2=" + Utils.valNull(DaysPerAnnum_2.ToString(), true) ))
			+ "";
		}
	}
}
