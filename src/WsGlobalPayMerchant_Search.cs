#pragma warning disable CS1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Linq.Expressions;
	using System.Collections.Concurrent;

	using ErpWeb.Services.MyCode;

    /// <summary>
    /// [ModelName] in json format for searching
    /// </summary>
    public partial class WsGlobalPayMerchant_Search
    {
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? WsGlobalPayApiFK_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? WsGlobalPayApiFK_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantName_1 { get; set; }
		#endif

		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantName_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string BatchId_1 { get; set; }
		#endif

		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string BatchId_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantID_1 { get; set; }
		#endif

		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantID_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantPassword_1 { get; set; }
		#endif

		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string MerchantPassword_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? SenderFK_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? SenderFK_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? IcePaymentFK_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? IcePaymentFK_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public DateTime? DateConfirmed_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public DateTime? DateConfirmed_2 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? CustomerMandateFK_1 { get; set; }
		#endif
        
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public int? CustomerMandateFK_2 { get; set; }
		#endif

		//=================
		#if REPEAT // built in WsGlobalPayMerchant_Search.Criteria.cs
		public string SysDataSP { private get; set; } = @"sp_WsGlobalPayMerchant";
		#endif
		//=================
		
		/// <summary>
		/// Returns the command that selects the rows matching the search fields
		/// </summary>
		public string Search()
		{
			return @"EXEC " + SysDataSP + @" @OutputOption = 'ALL' " + 
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
				(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
				(!WsGlobalPayApiFK_1.HasValue ? "" : ", @WsGlobalPayApiFK_1 = " + Utils.valNull(WsGlobalPayApiFK_1.ToString(), true)) + 
				(!WsGlobalPayApiFK_2.HasValue ? "" : ", @WsGlobalPayApiFK_2 = " + Utils.valNull(WsGlobalPayApiFK_2.ToString(), true)) + 
				(MerchantName_1 == null ? "" : ", @MerchantName_1 = " + Utils.valNull(MerchantName_1)) + 
				(BatchId_1 == null ? "" : ", @BatchId_1 = " + Utils.valNull(BatchId_1)) + 
				(MerchantID_1 == null ? "" : ", @MerchantID_1 = " + Utils.valNull(MerchantID_1)) + 
				(MerchantPassword_1 == null ? "" : ", @MerchantPassword_1 = " + Utils.valNull(MerchantPassword_1)) + 
				(!SenderFK_1.HasValue ? "" : ", @SenderFK_1 = " + Utils.valNull(SenderFK_1.ToString(), true)) + 
				(!SenderFK_2.HasValue ? "" : ", @SenderFK_2 = " + Utils.valNull(SenderFK_2.ToString(), true)) + 
				(!IcePaymentFK_1.HasValue ? "" : ", @IcePaymentFK_1 = " + Utils.valNull(IcePaymentFK_1.ToString(), true)) + 
				(!IcePaymentFK_2.HasValue ? "" : ", @IcePaymentFK_2 = " + Utils.valNull(IcePaymentFK_2.ToString(), true)) + 
				(!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + 
				(!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + 
				(!CustomerMandateFK_1.HasValue ? "" : ", @CustomerMandateFK_1 = " + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + 
				(!CustomerMandateFK_2.HasValue ? "" : ", @CustomerMandateFK_2 = " + Utils.valNull(CustomerMandateFK_2.ToString(), true));
		}
    }
}
#pragma warning restore CS1591
