using System.Globalization;
namespace ErpWeb.Services.Models
{
	
	/// <summary>
	///  
	///  Entity Class "SparepartTransRating_Search"
	/// 
	/// Available Entity.Fields: 
	/// 
	///  * EntryID : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * SparepartTransFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * SparepartTransRatingItemFK : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * Rating : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	///  * RatedBy : Filter On int from search box , empty string to ignore , Type =  int
	///  
	///  
	/// 
	/// </summary>
	///
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartTransRating_Search
	{
		public SparepartTransRating_Search()
		{
		}
		private string _SysDataSP = 
			"Sparepart.SparepartTransRating_USP_";
		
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
								
										+ ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_1?.ToString(),true)  
										 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_2?.ToString(),true)  
										
												+ ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransRatingItemFK_1?.ToString(),true)  
												 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransRatingItemFK_2?.ToString(),true)  
												
														+ ", " + ErpWeb.Services.MyCode.Utils.valNull(Rating_1?.ToString(),true)  
														 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(Rating_2?.ToString(),true)  
														
																+ ", " + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)  
																 +   ", " + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)  
																
																	;
		}
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public decimal? RatedBy_1 { get; set; }
		public decimal? RatedBy_2 { get; set; }
		public int? SparepartTransFK_1 { get; set; }
		public int? SparepartTransFK_2 { get; set; }
		public int? SparepartTransRatingItemFK_1 { get; set; }
		public int? SparepartTransRatingItemFK_2 { get; set; }
		public int? Rating_1 { get; set; }
		public int? Rating_2 { get; set; }
	}
}
