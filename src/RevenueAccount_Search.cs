/*
 * Holds the search criteria for revenue accounts as paired start and end values, and builds the
 * text of a stored procedure call from them. MVC model binding fills the bound properties from the
 * request, and the data annotations validate them. Search then reads the current session's user
 * and session values and adds every criterion in a fixed positional order, so the stored
 * procedure's parameter list must match that order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP alone, so request data cannot change which procedure is named
    /// in the exec text; only code calling the setter can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RevenueAccount_Search
    {
        public RevenueAccount_Search()
        {
        }
        /// <summary>
        /// The _1 properties hold the start of each range and the matching _2 properties hold the
        /// end; either one may be left null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "RevenueFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// With ApplyFormatInEditMode set, edit fields show the same day, abbreviated month and
        /// four-digit year format as display fields.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// GenericCompare ties each _2 property to its _1 counterpart with GreaterThanOrEqual, and
        /// reports the end-before-start message on failure.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "RevenueFK")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads the name; the public setter lets other code
        /// point the same criteria at a different procedure.
        /// </summary>
        private string _SysDataSP = "Finance.StoredProcedures.RevenueAccount_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Arguments follow the user value and the quoted session ID in this order: EntryID,
        /// RevenueFK and BankAccountFK ranges, then DateStarted and DateStopped ranges, which
        /// differs from the declaration order. A null int? turns into an empty string through
        /// ToString before it reaches valNull, so every slot is always present. For example, with
        /// only EntryID_1 set to 7, the third argument comes from valNull("7", true) and the other
        /// nine come from empty or null input.
        /// </summary>
        public string Search()
        {
            return
                $"exec {SysDataSP} " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"{Utils.valNull(this.EntryID_1.ToString(), true)}, {Utils.valNull(this.EntryID_2.ToString(), true)}, {Utils.valNull(this.RevenueFK_1.ToString(), true)}, {Utils.valNull(this.RevenueFK_2.ToString(), true)}, {Utils.valNull(this.BankAccountFK_1.ToString(), true)}, {Utils.valNull(this.BankAccountFK_2.ToString(), true)}, {Utils.valNull(Utils.ToDateString(this.DateStarted_1))}, {Utils.valNull(Utils.ToDateString(this.DateStarted_2))}, {Utils.valNull(Utils.ToDateString(this.DateStopped_1))}, {Utils.valNull(Utils.ToDateString(this.DateStopped_2))}"
                ;
        }
    }
}
