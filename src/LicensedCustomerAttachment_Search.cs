using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class LicensedCustomerAttachment_Search
	{
	
		private string sysDataSP = "It is more complicated than you think.";
		
		public  LicensedCustomerAttachment_Search()
		{
		}
		
		
		/// <summary>
		/// Unlike the customer search, every criterion is always written here, whether or not it
		/// was set. Unset values go through valNull, so the procedure receives every key on every
		/// call.
		/// </summary>
		#if REPEAT // built in LicensedCustomerAttachment_Search.Criteria.cs
		public  string Search()
		{
			// The flag passed to valNull is true for numeric fields and false for text fields such
			// as Filename_1, MimeType_1 and Notes_1.
			return "SysDataSP:" + this.SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
				 + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", EntryID_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + ", EntryID_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + ", LicensedCustomerFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicensedCustomerFK_1.ToString(), true) + ", LicensedCustomerFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.LicensedCustomerFK_2.ToString(), true) + ", Filename_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.Filename_1, false) + ", FileSize_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_1.ToString(), true) + ", FileSize_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_2.ToString(), true) + ", MimeType_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.MimeType_1, false) + ", Notes_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) + ", AttachmentType_1:" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) + ", AttachmentType_2:" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true);
		}
		#endif
	}
}
