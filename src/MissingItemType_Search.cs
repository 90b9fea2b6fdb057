/*
 * Holds the criteria for a missing-item-type search and turns them into the text of a
 * stored-procedure exec statement. The attributes validate the bound input, and Search assembles
 * the call from session values plus whichever filters were supplied.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so request data cannot change which procedure Search
	/// executes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class MissingItemType_Search
	{
		#region properties

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "MissingItemTypeName")]
		[MaxLength(150)]
		public string MissingItemTypeName_1 { get; set; }
		/// <summary>
		/// The end EntryID must be at least the start EntryID_1 when both are given.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "MissingItemTypeName")]
		[MaxLength(150)]
		public string MissingItemTypeName_2 { get; set; }

		#endregion

		#region Helper

		string SysDataSP1 = "sprcMissingItemType_Search";
		public string SysDataSP
		{
			// The getter is private, so only Search reads the procedure name; callers can still
			// replace it through the setter.
			private get { return SysDataSP1; }
			set { SysDataSP1 = value; }
		}

		public string Search()
		{
			// The user and session IDs go in by position and default to "0" when absent. Each
			// named filter is appended only when it has a value. For example, with only
			// EntryID_1=5 set, the text ends with ", @EntryID1=" followed by what valNull returns
			// for "5".
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (MissingItemTypeName_1 == null ? "" : ", @MissingItemTypeName1=" + ErpWeb.Services.MyCode.Utils.valNull(MissingItemTypeName_1, false));
		}

		#endregion
	}
}
