using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{	
	/// <summary>
	/// Data helper: Search conditions encapsulation for 'MenuRole' model.
	/// </summary>
	public partial class MenuRole_Search
	{	
		#if REPEAT // built in MenuRole.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		public string MenuRoleName_1 { get; set; }
		public string MenuRoleName_2 { get; set; }
		#endif

		#if REPEAT // built in MenuRole.Mapped.cs
		private string SysDataSP = "spSysData_MenuRole";
		#endif

		public string Search() 
		{
			return $@"EXEC {SysDataSP} " +
			$"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}," +
			$"@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}" +

			$", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(),true)}" +
			$", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(),true)}" +

			$", @MenuRoleName_1 = {Utils.valNull(MenuRoleName_1,false)}";
		}
	}
}
