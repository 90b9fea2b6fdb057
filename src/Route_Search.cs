using System.Globalization;
#pragma warning disable 1591

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// Route
	public partial class Route_Search
	{
		#if REPEAT // built in Route_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public string RouteName_1 { get; set; }
		public int? StartLocation_1 { get; set; }
		public int? EndLocation_1 { get; set; }
		public decimal? StartLat_1 { get; set; }
		public decimal? StartLng_1 { get; set; }
		public decimal? EndLat_1 { get; set; }
		public decimal? EndLng_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string RouteName_2 { get; set; }
		public int? StartLocation_2 { get; set; }
		public int? EndLocation_2 { get; set; }
		public decimal? StartLat_2 { get; set; }
		public decimal? StartLng_2 { get; set; }
		public decimal? EndLat_2 { get; set; }
		public decimal? EndLng_2 { get; set; }
		#endif

		private string _SysDataSP = "dbo.spRoute";
		#if REPEAT // built in Route_Search.Criteria.cs
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		private static string QuoteProcedureName(string name)
		{
			string[] parts = (name ?? "").Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = "[" + parts[i].Trim().Trim('[', ']').Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}

		#if REPEAT // built in Route_Search.Criteria.cs
		public string Search() {
			return "EXEC " + QuoteProcedureName(SysDataSP) + " 'Load'," +
			        (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			        (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) +
			        (!EntryID_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			        (!EntryID_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			        (RouteName_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(RouteName_1, false)) +
			        (!StartLocation_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLocation_1.ToString(), true)) +
			        (!StartLocation_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLocation_2.ToString(), true)) +
			        (!EndLocation_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLocation_1.ToString(), true)) +
			        (!EndLocation_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLocation_2.ToString(), true)) +
			        (!StartLat_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!StartLat_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!StartLng_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!StartLng_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(StartLng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!EndLat_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!EndLat_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!EndLng_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			        (!EndLng_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EndLng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
		#endif
	}

}

#pragma warning restore 1591
