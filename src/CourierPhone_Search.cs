/*
 * Builds the text for a courier phone search: Search joins SysDataSP, the session's user entry ID
 * and session ID, then one piece per filter that is set, with each value passed through
 * Utils.valNull.
 */
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierPhone_Search
	{
		/// <summary>
		/// The default comes from OTWB.B, and the Bind attribute keeps MVC model binding from
		/// setting SysDataSP from request data.
		/// </summary>
		private string _sysDataSP = OTWB.B(208323);

		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		public string Search()
		{
			// Null filters add nothing, but an empty DeviceID_1 or IpAddress_1 is still appended;
			// for example, EntryID_1 = 5 with EntryID_2 null adds only the EntryID_1 piece with 5.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), isNumeric: true))) + ((!EntryID_2.HasValue) ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), isNumeric: true))) + ((!Phone_1.HasValue) ? "" : (OTWB.B(205152) + Utils.valNull(Phone_1.ToString(), isNumeric: true))) + ((!Phone_2.HasValue) ? "" : (OTWB.B(205179) + Utils.valNull(Phone_2.ToString(), isNumeric: true))) + ((!CustomerFK_1.HasValue) ? "" : (OTWB.B(182484) + Utils.valNull(CustomerFK_1.ToString(), isNumeric: true))) + ((!CustomerFK_2.HasValue) ? "" : (OTWB.B(182521) + Utils.valNull(CustomerFK_2.ToString(), isNumeric: true))) + ((DeviceID_1 != null) ? (OTWB.B(205206) + Utils.valNull(DeviceID_1, false)) : "") + ((IpAddress_1 != null) ? (OTWB.B(205239) + Utils.valNull(IpAddress_1, false)) : "");
		}
		public int? CustomerFK_1 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public string DeviceID_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string IpAddress_1 { get; set; }
		public decimal? Phone_1 { get; set; }
		public decimal? Phone_2 { get; set; }
	}
}
