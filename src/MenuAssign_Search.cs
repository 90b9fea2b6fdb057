/*
 * Gathers optional paired bounds for MenuAssign fields and turns them into one EXEC call on
 * spSysData_MenuAssign, with the session's user and session IDs always first.
 */
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{	
	/// <summary>
	/// Data helper: Search conditions encapsulation for 'MenuAssign' model.
	/// </summary>
	public class MenuAssign_Search
	{	
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }

		public int? ACLRoleFK_1 { get; set; }
		public int? ACLRoleFK_2 { get; set; }

		public int? ObjectMenuFK_1 { get; set; }
		public int? ObjectMenuFK_2 { get; set; }

		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }

		private string SysDataSP = "spSysData_MenuAssign";

		public string Search() 
		{
			// A null property leaves its parameter out of the call entirely instead of sending it.
			// If only ACLRoleFK_1 = 3 is set, the text after @SessionID holds just ', @ACLRoleFK_1
			// = ' plus valNull's rendering of '3'. Number fields call valNull with true, and
			// Notes_1 calls it with false.
			return $@"EXEC {SysDataSP} " +
			$"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}," +
			$"@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}" +

			(EntryID_1 == null ? "" : $", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(),true)}") +
			(EntryID_2 == null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(),true)}") +

			(ACLRoleFK_1 == null ? "" : $", @ACLRoleFK_1 = {Utils.valNull(ACLRoleFK_1.ToString(),true)}") +
			(ACLRoleFK_2 == null ? "" : $", @ACLRoleFK_2 = {Utils.valNull(ACLRoleFK_2.ToString(),true)}") +

			(ObjectMenuFK_1 == null ? "" : $", @ObjectMenuFK_1 = {Utils.valNull(ObjectMenuFK_1.ToString(),true)}") +
			(ObjectMenuFK_2 == null ? "" : $", @ObjectMenuFK_2 = {Utils.valNull(ObjectMenuFK_2.ToString(),true)}") +

			(Notes_1 == null ? "" : $", @Notes_1 = {Utils.valNull(Notes_1,false)}");
		}
	}
}
