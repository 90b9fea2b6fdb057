/*
 * Holds start and end bounds for filtering bill detail discount entries and turns them into the
 * text of a stored procedure call. Each searchable column has a _1 start value and a _2 end value,
 * and validation attributes on the end values compare them with the start. Search joins the
 * procedure name, the current session's user and session identifiers, and one named argument for
 * each bound that is set. Bounds that are not set are left out of the command.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot supply the procedure name. It keeps
    /// the field default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BillDetailsDiscount_Search
    {
        /// <summary>
        /// Default procedure name that Search places after EXEC.
        /// </summary>
        private string _SysDataSP = "dal_BillDetailsDiscount";

        #region "  P R O P E R T I E S  "

        /// <summary>
        /// The pattern is matched against the number's text, so a negative value such as -5 fails
        /// validation. A null value passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as two-digit day, abbreviated month name and four-digit year, joined by
        /// hyphens.
        /// </summary>
        [Display(Name = "DiscountDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DiscountDate_1 { get; set; }

        [Display(Name = "DiscountAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public decimal? DiscountAmount_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        [Display(Name = "Notes")]
		[MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// End bound: GenericCompare names EntryID_1 with GreaterThanOrEqual, so a start of 10 with
        /// an end of 3 is meant to raise the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2 { get; set; }

        [Display(Name = "DiscountDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DiscountDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DiscountDate_2 { get; set; }

        [Display(Name = "DiscountAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DiscountAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DiscountAmount_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_2 { get; set; }

        [Display(Name = "Notes")]
		[MaxLength(150)]
        public string Notes_2 { get; set; }

        #endregion

        #region  "  M E T H O D S  "

        public string Search()
        {
            // @UserFK and @SessionFK are appended on every call. The session id is passed through
            // SingleQuotesExceptNull, while the user id is appended exactly as GetSessionValue
            // returns it.
            return "EXEC "+ SysDataSP
                + " @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                + (DiscountDate_1 == null?  "" : ", @DiscountDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DiscountDate_1)))
                + (DiscountDate_2 == null?  "" : ", @DiscountDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DiscountDate_2)))
                + (DiscountAmount_1 == null ? "" : ", @DiscountAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(DiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DiscountAmount_2 == null ? "" : ", @DiscountAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(DiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                + (Notes_1 == null? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
				;
        }

        /// <summary>
        /// The setter is public but the getter is private, so callers can point Search at another
        /// procedure, but only this class can read the name.
        /// </summary>
        public string SysDataSP {private get{ return _SysDataSP; } set { _SysDataSP = value; } }

		#endregion

    }
}
