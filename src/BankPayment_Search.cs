using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    ///<summary>
    /// tbBankPayment SysSP
    ///</summary>
    public partial class BankPayment_Search
    {
        ///<summary>
        /// Enter BankPayment
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter DebitBankAccount
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? DebitBankAccountFK_1 { get; set; }
        public int? DebitBankAccountFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter TransDate
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        #endif

        
        
        ///<summary>
        /// Enter TransRef
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public string TransRef_1 { get; set; }
        public string TransRef_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter PayrollProcess
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? PayrollProcessFK_1 { get; set; }
        public int? PayrollProcessFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter AmountPaid
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public decimal? AmountPaid_1 { get; set; }
        public decimal? AmountPaid_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter ValueDate
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        #endif
		
        
        
        ///<summary>
        /// Enter Currency
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter BankRef
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public string BankRef_1 { get; set; }
        public string BankRef_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter Quantity
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? Quantity_1 { get; set; }
        public int? Quantity_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter UnitsOfMeasure
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? UnitsOfMeasureFK_1 { get; set; }
        public int? UnitsOfMeasureFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter Notes
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        

        
        ///<summary>
        /// Enter BankNotes
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public string BankNotes_1 { get; set; }
        public string BankNotes_2 { get; set; }
        #endif
        

        
        ///<summary>
        /// Enter BillHeader
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? BillHeaderFK_1 { get; set; }
        public int? BillHeaderFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter BillRow
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter BankAccountBalance
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? BankAccountBalanceFK_1 { get; set; }
        public int? BankAccountBalanceFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter PostingChart
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter PaymentRef
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        #endif
        

        
        ///<summary>
        /// Enter Invoice
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter InvoiceRequest
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? InvoiceRequestFK_1 { get; set; }
        public int? InvoiceRequestFK_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter PaymentCount
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? PaymentCount_1 { get; set; }
        public int? PaymentCount_2 { get; set; }
        #endif
        
        
        
        ///<summary>
        /// Enter BeneficiaryBankAccount
        ///</summary>
        #if REPEAT // built in BankPayment_Search.Criteria.cs
        public int? BeneficiaryBankAccountFK_1 { get; set; }
        public int? BeneficiaryBankAccountFK_2 { get; set; }
        #endif
        

        #if REPEAT // built in BankPayment_Search.Criteria.cs
        string SysDataSP = "BankPayment_Search_SP";
        #endif

        public string Search()
        {
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                
                + (!DebitBankAccountFK_1.HasValue ? "" : ", @DebitBankAccountFK_1 = " + MyCode.Utils.valNull(DebitBankAccountFK_1.ToString(), true))
                + (!DebitBankAccountFK_2.HasValue ? "" : ", @DebitBankAccountFK_2 = " + MyCode.Utils.valNull(DebitBankAccountFK_2.ToString(), true))
                
                + (!TransDate_1.HasValue ? "" : ", @TransDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)))
                + (!TransDate_2.HasValue ? "" : ", @TransDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)))
                + (TransRef_1 == null ? "" : ", @TransRef_1 = " + MyCode.Utils.valNull(TransRef_1, false))
                
                + (!PayrollProcessFK_1.HasValue ? "" : ", @PayrollProcessFK_1 = " + MyCode.Utils.valNull(PayrollProcessFK_1.ToString(), true))
                + (!PayrollProcessFK_2.HasValue ? "" : ", @PayrollProcessFK_2 = " + MyCode.Utils.valNull(PayrollProcessFK_2.ToString(), true))
                
                + (!AmountPaid_1.HasValue ? "" : ", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!AmountPaid_2.HasValue ? "" : ", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                
                + (!ValueDate_1.HasValue ? "" : ", @ValueDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)))
                + (!ValueDate_2.HasValue ? "" : ", @ValueDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)))
				
                + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                + (BankRef_1 == null ? "" : ", @BankRef_1 = " + MyCode.Utils.valNull(BankRef_1, false))
                
                + (!Quantity_1.HasValue ? "" : ", @Quantity_1 = " + MyCode.Utils.valNull(Quantity_1.ToString(), true))
                + (!Quantity_2.HasValue ? "" : ", @Quantity_2 = " + MyCode.Utils.valNull(Quantity_2.ToString(), true))
                
                + (!UnitsOfMeasureFK_1.HasValue ? "" : ", @UnitsOfMeasureFK_1 = " + MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + (!UnitsOfMeasureFK_2.HasValue ? "" : ", @UnitsOfMeasureFK_2 = " + MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))
                + (BankNotes_1 == null ? "" : ", @BankNotes_1 = " + MyCode.Utils.valNull(BankNotes_1, false))
                
                + (!BillHeaderFK_1.HasValue ? "" : ", @BillHeaderFK_1 = " + MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true))
                + (!BillHeaderFK_2.HasValue ? "" : ", @BillHeaderFK_2 = " + MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true))
                
                + (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1 = " + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2 = " + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                
                + (!BankAccountBalanceFK_1.HasValue ? "" : ", @BankAccountBalanceFK_1 = " + MyCode.Utils.valNull(BankAccountBalanceFK_1.ToString(), true))
                + (!BankAccountBalanceFK_2.HasValue ? "" : ", @BankAccountBalanceFK_2 = " + MyCode.Utils.valNull(BankAccountBalanceFK_2.ToString(), true))
                
                + (!PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_1 = " + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                + (!PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_2 = " + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                + (PaymentRef_1 == null ? "" : ", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1, false))
                
                + (!InvoiceFK_1.HasValue ? "" : ", @InvoiceFK_1 = " + MyCode.Utils.valNull(InvoiceFK_1.ToString(), true))
                + (!InvoiceFK_2.HasValue ? "" : ", @InvoiceFK_2 = " + MyCode.Utils.valNull(InvoiceFK_2.ToString(), true))
                
                + (!InvoiceRequestFK_1.HasValue ? "" : ", @InvoiceRequestFK_1 = " + MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true))
                + (!InvoiceRequestFK_2.HasValue ? "" : ", @InvoiceRequestFK_2 = " + MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true))
                
                + (!PaymentCount_1.HasValue ? "" : ", @PaymentCount_1 = " + MyCode.Utils.valNull(PaymentCount_1.ToString(), true))
                + (!PaymentCount_2.HasValue ? "" : ", @PaymentCount_2 = " + MyCode.Utils.valNull(PaymentCount_2.ToString(), true))
                
                + (!BeneficiaryBankAccountFK_1.HasValue ? "" : ", @BeneficiaryBankAccountFK_1 = " + MyCode.Utils.valNull(BeneficiaryBankAccountFK_1.ToString(), true))
                + (!BeneficiaryBankAccountFK_2.HasValue ? "" : ", @BeneficiaryBankAccountFK_2 = " + MyCode.Utils.valNull(BeneficiaryBankAccountFK_2.ToString(), true))
                
                ;
        }
    }
}
