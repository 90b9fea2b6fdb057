/*
 * Builds the text of a SQL EXEC command that calls a stored procedure with the current session's
 * user entry ID and session ID, followed by one named parameter for each filter property that
 * holds a value. Callers set the filter properties and then call Search to get the command text.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ApplicationSubmitted_Search
	{
		/// <summary>
		/// The Bind exclusion keeps model binding from setting this property from request data. The
		/// private getter means only this class can read the procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "dbo.SysData";

		// -- call user SP (filtered)
		public string Search()
		{
			// A null filter adds no parameter, so the procedure receives only the filters that
			// were set. For example, with only CustomerFK_1 = 7, the text ends with ",
			// @CustomerFK_1 = " followed by valNull's result for "7". Integer filters pass true to
			// valNull, while date and notes filters do not.
			return "EXEC " + SysDataSP + " " +
				"  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID  =  " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!CustomerFK_1.HasValue ? "" : ", @CustomerFK_1 = " + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) +
				(!CustomerFK_2.HasValue ? "" : ", @CustomerFK_2 = " + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) +
				(!ApplicationTypeFK_1.HasValue ? "" : ", @ApplicationTypeFK_1 = " + MyCode.Utils.valNull(ApplicationTypeFK_1.ToString(), true)) +
				(!ApplicationTypeFK_2.HasValue ? "" : ", @ApplicationTypeFK_2 = " + MyCode.Utils.valNull(ApplicationTypeFK_2.ToString(), true)) +
				(!DateReceived_1.HasValue ? "" : ", @DateReceived_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReceived_1))) +
				(!DateReceived_2.HasValue ? "" : ", @DateReceived_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReceived_2))) +
				(Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1)) +
			"";
		}
		/// <summary>
		/// Each filter stays null, and so is left out of the command, until it is set.
		/// </summary>
		public int? ApplicationTypeFK_1 { get; set; }
		public int? ApplicationTypeFK_2 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public System.DateTime? DateReceived_1 { get; set; }
		public System.DateTime? DateReceived_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string Notes_1 { get; set; }
	}
}
