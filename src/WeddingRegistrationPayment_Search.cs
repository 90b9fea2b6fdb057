/*
 * Holds search criteria for wedding registration payment records as start/end range pairs and
 * turns them into the text of a T-SQL EXEC statement. Model binding fills the properties and the
 * data annotations validate them. Search then reads the bound values, plus the current user and
 * session from session state, and concatenates them in a fixed positional order into a call to the
 * procedure named by SysDataSP. Search only returns the text; it does not run it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a request field with that name cannot replace the
    /// procedure name, so it keeps "[SysData]" unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class WeddingRegistrationPayment_Search
    {
        /// <summary>
        /// Properties ending in _1 hold the lower bound or single filter value, and the matching _2
        /// property holds the upper bound. Every field is nullable, so an empty form field binds to
        /// null instead of failing.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WeddingRegistrationFeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WeddingRegistrationFeeFK_1 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        /// <summary>
        /// The format renders day, abbreviated month name and four-digit year.
        /// ApplyFormatInEditMode uses the same format in edit inputs, not only in display.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "PaidBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual. The same
        /// pairing is repeated on every numeric and date _2 property below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WeddingRegistrationFeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WeddingRegistrationFeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WeddingRegistrationFeeFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get; set; }

        [Display(Name = "PaidBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Because the getter is private, outside code can set the procedure name but cannot read
        /// it back; only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "[SysData]";

        public string Search()
        {
            // A nullable int's ToString returns an empty string when it has no value, so a null
            // EntryID_1 reaches valNull as "". The session ID goes through SingleQuotesExceptNull,
            // while the user entry ID is inserted exactly as GetSessionValue returns it.
            return " EXEC " + SysDataSP + " @p0='[WeddingRegistrationPayment_Search]' , @p1=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @p2=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @" 
            , @p3=" + MyCode.Utils.valNull(EntryID_1.ToString(),true) + @" 
            , @p4=" + MyCode.Utils.valNull(EntryID_2.ToString(),true) + @" 
            , @p5=" + MyCode.Utils.valNull(WeddingRegistrationFeeFK_1.ToString(),true) + @" 
            , @p6=" + MyCode.Utils.valNull(WeddingRegistrationFeeFK_2.ToString(),true) + @" 
            , @p7=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + @" 
            , @p8=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + @" 
            , @p9=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + @" 
            , @p10=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + @" 
            , @p11=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + @" 
            , @p12=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + @" 
            , @p13=" + MyCode.Utils.valNull(BankAccountFK_1.ToString(),true) + @" 
            , @p14=" + MyCode.Utils.valNull(BankAccountFK_2.ToString(),true) + @" 
            , @p15=" + MyCode.Utils.valNull(PaidBy_1.ToString(),true) + @" 
            , @p16=" + MyCode.Utils.valNull(PaidBy_2.ToString(),true) + @" 
            , @p17=" + MyCode.Utils.valNull(PaymentRef_1,false) + @" 
            , @p18=" + MyCode.Utils.valNull(ReceiptRef_1,false) + @" 
            , @p19=" + MyCode.Utils.valNull(Notes_1,false);
        }
    }
}
