/*
 * Builds a text command that runs a stored procedure, with one argument added for each filter
 * property that holds a value. Model binding fills the filters, and Search returns the assembled
 * string.
 */
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so the procedure name is not taken from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ChatGroup_Search
    {
        /// <summary>
        /// Only this class can read it, and Search places it right after "exec".
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_ChatGroup";
         
        /// <summary>
        /// A filter left null adds nothing to the command, and each _1 and _2 property is written
        /// as its own argument.
        /// </summary>
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public string ChatGroupName_1 { get; set; } = null;
        public int? DepartmentFK_1 { get; set; } = null;
        public int? DepartmentFK_2 { get; set; } = null;
        public int? BelongsTo_1 { get; set; } = null;
        public int? BelongsTo_2 { get; set; } = null;
        public int? ParentFK_1 { get; set; } = null;
        public int? ParentFK_2 { get; set; } = null;
        public bool? IsEmployeeOnly_1 { get; set; } = null;
        
        public string Search()
        {
			// The leading arguments and both session values always appear. Each set filter then
			// adds its text: numbers and the bool go through valNull with true, and the name with
			// false. For example, with only EntryID_1 = 7, the string ends with "
			// nullable(EntryID_1) " followed by valNull's result for "7".
			return "exec " + SysDataSP + " @db , @web , @flag, " +
				"'" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' @user, " +
				"'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' @session" +
				(EntryID_1.HasValue ? " nullable(EntryID_1) " + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? " nullable(EntryID_2) " + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(ChatGroupName_1 != null ? " nullable(ChatGroupName_1) " + Utils.valNull(ChatGroupName_1, false) : "") +
				(DepartmentFK_1.HasValue ? " nullable(DepartmentFK_1) " + Utils.valNull(DepartmentFK_1.ToString(), true) : "") +
				(DepartmentFK_2.HasValue ? " nullable(DepartmentFK_2) " + Utils.valNull(DepartmentFK_2.ToString(), true) : "") +
				(BelongsTo_1.HasValue ? " nullable(BelongsTo_1) " + Utils.valNull(BelongsTo_1.ToString(), true) : "") +
				(BelongsTo_2.HasValue ? " nullable(BelongsTo_2) " + Utils.valNull(BelongsTo_2.ToString(), true) : "") +
				(ParentFK_1.HasValue ? " nullable(ParentFK_1) " + Utils.valNull(ParentFK_1.ToString(), true) : "") +
				(ParentFK_2.HasValue ? " nullable(ParentFK_2) " + Utils.valNull(ParentFK_2.ToString(), true) : "") +
				(IsEmployeeOnly_1.HasValue ? " nullable(IsEmployeeOnly_1) " + Utils.valNull(IsEmployeeOnly_1.ToString(), true) : "");
        }
         
    }
}
