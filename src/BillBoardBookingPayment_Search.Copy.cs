using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BillBoardBookingPayment_Search
    {
        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "BillBoardBookingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillBoardBookingFK_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
        public decimal? AmountPaid_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "ValueDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }
        #endif



        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "BillBoardBookingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillBoardBookingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillBoardBookingFK_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }
        #endif


        public string SysDataSP { private get; set; } = "sps_BillBoardBookingPayment";

        #if REPEAT // built in BillBoardBookingPayment_Search.cs
        public string Search()
        {
            return $" EXEC  {SysDataSP}  {"1"}, '', {Utils.GetSessionValue(Sessions.UserEntryID, "500")} , '{Utils.GetSessionValue(Sessions.SessionID, "500")}' " +
                $" , {Utils.valNull(EntryID_1.ToString(), true)} , {Utils.valNull(EntryID_2.ToString(), true)} , {Utils.valNull(BillBoardBookingFK_1.ToString(), true)} , {Utils.valNull(BillBoardBookingFK_2.ToString(), true)} , {Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)} , {Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)} , {Utils.valNull(CurrencyFK_1.ToString(), true)} , {Utils.valNull(CurrencyFK_2.ToString(), true)} , {Utils.valNull(Utils.ToDateString(TransDate_1))} , {Utils.valNull(Utils.ToDateString(TransDate_2))} , {Utils.valNull(Utils.ToDateString(ValueDate_1))} , {Utils.valNull(Utils.ToDateString(ValueDate_2))} , {Utils.valNull(BankAccountFK_1.ToString(), true)} , {Utils.valNull(BankAccountFK_2.ToString(), true)} , {Utils.valNull(PaymentRef_1?.Replace("'", "''"), false)} , {Utils.valNull(ReceiptRef_1?.Replace("'", "''"), false)} , {Utils.valNull(PaidBy_1.ToString(), true)} , {Utils.valNull(PaidBy_2.ToString(), true)}";
        }
        #endif
    }
}
