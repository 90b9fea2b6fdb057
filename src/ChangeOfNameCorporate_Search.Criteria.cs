/*
 * Holds search criteria for change-of-name corporate records and turns them into the text of a
 * stored procedure call with named parameters. Each of the eight database fields appears twice, as
 * _1 and _2; for the numeric and date fields the _2 value is validated as greater than or equal to
 * its _1 value, so the pair acts as a range. Search reads the user entry and session id from the
 * session, then appends one named parameter for each criterion that holds a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChangeOfNameCorporate_Search
    {
        #region Database fields
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start of the change date range, shown and edited as day, short month name and four-digit
        /// year.
        /// </summary>
        [Display(Name = "DateOfChange")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateOfChange_1 { get; set; }

        /// <summary>
        /// Notes text filter limited to 800 characters; Search sends it whenever it is not null, so
        /// an empty string is still passed.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Start of the bill details key range.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Start of the applicant range.
        /// </summary>
        [Display(Name = "Applicant")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Applicant_1 { get; set; }

        /// <summary>
        /// Three-state filter: null leaves it out of the call, while true or false are sent as the
        /// text "True" or "False".
        /// </summary>
        [Display(Name = "IsExpired")]
        public bool? IsExpired_1 { get; set; }

        /// <summary>
        /// Name filters of up to 550 characters, sent whenever not null.
        /// </summary>
        [MaxLength(550)]
        [Display(Name = "NewCorporateFullName")]
        public string NewCorporateFullName_1 { get; set; }

        [MaxLength(550)]
        [Display(Name = "OldCorporateFullName")]
        public string OldCorporateFullName_1 { get; set; }

        /// <summary>
        /// End of the entry id range; validation rejects a value below EntryID_1 with the message
        /// given.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// End of the change date range, compared against DateOfChange_1 in the same way as the
        /// numeric bounds.
        /// </summary>
        [Display(Name = "DateOfChange")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateOfChange_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateOfChange_2 { get; set; }

        /// <summary>
        /// Second notes criterion; unlike the numeric and date pairs it has no comparison against
        /// Notes_1.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// End of the bill details key range, checked against BillDetailsFK_1.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// End of the applicant range, checked against Applicant_1.
        /// </summary>
        [Display(Name = "Applicant")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Applicant_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Applicant_2 { get; set; }

        /// <summary>
        /// Second flag criterion, declared without any comparison attribute.
        /// </summary>
        [Display(Name = "IsExpired")]
        public bool? IsExpired_2 { get; set; }

        /// <summary>
        /// Second name criteria keep the same 550 character limit as the _1 values.
        /// </summary>
        [Display(Name = "NewCorporateFullName")]
        [MaxLength(550)]
        public string NewCorporateFullName_2 { get; set; }

        [MaxLength(550)]
        [Display(Name = "OldCorporateFullName")]
        public string OldCorporateFullName_2 { get; set; }


        #endregion Database fields

        #region Primary keys

        #endregion Primary keys

        //Use this to set your sys data's sp name
        public string SysDataSP { private get; set; } = @"sp_SearchChangeOfNameCorporate";

        public string Search()
        {
            // The procedure name comes first, then @UserEntryID and the quoted @SessionID, each
            // read with "1" as the second argument; the other parameters are named, so their order
            // does not matter and unset ones are left out. With EntryID_1 = 5 and nothing else
            // set, the result is the procedure name, the two session parameters, then
            // ",@EntryID_1=" followed by valNull's output for "5".
            return SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (DateOfChange_1.HasValue ? ",@DateOfChange_1=" + Utils.valNull(Utils.ToDateString(DateOfChange_1)) : "")
            + (DateOfChange_2.HasValue ? ",@DateOfChange_2=" + Utils.valNull(Utils.ToDateString(DateOfChange_2)) : "")
            + (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "")
            + (BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
            + (BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
            + (Applicant_1.HasValue ? ",@Applicant_1=" + Utils.valNull(Applicant_1.ToString(), true) : "")
            + (Applicant_2.HasValue ? ",@Applicant_2=" + Utils.valNull(Applicant_2.ToString(), true) : "")
            + (IsExpired_1.HasValue ? ",@IsExpired_1=" + Utils.valNull(IsExpired_1.ToString(), true) : "")
            + (NewCorporateFullName_1 != null ? ",@NewCorporateFullName_1=" + Utils.valNull(NewCorporateFullName_1, false) : "")
            + (OldCorporateFullName_1 != null ? ",@OldCorporateFullName_1=" + Utils.valNull(OldCorporateFullName_1, false) : "");
        }

    }
}
