using System.Globalization;
#pragma warning disable 1591


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxFilingPayments_Search
	{
#if REPEAT // built in TaxFilingPayments.cs
public TaxFilingPayments_Search(){}
#endif
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="TaxFilingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? TaxFilingFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="ExpectedAmount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public System.Decimal? ExpectedAmount_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? CurrencyFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="ExpectedDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? ExpectedDate_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="RemittingBankFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? RemittingBankFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="ReceivingBankFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? ReceivingBankFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="PaymentRef")]
        public System.String PaymentRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="ReceiptRef")]
        public System.String ReceiptRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name="Notes")]
        public System.String Notes_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="AmountReceived")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public System.Decimal? AmountReceived_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="DateReceived")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateReceived_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="DateConfirmed")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateConfirmed_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="PaidBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? PaidBy_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name="IceCheckFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? IceCheckFK_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "TaxFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="TaxFilingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? TaxFilingFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ExpectedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="ExpectedAmount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public System.Decimal? ExpectedAmount_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? CurrencyFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ExpectedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="ExpectedDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? ExpectedDate_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "RemittingBankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="RemittingBankFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? RemittingBankFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReceivingBankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="ReceivingBankFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? ReceivingBankFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="PaymentRef")]
        public System.String PaymentRef_2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="ReceiptRef")]
        public System.String ReceiptRef_2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name="Notes")]
        public System.String Notes_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "AmountReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="AmountReceived")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public System.Decimal? AmountReceived_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="DateReceived")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateReceived_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="DateConfirmed")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateConfirmed_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="PaidBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? PaidBy_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name="IceCheckFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public System.Int32? IceCheckFK_2 { get; set; }
        string _SysDataSP = "usp_Select_TaxFilingPayments";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return
"EXEC " +
this.SysDataSP +
 " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") +
" , @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") +
(!this.EntryID_1.HasValue? "" : " , @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true) ) +
(!this.EntryID_2.HasValue? "" : " , @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true) ) +
(!this.TaxFilingFK_1.HasValue? "" : " , @TaxFilingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingFK_1.ToString(),true) ) +
(!this.TaxFilingFK_2.HasValue? "" : " , @TaxFilingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingFK_2.ToString(),true) ) +
(!this.ExpectedAmount_1.HasValue? "" : " , @ExpectedAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) ) +
(!this.ExpectedAmount_2.HasValue? "" : " , @ExpectedAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) ) +
(!this.CurrencyFK_1.HasValue? "" : " , @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(),true) ) +
(!this.CurrencyFK_2.HasValue? "" : " , @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(),true) ) +
(!this.ExpectedDate_1.HasValue? "" : " , @ExpectedDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDate_1.ToDateString()) ) +
(!this.ExpectedDate_2.HasValue? "" : " , @ExpectedDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDate_2.ToDateString()) ) +
(!this.RemittingBankFK_1.HasValue? "" : " , @RemittingBankFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.RemittingBankFK_1.ToString(),true) ) +
(!this.RemittingBankFK_2.HasValue? "" : " , @RemittingBankFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.RemittingBankFK_2.ToString(),true) ) +
(!this.ReceivingBankFK_1.HasValue? "" : " , @ReceivingBankFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingBankFK_1.ToString(),true) ) +
(!this.ReceivingBankFK_2.HasValue? "" : " , @ReceivingBankFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingBankFK_2.ToString(),true) ) +
(this.PaymentRef_1 == null? "" : " , @PaymentRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentRef_1, false) ) +
(this.ReceiptRef_1 == null? "" : " , @ReceiptRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ReceiptRef_1, false) ) +
(this.Notes_1 == null? "" : " , @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) ) +
(!this.AmountReceived_1.HasValue? "" : " , @AmountReceived_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) ) +
(!this.AmountReceived_2.HasValue? "" : " , @AmountReceived_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) ) +
(!this.DateReceived_1.HasValue? "" : " , @DateReceived_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateReceived_1.ToDateString()) ) +
(!this.DateReceived_2.HasValue? "" : " , @DateReceived_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateReceived_2.ToDateString()) ) +
(!this.DateConfirmed_1.HasValue? "" : " , @DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateConfirmed_1.ToDateString()) ) +
(!this.DateConfirmed_2.HasValue? "" : " , @DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DateConfirmed_2.ToDateString()) ) +
(!this.PaidBy_1.HasValue? "" : " , @PaidBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaidBy_1.ToString(),true) ) +
(!this.PaidBy_2.HasValue? "" : " , @PaidBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaidBy_2.ToString(),true) ) +
(!this.IceCheckFK_1.HasValue? "" : " , @IceCheckFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IceCheckFK_1.ToString(),true) ) +
(!this.IceCheckFK_2.HasValue? "" : " , @IceCheckFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.IceCheckFK_2.ToString(),true) ) +
"";
        }
	}
}
#pragma warning restore 1591
