/*
 * Holds the criteria of a posting-authorisation search form and turns them into the text of a
 * stored-procedure call. MVC model binding fills the paired _1 and _2 properties from the request.
 * Each _1 is the start of a range and the matching _2 is its end. Validation attributes check
 * digits-only numbers, text lengths and, on each range, that the end is not below its start.
 * Search then reads the set properties along with the session's user and session ids and appends
 * one named parameter per non-null value, so an untouched form yields a call with only the two
 * session parameters. The string is returned for the caller to run.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PostingAuthorisation_Search
    {
		/// <summary>
		/// Range start. Null means no lower bound, and the parameter is then left out of the call.
		/// The digits-only pattern rejects a minus sign, so negative ids fail validation.
		/// </summary>
		[Display(Name=@"EntryID")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? EntryID_1 {get; set; }
		[Display(Name=@"AuthorisationId")]
		[MaxLength(50)]
        public string AuthorisationId_1 {get; set; }
		/// <summary>
		/// Same start-of-range pattern as EntryID_1, applied to the expected row count.
		/// </summary>
		[Display(Name=@"ExpectedRowCount")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? ExpectedRowCount_1 {get; set; }
		[Display(Name=@"ObjectsFK")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? ObjectsFK_1 {get; set; }
		/// <summary>
		/// Shown and edited as a two-digit day, three-letter month and four-digit year, because
		/// ApplyFormatInEditMode applies the format to the input box too.
		/// </summary>
		[DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name=@"ExpiryDate")]
		[DataType(DataType.Date)]
        public DateTime? ExpiryDate_1 {get; set; }
		[Display(Name=@"Notes")]
		[MaxLength(500)]
        public string Notes_1 {get; set; }
		[Display(Name=@"ReviewedBy")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? ReviewedBy_1 {get; set; }
		[Display(Name=@"ApprovedBy")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? ApprovedBy_1 {get; set; }
		[Display(Name=@"RunningRowCount")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
        public int? RunningRowCount_1 {get; set; }
        /// <summary>
        /// Leaves every criterion null, which is the empty search.
        /// </summary>
        public PostingAuthorisation_Search()
        {
        }

		/// <summary>
		/// End of the EntryID range. GenericCompare is declared against EntryID_1 with
		/// GreaterThanOrEqual, so an end of 4 with a start of 9 fails with the end-value message.
		/// </summary>
		[Display(Name=@"EntryID")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="EntryID_1")]
        public int? EntryID_2 {get; set; }
		/// <summary>
		/// Text criterion with only the 50-character limit and no ordering check against
		/// AuthorisationId_1.
		/// </summary>
		[Display(Name=@"AuthorisationId")]
		[MaxLength(50)]
        public string AuthorisationId_2 {get; set; }
		[Display(Name=@"ExpectedRowCount")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ExpectedRowCount_1")]
        public int? ExpectedRowCount_2 {get; set; }
		[Display(Name=@"ObjectsFK")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ObjectsFK_1")]
        public int? ObjectsFK_2 {get; set; }
		[DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name=@"ExpiryDate")]
		[DataType(DataType.Date)]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ExpiryDate_1")]
        public DateTime? ExpiryDate_2 {get; set; }
		[Display(Name=@"Notes")]
		[MaxLength(500)]
        public string Notes_2 {get; set; }
		[Display(Name=@"ReviewedBy")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ReviewedBy_1")]
        public int? ReviewedBy_2 {get; set; }
		[Display(Name=@"ApprovedBy")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ApprovedBy_1")]
        public int? ApprovedBy_2 {get; set; }
		[Display(Name=@"RunningRowCount")]
		[RegularExpression(@"^\d+$",ErrorMessage=@"Please enter only numbers")]
		[GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="RunningRowCount_1")]
        public int? RunningRowCount_2 {get; set; }
        /// <summary>
        /// Default procedure name, used unless code assigns SysDataSP.
        /// </summary>
        string _sysDataSP = "[User].[PostingAuthorisations_search]";
        /// <summary>
        /// The class-level Bind exclusion keeps request data from setting this, and the private
        /// getter means only Search reads it.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        public string Search()
        {

            // The session parameters come first and are always sent. For example, with only
            // EntryID_1 = 5 and ReviewedBy_2 = 7 set, the text is the exec prefix and the two
            // session parameters, then ",@EntryID_1=" and ",@ReviewedBy_2=", each followed by what
            // Utils.valNull returns for the number. Numbers pass true to valNull, text passes
            // false, and dates go through Utils.ToDateString first.
            return "exec " + SysDataSP +
                   " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 != null ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (AuthorisationId_1 != null ? ",@AuthorisationId_1=" + MyCode.Utils.valNull(AuthorisationId_1.ToString(), false) : "") + 
                   (ExpectedRowCount_1 != null ? ",@ExpectedRowCount_1=" + MyCode.Utils.valNull(ExpectedRowCount_1.ToString(), true) : "") + (ExpectedRowCount_2 != null ? ",@ExpectedRowCount_2=" + MyCode.Utils.valNull(ExpectedRowCount_2.ToString(), true) : "") +
                   (ObjectsFK_1 != null ? ",@ObjectsFK_1=" + MyCode.Utils.valNull(ObjectsFK_1.ToString(), true) : "") + (ObjectsFK_2 != null ? ",@ObjectsFK_2=" + MyCode.Utils.valNull(ObjectsFK_2.ToString(), true) : "") +
                   (ExpiryDate_1 != null ? ",@ExpiryDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1)) : "") + (ExpiryDate_2 != null ? ",@ExpiryDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2)) : "") +
                   (Notes_1 != null ? ",@Notes_1=" + MyCode.Utils.valNull(Notes_1.ToString(), false) : "") + 
                   (ReviewedBy_1 != null ? ",@ReviewedBy_1=" + MyCode.Utils.valNull(ReviewedBy_1.ToString(), true) : "") + (ReviewedBy_2 != null ? ",@ReviewedBy_2=" + MyCode.Utils.valNull(ReviewedBy_2.ToString(), true) : "") +
                   (ApprovedBy_1 != null ? ",@ApprovedBy_1=" + MyCode.Utils.valNull(ApprovedBy_1.ToString(), true) : "") + (ApprovedBy_2 != null ? ",@ApprovedBy_2=" + MyCode.Utils.valNull(ApprovedBy_2.ToString(), true) : "") +
                   (RunningRowCount_1 != null ? ",@RunningRowCount_1=" + MyCode.Utils.valNull(RunningRowCount_1.ToString(), true) : "") + (RunningRowCount_2 != null ? ",@RunningRowCount_2=" + MyCode.Utils.valNull(RunningRowCount_2.ToString(), true) : "")
            ;
        }
    }
}
