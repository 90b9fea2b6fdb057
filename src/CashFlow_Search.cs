/*
 * Builds the text of a stored-procedure call that searches cash-flow records, using whichever
 * optional filters the caller has set. A caller fills any of the nullable filter properties,
 * usually in pairs ending _1 and _2, and then calls Search. Search reads the current session's
 * user ID and session ID, appends one named parameter for each filter that is not null, and
 * returns the command text without running it. The Bind attribute excludes the procedure name from
 * MVC model binding, so posted request data can fill the filters but cannot change which procedure
 * is called.
 */
using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CashFlow_Search
    {
        public CashFlow_Search()
        {
        }

        #region Public Properties
        /// <summary>
        /// Name of the stored procedure that Search places right after "execute"; it keeps this
        /// default unless code sets SysDataSP.
        /// </summary>
        String _SysDataSP = "General.sp_CashFlow_Search";
        /// <summary>
        /// Outside code can only write this property, never read it. Because the class-level Bind
        /// attribute excludes it, a form field named SysDataSP is ignored during model binding and
        /// the procedure name comes only from the default or an explicit assignment.
        /// </summary>
        public String SysDataSP
        {
            // The getter is private, so only members of this partial class, such as Search, can
            // read the current procedure name.
            private get { return _SysDataSP; }
            // Whatever string is set here goes verbatim between "execute " and " @UserID" in
            // Search's output, with no checking.
            set { _SysDataSP = value; }
        }
        #endregion Public Properties

        #region Public Methods

        #region Search
        /// <summary>
        /// Returns the EXECUTE statement as a string and has no other effect; running it is up to
        /// the caller. The session values are read when Search runs, so the text reflects the
        /// session at call time, not at the time the filters were set. Calling it twice with the
        /// same filters and session gives the same string.
        /// </summary>
        public String Search()
        {
            // @UserID and @SessionID are always written first, and every optional piece starts
            // with ", ", so the list stays well formed whichever filters are null; any new filter
            // must follow the same pattern. All arguments are named, so T-SQL does not depend on
            // their order. Each filter is tested only with == null, so empty text or zero still
            // adds its parameter. Example: with only EntryID_1 = 5 and Amount_2 = 10.5m set, the
            // text is "execute General.sp_CashFlow_Search @UserID = u, @SessionID = s, @EntryID_1
            // = a, @Amount_2 = b", where a and b are what Utils.valNull returns for "5" and
            // "10.5".
            String Query = "execute " + SysDataSP +
                " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (TransactionDate_1 == null ? "" : ", @TransactionDate_1 = " + Utils.valNull(Utils.ToDateString(TransactionDate_1)))
                + (TransactionDate_2 == null ? "" : ", @TransactionDate_2 = " + Utils.valNull(Utils.ToDateString(TransactionDate_2)))
                + (ValueDate_1 == null ? "" : ", @ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : ", @ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                + (EscrowDate_1 == null ? "" : ", @EscrowDate_1 = " + Utils.valNull(Utils.ToDateString(EscrowDate_1)))
                + (EscrowDate_2 == null ? "" : ", @EscrowDate_2 = " + Utils.valNull(Utils.ToDateString(EscrowDate_2)))
                + (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Narration_1 == null ? "" : ", @Narration_1 = " + Utils.valNull(Narration_1, false))
                + (PayerBankAccount_1 == null ? "" : ", @PayerBankAccount_1 = " + Utils.valNull(PayerBankAccount_1.ToString(), true))
                + (PayerBankAccount_2 == null ? "" : ", @PayerBankAccount_2 = " + Utils.valNull(PayerBankAccount_2.ToString(), true))
                + (ReceiverBankAccount_1 == null ? "" : ", @ReceiverBankAccount_1 = " + Utils.valNull(ReceiverBankAccount_1.ToString(), true))
                + (ReceiverBankAccount_2 == null ? "" : ", @ReceiverBankAccount_2 = " + Utils.valNull(ReceiverBankAccount_2.ToString(), true))
                + (PaidOnBehalfOf_1 == null ? "" : ", @PaidOnBehalfOf_1 = " + Utils.valNull(PaidOnBehalfOf_1.ToString(), true))
                + (PaidOnBehalfOf_2 == null ? "" : ", @PaidOnBehalfOf_2 = " + Utils.valNull(PaidOnBehalfOf_2.ToString(), true))
                + (BalanceFromBank_1 == null ? "" : ", @BalanceFromBank_1 = " + Utils.valNull(BalanceFromBank_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BalanceFromBank_2 == null ? "" : ", @BalanceFromBank_2 = " + Utils.valNull(BalanceFromBank_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFee_1 == null ? "" : ", @ProcessingFee_1 = " + Utils.valNull(ProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFee_2 == null ? "" : ", @ProcessingFee_2 = " + Utils.valNull(ProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (VatOnProcessingFee_1 == null ? "" : ", @VatOnProcessingFee_1 = " + Utils.valNull(VatOnProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (VatOnProcessingFee_2 == null ? "" : ", @VatOnProcessingFee_2 = " + Utils.valNull(VatOnProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentCount_1 == null ? "" : ", @PaymentCount_1 = " + Utils.valNull(PaymentCount_1.ToString(), true))
                + (PaymentCount_2 == null ? "" : ", @PaymentCount_2 = " + Utils.valNull(PaymentCount_2.ToString(), true))
                + (PaymentChannelFK_1 == null ? "" : ", @PaymentChannelFK_1 = " + Utils.valNull(PaymentChannelFK_1.ToString(), true))
                + (PaymentChannelFK_2 == null ? "" : ", @PaymentChannelFK_2 = " + Utils.valNull(PaymentChannelFK_2.ToString(), true))
                + (PaymentReference_1 == null ? "" : ", @PaymentReference_1 = " + Utils.valNull(PaymentReference_1, false))
                + (GroupingReference_1 == null ? "" : ", @GroupingReference_1 = " + Utils.valNull(GroupingReference_1, false))
                + (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + Utils.valNull(CustomerMandateFK_1.ToString(), true))
                + (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + Utils.valNull(CustomerMandateFK_2.ToString(), true))
                + (IceCheckMandateFK_1 == null ? "" : ", @IceCheckMandateFK_1 = " + Utils.valNull(IceCheckMandateFK_1.ToString(), true))
                + (IceCheckMandateFK_2 == null ? "" : ", @IceCheckMandateFK_2 = " + Utils.valNull(IceCheckMandateFK_2.ToString(), true))
                + (PostedBy_1 == null ? "" : ", @PostedBy_1 = " + Utils.valNull(PostedBy_1.ToString(), true))
                + (PostedBy_2 == null ? "" : ", @PostedBy_2 = " + Utils.valNull(PostedBy_2.ToString(), true))
                + (ipAddress_1 == null ? "" : ", @ipAddress_1 = " + Utils.valNull(ipAddress_1, false))
                + (ClientName_1 == null ? "" : ", @ClientName_1 = " + Utils.valNull(ClientName_1, false))
                + (InvoiceFK_1 == null ? "" : ", @InvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(), true))
                + (InvoiceFK_2 == null ? "" : ", @InvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(), true))
                + (InvoiceItemFK_1 == null ? "" : ", @InvoiceItemFK_1 = " + Utils.valNull(InvoiceItemFK_1.ToString(), true))
                + (InvoiceItemFK_2 == null ? "" : ", @InvoiceItemFK_2 = " + Utils.valNull(InvoiceItemFK_2.ToString(), true))
                + (JobFK_1 == null ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
                + (BillItemFK_1 == null ? "" : ", @BillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true))
                + (BillItemFK_2 == null ? "" : ", @BillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true))
                + (PayHistoryRemittanceFK_1 == null ? "" : ", @PayHistoryRemittanceFK_1 = " + Utils.valNull(PayHistoryRemittanceFK_1.ToString(), true))
                + (PayHistoryRemittanceFK_2 == null ? "" : ", @PayHistoryRemittanceFK_2 = " + Utils.valNull(PayHistoryRemittanceFK_2.ToString(), true))
                + (PayItemFK_1 == null ? "" : ", @PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true))
                + (PayItemFK_2 == null ? "" : ", @PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true))
                + (ReceiptUrl_1 == null ? "" : ", @ReceiptUrl_1 = " + Utils.valNull(ReceiptUrl_1, false))
                + (VatIncludedInAmount_1 == null ? "" : ", @VatIncludedInAmount_1 = " + Utils.valNull(VatIncludedInAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (VatIncludedInAmount_2 == null ? "" : ", @VatIncludedInAmount_2 = " + Utils.valNull(VatIncludedInAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (WhtDeductedFromAmount_1 == null ? "" : ", @WhtDeductedFromAmount_1 = " + Utils.valNull(WhtDeductedFromAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (WhtDeductedFromAmount_2 == null ? "" : ", @WhtDeductedFromAmount_2 = " + Utils.valNull(WhtDeductedFromAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true))
                + (IceCheckFK_1 == null ? "" : ", @IceCheckFK_1 = " + Utils.valNull(IceCheckFK_1.ToString(), true))
                + (IceCheckFK_2 == null ? "" : ", @IceCheckFK_2 = " + Utils.valNull(IceCheckFK_2.ToString(), true))
                + (IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1 = " + Utils.valNull(IcePaymentFK_1.ToString(), true))
                + (IcePaymentFK_2 == null ? "" : ", @IcePaymentFK_2 = " + Utils.valNull(IcePaymentFK_2.ToString(), true))
                + (PayerCashFlowBalanceFK_1 == null ? "" : ", @PayerCashFlowBalanceFK_1 = " + Utils.valNull(PayerCashFlowBalanceFK_1.ToString(), true))
                + (PayerCashFlowBalanceFK_2 == null ? "" : ", @PayerCashFlowBalanceFK_2 = " + Utils.valNull(PayerCashFlowBalanceFK_2.ToString(), true))
                + (IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 = " + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                + (IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 = " + Utils.valNull(IppFundingAccountFK_2.ToString(), true));
            // This method never interprets the _1 and _2 values of a pair together; each is
            // emitted on its own, and how they combine is decided by the procedure that receives
            // them.
            return Query;
        }
        #endregion Search


        #region VariablesDeclarations
        #region Entity Fields
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [EntryID]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1; 
        public Int32? EntryID_1
        {
            get { return _EntryID_1;  }
            set { _EntryID_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [EntryID]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2; 
        public Int32? EntryID_2
        {
            get { return _EntryID_2;  }
            set { _EntryID_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [TransactionDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate_1; 
        /// <summary>
        /// Dates pass through Utils.ToDateString and then to the one-argument Utils.valNull, so the
        /// text format of every DateTime? filter is set in that helper and not in this class.
        /// </summary>
        public DateTime? TransactionDate_1
        {
            get { return _TransactionDate_1;  }
            set { _TransactionDate_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [TransactionDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate_2; 
        public DateTime? TransactionDate_2
        {
            get { return _TransactionDate_2;  }
            set { _TransactionDate_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ValueDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1; 
        public DateTime? ValueDate_1
        {
            get { return _ValueDate_1;  }
            set { _ValueDate_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ValueDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2; 
        /// <summary>
        /// Independent of ValueDate_1; Search does not compare the two dates or swap them if they
        /// are out of order.
        /// </summary>
        public DateTime? ValueDate_2
        {
            get { return _ValueDate_2;  }
            set { _ValueDate_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [EscrowDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _EscrowDate_1; 
        public DateTime? EscrowDate_1
        {
            get { return _EscrowDate_1;  }
            set { _EscrowDate_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [EscrowDate]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _EscrowDate_2; 
        public DateTime? EscrowDate_2
        {
            get { return _EscrowDate_2;  }
            set { _EscrowDate_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [Amount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _Amount_1; 
        /// <summary>
        /// Decimal filters are formatted with CultureInfo.InvariantCulture, so 1234.5m always
        /// becomes "1234.5". Under a culture that uses a comma as the decimal separator, it would
        /// otherwise become "1234,5", which adds an extra comma to the comma-separated parameter
        /// list. The text then goes to Utils.valNull with true.
        /// </summary>
        public Decimal? Amount_1
        {
            get { return _Amount_1;  }
            set { _Amount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [Amount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _Amount_2; 
        public Decimal? Amount_2
        {
            get { return _Amount_2;  }
            set { _Amount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [Narration]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Narration_1; 
        public String Narration_1
        {
            get { return _Narration_1;  }
            set { _Narration_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [Narration]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Narration_2; 
        public String Narration_2
        {
            get { return _Narration_2;  }
            set { _Narration_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayerBankAccount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayerBankAccount_1; 
        public Int32? PayerBankAccount_1
        {
            get { return _PayerBankAccount_1;  }
            set { _PayerBankAccount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayerBankAccount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayerBankAccount_2; 
        public Int32? PayerBankAccount_2
        {
            get { return _PayerBankAccount_2;  }
            set { _PayerBankAccount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ReceiverBankAccount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _ReceiverBankAccount_1; 
        public Int32? ReceiverBankAccount_1
        {
            get { return _ReceiverBankAccount_1;  }
            set { _ReceiverBankAccount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ReceiverBankAccount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _ReceiverBankAccount_2; 
        public Int32? ReceiverBankAccount_2
        {
            get { return _ReceiverBankAccount_2;  }
            set { _ReceiverBankAccount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaidOnBehalfOf]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaidOnBehalfOf_1; 
        public Int32? PaidOnBehalfOf_1
        {
            get { return _PaidOnBehalfOf_1;  }
            set { _PaidOnBehalfOf_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaidOnBehalfOf]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaidOnBehalfOf_2; 
        public Int32? PaidOnBehalfOf_2
        {
            get { return _PaidOnBehalfOf_2;  }
            set { _PaidOnBehalfOf_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BalanceFromBank]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _BalanceFromBank_1; 
        public Decimal? BalanceFromBank_1
        {
            get { return _BalanceFromBank_1;  }
            set { _BalanceFromBank_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BalanceFromBank]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _BalanceFromBank_2; 
        public Decimal? BalanceFromBank_2
        {
            get { return _BalanceFromBank_2;  }
            set { _BalanceFromBank_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ProcessingFee]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _ProcessingFee_1; 
        public Decimal? ProcessingFee_1
        {
            get { return _ProcessingFee_1;  }
            set { _ProcessingFee_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ProcessingFee]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _ProcessingFee_2; 
        public Decimal? ProcessingFee_2
        {
            get { return _ProcessingFee_2;  }
            set { _ProcessingFee_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [VatOnProcessingFee]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _VatOnProcessingFee_1; 
        public Decimal? VatOnProcessingFee_1
        {
            get { return _VatOnProcessingFee_1;  }
            set { _VatOnProcessingFee_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [VatOnProcessingFee]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _VatOnProcessingFee_2; 
        public Decimal? VatOnProcessingFee_2
        {
            get { return _VatOnProcessingFee_2;  }
            set { _VatOnProcessingFee_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentCount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaymentCount_1; 
        public Int32? PaymentCount_1
        {
            get { return _PaymentCount_1;  }
            set { _PaymentCount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentCount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaymentCount_2; 
        public Int32? PaymentCount_2
        {
            get { return _PaymentCount_2;  }
            set { _PaymentCount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentChannelFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaymentChannelFK_1; 
        public Int32? PaymentChannelFK_1
        {
            get { return _PaymentChannelFK_1;  }
            set { _PaymentChannelFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentChannelFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PaymentChannelFK_2; 
        public Int32? PaymentChannelFK_2
        {
            get { return _PaymentChannelFK_2;  }
            set { _PaymentChannelFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentReference]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _PaymentReference_1; 
        public String PaymentReference_1
        {
            get { return _PaymentReference_1;  }
            set { _PaymentReference_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PaymentReference]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _PaymentReference_2; 
        public String PaymentReference_2
        {
            get { return _PaymentReference_2;  }
            set { _PaymentReference_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [GroupingReference]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _GroupingReference_1; 
        public String GroupingReference_1
        {
            get { return _GroupingReference_1;  }
            set { _GroupingReference_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [GroupingReference]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _GroupingReference_2; 
        public String GroupingReference_2
        {
            get { return _GroupingReference_2;  }
            set { _GroupingReference_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [DateConfirmed]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_1; 
        public DateTime? DateConfirmed_1
        {
            get { return _DateConfirmed_1;  }
            set { _DateConfirmed_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [DateConfirmed]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_2; 
        public DateTime? DateConfirmed_2
        {
            get { return _DateConfirmed_2;  }
            set { _DateConfirmed_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [CustomerMandateFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _CustomerMandateFK_1; 
        public Int32? CustomerMandateFK_1
        {
            get { return _CustomerMandateFK_1;  }
            set { _CustomerMandateFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [CustomerMandateFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _CustomerMandateFK_2; 
        public Int32? CustomerMandateFK_2
        {
            get { return _CustomerMandateFK_2;  }
            set { _CustomerMandateFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IceCheckMandateFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IceCheckMandateFK_1; 
        public Int32? IceCheckMandateFK_1
        {
            get { return _IceCheckMandateFK_1;  }
            set { _IceCheckMandateFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IceCheckMandateFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IceCheckMandateFK_2; 
        public Int32? IceCheckMandateFK_2
        {
            get { return _IceCheckMandateFK_2;  }
            set { _IceCheckMandateFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PostedBy]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PostedBy_1; 
        public Int32? PostedBy_1
        {
            get { return _PostedBy_1;  }
            set { _PostedBy_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PostedBy]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PostedBy_2; 
        public Int32? PostedBy_2
        {
            get { return _PostedBy_2;  }
            set { _PostedBy_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ipAddress]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ipAddress_1; 
        public String ipAddress_1
        {
            get { return _ipAddress_1;  }
            set { _ipAddress_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ipAddress]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ipAddress_2; 
        public String ipAddress_2
        {
            get { return _ipAddress_2;  }
            set { _ipAddress_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ClientName]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ClientName_1; 
        public String ClientName_1
        {
            get { return _ClientName_1;  }
            set { _ClientName_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ClientName]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ClientName_2; 
        public String ClientName_2
        {
            get { return _ClientName_2;  }
            set { _ClientName_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [InvoiceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceFK_1; 
        public Int32? InvoiceFK_1
        {
            get { return _InvoiceFK_1;  }
            set { _InvoiceFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [InvoiceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceFK_2; 
        public Int32? InvoiceFK_2
        {
            get { return _InvoiceFK_2;  }
            set { _InvoiceFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [InvoiceItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceItemFK_1; 
        public Int32? InvoiceItemFK_1
        {
            get { return _InvoiceItemFK_1;  }
            set { _InvoiceItemFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [InvoiceItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceItemFK_2; 
        public Int32? InvoiceItemFK_2
        {
            get { return _InvoiceItemFK_2;  }
            set { _InvoiceItemFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [JobFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _JobFK_1; 
        public Int32? JobFK_1
        {
            get { return _JobFK_1;  }
            set { _JobFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [JobFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _JobFK_2; 
        public Int32? JobFK_2
        {
            get { return _JobFK_2;  }
            set { _JobFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BillItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _BillItemFK_1; 
        public Int32? BillItemFK_1
        {
            get { return _BillItemFK_1;  }
            set { _BillItemFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BillItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _BillItemFK_2; 
        public Int32? BillItemFK_2
        {
            get { return _BillItemFK_2;  }
            set { _BillItemFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BillDetailsFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _BillDetailsFK_1; 
        public Int32? BillDetailsFK_1
        {
            get { return _BillDetailsFK_1;  }
            set { _BillDetailsFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [BillDetailsFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _BillDetailsFK_2; 
        public Int32? BillDetailsFK_2
        {
            get { return _BillDetailsFK_2;  }
            set { _BillDetailsFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayHistoryRemittanceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayHistoryRemittanceFK_1; 
        public Int32? PayHistoryRemittanceFK_1
        {
            get { return _PayHistoryRemittanceFK_1;  }
            set { _PayHistoryRemittanceFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayHistoryRemittanceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayHistoryRemittanceFK_2; 
        public Int32? PayHistoryRemittanceFK_2
        {
            get { return _PayHistoryRemittanceFK_2;  }
            set { _PayHistoryRemittanceFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayItemFK_1; 
        public Int32? PayItemFK_1
        {
            get { return _PayItemFK_1;  }
            set { _PayItemFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayItemFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayItemFK_2; 
        public Int32? PayItemFK_2
        {
            get { return _PayItemFK_2;  }
            set { _PayItemFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ReceiptUrl]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ReceiptUrl_1; 
        public String ReceiptUrl_1
        {
            get { return _ReceiptUrl_1;  }
            set { _ReceiptUrl_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [ReceiptUrl]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _ReceiptUrl_2; 
        public String ReceiptUrl_2
        {
            get { return _ReceiptUrl_2;  }
            set { _ReceiptUrl_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [VatIncludedInAmount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _VatIncludedInAmount_1; 
        public Decimal? VatIncludedInAmount_1
        {
            get { return _VatIncludedInAmount_1;  }
            set { _VatIncludedInAmount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [VatIncludedInAmount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _VatIncludedInAmount_2; 
        public Decimal? VatIncludedInAmount_2
        {
            get { return _VatIncludedInAmount_2;  }
            set { _VatIncludedInAmount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [WhtDeductedFromAmount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _WhtDeductedFromAmount_1; 
        public Decimal? WhtDeductedFromAmount_1
        {
            get { return _WhtDeductedFromAmount_1;  }
            set { _WhtDeductedFromAmount_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [WhtDeductedFromAmount]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal? _WhtDeductedFromAmount_2; 
        public Decimal? WhtDeductedFromAmount_2
        {
            get { return _WhtDeductedFromAmount_2;  }
            set { _WhtDeductedFromAmount_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PostingChartFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PostingChartFK_1; 
        public Int32? PostingChartFK_1
        {
            get { return _PostingChartFK_1;  }
            set { _PostingChartFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PostingChartFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PostingChartFK_2; 
        public Int32? PostingChartFK_2
        {
            get { return _PostingChartFK_2;  }
            set { _PostingChartFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IceCheckFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IceCheckFK_1; 
        public Int32? IceCheckFK_1
        {
            get { return _IceCheckFK_1;  }
            set { _IceCheckFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IceCheckFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IceCheckFK_2; 
        public Int32? IceCheckFK_2
        {
            get { return _IceCheckFK_2;  }
            set { _IceCheckFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IcePaymentFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IcePaymentFK_1; 
        public Int32? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1;  }
            set { _IcePaymentFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IcePaymentFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IcePaymentFK_2; 
        public Int32? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2;  }
            set { _IcePaymentFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayerCashFlowBalanceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayerCashFlowBalanceFK_1; 
        public Int32? PayerCashFlowBalanceFK_1
        {
            get { return _PayerCashFlowBalanceFK_1;  }
            set { _PayerCashFlowBalanceFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [PayerCashFlowBalanceFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _PayerCashFlowBalanceFK_2; 
        public Int32? PayerCashFlowBalanceFK_2
        {
            get { return _PayerCashFlowBalanceFK_2;  }
            set { _PayerCashFlowBalanceFK_2 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IppFundingAccountFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IppFundingAccountFK_1; 
        public Int32? IppFundingAccountFK_1
        {
            get { return _IppFundingAccountFK_1;  }
            set { _IppFundingAccountFK_1 = value; }
        }
        /// <summary>
        ///     <para>Table: [CashFlow]</para> 
        ///     <para>Column: [IppFundingAccountFK]</para> 
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _IppFundingAccountFK_2; 
        public Int32? IppFundingAccountFK_2
        {
            get { return _IppFundingAccountFK_2;  }
            set { _IppFundingAccountFK_2 = value; }
        }
        #endregion Entity Fields
        #endregion VariablesDeclarations
        #endregion Public Methods

    }
}
