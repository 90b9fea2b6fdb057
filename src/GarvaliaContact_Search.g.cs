using System.Globalization;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	public partial class GarvaliaContact_Search 
	{
		#if REPEAT // built in GarvaliaContact.cs
		public string SysDataSP { private get; set; } = Misc.Events_DataSP_Name;
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public string Search()
		{
			return "EXEC "+SysDataSP+" 95, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+""+(!EntryID_1.HasValue ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)+"")+""+(!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)+"")+""+(!GarvaliaDeviceFK_1.HasValue ? "" : ", " + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true)+"")+""+(!GarvaliaDeviceFK_2.HasValue ? "" : ", " + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true)+"")+""+(null == ContactName_1 ? "" : ", " + Utils.valNull(ContactName_1, false)+"")+""+(null == EmailAddress_1 ? "" : ", " + Utils.valNull(EmailAddress_1, false)+"")+""+(!Phone_1.HasValue ? "" : ", " + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)+"")+""+(!Phone_2.HasValue ? "" : ", " + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)+"");
		}
		#endif
		// Id
		#if REPEAT // built in GarvaliaContact.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif
		// Device
		#if REPEAT // built in GarvaliaContact.cs
		public int? GarvaliaDeviceFK_1 { get; set; }
		public int? GarvaliaDeviceFK_2 { get; set; }
		public string ContactName_1 { get; set; }
		public string ContactName_2 { get; set; }
		public string EmailAddress_1 { get; set; }
		public string EmailAddress_2 { get; set; }
		public decimal? Phone_1 { get; set; }
		public decimal? Phone_2 { get; set; }
		#endif
	}
}
