using System.Globalization;
using System;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StampDutyPayments_Search
    {

        private int? _EntryID;
        private int? _StampDutyFK;
        private DateTime? _TransDate;
        private DateTime? _ValueDate;
        private int? _BankAccountFK;
        private decimal? _Amount;
        private string _PaymentRef;
        private string _ReceiptRef;
        private int? _CurrencyFK;
        private int? _PaidBy;
        private int? _PostingChartFK;

        #if REPEAT // built in StampDutyPayments_Search.cs
        private int? _EntryID_1;
        private int? _StampDutyFK_1;
        private DateTime? _TransDate_1;
        private DateTime? _ValueDate_1;
        private int? _BankAccountFK_1;
        private decimal? _Amount_1;
        private string _PaymentRef_1;
        private string _ReceiptRef_1;
        private int? _CurrencyFK_1;
        private int? _PaidBy_1;
        private int? _PostingChartFK_1;
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID; set => _EntryID = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StampDutyFK")]
        public int? StampDutyFK_1 { get => _StampDutyFK; set => _StampDutyFK = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get => _TransDate; set => _TransDate = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get => _ValueDate; set => _ValueDate = value; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get => _BankAccountFK; set => _BankAccountFK = value; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get => _Amount; set => _Amount = value; }

        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get => _PaymentRef; set => _PaymentRef = value; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get => _ReceiptRef; set => _ReceiptRef = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get => _CurrencyFK; set => _CurrencyFK = value; }

        [Display(Name = "PaidBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get => _PaidBy; set => _PaidBy = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_1 { get => _PostingChartFK; set => _PostingChartFK = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StampDutyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StampDutyFK")]
        public int? StampDutyFK_2 { get => _StampDutyFK_1; set => _StampDutyFK_1 = value; }

        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get => _TransDate_1; set => _TransDate_1 = value; }

        [Display(Name = "ValueDate")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2 { get => _ValueDate_1; set => _ValueDate_1 = value; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get => _BankAccountFK_1; set => _BankAccountFK_1 = value; }

        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get => _Amount_1; set => _Amount_1 = value; }

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get => _PaymentRef_1; set => _PaymentRef_1 = value; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get => _ReceiptRef_1; set => _ReceiptRef_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get => _CurrencyFK_1; set => _CurrencyFK_1 = value; }

        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_2 { get => _PaidBy_1; set => _PaidBy_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_2 { get => _PostingChartFK_1; set => _PostingChartFK_1 = value; }

        private string _SP = "Fin_StampDutyPayments_Search";
        public string SysDataSP { set { _SP = value; } private get { return _SP; } }
        public String Search()
        {
            return SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (StampDutyFK_1 == null ? "" : ",@StampDutyFK_1=" + Utils.valNull(StampDutyFK_1.ToString(), true))
                + (StampDutyFK_2 == null ? "" : ",@StampDutyFK_2=" + Utils.valNull(StampDutyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (ValueDate_1 == null ? "" : ",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : ",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                + (BankAccountFK_1 == null ? "" : ",@BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true))
                + (BankAccountFK_2 == null ? "" : ",@BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentRef_1 == null ? "" : ",@PaymentRef_1=" + Utils.valNull(PaymentRef_1, false))
                + (ReceiptRef_1 == null ? "" : ",@ReceiptRef_1=" + Utils.valNull(ReceiptRef_1, false))
                + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (PaidBy_1 == null ? "" : ",@PaidBy_1=" + Utils.valNull(PaidBy_1.ToString(), true))
                + (PaidBy_2 == null ? "" : ",@PaidBy_2=" + Utils.valNull(PaidBy_2.ToString(), true))
                + (PostingChartFK_1 == null ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true));

        }
    }
}
