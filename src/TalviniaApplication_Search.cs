/*
 * Holds optional start and end bounds for ten grid columns and turns them into one SQL command
 * string that runs a stored procedure. Each column has a pair of properties: _1 is the start of a
 * range and _2 is its end. Attributes check that numbers are digits only, set how dates display,
 * and check that an end is not below its start. Search reads the user and session ids from the
 * session, then adds one condition for each bound that is set. An empty form therefore yields only
 * the session filter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request values never set the procedure name; it keeps its
    /// default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TalviniaApplication_Search
    {

//StartDBFieldsPropertiesWithSearchAttributes





        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The digits-only pattern is checked against the value's text, so a negative number such
        /// as -3 fails validation; a null value passes, and Search turns a null bound into no
        /// condition.
        /// </summary>
        [Display(Name = "ImporterFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ImporterFK_1 { get; set; }
        [Display(Name = "TalviniaPurposeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TalviniaPurposeFK_1 { get; set; }
        [Display(Name = "PortLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PortLocationFK_1 { get; set; }
        /// <summary>
        /// Date bounds are shown and edited as day, abbreviated month name and four-digit year;
        /// Search passes the full value through ToDateString, not this display format.
        /// </summary>
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApplicationDate_1 { get; set; }
        /// <summary>
        /// ApplicableYear is a short, so a number outside its range fails to bind, and the
        /// digits-only pattern also rejects negatives.
        /// </summary>
        [Display(Name = "ApplicableYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short? ApplicableYear_1 { get; set; }
        [Display(Name = "ApprovalDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovalDate_1 { get; set; }
        [Display(Name = "ClearanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ClearanceDate_1 { get; set; }
        /// <summary>
        /// The lower-case d in Verificationdate matches the column name written into the condition
        /// text by Search, so renaming the property means editing the Search line as well.
        /// </summary>
        [Display(Name = "Verificationdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Verificationdate_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// Each _2 property is an upper bound, and GenericCompare is set to compare it
        /// GreaterThanOrEqual with its _1 partner. For example, EntryID_1 = 10 with EntryID_2 = 7
        /// gets the message that the end value must be at least the start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ImporterFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ImporterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ImporterFK_2 { get; set; }
        [Display(Name = "TalviniaPurposeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TalviniaPurposeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TalviniaPurposeFK_2 { get; set; }
        [Display(Name = "PortLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PortLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PortLocationFK_2 { get; set; }
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApplicationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ApplicationDate_2 { get; set; }
        [Display(Name = "ApplicableYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicableYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public short? ApplicableYear_2 { get; set; }
        [Display(Name = "ApprovalDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovalDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ApprovalDate_2 { get; set; }
        [Display(Name = "ClearanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ClearanceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ClearanceDate_2 { get; set; }
        [Display(Name = "Verificationdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Verificationdate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Verificationdate_2 { get; set; }
        /// <summary>
        /// BillDetailsFK_2 closes the list of bounds; Search adds the conditions in the same order
        /// the properties are declared.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

		/// <summary>
		/// Default procedure name; the Bind exclusion on the class means only code can replace it.
		/// </summary>
		private string _SysDataSP = ErpWeb.Services.MyCode.StoreProcedures.ErpSysData_Application_Grid;
        public string SysDataSP
        {
            // Only this class reads the name; outside code can assign it but not read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
// The whole filter sits inside one single-quoted @WhereClause literal, which the final "'" piece
// closes. Every condition begins with " and " so that it chains onto UserSessionFK. Number bounds
// go through valNull with true. Date bounds go through ToDateString, then valNull, then
// ReplaceQuote before they land inside that quoted literal. A null bound adds an empty string. For
// example, with EntryID_1 = 5 and EntryID_2 null, only " and EntryID >= " plus valNull's form of
// "5" is added, so the range is open at the top. When both bounds are set, the two conditions
// together form an inclusive range.
return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
	+ ",@WhereClause='UserSessionFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)



//Between search





	+ (this.EntryID_1 == null ? "" : " and EntryID >= " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
	+ (this.EntryID_2 == null ? "" : " and EntryID <= " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
	+ (this.ImporterFK_1 == null ? "" : " and ImporterFK >= " + MyCode.Utils.valNull(this.ImporterFK_1.ToString(), true))
	+ (this.ImporterFK_2 == null ? "" : " and ImporterFK <= " + MyCode.Utils.valNull(this.ImporterFK_2.ToString(), true))
	+ (this.TalviniaPurposeFK_1 == null ? "" : " and TalviniaPurposeFK >= " + MyCode.Utils.valNull(this.TalviniaPurposeFK_1.ToString(), true))
	+ (this.TalviniaPurposeFK_2 == null ? "" : " and TalviniaPurposeFK <= " + MyCode.Utils.valNull(this.TalviniaPurposeFK_2.ToString(), true))
	+ (this.PortLocationFK_1 == null ? "" : " and PortLocationFK >= " + MyCode.Utils.valNull(this.PortLocationFK_1.ToString(), true))
	+ (this.PortLocationFK_2 == null ? "" : " and PortLocationFK <= " + MyCode.Utils.valNull(this.PortLocationFK_2.ToString(), true))
	+ (this.ApplicationDate_1 == null ? "" : " and ApplicationDate >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApplicationDate_1))))
	+ (this.ApplicationDate_2 == null ? "" : " and ApplicationDate <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApplicationDate_2))))
	+ (this.ApplicableYear_1 == null ? "" : " and ApplicableYear >= " + MyCode.Utils.valNull(this.ApplicableYear_1.ToString(), true))
	+ (this.ApplicableYear_2 == null ? "" : " and ApplicableYear <= " + MyCode.Utils.valNull(this.ApplicableYear_2.ToString(), true))
	+ (this.ApprovalDate_1 == null ? "" : " and ApprovalDate >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApprovalDate_1))))
	+ (this.ApprovalDate_2 == null ? "" : " and ApprovalDate <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApprovalDate_2))))
	+ (this.ClearanceDate_1 == null ? "" : " and ClearanceDate >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ClearanceDate_1))))
	+ (this.ClearanceDate_2 == null ? "" : " and ClearanceDate <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ClearanceDate_2))))
	+ (this.Verificationdate_1 == null ? "" : " and Verificationdate >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.Verificationdate_1))))
	+ (this.Verificationdate_2 == null ? "" : " and Verificationdate <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.Verificationdate_2))))
	+ (this.BillDetailsFK_1 == null ? "" : " and BillDetailsFK >= " + MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true))
	+ (this.BillDetailsFK_2 == null ? "" : " and BillDetailsFK <= " + MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true))
	+ "'"
	
;

        }
    }
}
