/*
 * Builds the text for a courier street search: Search joins SysDataSP, the session's user entry ID
 * and session ID, then one piece per set filter on entry ID, town key, street or area name and zip
 * code.
 */
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierStreet_Search
	{
		private string _sysDataSP = OTWB.B(208742);

		public string SysDataSP
		{
			// The getter is private, so only Search reads the value, and model binding is excluded
			// from setting it.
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
			// Town keys go through valNull as numbers and StreetAreaName_1 and ZipCode_1 as
			// strings; a null string adds nothing.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), isNumeric: true))) + ((!EntryID_2.HasValue) ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), isNumeric: true))) + ((!AddressTownFK_1.HasValue) ? "" : (OTWB.B(208781) + Utils.valNull(AddressTownFK_1.ToString(), isNumeric: true))) + ((!AddressTownFK_2.HasValue) ? "" : (OTWB.B(208824) + Utils.valNull(AddressTownFK_2.ToString(), isNumeric: true))) + ((StreetAreaName_1 != null) ? (OTWB.B(208867) + Utils.valNull(StreetAreaName_1, false)) : "") + ((ZipCode_1 != null) ? (OTWB.B(208912) + Utils.valNull(ZipCode_1, false)) : "");
		}
		public int? AddressTownFK_1 { get; set; }
		public int? AddressTownFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string StreetAreaName_1 { get; set; }
		public string ZipCode_1 { get; set; }
	}
}
