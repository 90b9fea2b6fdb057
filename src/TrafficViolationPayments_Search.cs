using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class TrafficViolationPayments_Search
    {
        private string _SysDataSP = "PaymentScreenGetData";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TrafficViolationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TrafficViolationFK_1 { get; set; }

        [Display(Name = "TransDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }

        [Display(Name = "ValueDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }

     

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TrafficViolationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TrafficViolationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TrafficViolationFK_2 { get; set; }

        [Display(Name = "TransDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "ValueDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        #if REPEAT // built in TrafficViolationPayments.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in TrafficViolationPayments.cs
        public string Search() {
                return @"exec " + @SysDataSP + @" @LoggedUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'" + @",  @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + @", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + @", @TrafficViolationFK_1=" + MyCode.Utils.valNull(TrafficViolationFK_1.ToString(), true) + @", @TrafficViolationFK_2=" + MyCode.Utils.valNull(TrafficViolationFK_2.ToString(), true) + @", @TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + @", @TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + @", @ValueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + @", @ValueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + @", @BankAccountFK_1=" + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + @", @BankAccountFK_2=" + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + @", @Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @", @Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @", @PaymentRef_1=" + MyCode.Utils.valNull(PaymentRef_1, false) + @", @ReceiptRef_1=" + MyCode.Utils.valNull(ReceiptRef_1, false) + @", @CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + @", @CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + @", @PaidBy_1=" + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + @", @PaidBy_2=" + MyCode.Utils.valNull(PaidBy_2.ToString(), true) + @"";
        }
        #endif
    }
}
