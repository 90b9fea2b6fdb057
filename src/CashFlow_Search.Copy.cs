using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;// Display
using System.Web;
using ErpWeb.Services.MyCode;





namespace ErpWeb.Services.Models
{
    public partial class CashFlow_Search
    {
        #if REPEAT // built in CashFlow_Search.cs
        private int? _EntryID_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set
            {
                this._EntryID_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _TransactionDate_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1
        {
            get { return this._TransactionDate_1; }
            set
            {
                this._TransactionDate_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _ValueDate_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1
        {
            get { return this._ValueDate_1; }
            set
            {
                this._ValueDate_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _EscrowDate_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "EscrowDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EscrowDate_1
        {
            get { return this._EscrowDate_1; }
            set
            {
                this._EscrowDate_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _Amount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get { return this._Amount_1; }
            set
            {
                this._Amount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _Narration_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "Narration")]
        [MaxLength(250)]
        public string Narration_1
        {
            get { return this._Narration_1; }
            set
            {
                this._Narration_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayerBankAccount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayerBankAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerBankAccount_1
        {
            get { return this._PayerBankAccount_1; }
            set
            {
                this._PayerBankAccount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _ReceiverBankAccount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ReceiverBankAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceiverBankAccount_1
        {
            get { return this._ReceiverBankAccount_1; }
            set
            {
                this._ReceiverBankAccount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaidOnBehalfOf_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaidOnBehalfOf")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidOnBehalfOf_1
        {
            get { return this._PaidOnBehalfOf_1; }
            set
            {
                this._PaidOnBehalfOf_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _BalanceFromBank_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BalanceFromBank")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BalanceFromBank_1
        {
            get { return this._BalanceFromBank_1; }
            set
            {
                this._BalanceFromBank_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _ProcessingFee_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ProcessingFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFee_1
        {
            get { return this._ProcessingFee_1; }
            set
            {
                this._ProcessingFee_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _VatOnProcessingFee_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "VatOnProcessingFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatOnProcessingFee_1
        {
            get { return this._VatOnProcessingFee_1; }
            set
            {
                this._VatOnProcessingFee_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaymentCount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentCount_1
        {
            get { return this._PaymentCount_1; }
            set
            {
                this._PaymentCount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaymentChannelFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentChannelFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentChannelFK_1
        {
            get { return this._PaymentChannelFK_1; }
            set
            {
                this._PaymentChannelFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _PaymentReference_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentReference")]
        [MaxLength(150)]
        public string PaymentReference_1
        {
            get { return this._PaymentReference_1; }
            set
            {
                this._PaymentReference_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _GroupingReference_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "GroupingReference")]
        [MaxLength(50)]
        public string GroupingReference_1
        {
            get { return this._GroupingReference_1; }
            set
            {
                this._GroupingReference_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _DateConfirmed_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1
        {
            get { return this._DateConfirmed_1; }
            set
            {
                this._DateConfirmed_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _CustomerMandateFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1
        {
            get { return this._CustomerMandateFK_1; }
            set
            {
                this._CustomerMandateFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IceCheckMandateFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IceCheckMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckMandateFK_1
        {
            get { return this._IceCheckMandateFK_1; }
            set
            {
                this._IceCheckMandateFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PostedBy_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostedBy_1
        {
            get { return this._PostedBy_1; }
            set
            {
                this._PostedBy_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ipAddress_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_1
        {
            get { return this._ipAddress_1; }
            set
            {
                this._ipAddress_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ClientName_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_1
        {
            get { return this._ClientName_1; }
            set
            {
                this._ClientName_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _InvoiceFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_1
        {
            get { return this._InvoiceFK_1; }
            set
            {
                this._InvoiceFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _InvoiceItemFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemFK_1
        {
            get { return this._InvoiceItemFK_1; }
            set
            {
                this._InvoiceItemFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _JobFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
            get { return this._JobFK_1; }
            set
            {
                this._JobFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _BillItemFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1
        {
            get { return this._BillItemFK_1; }
            set
            {
                this._BillItemFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _BillDetailsFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1
        {
            get { return this._BillDetailsFK_1; }
            set
            {
                this._BillDetailsFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayHistoryRemittanceFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayHistoryRemittanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayHistoryRemittanceFK_1
        {
            get { return this._PayHistoryRemittanceFK_1; }
            set
            {
                this._PayHistoryRemittanceFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayItemFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1
        {
            get { return this._PayItemFK_1; }
            set
            {
                this._PayItemFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ReceiptUrl_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ReceiptUrl")]
        [MaxLength(250)]
        public string ReceiptUrl_1
        {
            get { return this._ReceiptUrl_1; }
            set
            {
                this._ReceiptUrl_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _VatIncludedInAmount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "VatIncludedInAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? VatIncludedInAmount_1
        {
            get { return this._VatIncludedInAmount_1; }
            set
            {
                this._VatIncludedInAmount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _WhtDeductedFromAmount_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "WhtDeductedFromAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtDeductedFromAmount_1
        {
            get { return this._WhtDeductedFromAmount_1; }
            set
            {
                this._WhtDeductedFromAmount_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PostingChartFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1
        {
            get { return this._PostingChartFK_1; }
            set
            {
                this._PostingChartFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IceCheckFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IceCheckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1
        {
            get { return this._IceCheckFK_1; }
            set
            {
                this._IceCheckFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IcePaymentFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1
        {
            get { return this._IcePaymentFK_1; }
            set
            {
                this._IcePaymentFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayerCashFlowBalanceFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayerCashFlowBalanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerCashFlowBalanceFK_1
        {
            get { return this._PayerCashFlowBalanceFK_1; }
            set
            {
                this._PayerCashFlowBalanceFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IppFundingAccountFK_1;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1
        {
            get { return this._IppFundingAccountFK_1; }
            set
            {
                this._IppFundingAccountFK_1 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _EntryID_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set
            {
                this._EntryID_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _TransactionDate_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransactionDate_2
        {
            get { return this._TransactionDate_2; }
            set
            {
                this._TransactionDate_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _ValueDate_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2
        {
            get { return this._ValueDate_2; }
            set
            {
                this._ValueDate_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _EscrowDate_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "EscrowDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EscrowDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EscrowDate_2
        {
            get { return this._EscrowDate_2; }
            set
            {
                this._EscrowDate_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _Amount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get { return this._Amount_2; }
            set
            {
                this._Amount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _Narration_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "Narration")]
        [MaxLength(250)]
        public string Narration_2
        {
            get { return this._Narration_2; }
            set
            {
                this._Narration_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayerBankAccount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayerBankAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerBankAccount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayerBankAccount_2
        {
            get { return this._PayerBankAccount_2; }
            set
            {
                this._PayerBankAccount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _ReceiverBankAccount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ReceiverBankAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceiverBankAccount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReceiverBankAccount_2
        {
            get { return this._ReceiverBankAccount_2; }
            set
            {
                this._ReceiverBankAccount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaidOnBehalfOf_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaidOnBehalfOf")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidOnBehalfOf_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidOnBehalfOf_2
        {
            get { return this._PaidOnBehalfOf_2; }
            set
            {
                this._PaidOnBehalfOf_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _BalanceFromBank_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BalanceFromBank")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BalanceFromBank_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? BalanceFromBank_2
        {
            get { return this._BalanceFromBank_2; }
            set
            {
                this._BalanceFromBank_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _ProcessingFee_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ProcessingFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ProcessingFee_2
        {
            get { return this._ProcessingFee_2; }
            set
            {
                this._ProcessingFee_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _VatOnProcessingFee_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "VatOnProcessingFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VatOnProcessingFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatOnProcessingFee_2
        {
            get { return this._VatOnProcessingFee_2; }
            set
            {
                this._VatOnProcessingFee_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaymentCount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaymentCount_2
        {
            get { return this._PaymentCount_2; }
            set
            {
                this._PaymentCount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PaymentChannelFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentChannelFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentChannelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaymentChannelFK_2
        {
            get { return this._PaymentChannelFK_2; }
            set
            {
                this._PaymentChannelFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _PaymentReference_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PaymentReference")]
        [MaxLength(150)]
        public string PaymentReference_2
        {
            get { return this._PaymentReference_2; }
            set
            {
                this._PaymentReference_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _GroupingReference_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "GroupingReference")]
        [MaxLength(50)]
        public string GroupingReference_2
        {
            get { return this._GroupingReference_2; }
            set
            {
                this._GroupingReference_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        DateTime? _DateConfirmed_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2
        {
            get { return this._DateConfirmed_2; }
            set
            {
                this._DateConfirmed_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _CustomerMandateFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2
        {
            get { return this._CustomerMandateFK_2; }
            set
            {
                this._CustomerMandateFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IceCheckMandateFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IceCheckMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? IceCheckMandateFK_2
        {
            get { return this._IceCheckMandateFK_2; }
            set
            {
                this._IceCheckMandateFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PostedBy_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostedBy_2
        {
            get { return this._PostedBy_2; }
            set
            {
                this._PostedBy_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ipAddress_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_2
        {
            get { return this._ipAddress_2; }
            set
            {
                this._ipAddress_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ClientName_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_2
        {
            get { return this._ClientName_2; }
            set
            {
                this._ClientName_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _InvoiceFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvoiceFK_2
        {
            get { return this._InvoiceFK_2; }
            set
            {
                this._InvoiceFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _InvoiceItemFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvoiceItemFK_2
        {
            get { return this._InvoiceItemFK_2; }
            set
            {
                this._InvoiceItemFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _JobFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2
        {
            get { return this._JobFK_2; }
            set
            {
                this._JobFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _BillItemFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillItemFK_2
        {
            get { return this._BillItemFK_2; }
            set
            {
                this._BillItemFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _BillDetailsFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2
        {
            get { return this._BillDetailsFK_2; }
            set
            {
                this._BillDetailsFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayHistoryRemittanceFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayHistoryRemittanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayHistoryRemittanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayHistoryRemittanceFK_2
        {
            get { return this._PayHistoryRemittanceFK_2; }
            set
            {
                this._PayHistoryRemittanceFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayItemFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemFK_2
        {
            get { return this._PayItemFK_2; }
            set
            {
                this._PayItemFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        string _ReceiptUrl_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "ReceiptUrl")]
        [MaxLength(250)]
        public string ReceiptUrl_2
        {
            get { return this._ReceiptUrl_2; }
            set
            {
                this._ReceiptUrl_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _VatIncludedInAmount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "VatIncludedInAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VatIncludedInAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? VatIncludedInAmount_2
        {
            get { return this._VatIncludedInAmount_2; }
            set
            {
                this._VatIncludedInAmount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        decimal? _WhtDeductedFromAmount_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "WhtDeductedFromAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtDeductedFromAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtDeductedFromAmount_2
        {
            get { return this._WhtDeductedFromAmount_2; }
            set
            {
                this._WhtDeductedFromAmount_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PostingChartFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2
        {
            get { return this._PostingChartFK_2; }
            set
            {
                this._PostingChartFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IceCheckFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IceCheckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? IceCheckFK_2
        {
            get { return this._IceCheckFK_2; }
            set
            {
                this._IceCheckFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IcePaymentFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2
        {
            get { return this._IcePaymentFK_2; }
            set
            {
                this._IcePaymentFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _PayerCashFlowBalanceFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "PayerCashFlowBalanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerCashFlowBalanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayerCashFlowBalanceFK_2
        {
            get { return this._PayerCashFlowBalanceFK_2; }
            set
            {
                this._PayerCashFlowBalanceFK_2 = value;
            }
        }

        #if REPEAT // built in CashFlow_Search.cs
        int? _IppFundingAccountFK_2;
        #endif
        /// <summary>
        ///Enter search criteria
        /// </summary>
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? IppFundingAccountFK_2
        {
            get { return this._IppFundingAccountFK_2; }
            set
            {
                this._IppFundingAccountFK_2 = value;
            }
        }

        string _SysDataSP = "spCashFlows_s";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            string emSearch =
                             " @SysDataSP='" + (SysDataSP == null ? null : SysDataSP.Replace("'", "''")) + "'" +
                             ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                             ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                            (this._EntryID_1.HasValue ? (", @EntryID_1=" + Utils.valNull(this._EntryID_1.ToString(), true)) : "") +
                            (this._EntryID_2.HasValue ? (", @EntryID_2=" + Utils.valNull(this._EntryID_2.ToString(), true)) : "") +
                            (this._TransactionDate_1.HasValue ? (", @TransactionDate_1=" + Utils.valNull(Utils.ToDateString(this._TransactionDate_1))) : "") +
                            (this._TransactionDate_2.HasValue ? (", @TransactionDate_2=" + Utils.valNull(Utils.ToDateString(this._TransactionDate_2))) : "") +
                            (this._ValueDate_1.HasValue ? (", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(this._ValueDate_1))) : "") +
                            (this._ValueDate_2.HasValue ? (", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(this._ValueDate_2))) : "") +
                            (this._EscrowDate_1.HasValue ? (", @EscrowDate_1=" + Utils.valNull(Utils.ToDateString(this._EscrowDate_1))) : "") +
                            (this._EscrowDate_2.HasValue ? (", @EscrowDate_2=" + Utils.valNull(Utils.ToDateString(this._EscrowDate_2))) : "") +
                            (this._Amount_1.HasValue ? (", @Amount_1=" + Utils.valNull(this._Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._Amount_2.HasValue ? (", @Amount_2=" + Utils.valNull(this._Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._Narration_1 != null ? (", @Narration_1=" + Utils.valNull(this._Narration_1, false)) : "") +
                            (this._PayerBankAccount_1.HasValue ? (", @PayerBankAccount_1=" + Utils.valNull(this._PayerBankAccount_1.ToString(), true)) : "") +
                            (this._PayerBankAccount_2.HasValue ? (", @PayerBankAccount_2=" + Utils.valNull(this._PayerBankAccount_2.ToString(), true)) : "") +
                            (this._ReceiverBankAccount_1.HasValue ? (", @ReceiverBankAccount_1=" + Utils.valNull(this._ReceiverBankAccount_1.ToString(), true)) : "") +
                            (this._ReceiverBankAccount_2.HasValue ? (", @ReceiverBankAccount_2=" + Utils.valNull(this._ReceiverBankAccount_2.ToString(), true)) : "") +
                            (this._PaidOnBehalfOf_1.HasValue ? (", @PaidOnBehalfOf_1=" + Utils.valNull(this._PaidOnBehalfOf_1.ToString(), true)) : "") +
                            (this._PaidOnBehalfOf_2.HasValue ? (", @PaidOnBehalfOf_2=" + Utils.valNull(this._PaidOnBehalfOf_2.ToString(), true)) : "") +
                            (this._BalanceFromBank_1.HasValue ? (", @BalanceFromBank_1=" + Utils.valNull(this._BalanceFromBank_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._BalanceFromBank_2.HasValue ? (", @BalanceFromBank_2=" + Utils.valNull(this._BalanceFromBank_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._ProcessingFee_1.HasValue ? (", @ProcessingFee_1=" + Utils.valNull(this._ProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._ProcessingFee_2.HasValue ? (", @ProcessingFee_2=" + Utils.valNull(this._ProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._VatOnProcessingFee_1.HasValue ? (", @VatOnProcessingFee_1=" + Utils.valNull(this._VatOnProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._VatOnProcessingFee_2.HasValue ? (", @VatOnProcessingFee_2=" + Utils.valNull(this._VatOnProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._PaymentCount_1.HasValue ? (", @PaymentCount_1=" + Utils.valNull(this._PaymentCount_1.ToString(), true)) : "") +
                            (this._PaymentCount_2.HasValue ? (", @PaymentCount_2=" + Utils.valNull(this._PaymentCount_2.ToString(), true)) : "") +
                            (this._PaymentChannelFK_1.HasValue ? (", @PaymentChannelFK_1=" + Utils.valNull(this._PaymentChannelFK_1.ToString(), true)) : "") +
                            (this._PaymentChannelFK_2.HasValue ? (", @PaymentChannelFK_2=" + Utils.valNull(this._PaymentChannelFK_2.ToString(), true)) : "") +
                            (this._PaymentReference_1 != null ? (", @PaymentReference_1=" + Utils.valNull(this._PaymentReference_1, false)) : "") +
                            (this._GroupingReference_1 != null ? (", @GroupingReference_1=" + Utils.valNull(this._GroupingReference_1, false)) : "") +
                            (this._DateConfirmed_1.HasValue ? (", @DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(this._DateConfirmed_1))) : "") +
                            (this._DateConfirmed_2.HasValue ? (", @DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(this._DateConfirmed_2))) : "") +
                            (this._CustomerMandateFK_1.HasValue ? (", @CustomerMandateFK_1=" + Utils.valNull(this._CustomerMandateFK_1.ToString(), true)) : "") +
                            (this._CustomerMandateFK_2.HasValue ? (", @CustomerMandateFK_2=" + Utils.valNull(this._CustomerMandateFK_2.ToString(), true)) : "") +
                            (this._IceCheckMandateFK_1.HasValue ? (", @IceCheckMandateFK_1=" + Utils.valNull(this._IceCheckMandateFK_1.ToString(), true)) : "") +
                            (this._IceCheckMandateFK_2.HasValue ? (", @IceCheckMandateFK_2=" + Utils.valNull(this._IceCheckMandateFK_2.ToString(), true)) : "") +
                            (this._PostedBy_1.HasValue ? (", @PostedBy_1=" + Utils.valNull(this._PostedBy_1.ToString(), true)) : "") +
                            (this._PostedBy_2.HasValue ? (", @PostedBy_2=" + Utils.valNull(this._PostedBy_2.ToString(), true)) : "") +
                            (this._ipAddress_1 != null ? (", @ipAddress_1=" + Utils.valNull(this._ipAddress_1, false)) : "") +
                            (this._ClientName_1 != null ? (", @ClientName_1=" + Utils.valNull(this._ClientName_1, false)) : "") +
                            (this._InvoiceFK_1.HasValue ? (", @InvoiceFK_1=" + Utils.valNull(this._InvoiceFK_1.ToString(), true)) : "") +
                            (this._InvoiceFK_2.HasValue ? (", @InvoiceFK_2=" + Utils.valNull(this._InvoiceFK_2.ToString(), true)) : "") +
                            (this._InvoiceItemFK_1.HasValue ? (", @InvoiceItemFK_1=" + Utils.valNull(this._InvoiceItemFK_1.ToString(), true)) : "") +
                            (this._InvoiceItemFK_2.HasValue ? (", @InvoiceItemFK_2=" + Utils.valNull(this._InvoiceItemFK_2.ToString(), true)) : "") +
                            (this._JobFK_1.HasValue ? (", @JobFK_1=" + Utils.valNull(this._JobFK_1.ToString(), true)) : "") +
                            (this._JobFK_2.HasValue ? (", @JobFK_2=" + Utils.valNull(this._JobFK_2.ToString(), true)) : "") +
                            (this._BillItemFK_1.HasValue ? (", @BillItemFK_1=" + Utils.valNull(this._BillItemFK_1.ToString(), true)) : "") +
                            (this._BillItemFK_2.HasValue ? (", @BillItemFK_2=" + Utils.valNull(this._BillItemFK_2.ToString(), true)) : "") +
                            (this._BillDetailsFK_1.HasValue ? (", @BillDetailsFK_1=" + Utils.valNull(this._BillDetailsFK_1.ToString(), true)) : "") +
                            (this._BillDetailsFK_2.HasValue ? (", @BillDetailsFK_2=" + Utils.valNull(this._BillDetailsFK_2.ToString(), true)) : "") +
                            (this._PayHistoryRemittanceFK_1.HasValue ? (", @PayHistoryRemittanceFK_1=" + Utils.valNull(this._PayHistoryRemittanceFK_1.ToString(), true)) : "") +
                            (this._PayHistoryRemittanceFK_2.HasValue ? (", @PayHistoryRemittanceFK_2=" + Utils.valNull(this._PayHistoryRemittanceFK_2.ToString(), true)) : "") +
                            (this._PayItemFK_1.HasValue ? (", @PayItemFK_1=" + Utils.valNull(this._PayItemFK_1.ToString(), true)) : "") +
                            (this._PayItemFK_2.HasValue ? (", @PayItemFK_2=" + Utils.valNull(this._PayItemFK_2.ToString(), true)) : "") +
                            (this._ReceiptUrl_1 != null ? (", @ReceiptUrl_1=" + Utils.valNull(this._ReceiptUrl_1, false)) : "") +
                            (this._VatIncludedInAmount_1.HasValue ? (", @VatIncludedInAmount_1=" + Utils.valNull(this._VatIncludedInAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._VatIncludedInAmount_2.HasValue ? (", @VatIncludedInAmount_2=" + Utils.valNull(this._VatIncludedInAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._WhtDeductedFromAmount_1.HasValue ? (", @WhtDeductedFromAmount_1=" + Utils.valNull(this._WhtDeductedFromAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._WhtDeductedFromAmount_2.HasValue ? (", @WhtDeductedFromAmount_2=" + Utils.valNull(this._WhtDeductedFromAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                            (this._PostingChartFK_1.HasValue ? (", @PostingChartFK_1=" + Utils.valNull(this._PostingChartFK_1.ToString(), true)) : "") +
                            (this._PostingChartFK_2.HasValue ? (", @PostingChartFK_2=" + Utils.valNull(this._PostingChartFK_2.ToString(), true)) : "") +
                            (this._IceCheckFK_1.HasValue ? (", @IceCheckFK_1=" + Utils.valNull(this._IceCheckFK_1.ToString(), true)) : "") +
                            (this._IceCheckFK_2.HasValue ? (", @IceCheckFK_2=" + Utils.valNull(this._IceCheckFK_2.ToString(), true)) : "") +
                            (this._IcePaymentFK_1.HasValue ? (", @IcePaymentFK_1=" + Utils.valNull(this._IcePaymentFK_1.ToString(), true)) : "") +
                            (this._IcePaymentFK_2.HasValue ? (", @IcePaymentFK_2=" + Utils.valNull(this._IcePaymentFK_2.ToString(), true)) : "") +
                            (this._PayerCashFlowBalanceFK_1.HasValue ? (", @PayerCashFlowBalanceFK_1=" + Utils.valNull(this._PayerCashFlowBalanceFK_1.ToString(), true)) : "") +
                            (this._PayerCashFlowBalanceFK_2.HasValue ? (", @PayerCashFlowBalanceFK_2=" + Utils.valNull(this._PayerCashFlowBalanceFK_2.ToString(), true)) : "") +
                            (this._IppFundingAccountFK_1.HasValue ? (", @IppFundingAccountFK_1=" + Utils.valNull(this._IppFundingAccountFK_1.ToString(), true)) : "") +
                            (this._IppFundingAccountFK_2.HasValue ? (", @IppFundingAccountFK_2=" + Utils.valNull(this._IppFundingAccountFK_2.ToString(), true)) : "") +
                            "";
            return emSearch;
        }
    }
}
