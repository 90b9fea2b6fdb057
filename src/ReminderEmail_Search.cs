using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Transactions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Controls the ReminderEmail search.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ReminderEmail_Search
	{
	
		/// <summary>
		/// Make the Name of the database SP that handles this model's search.
		/// </summary>
		private string sysDataSP = Sessions.DefaultSysDataSP;


		/// <summary>
		/// Set the Name of the Database SP that handles this model.
		/// </summary>
		public string SysDataSP { private get { return sysDataSP; }  set { sysDataSP = value;  } }

		private static string QuoteName(string name) { return "[" + (name ?? "").Replace("]", "]]") + "]"; }
    
		public System.Int32? EntryID_1 { get; set; }
		public System.Int32? EntryID_2 { get; set; }
		public System.Int32? ChatUserFK_1 { get; set; }
		public System.Int32? ChatUserFK_2 { get; set; }
		public string Emailaddress_1 { get; set; }
		
		/// <summary>
		/// This is the Search Method.
		/// </summary>
		public string Search()
		{
			return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP)
				+ @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString()  
				+ @", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() 
				+ (!this.EntryID_1.HasValue ? "" : "" + @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true) ) 
				+ (!this.EntryID_2.HasValue ? "" : "" + @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true) ) 
				+ (!this.ChatUserFK_1.HasValue ? "" : "" + @", @ChatUserFK_1=" + Utils.valNull(this.ChatUserFK_1.ToString(),true) ) 
				+ (!this.ChatUserFK_2.HasValue ? "" : "" + @", @ChatUserFK_2=" + Utils.valNull(this.ChatUserFK_2.ToString(),true) ) 
				+ (this.Emailaddress_1 == null ? "" : "" + @", @Emailaddress_1=" + Utils.valNull(this.Emailaddress_1,false) ) 
				;
		}
	}
}
