using System.Linq;
using System; using System.Collections.Generic; using System.ComponentModel.DataAnnotations; using System.ComponentModel.DataAnnotations.Schema;using System.Runtime.Serialization;using System.Web.Mvc;using System.Net.Http;using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TodoGroup.Mapped.cs
    [Table("tbTodoGroup", Schema = "dbo")]
    #endif
    public partial class TodoGroup
    {
        private static string _SysDataSP = "[dbo].[spTodoGroup_Search]";

        #if REPEAT // built in TodoGroup.Mapped.cs
        public string _ModelName { get { return "TodoGroup"; } }
        public string _TableName { get { return "tbTodoGroup"; } }
        public string _SelectSQL { get { return Settings.SelectQuery + "tbTodoGroup.*" + Settings.FromQuery + "tbTodoGroup"; } }
        #endif


        #region "relations"

        #region ChatUserChatUserFK - "TodoGroupChatUserFKs"

        private ChatUser _ChatUserFK_ChatUser;
        #if REPEAT // built in TodoGroup.Mapped.cs
        [ForeignKey("ChatUserFK")]
        [InverseProperty("TodoGroupChatUserFKs")]
        public virtual ChatUser ChatUserChatUserFK { get { return ChatUserFK <1?null: _ChatUserFK_ChatUser ?? (_ChatUserFK_ChatUser = ErpWeb.Services.Models.DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE tbChatUser.EntryID=" + ChatUserFK.ToString()).FirstOrDefault()); } }
        #endif
        #endregion ChatUserChatUserFK



        #region TodoGroupMemberTodoGroupFKs - "TodoGroupMemberTodoGroupFKs"

        #if REPEAT // built in TodoGroup.Mapped.cs
        public virtual async Task<System.Collections.Generic.ICollection<TodoGroupMember>> TodoGroupMemberTodoGroupFKs(string sqlFilter="")
        {
            System.Collections.Generic.ICollection<TodoGroupMember> data_ICollection_TodoGroupMember_TodoGroupFKs = await DTO.TodoGroupMember_X("SELECT TodoGroupMember.* from TodoGroupMember WHERE TodoGroupMember.TodoGroupFK=" + EntryID + " " + sqlFilter);
            return data_ICollection_TodoGroupMember_TodoGroupFKs;
        }
        #endif
        #endregion TodoGroupMemberTodoGroupFKs

        #region TodoSharedSharedGroups - "TodoSharedSharedGroups"

        #if REPEAT // built in TodoGroup.Mapped.cs
        public virtual async Task<System.Collections.Generic.ICollection<TodoShared>> TodoSharedSharedGroups(string sqlFilter="")
        {
            System.Collections.Generic.ICollection<TodoShared> data_ICollection_TodoShared_SharedGroups = await DTO.TodoShared_X("SELECT TodoShared.* from TodoShared WHERE TodoShared.SharedGroup=" + EntryID + " " + sqlFilter);
            return data_ICollection_TodoShared_SharedGroups;
        }
        #endif
        #endregion TodoSharedSharedGroups

        #endregion "relations"

        #if REPEAT // built in TodoGroup.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?","").Replace("&","<br />").Replace("&","");
        }
        #endif

        public string ToStringJson(bool withParents=true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", "<br />")
                .Replace("\"", "'")
                .Replace(@"\", @"\\")
                .Replace("	", @"\t");
        }

        #if REPEAT // built in TodoGroup.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?"
                + "EntryID=" + (EntryID < 1? "" : EntryID.ToString() ) + "&"
                + (ChatUserFK <1? "" : (!withParents? "ChatUserFK=" + ChatUserFK.ToString() + "&" : "ChatUserChatUserFK="+ChatUserChatUserFK.ToStringUrlParameters(withParents)+"&" ))
                + "GroupName=" + (string.IsNullOrEmpty(GroupName)
                    ?"" : GroupName ) + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue? "" : CreatedBy.ToString() ) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue? "" : CreatedOn.ToString() ) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue? "" : UpdatedBy.ToString() ) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue? "" : UpdatedOn.ToString() ) + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef)
                    ?"" : SysRef + "&" )
                + "&";
        }
        #endif

		#if REPEAT // built in TodoGroup.Mapped.cs
		public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?","").Replace("CreatedOn=&", "").Replace("&","");
        }
		#endif

        #if REPEAT // built in TodoGroup.Mapped.cs
        public static string ALL(string search = "",int pageNo = 1,int pageSize = 25)
        {
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TodoGroup.Mapped.cs
        public static string RowFirst(int id,string search = "")
        {
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@FirstEntryID="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id,string search = "")
        {
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@LastEntryID="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id,string search = "")
        {
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@PreviousEntryID="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id,string search = "")
        {
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@NextEntryID="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
