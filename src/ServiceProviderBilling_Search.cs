/*
 * Holds optional From and To search bounds for service provider billing entries and turns them
 * into the text of one stored procedure call. MVC model binding fills the bound properties from a
 * request. Validation attributes tie each To bound to its matching From bound. Search then writes
 * the session user and session values first, followed by one named parameter for each bound that
 * has a value, so unset bounds are left out of the command.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means request data cannot set the procedure name that
    /// Search places after EXEC.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ServiceProviderBilling_Search
    {
        public ServiceProviderBilling_Search() { }

        /// <summary>
        /// The private getter means only Search reads the name, while the public setter lets other
        /// code point the same filter at another procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "[dbo].[proc_ServiceProviderBilling_Search]";

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "LocationServiceProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LocationServiceProviderFK_1 { get; set; }

        [Display(Name = "BillStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BillStartDate_1 { get; set; }

        [Display(Name = "BillEndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BillEndDate_1 { get; set; }

        /// <summary>
        /// The 0.00 format shows two decimals, so 12.5 is displayed as 12.50.
        /// </summary>
        [Display(Name = "BillAmount")]
        [DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? BillAmount_1 { get; set; }

        [Display(Name = "IsCredit")]
        public bool? IsCredit_1 { get; set; }

        [Display(Name = "DatePaid")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid_1 { get; set; }

        /// <summary>
        /// GenericCompare ties this To bound to EntryID_1 with greater-than-or-equal, so From 10
        /// with To 5 should fail with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "LocationServiceProviderFK")]
        [GenericCompare(CompareToPropertyName = "LocationServiceProviderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LocationServiceProviderFK_2 { get; set; }

        /// <summary>
        /// Date bounds use the same rule, so a To date earlier than its From date is meant to fail
        /// validation.
        /// </summary>
        [Display(Name = "BillStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BillStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillStartDate_2 { get; set; }

        [Display(Name = "BillEndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BillEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillEndDate_2 { get; set; }

        [Display(Name = "BillAmount")]
        [DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "BillAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? BillAmount_2 { get; set; }

        [Display(Name = "IsCredit")]
        public bool? IsCredit_2 { get; set; }

        [Display(Name = "DatePaid")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DatePaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DatePaid_2 { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns command text only and runs nothing; the caller executes the string.
        /// </summary>
        public string Search()
        {
            // @EntryID and @SessionID are always written, from session values with the text NULL
            // as the fallback. Each later term adds " ,@Param=value" only when its property
            // HasValue, so setting only EntryID_1 = 5 and EntryID_2 = 9 yields EXEC plus the
            // procedure name, the two session parameters, then @EntryID_From and @EntryID_To built
            // from "5" and "9". Numbers and flags go to valNull with true, and dates go through
            // ToDateString and then valNull without that flag. Amounts use the invariant culture,
            // so 12.5 is written as 12.5 and never as 12,5.
            return
            "EXEC " + SysDataSP +
            " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
            " ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
            (EntryID_1.HasValue ? " ,@EntryID_From=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? " ,@EntryID_To=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (LocationServiceProviderFK_1.HasValue ? " ,@LocationServiceProviderFK_From=" + Utils.valNull(LocationServiceProviderFK_1.ToString(), true) : "") +
            (LocationServiceProviderFK_2.HasValue ? " ,@LocationServiceProviderFK_To=" + Utils.valNull(LocationServiceProviderFK_2.ToString(), true) : "") +
            (BillStartDate_1.HasValue ? " ,@BillStartDate_From=" + (Utils.valNull(Utils.ToDateString(BillStartDate_1))) : "") +
            (BillStartDate_2.HasValue ? " ,@BillStartDate_To=" + (Utils.valNull(Utils.ToDateString(BillStartDate_2))) : "") +
            (BillEndDate_1.HasValue ? " ,@BillEndDate_From=" + (Utils.valNull(Utils.ToDateString(BillEndDate_1))) : "") +
            (BillEndDate_2.HasValue ? " ,@BillEndDate_To=" + (Utils.valNull(Utils.ToDateString(BillEndDate_2))) : "") +
            (BillAmount_1.HasValue ? " ,@BillAmount_From=" + Utils.valNull(BillAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (BillAmount_2.HasValue ? " ,@BillAmount_To=" + Utils.valNull(BillAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (IsCredit_1.HasValue ? " ,@IsCredit_From=" + Utils.valNull(IsCredit_1.ToString(), true) : "") +
            (DatePaid_1.HasValue ? " ,@DatePaid_From=" + (Utils.valNull(Utils.ToDateString(DatePaid_1))) : "") +
            (DatePaid_2.HasValue ? " ,@DatePaid_To=" + (Utils.valNull(Utils.ToDateString(DatePaid_2))) : "")
            ;
        }

        #endregion
    }
}
