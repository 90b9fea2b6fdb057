using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TodoGroup_Search
    {
        #if REPEAT // built in TodoGroup.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif
        public string SearchPhrase { get; set; }
        #if REPEAT // built in TodoGroup.Mapped.cs
        public int? ChatUserFK_1 { get; set; }
        public int? ChatUserFK_2 { get; set; }
        public string GroupName_1 { get; set; }
        #endif
        string _SysDataSP = "Services.PZ_TodoGroup_List";
        #if REPEAT // built in TodoGroup.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public TodoGroup_Search() { }
        public string Search()
        {
            return "EXEC " + this.SysDataSP
                + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
                + "'" + "," + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(ChatUserFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(ChatUserFK_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(GroupName_1, false)
            ;
            }
    }

    [Table("tbTodoGroupMember", Schema = "dbo")]
    public partial class TodoGroupMember
    {
        public int EntryID { get; set; }
        public int TodoGroupFK { get; set; }
        public int Member { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        static string _SysDataSP = "Services.PZ_TodoGroupMember_List";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return "TodoGroupMember"; } }
        public string _TableName    { get { return "tbTodoGroupMember"; } }
        public string _SelectSQL { get { return "SELECT * FROM TodoGroupMember"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("new TodoGroupMember {", "{").Replace("{ ", "{ ").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("new TodoGroupMember {", "{").Replace("{ ", "{ ")
                .Replace("=", ":")
                .Replace("null", "\"\"")
                .Replace("true", "-1")
            ;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{ "
                + (EntryID >= 1 ? "EntryID =" + EntryID.ToString() + "," : "EntryID = 0,")
                + (TodoGroupFK < 1 ? "" : (withParents ? "TodoGroupTodoGroupFK = " + TodoGroupTodoGroupFK.ToStringUrlParameters(withParents) + "," : "TodoGroupFK = " + TodoGroupFK.ToString() + ","))
                + (Member < 1 ? "" : (withParents ? "ChatUserMember = " + ChatUserMember.ToStringUrlParameters(withParents) + "," : "Member = " + Member.ToString() + ","))
                + (!CreatedBy.HasValue ? "CreatedBY = null," : "CreatedBY = " + CreatedBy.ToString() + ",")
                + (!CreatedOn.HasValue ? "CreatedON = null," : "CreatedON = " + CreatedOn.ToString() + ",")
                + (!UpdatedBy.HasValue ? "UpdatedBY = null," : "UpdatedBY = " + UpdatedBy.ToString() + ",")
                + (!UpdatedOn.HasValue ? "UpdatedON = null," : "UpdatedON = " + UpdatedOn.ToString() + ",")
                + "IsDeleted = " + IsDeleted.ToString() + ","
                + "SysRowVersion = " + SysRowVersion.ToString() + ","
                + (String.IsNullOrEmpty(SysRef) ? "SysRef = null" : "SysRef = " + SysRef + ",")
            + " }";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{ ", "").Replace(" }", "").Replace(",", "");
        }
          
         [InverseProperty("TodoGroupMemberTodoGroupFKs")]
         [ForeignKey("TodoGroupFK")]
         public virtual TodoGroup TodoGroupTodoGroupFK
         {
         get
         {
         return TodoGroupFK >= 1 ? _TodoGroupTodoGroupFK_X ?? 
                        (_TodoGroupTodoGroupFK_X = DTO.TodoGroup_X($"SELECT * FROM tbTodoGroup WHERE EntryID = {TodoGroupFK.ToString()}").FirstOrDefault()) 
                            : null;
         }
         }
         TodoGroup _TodoGroupTodoGroupFK_X;
         [InverseProperty("TodoGroupMemberMembers")]
         [ForeignKey("Member")]
         public virtual ChatUser ChatUserMember
         {
         get
         {
         return Member >= 1 ? _ChatUserMember_X ?? 
                        (_ChatUserMember_X = DTO.ChatUser_X($"SELECT * FROM tbChatUser WHERE EntryID = {Member.ToString()}").FirstOrDefault()) 
                            : null;
         }
         }
         ChatUser _ChatUserMember_X;
 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
      
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'First','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
      
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Last','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
      
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Prev','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
      
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Next','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TodoGroupMember_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TodoGroupFK_1 { get; set; }
        public int? TodoGroupFK_2 { get; set; }
        public int? Member_1 { get; set; }
        public int? Member_2 { get; set; }
        string _SysDataSP = "Services.PZ_TodoGroupMember_List";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public TodoGroupMember_Search() { }
        public string Search()
        {
            return "EXEC " + this.SysDataSP
                + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
                + "'" + "," + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(TodoGroupFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(TodoGroupFK_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(Member_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(Member_2?.ToString(), true)
            ;
            }
    }
}
