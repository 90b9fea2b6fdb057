using System.Globalization;
namespace ErpWeb.Services.Models
{
	
	/// <summary>
	///  
	///  Entity Class "SparepartTrans_Search"
	/// 
	/// Available Entity.Fields: 
	/// 
	///  * EntryID : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * SparepartFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * SparepartPriceFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * Quantity : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * TransDate : Filter On DateTime? from search box , empty string to ignore , Type =  DateTime?
	///  
	///  
	///  * StartingAddressFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * DeliveryAddressFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * BatchOrderId : Filter On string from search box , empty string to ignore , Type =  string
	///  
	///  
	///  * IcePaymentFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * PromoCode : Filter On string from search box , empty string to ignore , Type =  string
	///  
	///  
	///  * SellerFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * BuyerFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * TransactionPrice : Filter On decimal? from search box , empty string to ignore , Type =  decimal?
	///  
	///  
	/// 
	/// </summary>
	///
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartTrans_Search
	{
		public SparepartTrans_Search()
		{
		}
		private string _SysDataSP = 
			"Sparepart.SparepartTrans_USP_";
		
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		
		
		public string Search()
		{
			return "EXEC " + SysDataSP + "Search_json "
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
								+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(),true)  
								 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(),true)  
								
										+ ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_1?.ToString(),true)  
										 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_2?.ToString(),true)  
										
												+ ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartPriceFK_1?.ToString(),true)  
												 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartPriceFK_2?.ToString(),true)  
												
														+ ", " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1?.ToString(),true)  
														 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2?.ToString(),true)  
														
																+ ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))  
																 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))  
																
																		+ ", " + ErpWeb.Services.MyCode.Utils.valNull(StartingAddressFK_1?.ToString(),true)  
																		 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(StartingAddressFK_2?.ToString(),true)  
																		
																				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(DeliveryAddressFK_1?.ToString(),true)  
																				 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(DeliveryAddressFK_2?.ToString(),true)  
																				
																						+ ", " + ErpWeb.Services.MyCode.Utils.valNull(BatchOrderId_1,false)  
																						 
																						
																								+ ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1?.ToString(),true)  
																								 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2?.ToString(),true)  
																								
																										+ ", " + ErpWeb.Services.MyCode.Utils.valNull(PromoCode_1,false)  
																										 
																										
																												+ ", " + ErpWeb.Services.MyCode.Utils.valNull(SellerFK_1?.ToString(),true)  
																												 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(SellerFK_2?.ToString(),true)  
																												
																														+ ", " + ErpWeb.Services.MyCode.Utils.valNull(BuyerFK_1?.ToString(),true)  
																														 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(BuyerFK_2?.ToString(),true)  
																														
																																+ ", " + ErpWeb.Services.MyCode.Utils.valNull(TransactionPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)  
																																 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(TransactionPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)  
																																
																																	;
		}
		
	}
}
