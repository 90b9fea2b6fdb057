using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WasteBilling_Search
	{
		//Declare variables
		#if REPEAT // built in WasteBilling_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WasteChargeFK_1 { get; set; }
		public int? WasteChargeFK_2 { get; set; }
		public decimal? AmountDue_1 { get; set; }
		public decimal? AmountDue_2 { get; set; }
		public DateTime? DueDate_1 { get; set; }
		public DateTime? DueDate_2 { get; set; }
		public string WebGUID_1 { get; set; }
		public bool? IsFullyPaid_1 { get; set; }
		#endif
		private string _ModelName = A.OTWB.B(681488);

		/// <summary>
		/// Create Sql String to filter data.
		/// </summary>  
		#if REPEAT // built in WasteBilling_Search.Criteria.cs
		public string Search()
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) + A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) + A.OTWB.B(681525) + Utils.valNull(WasteChargeFK_1.ToString(), true) + A.OTWB.B(681568) + Utils.valNull(WasteChargeFK_2.ToString(), true) + A.OTWB.B(289111) + Utils.valNull(AmountDue_1.ToString(), true) + A.OTWB.B(289146) + Utils.valNull(AmountDue_2.ToString(), true) + A.OTWB.B(192125) + Utils.valNull(Utils.ToDateString(DueDate_1)) + A.OTWB.B(192156) + Utils.valNull(Utils.ToDateString(DueDate_2)) + A.OTWB.B(300905) + Utils.valNull(WebGUID_1, false) + A.OTWB.B(362559) + Utils.valNull(IsFullyPaid_1.ToString(), true);
		}
		#endif
	}
}
