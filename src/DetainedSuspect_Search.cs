/*
 * Holds the start and end values of a detained-suspect search form and turns them into one EXEC
 * statement for a stored procedure. Each field comes as a pair: the _1 property is the lower bound
 * and the _2 property the upper bound, and the data-annotation attributes validate them before
 * Search is called. Search reads the user entry ID and session ID from the session, then appends a
 * named parameter only for each bound that has a value. QuoteProcedureName wraps the procedure
 * name in brackets before it goes into the statement.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so a posted form cannot change which procedure runs; it keeps
	/// its default unless code sets it directly.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DetainedSuspect_Search
	{
		#region Constructor
		public DetainedSuspect_Search() { }
		#endregion

		#region Properties
		/// <summary>
		/// The _1 properties are range starts. A null start adds no parameter to the statement, so
		/// the search is left open at that end.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CaseSuspectFK")]
        public int? CaseSuspectFK_1 { get; set; }
		[Display(Name = "DetentionRoomFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DetentionRoomFK_1 { get; set; }
		[DataType(DataType.Date), Display(Name = "DateDetained"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDetained_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateReleased"), DataType(DataType.Date)]
        public DateTime? DateReleased_1 { get; set; }
		[Display(Name = "DetentionRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DetentionRequestFK_1 { get; set; }
		/// <summary>
		/// The _2 properties are range ends; GenericCompare is set to compare each one against its
		/// _1 counterpart with GreaterThanOrEqual, so an end of 5 with a start of 9 gets the error
		/// message shown.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "CaseSuspectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CaseSuspectFK")]
        public int? CaseSuspectFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "DetentionRoomFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DetentionRoomFK")]
        public int? DetentionRoomFK_2 { get; set; }
		[DataType(DataType.Date), Display(Name = "DateDetained"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateDetained_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateDetained_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "DateReleased_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date), Display(Name = "DateReleased"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateReleased_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "DetentionRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DetentionRequestFK")]
        public int? DetentionRequestFK_2 { get; set; }
		/// <summary>
		/// The getter is private, so only this class can read the name, and Search is the only
		/// place that does.
		/// </summary>
		public string SysDataSP { private get; set; } = "uspComplete_DetainedSuspect";
        #endregion

        #region Methods
		#region SQL
		public string Search()
        {
            // Each ternary yields "" when the value is null. For example, only EntryID_1 = 3 set
            // gives "... ,@pSessionID=...,@pEntryID_1=" followed by valNull's result for "3".
            return "EXEC " + QuoteProcedureName(SysDataSP) + " @pAction='SearchData'" + ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ",@pEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@pEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (CaseSuspectFK_1.HasValue ? ",@pCaseSuspectFK_1=" + Utils.valNull(CaseSuspectFK_1.ToString(), true) : "") + (CaseSuspectFK_2.HasValue ? ",@pCaseSuspectFK_2=" + Utils.valNull(CaseSuspectFK_2.ToString(), true) : "") + (DetentionRoomFK_1.HasValue ? ",@pDetentionRoomFK_1=" + Utils.valNull(DetentionRoomFK_1.ToString(), true) : "") + (DetentionRoomFK_2.HasValue ? ",@pDetentionRoomFK_2=" + Utils.valNull(DetentionRoomFK_2.ToString(), true) : "") + (DateDetained_1.HasValue ? ",@pDateDetained_1=" + Utils.valNull(Utils.ToDateString(DateDetained_1)) : "") + (DateDetained_2.HasValue ? ",@pDateDetained_2=" + Utils.valNull(Utils.ToDateString(DateDetained_2)) : "") + (DateReleased_1.HasValue ? ",@pDateReleased_1=" + Utils.valNull(Utils.ToDateString(DateReleased_1)) : "") + (DateReleased_2.HasValue ? ",@pDateReleased_2=" + Utils.valNull(Utils.ToDateString(DateReleased_2)) : "") + (DetentionRequestFK_1.HasValue ? ",@pDetentionRequestFK_1=" + Utils.valNull(DetentionRequestFK_1.ToString(), true) : "") + (DetentionRequestFK_2.HasValue ? ",@pDetentionRequestFK_2=" + Utils.valNull(DetentionRequestFK_2.ToString(), true) : "");
        }

		private static string QuoteProcedureName(string name)
		{
			// A null name becomes "", which splits into one empty part and comes out as "[]".
			string[] parts = (name ?? string.Empty).Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				// Doubling "]" keeps a bracket inside a part from closing it early: "dbo.usp]x"
				// becomes "[dbo].[usp]]x]".
				parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
			}
			// Rejoining with "." keeps a schema-qualified name in two bracketed parts instead of
			// one.
			return string.Join(".", parts);
		}
		#endregion
        #endregion
    }
}
