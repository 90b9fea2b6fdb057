/*
 * Holds the optional filter bounds for a search over revenue bank account entries and turns them
 * into one command string. Each filter comes as a pair: the _1 property is the lower bound and the
 * _2 property is the upper bound, which is validated against its _1 partner. Search joins the
 * stored procedure name, the session user and the session id, then adds a comma-led named
 * parameter for each bound that is set, in declaration order. Properties left null add nothing, so
 * the procedure receives only the filters the user filled in.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name cannot replace the
    /// procedure name; only code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RevenueBankAccount_Search
    {
        //NORM START
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        /// <summary>
        /// Each key bound accepts digits only, so a value such as -5 fails validation before Search
        /// runs.
        /// </summary>
        [Display(Name = "RevenueFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? RevenueFK_1 { get; set; }

        [Display(Name = "BankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? BankFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// Dates are formatted as a two-digit day, an abbreviated month name and a four-digit year,
        /// both in edit fields and when displayed.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Each upper bound is checked against its lower bound with GenericCompare. For example,
        /// EntryID_1 = 10 with EntryID_2 = 7 fails with the end-value message, while 10 and 10
        /// passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "RevenueFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? RevenueFK_2 { get; set; }

        [Display(Name = "BankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? BankFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// Date pairs use the same check, so a DateStarted_2 earlier than DateStarted_1 fails
        /// validation.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        /// <summary>
        /// The DateStopped range is separate from the DateStarted range; both can be set at once,
        /// and each adds its own parameters.
        /// </summary>
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }
        //NORM END

        public string SysDataSP { private get; set; } = "[webRevenueBankAccount_ViewSelect]";

        public string Search()
        {
            //NORM START
            string Params =
              SysDataSP +
              "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + //Intentionally written here, not part of norm
              ",@Session_ID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + //Intentionally written here, not part of norm

              (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
              (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
              (RevenueFK_1 == null ? "" : ",@RevenueFK_1=" + Utils.valNull(RevenueFK_1.ToString(), true)) +
              (RevenueFK_2 == null ? "" : ",@RevenueFK_2=" + Utils.valNull(RevenueFK_2.ToString(), true)) +
              (BankFK_1 == null ? "" : ",@BankFK_1=" + Utils.valNull(BankFK_1.ToString(), true)) +
              (BankFK_2 == null ? "" : ",@BankFK_2=" + Utils.valNull(BankFK_2.ToString(), true)) +
              (CustomerBankAccountFK_1 == null ? "" : ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
              (CustomerBankAccountFK_2 == null ? "" : ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
              (DateStarted_1 == null ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
              (DateStarted_2 == null ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
              (DateStopped_1 == null ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
              (DateStopped_2 == null ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
              "";
            //NORM END

            return Params;
        }
    }
}
