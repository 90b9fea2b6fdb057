using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class LicensedCustomer_Search
	{
	
		/// <summary>
		/// Each search object keeps its own copy of this value, and it is read back through
		/// SysDataSP when the description is built.
		/// </summary>
		private string sysDataSP = "It is more complicated than you think.";
		
		public  LicensedCustomer_Search()
		{
		}
		
		
		/// <summary>
		/// Builds the call description for this filter. Only criteria that have a value are added,
		/// so an empty filter sends just the procedure and the session pair.
		/// </summary>
		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public  string Search()
		{
			// The _1/_2 pairs appear to be the two ends of a range. Numbers go through valNull
			// with true and text with false. Dates are formatted with ToDateString first, so for
			// example StartDate_1 adds ", StartDate_1:" followed by that formatted value.
			return "SysDataSP:" + this.SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
				 + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + (this.EntryID_1.HasValue ? ", EntryID_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? ", EntryID_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.CustomerFK_1.HasValue ? ", CustomerFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_1.ToString(), true) : "") + (this.CustomerFK_2.HasValue ? ", CustomerFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_2.ToString(), true) : "") + (this.LicensedActivityTypeFK_1.HasValue ? ", LicensedActivityTypeFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicensedActivityTypeFK_1.ToString(), true) : "") + (this.LicensedActivityTypeFK_2.HasValue ? ", LicensedActivityTypeFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicensedActivityTypeFK_2.ToString(), true) : "") + (this.ActivityLocationFK_1.HasValue ? ", ActivityLocationFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.ActivityLocationFK_1.ToString(), true) : "") + (this.ActivityLocationFK_2.HasValue ? ", ActivityLocationFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.ActivityLocationFK_2.ToString(), true) : "") + (this.LicenseID_1 != null ? ", LicenseID_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicenseID_1, false) : "") + (this.Notes_1 != null ? ", Notes_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) : "") + (this.StartDate_1.HasValue ? ", StartDate_1:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)) : "") + (this.StartDate_2.HasValue ? ", StartDate_2:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)) : "") + (this.EndDate_1.HasValue ? ", EndDate_1:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)) : "") + (this.EndDate_2.HasValue ? ", EndDate_2:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)) : "");
		}
		#endif
	}
}
