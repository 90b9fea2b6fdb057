using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Transactions;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Controls the search.
	/// </summary>
	public partial class MaintenanceProgress_Search
	{
		private string sysDataSP = Sessions.DefaultSysDataSP;


		/// <summary>
		/// Set the Name of the Database SP that handles this model.
		/// </summary>
		#if REPEAT // built in MaintenanceProgress_Search.Criteria.cs
		public string SysDataSP { private get { return sysDataSP; }  set { sysDataSP = value;  } }
		#endif

		private static string QuoteName(string name) { return "[" + (name ?? "").Replace("]", "]]") + "]"; }

		#if REPEAT // built in MaintenanceProgress_Search.Criteria.cs
		public System.Int32? EntryID_1 { get; set; }
		public System.Int32? EntryID_2 { get; set; }
		public System.Int32? MaintenanceFK_1 { get; set; }
		public System.Int32? MaintenanceFK_2 { get; set; }
		public System.Int32? MaintenanceActionFK_1 { get; set; }
		public System.Int32? MaintenanceActionFK_2 { get; set; }
		public System.DateTime? ActionOn_1 { get; set; }
		public System.DateTime? ActionOn_2 { get; set; }
		public string Notes_1 { get; set; }
		public System.Int32? ActionBy_1 { get; set; }
		public System.Int32? ActionBy_2 { get; set; }
		public System.DateTime? CompletedOn_1 { get; set; }
		public System.DateTime? CompletedOn_2 { get; set; }
		public System.Int32? CompletedBy_1 { get; set; }
		public System.Int32? CompletedBy_2 { get; set; }
		#endif
		public string Search() 
		{
			return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP)
+ @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString()  
+ @", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() 
+ (!this.EntryID_1.HasValue ? "" : "" + @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true) )
+ (!this.EntryID_2.HasValue ? "" : "" + @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true) )
+ (!this.MaintenanceFK_1.HasValue ? "" : "" + @", @MaintenanceFK_1=" + Utils.valNull(this.MaintenanceFK_1.ToString(),true) )
+ (!this.MaintenanceFK_2.HasValue ? "" : "" + @", @MaintenanceFK_2=" + Utils.valNull(this.MaintenanceFK_2.ToString(),true) )
+ (!this.MaintenanceActionFK_1.HasValue ? "" : "" + @", @MaintenanceActionFK_1=" + Utils.valNull(this.MaintenanceActionFK_1.ToString(),true) )
+ (!this.MaintenanceActionFK_2.HasValue ? "" : "" + @", @MaintenanceActionFK_2=" + Utils.valNull(this.MaintenanceActionFK_2.ToString(),true) )
+ (!this.ActionOn_1.HasValue ? "" : "" + @", @ActionOn_1=" + Utils.valNull( Utils.ToDateString(this.ActionOn_1 ) ) )
+ (!this.ActionOn_2.HasValue ? "" : "" + @", @ActionOn_2=" + Utils.valNull( Utils.ToDateString(this.ActionOn_2 ) ) )
+ (this.Notes_1 == null ? "" : "" + @", @Notes_1=" + Utils.valNull(this.Notes_1,false) )
+ (!this.ActionBy_1.HasValue ? "" : "" + @", @ActionBy_1=" + Utils.valNull(this.ActionBy_1.ToString(),true) )
+ (!this.ActionBy_2.HasValue ? "" : "" + @", @ActionBy_2=" + Utils.valNull(this.ActionBy_2.ToString(),true) )
+ (!this.CompletedOn_1.HasValue ? "" : "" + @", @CompletedOn_1=" + Utils.valNull( Utils.ToDateString(this.CompletedOn_1 ) ) )
+ (!this.CompletedOn_2.HasValue ? "" : "" + @", @CompletedOn_2=" + Utils.valNull( Utils.ToDateString(this.CompletedOn_2 ) ) )
+ (!this.CompletedBy_1.HasValue ? "" : "" + @", @CompletedBy_1=" + Utils.valNull(this.CompletedBy_1.ToString(),true) )
+ (!this.CompletedBy_2.HasValue ? "" : "" + @", @CompletedBy_2=" + Utils.valNull(this.CompletedBy_2.ToString(),true) )
;
		}
	}
}
