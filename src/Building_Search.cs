/*
 * Holds optional building search filters and turns them into a T-SQL text that runs dbo.sys_data.
 * Search uses SysDataSP as the procedure name, adds the session's user and session id, and then
 * adds a named parameter only for each filter that has a value. SysDataSP is excluded from MVC
 * model binding, so server code sets it before Search is called.
 */
using System.ComponentModel.DataAnnotations.Schema;



using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Building_Search
	{
		/// <summary>
		/// EntryID
		/// </summary>
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// Building Name
		/// </summary>
		public string BuildingName_1 { get; set; }

		/// <summary>
		/// Plot id 
		/// </summary>
		public int? PlotFK_1 { get; set; }

		public int? CreatedBy_1 { get; set; }

		public int? UpdatedBy_1 { get; set; }

		/// <summary>
		/// deleted
		/// </summary>
		public int? IsDeleted_1 { get; set; }

		public string SearchName { get; set; } = "Buildings_X";
		public Building_Search()
		{
		}

		public string Search()
		{
			// Each set filter adds ",@Name=" plus Utils.valNull's output, with true for numeric
			// values and false for BuildingName_1; for example, PlotFK_1 = 7 adds ",@PlotFK_1="
			// followed by valNull("7", true).
			return 
				$"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$"{(this.EntryID_1.HasValue	? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true) : "")}" +
				$"{(this.EntryID_2.HasValue	? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true) : "")}" +
				$"{(this.BuildingName_1 != null	? ",@BuildingName_1=" + Utils.valNull(this.BuildingName_1, false) : "")}" +
				$"{(this.PlotFK_1.HasValue	? ",@PlotFK_1=" + Utils.valNull(this.PlotFK_1.ToString(),true) : "")}" +
				$"{(this.PlotFK_2.HasValue	? ",@PlotFK_2=" + Utils.valNull(this.PlotFK_2.ToString(),true) : "")}" +
			"";
		}
		public int? EntryID_2 { get; set; }
		public int? PlotFK_2 { get; set; }
		public string SysDataSP { get; set; }
	}
}
