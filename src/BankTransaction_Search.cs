using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    //This is the class that will hold search arguments
    public partial class BankTransaction_Search
    {
        //we keep all the search terms here
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? EntryID_1 { get; set; } //to hold search criteria
        public int? EntryID_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? SenderFK_1 { get; set; } //to hold search criteria
        public int? SenderFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? SenderBankAccountFK_1 { get; set; } //to hold search criteria
        public int? SenderBankAccountFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public DateTime? TransDate_1 { get; set; } //to hold search criteria
        public DateTime? TransDate_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public string TransRef_1 { get; set; } //to hold search criteria
        public string TransRef_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? JobFK_1 { get; set; } //to hold search criteria
        public int? JobFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public decimal? Amount_1 { get; set; } //to hold search criteria
        public decimal? Amount_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public DateTime? ValueDate_1 { get; set; } //to hold search criteria
        public DateTime? ValueDate_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? RecipientFK_1 { get; set; } //to hold search criteria
        public int? RecipientFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? RecipientBankAccountFK_1 { get; set; } //to hold search criteria
        public int? RecipientBankAccountFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? Quantity_1 { get; set; } //to hold search criteria
        public int? Quantity_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? UnitsOfMeasureFK_1 { get; set; } //to hold search criteria
        public int? UnitsOfMeasureFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public string Notes_1 { get; set; } //to hold search criteria
        public string Notes_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public DateTime? DateApproved_1 { get; set; } //to hold search criteria
        public DateTime? DateApproved_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public DateTime? DateSettled_1 { get; set; } //to hold search criteria
        public DateTime? DateSettled_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? PayrollProcessFK_1 { get; set; } //to hold search criteria
        public int? PayrollProcessFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? InvoiceFK_1 { get; set; } //to hold search criteria
        public int? InvoiceFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? InvoiceRequestFK_1 { get; set; } //to hold search criteria
        public int? InvoiceRequestFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? PaymentCount_1 { get; set; } //to hold search criteria
        public int? PaymentCount_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? BillHeaderFK_1 { get; set; } //to hold search criteria
        public int? BillHeaderFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? BillDetailsFK_1 { get; set; } //to hold search criteria
        public int? BillDetailsFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? PostingChartFK_1 { get; set; } //to hold search criteria
        public int? PostingChartFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? SenderBankAccountBalanceFK_1 { get; set; } //to hold search criteria
        public int? SenderBankAccountBalanceFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? RecipientBankAccountBalanceFK_1 { get; set; } //to hold search criteria
        public int? RecipientBankAccountBalanceFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? ParentFK_1 { get; set; } //to hold search criteria
        public int? ParentFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? BillingServiceFK_1 { get; set; } //to hold search criteria
        public int? BillingServiceFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? PayrollServiceFK_1 { get; set; } //to hold search criteria
        public int? PayrollServiceFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public int? PaymentGatewayFK_1 { get; set; } //to hold search criteria
        public int? PaymentGatewayFK_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public string GatewayReference_1 { get; set; } //to hold search criteria
        public string GatewayReference_2 { get; set; } //to hold the second search criteria in case it's "between"
        #endif
	
     		 
        //with this routine we build the final SQL
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public string Search()
        {
            return @"EXEC dbo.SP_BankTransaction_Search " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))  +
	            (EntryID_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
	            (EntryID_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
	            (SenderFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true) : "") +
	            (SenderFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true) : "") +
	            (SenderBankAccountFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountFK_1.ToString(), true) : "") +
	            (SenderBankAccountFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountFK_2.ToString(), true) : "") +
	            (TransDate_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) : "") +
	            (TransDate_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) : "") +
	            (TransRef_1 != null ? ", " + ErpWeb.Services.MyCode.Utils.valNull(TransRef_1, false) : "") +
	            (JobFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) : "") +
	            (JobFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) : "") +
	            (Amount_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
	            (Amount_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
	            (ValueDate_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) : "") +
	            (ValueDate_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) : "") +
	            (RecipientFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientFK_1.ToString(), true) : "") +
	            (RecipientFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientFK_2.ToString(), true) : "") +
	            (RecipientBankAccountFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountFK_1.ToString(), true) : "") +
	            (RecipientBankAccountFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountFK_2.ToString(), true) : "") +
	            (Quantity_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true) : "") +
	            (Quantity_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true) : "") +
	            (UnitsOfMeasureFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "") +
	            (UnitsOfMeasureFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "") +
	            (Notes_1 != null ? ", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
	            (DateApproved_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_1)) : "") +
	            (DateApproved_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_2)) : "") +
	            (DateSettled_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSettled_1)) : "") +
	            (DateSettled_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSettled_2)) : "") +
	            (PayrollProcessFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PayrollProcessFK_1.ToString(), true) : "") +
	            (PayrollProcessFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PayrollProcessFK_2.ToString(), true) : "") +
	            (InvoiceFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_1.ToString(), true) : "") +
	            (InvoiceFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_2.ToString(), true) : "") +
	            (InvoiceRequestFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true) : "") +
	            (InvoiceRequestFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true) : "") +
	            (PaymentCount_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentCount_1.ToString(), true) : "") +
	            (PaymentCount_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentCount_2.ToString(), true) : "") +
	            (BillHeaderFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true) : "") +
	            (BillHeaderFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true) : "") +
	            (BillDetailsFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
	            (BillDetailsFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
	            (PostingChartFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true) : "") +
	            (PostingChartFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true) : "") +
	            (SenderBankAccountBalanceFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountBalanceFK_1.ToString(), true) : "") +
	            (SenderBankAccountBalanceFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountBalanceFK_2.ToString(), true) : "") +
	            (RecipientBankAccountBalanceFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountBalanceFK_1.ToString(), true) : "") +
	            (RecipientBankAccountBalanceFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountBalanceFK_2.ToString(), true) : "") +
	            (ParentFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "") +
	            (ParentFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "") +
	            (BillingServiceFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_1.ToString(), true) : "") +
	            (BillingServiceFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_2.ToString(), true) : "") +
	            (PayrollServiceFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PayrollServiceFK_1.ToString(), true) : "") +
	            (PayrollServiceFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PayrollServiceFK_2.ToString(), true) : "") +
	            (PaymentGatewayFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(), true) : "") +
	            (PaymentGatewayFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(), true) : "") +
	            (GatewayReference_1 != null ? ", " + ErpWeb.Services.MyCode.Utils.valNull(GatewayReference_1, false) : "")
	            ;
        }
        #endif

        //we need an initializer for this class
        #if REPEAT // built in BankTransaction_Search.Criteria.cs
        public BankTransaction_Search()
        {  }
        #endif

    }

}
