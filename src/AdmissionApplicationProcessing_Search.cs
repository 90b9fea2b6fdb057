/*
 * Holds the search filters for admission application processing records and turns them into a
 * T-SQL EXEC statement. Each filter comes as a pair: properties ending in _1 hold the start of a
 * range and those ending in _2 hold the end, and data annotations validate the pairs. Search
 * writes the stored procedure named by SysDataSP, then the caller's session values, then one named
 * parameter for each filter that is not null. It only returns the text and runs nothing itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted form or query values cannot set the procedure
    /// name; only code can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplicationProcessing_Search
    {
		/// <summary>
		/// Start-of-range integer filter; the regex rule attaches a numbers-only message to the
		/// nullable integer input.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set;}

		[Display(Name = "AdmissionApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdmissionApplicationFK_1 { get; set;}

		[Display(Name = "AdmissionApplicationProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdmissionApplicationProcessingActionFK_1 { get; set;}

		[Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set;}

		/// <summary>
		/// Dates show as day, short month name and four-digit year, and the same format is applied
		/// in edit mode so the input box shows what the user typed back in that form.
		/// </summary>
		[Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set;}

		[Display(Name = "DateCompleted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set;}

		/// <summary>
		/// Notes input is capped at 150 characters by validation.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(150)]
        public string Notes_1 { get; set;}

		/// <summary>
		/// End-of-range partner of EntryID_1; GenericCompare checks it is greater than or equal to
		/// the start, so EntryID_1 = 10 with EntryID_2 = 4 fails validation with the given message.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set;}

		[Display(Name = "AdmissionApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AdmissionApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AdmissionApplicationFK_2 { get; set;}

		[Display(Name = "AdmissionApplicationProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AdmissionApplicationProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AdmissionApplicationProcessingActionFK_2 { get; set;}

		[Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set;}

		/// <summary>
		/// The date range end is checked against DateStarted_1 the same way as the integer pairs.
		/// </summary>
		[Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
        public DateTime? DateStarted_2 { get; set;}

		[Display(Name = "DateCompleted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
        public DateTime? DateCompleted_2 { get; set;}

		/// <summary>
		/// Same 150-character cap as Notes_1.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(150)]
        public string Notes_2 { get; set;}

		/// <summary>
		/// Default stored procedure that Search executes when no other name has been set.
		/// </summary>
		string _SysDataSP = "spAdmissionApplicationProcessing_Search";
		/// <summary>
		/// The getter is private, so other code can change the procedure name but only this class
		/// reads it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Returns the statement as a string; only filters that have a value add a parameter.
		/// </summary>
		public string Search()
		{
            // The two session parameters always come first, so each optional piece can start with
            // a comma; for example EntryID_1 = 5 with EntryID_2 null adds ", @EntryID_1=" plus
            // valNull("5", true) and nothing for EntryID_2. Integer filters call valNull with
            // true, dates go through ToDateString first, and Notes_1 calls valNull with false.
            return "Exec " + this.SysDataSP + " @SearchCriteria=" +
            MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + 
            @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
            + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (AdmissionApplicationFK_1 == null ? "" : ", @AdmissionApplicationFK_1=" + MyCode.Utils.valNull(AdmissionApplicationFK_1.ToString(), true))
            + (AdmissionApplicationFK_2 == null ? "" : ", @AdmissionApplicationFK_2=" + MyCode.Utils.valNull(AdmissionApplicationFK_2.ToString(), true))
            + (AdmissionApplicationProcessingActionFK_1 == null ? "" : ", @AdmissionApplicationProcessingActionFK_1=" + MyCode.Utils.valNull(AdmissionApplicationProcessingActionFK_1.ToString(), true))
            + (AdmissionApplicationProcessingActionFK_2 == null ? "" : ", @AdmissionApplicationProcessingActionFK_2=" + MyCode.Utils.valNull(AdmissionApplicationProcessingActionFK_2.ToString(), true))
            + (ActionBy_1 == null ? "" : ", @ActionBy_1=" + MyCode.Utils.valNull(ActionBy_1.ToString(), true))
            + (ActionBy_2 == null ? "" : ", @ActionBy_2=" + MyCode.Utils.valNull(ActionBy_2.ToString(), true))
            + (DateStarted_1 == null ? "" : ", @DateStarted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))
            + (DateStarted_2 == null ? "" : ", @DateStarted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))
            + (DateCompleted_1 == null ? "" : ", @DateCompleted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)))
            + (DateCompleted_2 == null ? "" : ", @DateCompleted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)))
            + (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
            ;
		}
    }

}
