using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbMenuRole", Schema = "dbo")]
	public class MenuRole
	{
		#region Main columns

		public int EntryID { get; set; }
		public string MenuRoleName { get; set; }

		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }

		// sys
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		#endregion

		#region Collection Relationships

		// ICollection
		public virtual async Task<ICollection<MenuAssign>> MenuAssignMenuRoleFKs(string sqlFilter = "")
		{
			return await Models.MenuAssign.FromSqlAsync($@"EXEC {SysDataSP} " +
			$"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}," +
			$"@SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, " +
			$"@RelationType = 'MenuAssignMenuRoleFKs' " +
			$", @MenuRoleFK_1 = {EntryID} " +
			(string.IsNullOrEmpty(sqlFilter) ? "" : $", _sqlFilter_ = '{sqlFilter.Replace("'", "''")}' "));
		}

		#endregion

		#region Model properties

		private static string SysDataSP = "spSysData_MenuRole";

		public string _ModelName { get { return "MenuRole"; } }
		public string _TableName { get { return "Base_tbMenuRole"; } }
		public const string _SelectSQL = "SELECT * FROM Ext_tbMenuRole WITH(NOLOCK) WHERE ";

		#endregion

		#region SearchAll

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, @Search = N'{Utils.valNull(search)}', @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, @Search = N'{Utils.valNull(search)}', @ForceRowFK = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, @Search = N'{Utils.valNull(search)}', @LastRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, @Search = N'{Utils.valNull(search)}', @PreviousRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.GetSessionValue(Sessions.SessionID,"")}, @Search = N'{Utils.valNull(search)}', @NextRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		#endregion
	}
}
