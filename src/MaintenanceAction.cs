using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Models_Maintenance.cs
	[Table("tbMaintenanceAction", Schema = "dbo")]
	#endif
	public partial class MaintenanceAction
	{

		#region PK
		#if REPEAT // built in Models_Maintenance.cs
		public int EntryID { get; set; }
		#endif
		#endregion

		#region Fields
		#if REPEAT // built in Models_Maintenance.cs
		public string MaintenanceActionName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		#endif
		#endregion

		public string _ModelName { get => "MaintenanceAction"; }
		public string _TableName { get => "tbMaintenanceAction"; }
		public string _SelectSQL { get => "SELECT * FROM [dbo].[view_MaintenanceActionSelect] "; }

		#if REPEAT // built in Models_Maintenance.cs
		public override string ToString() { return ToStringUrlParameters(false).Replace("&", "&amp;").Replace("|||", "—").Replace("|--|", "</br>"); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("|||", "—").Replace("&amp;amp;", "&amp;").Replace("&amp;gt;", "&gt;").Replace("&gt;", ">"); }
		#endif
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"" +
				""
				+ "|||"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "|--|")
				+ "|||"
				+ (string.IsNullOrEmpty(MaintenanceActionName) ? "" : "MaintenanceActionName=" + MaintenanceActionName + "|--|")
				+ "|||"
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "|--|")
				+ "|||"
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "|--|")
				+ "|||"
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|--|")
				+ "|||"
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "|--|")
				+ "|||"
				+ "IsDeleted=" + IsDeleted.ToString() + "|--|"
				+ "|||"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "|--|"
				+ ""
				;
		}

		#if REPEAT // built in Models_Maintenance.cs
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("|||", "").Replace("|--|", "").Replace("&", ""); }
		#endif

		/// <summary>
		/// Method for initializing the collection property using the Iterable SqlFilter param
		/// </summary>
		#if REPEAT // built in Models_Maintenance.cs
		public virtual async Task<System.Collections.Generic.ICollection<Models.MaintenanceProgress>> MaintenanceProgressMaintenanceActionFKs(string sqlFilter = "")
		{
			return await Models.MaintenanceProgress.SELECT_Iterable_By_MaintenanceActionFK(this.EntryID, sqlFilter);
		}
		#endif

		#region DataTable sp name
		private static string _SysDataSP = "SysData";
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endregion

		#region AjaxGrid
		#if REPEAT // built in Models_Maintenance.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in Models_Maintenance.cs
		public static string RowFirst(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @current_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", @go_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
		#endregion
	}

	#region Search
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class MaintenanceAction_Search
	{
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string MaintenanceActionName_1 { get; set; }

		private string _SysDataSP = "SysData";
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		public string Search()
		{
			return
				"EXEC dbo." + SysDataSP + " 'MaintenanceAction', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (MaintenanceActionName_1 == null ? "" : ", @MaintenanceActionName_1=" + MyCode.Utils.valNull(MaintenanceActionName_1, false))
				;
		}
	}
	#endregion
}
