using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTodoGroup", Schema = "dbo")]
    public partial class TodoGroup
    {

        public string _ModelName { get { return "TodoGroup"; } }
        public string _TableName { get { return "tbTodoGroup"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbTodoGroup ZZZZZ ORDER BY GroupName"; } }

        private static string _sysDataSP = "obj.tbTodoGroup_X";
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        private ChatUser _chatUserChatUserFK;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 )
        {
            return "EXEC " + SysDataSP + "    @Mode='all', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @pageIndex=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "    @Mode='formfirst', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "    @Mode='formlast', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "    @Mode='formprevious', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "    @Mode='formnext', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("model.", "").Replace("DateTime?", "DateTime").Replace("&", "");
        }
        #if REPEAT // built in TodoGroup.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("model.", "").Replace("DateTime?", "DateTime").Replace("=", ":").Replace("&", ",").Replace(",}", "}");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + 
     
                     ( EntryID < 1 ? "" : "model.EntryID=" + EntryID.ToString() + "&" ) +
                     (ChatUserFK < 1 ? "" : (!withParents ? "model.ChatUserFK=" + ChatUserFK.ToString() + "&" : "model.ChatUserChatUserFK=" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "&")) +
                  
                    (string.IsNullOrEmpty(GroupName) ? "" : "model.GroupName=" + GroupName + "&" ) +
                     (!CreatedBy.HasValue ? "" : "model.CreatedBy=" + CreatedBy.ToString() + "&") +
                     (!CreatedOn.HasValue ? "" : "model.CreatedOn=" + CreatedOn.ToString() + "&" ) +
                     (!UpdatedBy.HasValue ? "" : "model.UpdatedBy=" + UpdatedBy.ToString() + "&") +
                     (!UpdatedOn.HasValue ? "" : "model.UpdatedOn=" + UpdatedOn.ToString() + "&" ) +
                     "model.IsDeleted=" + IsDeleted.ToString() + "&" +
                     "model.SysRowVersion=" + SysRowVersion.ToString() + "&" +
                     (string.IsNullOrEmpty(SysRef) ? "" : "model.SysRef=" + SysRef + "&") +
                     "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }


        // Data annotations
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]

        [Display(Name = "Id")]
        public int EntryID { get; set; }


        [ForeignKey("ChatUserChatUserFK")]
        [Required]
        [Display(Name = "Chat User")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ChatUserFK { get; set; }
      
    
        [Required]
        [Display(Name = "Group Name")]
        [MaxLength(150)]
        public string GroupName { get; set; }


        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }



        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }



        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }



        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }



        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }



        [Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }



        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        


        [InverseProperty("TodoGroupChatUserFKs")]
        [ForeignKey("ChatUserFK")]
        public virtual ChatUser ChatUserChatUserFK 
        {
            get
            {
                if (ChatUserFK < 1) return null;
                if (_chatUserChatUserFK == null)
                    _chatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ChatUserFK.ToString()).FirstOrDefault();
                return _chatUserChatUserFK;
            }
        }




        // build children collections based on related foreign keys
        public virtual async System.Threading.Tasks.Task<ICollection<TodoGroupMember>> TodoGroupMemberTodoGroupFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
            List<TodoGroupMember> list = await DTO.TodoGroupMember("SELECT * FROM tbTodoGroupMember WHERE TodoGroupFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
            return (list);
        }

        public virtual async System.Threading.Tasks.Task<ICollection<TodoShared>> TodoSharedSharedGroups(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
            List<TodoShared> list = await DTO.TodoShared("SELECT * FROM tbTodoShared WHERE SharedGroup = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
            return (list);
        }


    }

    /// <summary>
    /// Used for search operation
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TodoGroup_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChatUserFK")]
        public int? ChatUserFK_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "GroupName")]
        public string GroupName_1 { get; set; }

      
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ChatUserFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatUserFK_2 { get; set; }
     
        [Display(Name = "GroupName")]
        [MaxLength(150)]
        public string GroupName_2 { get; set; }


        // search helper
        private string _sysDataSP = "obj.tbTodoGroup_X";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #if REPEAT // built in TodoGroup_Search-TodoGroupMember.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + "    @Mode='all', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull("1=1" +
                   (EntryID_1.HasValue        ?   "      AND EntryID >= "    + Utils.valNull(EntryID_1.ToString(),true) : "")           +
                   (EntryID_2.HasValue        ?   "      AND EntryID <= "    + Utils.valNull(EntryID_2.ToString(),true) : "")           +
                   (ChatUserFK_1.HasValue          ?   "      AND ChatUserFK >= "         + Utils.valNull(ChatUserFK_1.ToString(), true) : "")            +
                   (ChatUserFK_2.HasValue          ?   "      AND ChatUserFK <= "         + Utils.valNull(ChatUserFK_2.ToString(), true) : "")            +
                   (GroupName_1 == null ? "" : "      AND GroupName LIKE '%' + " + Utils.valNull(GroupName_1, false) + " + '%'"));
    }
        #endif
    }
}
