/*
 * Holds optional lower and upper bounds for searching noncorporate group member records and turns
 * them into the text of an EXEC call to a stored procedure. Each field comes as a pair: the _1
 * property is the start of a range and the _2 property is its end. Validation attributes check the
 * posted values before Search is called. Search puts the session values first and then adds only
 * the bounds that are set.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models {
#pragma warning disable 1591

	/// <summary>
	/// Bind Exclude stops model binding from filling SysDataSP from request data, so the procedure
	/// name keeps its default unless code sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class NoncorporateGroupMembersManagement_Search
	{
		/// <summary>
		/// Every _1 property is a lower bound and may stay null; a null bound is left out of the
		/// generated call.
		/// </summary>
		[Display(Name = @"EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = @"NoncorporateGroupMembersFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateGroupMembersFK_1 { get; set; }

		[Display(Name = @"DepartmentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentFK_1 { get; set; }

		/// <summary>
		/// Dates are shown and edited in the dd-MMM-yyyy pattern, so the edit box uses the same
		/// text form as the display.
		/// </summary>
		[Display(Name = @"DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { get; set; }

		[Display(Name = @"DateStopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStopped_1 { get; set; }

		/// <summary>
		/// GenericCompare declares that this end value must be greater than or equal to EntryID_1.
		/// For example, a start of 5 with an end of 3 gives the end-value error message. The other
		/// _2 properties follow the same rule against their own _1 partners.
		/// </summary>
		[Display(Name = @"EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = @"NoncorporateGroupMembersFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NoncorporateGroupMembersFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? NoncorporateGroupMembersFK_2 { get; set; }

		[Display(Name = @"DepartmentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DepartmentFK_2 { get; set; }

		[Display(Name = @"DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }

		[Display(Name = @"DateStopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStopped_2 { get; set; }

		/// <summary>
		/// The getter is private, so only Search reads this value, while other code can still
		/// replace the procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "spNoncorporateGroupMembersManagement_Search";

		public string Search()
		{
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ((EntryID_1 == null) ? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))
				+ ((EntryID_2 == null) ? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
				+ ((NoncorporateGroupMembersFK_1 == null) ? "" : (", @NoncorporateGroupMembersFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupMembersFK_1.ToString(), true)))
				+ ((NoncorporateGroupMembersFK_2 == null) ? "" : (", @NoncorporateGroupMembersFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupMembersFK_2.ToString(), true)))
				+ ((DepartmentFK_1 == null) ? "" : (", @DepartmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true)))
				+ ((DepartmentFK_2 == null) ? "" : (", @DepartmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true)))
				+ ((DateStarted_1 == null) ? "" : (", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))))
				+ ((DateStarted_2 == null) ? "" : (", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))))
				+ ((DateStopped_1 == null) ? "" : (", @DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))))
				+ ((DateStopped_2 == null) ? "" : (", @DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2))))
				;
		}
	}
#pragma warning restore 1591
}
