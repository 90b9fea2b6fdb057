/*
 * Builds the text of a stored-procedure call from search filters. The procedure name comes from
 * SysDataSP, and the user and session values come from the session. Each filter property that is
 * non-null is appended as a named parameter. MVC model binding skips SysDataSP, so calling code
 * must set it before Search is used.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// BilledPropertyItemSchedule DTO - Properties, public/stock functions
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BilledPropertyItemSchedule_Search 
	{
		private string sysDataSP = "";

		/// <summary>
		/// Base Model populated via constructor or request.params
		/// </summary>
		public BilledPropertyItemSchedule_Search() { }
		#region Public Functions

		/// <summary>
		/// Get sql string
		/// </summary>
		public string Search() 
		{
			// Starts with the user and session parameters, which fall back to "0" when the session
			// has no value, then adds ", @Name=value" for each filter that is set. For example, if
			// only EntryID_1 is 5, the text ends with ", @EntryID_1=" followed by
			// Utils.valNull("5", true). If SysDataSP is null, concatenation treats it as empty.
			string rtn = ""
				+ "EXEC " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (EntryID_1 == null           ? "" : ", @EntryID_1="           + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null           ? "" : ", @EntryID_2="           + Utils.valNull(EntryID_2.ToString(), true))
				+ (BilledPropertyFK_1 == null  ? "" : ", @BilledPropertyFK_1="  + Utils.valNull(BilledPropertyFK_1.ToString(), true))
				+ (BilledPropertyFK_2 == null  ? "" : ", @BilledPropertyFK_2="  + Utils.valNull(BilledPropertyFK_2.ToString(), true))
				+ (BilledPropertyItemFK_1 == null  ? "" : ", @BilledPropertyItemFK_1="  + Utils.valNull(BilledPropertyItemFK_1.ToString(), true))
				+ (BilledPropertyItemFK_2 == null  ? "" : ", @BilledPropertyItemFK_2="  + Utils.valNull(BilledPropertyItemFK_2.ToString(), true))
				+ (Amount_1 == null  ? "" : ", @Amount_1="  + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Amount_2 == null  ? "" : ", @Amount_2="  + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (BillYear_1 == null  ? "" : ", @BillYear_1="  + Utils.valNull(BillYear_1.ToString(), true))
				+ (BillYear_2 == null  ? "" : ", @BillYear_2="  + Utils.valNull(BillYear_2.ToString(), true))
				+ (BillMonth_1 == null  ? "" : ", @BillMonth_1="  + Utils.valNull(BillMonth_1.ToString(), true))
				+ (BillMonth_2 == null  ? "" : ", @BillMonth_2="  + Utils.valNull(BillMonth_2.ToString(), true))
				+ (PostingChartFK_1 == null  ? "" : ", @PostingChartFK_1="  + Utils.valNull(PostingChartFK_1.ToString(), true))
				+ (PostingChartFK_2 == null  ? "" : ", @PostingChartFK_2="  + Utils.valNull(PostingChartFK_2.ToString(), true))
				+ (Notes_1 == null           ? "" : ", @Notes_1="           + Utils.valNull(Notes_1, false))
			;
			// Only the command text is returned; nothing is executed here.
			return rtn;
			}
		#endregion
		/// <summary>
		/// A null filter property leaves its parameter out of the call entirely.
		/// </summary>
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public byte? BillMonth_1 { get; set; }
		public byte? BillMonth_2 { get; set; }
		public short? BillYear_1 { get; set; }
		public short? BillYear_2 { get; set; }
		public int? BilledPropertyFK_1 { get; set; }
		public int? BilledPropertyFK_2 { get; set; }
		public int? BilledPropertyItemFK_1 { get; set; }
		public int? BilledPropertyItemFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string Notes_1 { get; set; }
		public int? PostingChartFK_1 { get; set; }
		public int? PostingChartFK_2 { get; set; }
		/// <summary>
		/// Inserted right after EXEC as the procedure name.
		/// </summary>
		public string SysDataSP { get; set; }
	}
}
