using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobAirfare_Search
    {
		private string SysDataSP_field = "sp_erp_data";

		/// <summary>
		/// Stored procedure name for Data functions (CRUD) 
		/// </summary> 
		public string SysDataSP
		{
			private get { return SysDataSP_field; }
			set { SysDataSP_field = value; }
		}

		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListSearch]
		/// </summary>
		#if REPEAT // built in JobAirfare_Search.Criteria.cs
		public string Search()
		{ 
			return $"exec { SysDataSP } 'ListSearch', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}" +  
        			(EntryID_1.HasValue? $", {MyCode.Utils.valNull(EntryID_1.ToString(), true)}":"") +
        			(EntryID_2.HasValue? $", {MyCode.Utils.valNull(EntryID_2.ToString(), true)}":"") +
        			(JobFK_1.HasValue? $", {MyCode.Utils.valNull(JobFK_1.ToString(), true)}":"") +
        			(JobFK_2.HasValue? $", {MyCode.Utils.valNull(JobFK_2.ToString(), true)}":"") +
        			(NoncorporateFK_1.HasValue? $", {MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true)}":"") +
        			(NoncorporateFK_2.HasValue? $", {MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true)}":"") +
        			(AirlineFK_1.HasValue? $", {MyCode.Utils.valNull(AirlineFK_1.ToString(), true)}":"") +
        			(AirlineFK_2.HasValue? $", {MyCode.Utils.valNull(AirlineFK_2.ToString(), true)}":"") +
        			(StartLocationFK_1.HasValue? $", {MyCode.Utils.valNull(StartLocationFK_1.ToString(), true)}":"") +
        			(StartLocationFK_2.HasValue? $", {MyCode.Utils.valNull(StartLocationFK_2.ToString(), true)}":"") +
        			(EndLocationFK_1.HasValue? $", {MyCode.Utils.valNull(EndLocationFK_1.ToString(), true)}":"") +
        			(EndLocationFK_2.HasValue? $", {MyCode.Utils.valNull(EndLocationFK_2.ToString(), true)}":"") +
        			(Amount_1.HasValue? $", {MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}":"") +
        			(Amount_2.HasValue? $", {MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}":"") +
        			(CurrencyFK_1.HasValue? $", {MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)}":"") +
        			(CurrencyFK_2.HasValue? $", {MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)}":"") +
        			(TransDate_1.HasValue? $", {MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1))}":"") +
        			(TransDate_2.HasValue? $", {MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))}":"") +
        			(Reference_1 != null ? $", {MyCode.Utils.valNull(Reference_1, false)}":"") +
        			(Notes_1 != null ? $", {MyCode.Utils.valNull(Notes_1, false)}":"") +
        			(CostAllocation_1.HasValue? $", {MyCode.Utils.valNull(CostAllocation_1.ToString(), true)}":"") +
        			(CostAllocation_2.HasValue? $", {MyCode.Utils.valNull(CostAllocation_2.ToString(), true)}":"") +
        			(ItemCount_1.HasValue? $", {MyCode.Utils.valNull(ItemCount_1.ToString(), true)}":"") +
        			(ItemCount_2.HasValue? $", {MyCode.Utils.valNull(ItemCount_2.ToString(), true)}":"") +
        			"";
		}
		#endif
	}
}
