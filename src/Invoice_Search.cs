using System.Globalization;
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Web.Services;

namespace ErpWeb.Services.Models
{
    public partial class Invoice_Search
    {		 
		 #region Report Members

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EntryID_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsPayable_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _InvoiceRequestFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _ToFromEmployeeFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _ToFromCustomerFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _InvoiceRef_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _InvoiceDate_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DateReceived_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _GrossInvoiceAmount_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _TaxIncluded_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _TaxDeducted_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CustomerRecipientAccountFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EmployeeRecipientAccountFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CurrencyFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _JobFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsCancelled_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsApprovalComplete_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<byte> _DueDays_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DueDate_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsRecurring_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _RecurringFrequencyFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<byte> _RecurringStartMonth_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<short> _RecurringStartYear_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _PostingChartFK_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentRef_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _IssuedBy_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _PayableBy_1;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EntryID_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsPayable_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _InvoiceRequestFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _ToFromEmployeeFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _ToFromCustomerFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _InvoiceRef_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _InvoiceDate_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DateReceived_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _GrossInvoiceAmount_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _TaxIncluded_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> _TaxDeducted_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CustomerRecipientAccountFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EmployeeRecipientAccountFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CurrencyFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _JobFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsCancelled_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsApprovalComplete_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<byte> _DueDays_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DueDate_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> _IsRecurring_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _RecurringFrequencyFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<byte> _RecurringStartMonth_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<short> _RecurringStartYear_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _PostingChartFK_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentRef_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _IssuedBy_2;
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _PayableBy_2;

		#if REPEAT // built in Invoice_Search.Criteria.cs
		private string _SysDataSP = "[Invoice_SelectSP]";
		#endif
		 
		
        #endregion
	
		#region Properties        
                
		public string Search()
		{
			return @" EXEC " + SysDataSP + @"
			@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")				
				+ @", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))									
				+ ((EntryID_1 == null) ? "" : @", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
				+ ((EntryID_2 == null) ? "" : @", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
				+ ((IsPayable_1 == null) ? "" : @", @IsPayable_1 = " + MyCode.Utils.valNull(IsPayable_1.ToString(), true)) 
				+ ((InvoiceRequestFK_1 == null) ? "" : @", @InvoiceRequestFK_1 = " + MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true)) 
				+ ((InvoiceRequestFK_2 == null) ? "" : @", @InvoiceRequestFK_2 = " + MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true)) 
				+ ((ToFromEmployeeFK_1 == null) ? "" : @", @ToFromEmployeeFK_1 = " + MyCode.Utils.valNull(ToFromEmployeeFK_1.ToString(), true)) 
				+ ((ToFromEmployeeFK_2 == null) ? "" : @", @ToFromEmployeeFK_2 = " + MyCode.Utils.valNull(ToFromEmployeeFK_2.ToString(), true)) 
				+ ((ToFromCustomerFK_1 == null) ? "" : @", @ToFromCustomerFK_1 = " + MyCode.Utils.valNull(ToFromCustomerFK_1.ToString(), true)) 
				+ ((ToFromCustomerFK_2 == null) ? "" : @", @ToFromCustomerFK_2 = " + MyCode.Utils.valNull(ToFromCustomerFK_2.ToString(), true)) 
				+ ((InvoiceRef_1 == null) ? "" : @", @InvoiceRef_1 = " + MyCode.Utils.valNull(InvoiceRef_1, false))
				+ ((InvoiceDate_1 == null) ? "" : @", @InvoiceDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(InvoiceDate_1)))
				+ ((InvoiceDate_2 == null) ? "" : @", @InvoiceDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(InvoiceDate_2)))
				+ ((DateReceived_1 == null) ? "" : @", @DateReceived_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReceived_1)))
				+ ((DateReceived_2 == null) ? "" : @", @DateReceived_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReceived_2)))
				+ ((GrossInvoiceAmount_1 == null) ? "" : @", @GrossInvoiceAmount_1 = " + MyCode.Utils.valNull(GrossInvoiceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((GrossInvoiceAmount_2 == null) ? "" : @", @GrossInvoiceAmount_2 = " + MyCode.Utils.valNull(GrossInvoiceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((TaxIncluded_1 == null) ? "" : @", @TaxIncluded_1 = " + MyCode.Utils.valNull(TaxIncluded_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((TaxIncluded_2 == null) ? "" : @", @TaxIncluded_2 = " + MyCode.Utils.valNull(TaxIncluded_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((TaxDeducted_1 == null) ? "" : @", @TaxDeducted_1 = " + MyCode.Utils.valNull(TaxDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((TaxDeducted_2 == null) ? "" : @", @TaxDeducted_2 = " + MyCode.Utils.valNull(TaxDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ ((CustomerRecipientAccountFK_1 == null) ? "" : @", @CustomerRecipientAccountFK_1 = " + MyCode.Utils.valNull(CustomerRecipientAccountFK_1.ToString(), true)) 
				+ ((CustomerRecipientAccountFK_2 == null) ? "" : @", @CustomerRecipientAccountFK_2 = " + MyCode.Utils.valNull(CustomerRecipientAccountFK_2.ToString(), true)) 
				+ ((EmployeeRecipientAccountFK_1 == null) ? "" : @", @EmployeeRecipientAccountFK_1 = " + MyCode.Utils.valNull(EmployeeRecipientAccountFK_1.ToString(), true)) 
				+ ((EmployeeRecipientAccountFK_2 == null) ? "" : @", @EmployeeRecipientAccountFK_2 = " + MyCode.Utils.valNull(EmployeeRecipientAccountFK_2.ToString(), true)) 
				+ ((CurrencyFK_1 == null) ? "" : @", @CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) 
				+ ((CurrencyFK_2 == null) ? "" : @", @CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) 
				+ ((JobFK_1 == null) ? "" : @", @JobFK_1 = " + MyCode.Utils.valNull(JobFK_1.ToString(), true)) 
				+ ((JobFK_2 == null) ? "" : @", @JobFK_2 = " + MyCode.Utils.valNull(JobFK_2.ToString(), true)) 
				+ ((IsCancelled_1 == null) ? "" : @", @IsCancelled_1 = " + MyCode.Utils.valNull(IsCancelled_1.ToString(), true)) 
				+ ((IsApprovalComplete_1 == null) ? "" : @", @IsApprovalComplete_1 = " + MyCode.Utils.valNull(IsApprovalComplete_1.ToString(), true)) 
				+ ((DueDays_1 == null) ? "" : @", @DueDays_1 = " + MyCode.Utils.valNull(DueDays_1.ToString(), true)) 
				+ ((DueDays_2 == null) ? "" : @", @DueDays_2 = " + MyCode.Utils.valNull(DueDays_2.ToString(), true)) 
				+ ((DueDate_1 == null) ? "" : @", @DueDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_1)))
				+ ((DueDate_2 == null) ? "" : @", @DueDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_2)))
				+ ((IsRecurring_1 == null) ? "" : @", @IsRecurring_1 = " + MyCode.Utils.valNull(IsRecurring_1.ToString(), true)) 
				+ ((RecurringFrequencyFK_1 == null) ? "" : @", @RecurringFrequencyFK_1 = " + MyCode.Utils.valNull(RecurringFrequencyFK_1.ToString(), true)) 
				+ ((RecurringFrequencyFK_2 == null) ? "" : @", @RecurringFrequencyFK_2 = " + MyCode.Utils.valNull(RecurringFrequencyFK_2.ToString(), true)) 
				+ ((RecurringStartMonth_1 == null) ? "" : @", @RecurringStartMonth_1 = " + MyCode.Utils.valNull(RecurringStartMonth_1.ToString(), true)) 
				+ ((RecurringStartMonth_2 == null) ? "" : @", @RecurringStartMonth_2 = " + MyCode.Utils.valNull(RecurringStartMonth_2.ToString(), true)) 
				+ ((RecurringStartYear_1 == null) ? "" : @", @RecurringStartYear_1 = " + MyCode.Utils.valNull(RecurringStartYear_1.ToString(), true)) 
				+ ((RecurringStartYear_2 == null) ? "" : @", @RecurringStartYear_2 = " + MyCode.Utils.valNull(RecurringStartYear_2.ToString(), true)) 
				+ ((PostingChartFK_1 == null) ? "" : @", @PostingChartFK_1 = " + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) 
				+ ((PostingChartFK_2 == null) ? "" : @", @PostingChartFK_2 = " + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) 
				+ ((Notes_1 == null) ? "" : @", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))
				+ ((PaymentRef_1 == null) ? "" : @", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1, false))
				+ ((IssuedBy_1 == null) ? "" : @", @IssuedBy_1 = " + MyCode.Utils.valNull(IssuedBy_1.ToString(), true)) 
				+ ((IssuedBy_2 == null) ? "" : @", @IssuedBy_2 = " + MyCode.Utils.valNull(IssuedBy_2.ToString(), true)) 
				+ ((PayableBy_1 == null) ? "" : @", @PayableBy_1 = " + MyCode.Utils.valNull(PayableBy_1.ToString(), true)) 
				+ ((PayableBy_2 == null) ? "" : @", @PayableBy_2 = " + MyCode.Utils.valNull(PayableBy_2.ToString(), true));
        }               
      
        #endregion
    }
}
