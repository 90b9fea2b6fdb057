using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;



using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BudgetItem_Search
	{
		/// <summary>
		/// EntryID
		/// </summary>
		#if REPEAT // built in BudgetItem_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif

		/// <summary>
		/// BudgetItem Type Name
		/// </summary>
		#if REPEAT // built in BudgetItem_Search.Criteria.cs
		public string BudgetItemName_1 { get; set; }
		#endif

		/// <summary>
		/// Parent
		/// </summary>
		#if REPEAT // built in BudgetItem_Search.Criteria.cs
		public int? ParentFK_1 { get; set; }
		#endif

		/// <summary>
		/// Report
		/// </summary>
		public int? Kind_1 { get; set; }

		/// <summary>
		/// Active
		/// </summary>
		public string IsActive_1 { get; set; }

		public int? CreatedBy_1 { get; set; }

		public string SearchName { get; set; } = "BudgetItemTypes_X";
		public BudgetItem_Search()
		{
		}

		public string Search()
		{
			return 
				$"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$"{(this.EntryID_1.HasValue	? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true) : "")}" +
				$"{(this.EntryID_2.HasValue	? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true) : "")}" +
				$"{(this.BudgetItemName_1 != null	? ",@BudgetItemName_1=" + Utils.valNull(this.BudgetItemName_1, false) : "")}" +
				$"{(this.ParentFK_1.HasValue	? ",@ParentFK_1=" + Utils.valNull(this.ParentFK_1.ToString(),true) : "")}" +
				$"{(this.ParentFK_2.HasValue	? ",@ParentFK_2=" + Utils.valNull(this.ParentFK_2.ToString(),true) : "")}" +
			"";
		}
	}
}
