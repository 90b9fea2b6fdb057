using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in MenuRole.Mapped.cs
	[Table("tbMenuRole", Schema = "dbo")]
	#endif
	public partial class MenuRole
	{
		#region Main columns

		#if REPEAT // built in MenuRole.Mapped.cs
		public int EntryID { get; set; }
		public string MenuRoleName { get; set; }
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		#endif

		// sys
		#if REPEAT // built in MenuRole.Mapped.cs
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		#endif

		#endregion

		#region Collection Relationships

		// ICollection
		#if REPEAT // built in MenuRole.Mapped.cs
		public virtual async Task<ICollection<MenuAssign>> MenuAssignMenuRoleFKs(string sqlFilter = "")
		{
			return await Models.MenuAssign.FromSqlAsync($@"EXEC {SysDataSP} " +
			$"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}," +
			$"@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, " +
			$"@RelationType = 'MenuAssignMenuRoleFKs' " +
			$", @MenuRoleFK_1 = {EntryID} " +
			(string.IsNullOrEmpty(sqlFilter) ? "" : $", @_sqlFilter_ = '{sqlFilter.Replace("'", "''")}' "));
		}
		#endif

		#endregion

		#region Model properties

		#if REPEAT // built in MenuRole.Mapped.cs
		private static string SysDataSP = "spSysData_MenuRole";
		#endif

		public string _ModelName { get { return "MenuRole"; } }
		public string _TableName { get { return "Base_tbMenuRole"; } }
		public const string _SelectSQL = "SELECT * FROM Ext_tbMenuRole WITH(NOLOCK) WHERE ";

		#endregion

		#region SearchAll

		#if REPEAT // built in MenuRole.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = N{Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = N{Utils.valNull(search)}, @ForceRowFK = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = N{Utils.valNull(search)}, @LastRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = N{Utils.valNull(search)}, @PreviousRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = N{Utils.valNull(search)}, @NextRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif

		#endregion
	}
}
