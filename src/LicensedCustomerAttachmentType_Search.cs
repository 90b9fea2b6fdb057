using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class LicensedCustomerAttachmentType_Search
	{
	
		private string sysDataSP = "It is more complicated than you think.";
		
		public  LicensedCustomerAttachmentType_Search()
		{
		}
		
		
		/// <summary>
		/// Always sends both ends of the EntryID range, the name text and IsRequired_1. Unset
		/// values are left to valNull, while the name is passed with false as text.
		/// </summary>
		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public  string Search()
		{
			return "SysDataSP:" + this.SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", EntryID_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + ", EntryID_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + ", LicensedCustomerAttachmentTypeName_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicensedCustomerAttachmentTypeName_1, false) + ", IsRequired_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true);
		}
		#endif
	}
}
