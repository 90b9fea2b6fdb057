/*
 * Holds the filter values for an inspection search form and turns them into the text of a
 * stored-procedure call. Each searchable column has a pair of nullable properties, a _1 start and
 * a _2 end, and their attributes drive MVC display formatting and validation. For the numeric and
 * date pairs, that includes a check that the end is not below its start. Search reads these
 * properties and the current session's user and session identifiers. It then appends one named
 * parameter per non-null filter after the procedure name held in SysDataSP. The Bind attribute
 * stops model binding from setting SysDataSP from request data, so only code can change which
 * procedure is named.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Inspection_Search
    {
		/// <summary>
		/// The _1 properties are the lower ends of the search ranges. A null value means the filter
		/// is left out of the call that Search builds. RegularExpressionAttribute tests the value's
		/// string form against ^\d+$, so only digits pass. For example, -5 becomes "-5" and fails,
		/// which means negative IDs cannot be searched for.
		/// </summary>
		[Display(Name = "EntryID"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers") ,Display(Name = "CustomerFK")]
        	public Int32? CustomerFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers") ,Display(Name = "AddressLocationFK")]
        	public Int32? AddressLocationFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers") ,Display(Name = "InspectionTypeFK")]
        	public Int32? InspectionTypeFK_1 { get; set; }

		/// <summary>
		/// Dates are shown and edited as a two-digit day, an abbreviated month name and a
		/// four-digit year, separated by dashes. The month abbreviation follows the current
		/// culture.
		/// </summary>
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date) ,Display(Name = "DateCoveredStart")]
        	public DateTime? DateCoveredStart_1 { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date) ,Display(Name = "DateCoveredEnd")]
        	public DateTime? DateCoveredEnd_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers") ,Display(Name = "AssignedBy")]
        	public Int32? AssignedBy_1 { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date) ,Display(Name = "DateInspectionStarted")]
        	public DateTime? DateInspectionStarted_1 { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date) ,Display(Name = "DateInspectionEnded")]
        	public DateTime? DateInspectionEnded_1 { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date) ,Display(Name = "DateReportSubmitted")]
        	public DateTime? DateReportSubmitted_1 { get; set; }

		/// <summary>
		/// MaxLength(500) caps the Notes filter text at 500 characters. Notes has no range check,
		/// unlike the numeric and date pairs.
		/// </summary>
		[MaxLength(500),Display(Name = "Notes")]
        	public string Notes_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers") ,Display(Name = "BillDetailsFK")]
        	public Int32? BillDetailsFK_1 { get; set; }

				/// <summary>
				/// The _2 properties are the upper ends of the ranges. GenericCompare is given the
				/// name of the matching _1 property and the GreaterThanOrEqual operator, so an end
				/// below its start is reported with the "End value" message. For example, EntryID_1
				/// = 10 with EntryID_2 = 3 gets that message, while 10 and 10 does not.
				/// </summary>
				[Display(Name = "EntryID"),GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? EntryID_2 { get; set; }

				[Display(Name = "CustomerFK"),GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? CustomerFK_2 { get; set; }

				[Display(Name = "AddressLocationFK"),GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? AddressLocationFK_2 { get; set; }

				[Display(Name = "InspectionTypeFK"),GenericCompare(CompareToPropertyName = "InspectionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? InspectionTypeFK_2 { get; set; }

				/// <summary>
				/// Date upper bounds have the same display format as their start properties. They
				/// carry the same GreaterThanOrEqual comparison against the _1 property, but no
				/// digits-only pattern.
				/// </summary>
				[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date), Display(Name = "DateCoveredStart"),GenericCompare(CompareToPropertyName = "DateCoveredStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public DateTime? DateCoveredStart_2 { get; set; }

				[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date), Display(Name = "DateCoveredEnd"),GenericCompare(CompareToPropertyName = "DateCoveredEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public DateTime? DateCoveredEnd_2 { get; set; }

				[Display(Name = "AssignedBy"),GenericCompare(CompareToPropertyName = "AssignedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        	public Int32? AssignedBy_2 { get; set; }

				[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date), Display(Name = "DateInspectionStarted"),GenericCompare(CompareToPropertyName = "DateInspectionStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public DateTime? DateInspectionStarted_2 { get; set; }

				[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date), Display(Name = "DateInspectionEnded"),GenericCompare(CompareToPropertyName = "DateInspectionEnded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public DateTime? DateInspectionEnded_2 { get; set; }

				[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date), Display(Name = "DateReportSubmitted"),GenericCompare(CompareToPropertyName = "DateReportSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public DateTime? DateReportSubmitted_2 { get; set; }

				/// <summary>
				/// Notes_2 has only a length limit and no comparison against Notes_1.
				/// </summary>
				[MaxLength(500),Display(Name = "Notes")]
        	public string Notes_2 { get; set; }

				[Display(Name = "BillDetailsFK"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        	public Int32? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// This is the default procedure name that Search places at the head of the call text. The
        /// square brackets are T-SQL identifier delimiters.
        /// </summary>
        string sysDataSP = "[Inspection_Data_GET]";

        /// <summary>
        /// The public setter lets callers name a different procedure, while the private getter
        /// means only this class reads the value back. Because of the Bind exclusion, a posted form
        /// field with this name is ignored.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

		/// <summary>
		/// Returns the call as a single string and does not run it. The result depends on the
		/// current session values as well as on this object's properties, so calling it under
		/// different sessions gives different text.
		/// </summary>
		public string Search()
		{
			// The text starts with a line break, the procedure name, then @UserEntryID and
			// @SessionID. When a session value is absent, the text "null" is passed as its
			// default. Each further filter is added as ",@Name=value" only when the property is
			// non-null, so empty filters add nothing. Integers go through ToString and valNull
			// with true, dates through Utils.ToDateString and valNull, and Notes_1 through valNull
			// with false. For example, with only EntryID_1 = 5 set, the result ends in
			// ",@EntryID_1=" followed by what valNull returns for "5". Because every filter is
			// passed by name, the order of the appended parameters does not have to match the
			// procedure's declaration order.
			return @"
" + (SysDataSP) + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + @"" + (!(EntryID_1 == null) ? @",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "") + @"" + (!(EntryID_2 == null) ? @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)  : "") + @"" + (!(CustomerFK_1 == null) ? @",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(),true)  : "") + @"" + (!(CustomerFK_2 == null) ? @",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(),true)  : "") + @"" + (!(AddressLocationFK_1 == null) ? @",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(),true)  : "") + @"" + (!(AddressLocationFK_2 == null) ? @",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(),true)  : "") + @"" + (!(InspectionTypeFK_1 == null) ? @",@InspectionTypeFK_1=" + Utils.valNull(InspectionTypeFK_1.ToString(),true)  : "") + @"" + (!(InspectionTypeFK_2 == null) ? @",@InspectionTypeFK_2=" + Utils.valNull(InspectionTypeFK_2.ToString(),true)  : "") + @"" + (!(DateCoveredStart_1 == null) ? @",@DateCoveredStart_1=" + Utils.valNull(Utils.ToDateString(DateCoveredStart_1))  : "") + @"" + (!(DateCoveredStart_2 == null) ? @",@DateCoveredStart_2=" + Utils.valNull(Utils.ToDateString(DateCoveredStart_2))  : "") + @"" + (!(DateCoveredEnd_1 == null) ? @",@DateCoveredEnd_1=" + Utils.valNull(Utils.ToDateString(DateCoveredEnd_1))  : "") + @"" + (!(DateCoveredEnd_2 == null) ? @",@DateCoveredEnd_2=" + Utils.valNull(Utils.ToDateString(DateCoveredEnd_2))  : "") + @"" + (!(AssignedBy_1 == null) ? @",@AssignedBy_1=" + Utils.valNull(AssignedBy_1.ToString(),true)  : "") + @"" + (!(AssignedBy_2 == null) ? @",@AssignedBy_2=" + Utils.valNull(AssignedBy_2.ToString(),true)  : "") + @"" + (!(DateInspectionStarted_1 == null) ? @",@DateInspectionStarted_1=" + Utils.valNull(Utils.ToDateString(DateInspectionStarted_1))  : "") + @"" + (!(DateInspectionStarted_2 == null) ? @",@DateInspectionStarted_2=" + Utils.valNull(Utils.ToDateString(DateInspectionStarted_2))  : "") + @"" + (!(DateInspectionEnded_1 == null) ? @",@DateInspectionEnded_1=" + Utils.valNull(Utils.ToDateString(DateInspectionEnded_1))  : "") + @"" + (!(DateInspectionEnded_2 == null) ? @",@DateInspectionEnded_2=" + Utils.valNull(Utils.ToDateString(DateInspectionEnded_2))  : "") + @"" + (!(DateReportSubmitted_1 == null) ? @",@DateReportSubmitted_1=" + Utils.valNull(Utils.ToDateString(DateReportSubmitted_1))  : "") + @"" + (!(DateReportSubmitted_2 == null) ? @",@DateReportSubmitted_2=" + Utils.valNull(Utils.ToDateString(DateReportSubmitted_2))  : "") + @"" + ((Notes_1 == null) ? @"" : @",@Notes_1=" + Utils.valNull(Notes_1,false))  + @"" + (!(BillDetailsFK_1 == null) ? @",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(),true)  : "") + @""  + (!(BillDetailsFK_2 == null) ? @",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(),true) : "");
		}
    }
}
