/*
 * Holds lower (_1) and upper (_2) bounds for searching court filing fee payments, and builds from
 * them the text of one stored-procedure call. Most numeric, date and amount pairs put the range
 * check on the _2 property, which is set to compare itself with its _1 partner using
 * GreaterThanOrEqual. Search combines the bounds with the user and session values from session
 * state into a single Exec statement. That statement names the procedure held in SysDataSP and
 * passes @DataOp=1.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFilingFeePayments_Search
    {
        /// <summary>
        /// The parameterless constructor lets the MVC model binder create the instance before it
        /// fills the properties from posted values.
        /// </summary>
        public CourtFilingFeePayments_Search() { }

        /// <summary>
        /// This is the upper bound of the EntryID range, and its GenericCompare points at EntryID_1
        /// with GreaterThanOrEqual. For example, a start of 10 with an end of 7 breaks the rule,
        /// while an end of 10 meets it. Because the property is nullable, it may be left empty.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The lower bound carries no compare attribute of its own, because the pair's check lives
        /// only on the _2 side.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CourtFilingFeeFK")]
        [GenericCompare(CompareToPropertyName = "CourtFilingFeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourtFilingFeeFK_2 { get; set; }

        [Display(Name = "CourtFilingFeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourtFilingFeeFK_1 { get; set; }

        /// <summary>
        /// With ApplyFormatInEditMode set, the dd-MMM-yyyy format is used both for display and in
        /// edit fields. A date typed into the search box therefore appears in the same form it is
        /// shown in.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// The Amount pair has no digits-only pattern because it is decimal. DataType.Currency only
        /// affects how the value is presented.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_2 { get; set; }

        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// The field defaults to the literal "SysDataSP". The class-level Bind(Exclude =
        /// "SysDataSP") keeps the model binder from setting this property from a request. As a
        /// result, only code can change which procedure name Search writes.
        /// </summary>
        string _sysDataSp = @"SysDataSP";
        /// <summary>
        /// The getter is private, so outside code can assign the procedure name but not read it
        /// back. Search is its reader here.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSp; } set { _sysDataSp = value; } }

        /// <summary>
        /// The method only returns the Exec text and runs nothing itself, so the caller must
        /// execute the returned string.
        /// </summary>
        public string Search()
        {
            // A null int? gives "" from ToString, so an empty bound reaches valNull as an empty
            // string, the same as the Amount path's ?? "". Numeric bounds pass true to valNull and
            // the reference strings pass false. Dates first go through ToDateString and use
            // valNull's other overload. InvariantCulture makes 1234.5m become "1234.5" even where
            // the culture writes "1234,5". A comma there would be read as the separator before the
            // next parameter.
            var ret = "Exec " + SysDataSP + " @DataOp=1, @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                  ",@EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + ",@EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + 
                  ",@CourtFilingFeeFK1=" + ErpWeb.Services.MyCode.Utils.valNull(CourtFilingFeeFK_1.ToString(), true) + ",@CourtFilingFeeFK2=" + ErpWeb.Services.MyCode.Utils.valNull(CourtFilingFeeFK_2.ToString(), true) + 
                  ",@TransDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) + ",@TransDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) +
                  ",@ValueDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) + ",@ValueDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) +
                  ",@BankAccountFK1=" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + ",@BankAccountFK2=" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) +
                  ",@Amount1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@Amount2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                  ",@PaymentRef1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false) +
                  ",@ReceiptRef1=" + ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1, false) +
                  ",@CurrencyFK1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + ",@CurrencyFK2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) +
                  ",@PaidBy1=" + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(), true) + ",@PaidBy2=" + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(), true);
            // The returned text begins with "Exec", then the procedure name, then " @DataOp=1".
            // After that come the parameters, each preceded by a comma.
            return ret;
        }
    }
}
