using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<sumary>Model TodoShared class</sumary>
    [Table("tbTodoShared", Schema = "dbo")]
    public partial class TodoShared
    {
/// <summary>primary key</summary>
public int EntryID { get; set; }
/// <summary>Relation to Todo</summary>
public int TodoFK { get; set; }
/// <summary>Relation to ChatUser</summary>
public int? SharedPerson { get; set; }
/// <summary>Relation to TodoGroup</summary>
public int? SharedGroup { get; set; }
public int? CreatedBy { get; set; }
/// <summary>Date created</summary>
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
/// <summary>Date Updated by user</summary>
public DateTime? UpdatedOn { get; set; }
/// <summary>If row is deleted, you can undo it</summary>
public bool IsDeleted { get; set; }
/// <summary>If table has history, current timestamp is entered for every change. null for new row</summary>
public long SysRowVersion { get; set; }
/// <summary>CAN BE NULL!</summary>
public string SysRef { get; set; }
/// <summary>Lazy loading. Model object. if not loaded has null value</summary>
private Todo _TodoTodoFK;
/// <summary>Lazy loading. Model object. if not loaded has null value</summary>
private ChatUser _ChatUserSharedPerson;
/// <summary>Lazy loading. Model object. if not loaded has null value</summary>
private TodoGroup _TodoGroupSharedGroup;
        private static string _SysDataSP = "Todo_Data";
        public string _ModelName => "TodoShared";
        public string _TableName => "tbTodoShared";
        public string _SelectSQL => "SELECT * FROM tbTodoShared";

        public override string ToString()
        {
return ToStringUrlParameters(false).Replace("api.json", "").Replace(".api", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("api.json", "").Replace(".api", "").Replace("ID=", "\"ID\":").Replace("&", ",").Replace("partial,", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +"&ID="+(EntryID>=1?EntryID+"" : "")+(TodoFK >= 1?( withParents? "&TodoTodoFK=" + TodoTodoFK.ToStringUrlParameters(withParents)+",": "&TodoFK="+TodoFK+""):"")+(SharedPerson.HasValue?( withParents? "&ChatUserSharedPerson=" + ChatUserSharedPerson.ToStringUrlParameters(withParents)+",": "&SharedPerson="+SharedPerson+""):"")+(SharedGroup.HasValue?( withParents? "&TodoGroupSharedGroup=" + TodoGroupSharedGroup.ToStringUrlParameters(withParents)+",": "&SharedGroup="+SharedGroup+""):"")+(!CreatedBy.HasValue? "&CreatedBy=": "&CreatedBy="+CreatedBy+"")+(!CreatedOn.HasValue? "&CreatedOn=": "&CreatedOn="+CreatedOn+"")+(!UpdatedBy.HasValue? "&UpdatedBy=": "&UpdatedBy="+UpdatedBy+"")+(!UpdatedOn.HasValue? "&UpdatedOn=": "&UpdatedOn="+UpdatedOn+"")+"&IsDeleted="+IsDeleted+"&SysRowVersion="+SysRowVersion+"&"+(string.IsNullOrEmpty(SysRef)? "SysRef=": "SysRef="+SysRef+"")+"api.json&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("api.json", "").Replace(".api", "");
        }
        /// <summary> Gets relation to Todo class model. Lazy loading. Relation to Todo</summary>
        [ForeignKey("TodoFK")]
        [InverseProperty("TodoSharedTodoFKs")]
        public virtual Todo TodoTodoFK
        {
            get
            {
                if (TodoFK >= 1)
                {
                    _TodoTodoFK = _TodoTodoFK ?? DTO.Todo_X("SELECT * FROM tbTodo WHERE EntryID = " + TodoFK).FirstOrDefault();
                    return _TodoTodoFK;
                }
                else
                    return null;

            }
        }
        /// <summary> Gets relation to ChatUser class model. Lazy loading. Relation to ChatUser</summary>
        [ForeignKey("SharedPerson")]
        [InverseProperty("TodoSharedSharedPersons")]
        public virtual ChatUser ChatUserSharedPerson
        {
            get
            {
                if (SharedPerson.HasValue)
                {
                    _ChatUserSharedPerson = _ChatUserSharedPerson ?? DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + SharedPerson).FirstOrDefault();
                    return _ChatUserSharedPerson;
                }
                else
                    return null;

            }
        }
        /// <summary> Gets relation to TodoGroup class model. Lazy loading. Relation to TodoGroup</summary>
        [ForeignKey("SharedGroup")]
        [InverseProperty("TodoSharedSharedGroups")]
        public virtual TodoGroup TodoGroupSharedGroup
        {
            get
            {
                if (SharedGroup.HasValue)
                {
                    _TodoGroupSharedGroup = _TodoGroupSharedGroup ?? DTO.TodoGroup_X("SELECT * FROM tbTodoGroup WHERE EntryID = " + SharedGroup).FirstOrDefault();
                    return _TodoGroupSharedGroup;
                }
                else
                    return null;

            }
        }
        /// <summary>Search all items, insert 0 to pageSize for all items</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search) + ",@pageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+",@pageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Gets first record from tbTodoShared </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Gets last record from tbTodoShared </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row=-"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Gets previous record from tbTodoShared </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		/// <summary>Gets next record from tbTodoShared </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
    /// <summary>Model TodoShared_Search class</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TodoShared_Search
    {
        /// <summary>Primary key on tbTodoShared table</summary>
public int? EntryID_1 { get; set; }
        /// <summary>Primary key on tbTodoShared table</summary>
public int? EntryID_2 { get; set; }
        /// <summary>Relation to Todo</summary>
public int? TodoFK_1 { get; set; }
        /// <summary>Relation to Todo</summary>
public int? TodoFK_2 { get; set; }
        /// <summary>Relation to ChatUser</summary>
public int? SharedPerson_1 { get; set; }
        /// <summary>Relation to ChatUser</summary>
public int? SharedPerson_2 { get; set; }
        /// <summary>Relation to TodoGroup</summary>
public int? SharedGroup_1 { get; set; }
        /// <summary>Relation to TodoGroup</summary>
public int? SharedGroup_2 { get; set; }
        
        private string _SysDataSP = "Todo_Data";
        public TodoShared_Search()
        {
        }

 public string SysDataSP
        {
            private get=> _SysDataSP;
            set => _SysDataSP = value;
        }
        public string Search()
        {
return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+(EntryID_1.HasValue ? ",@ID_1=" + Utils.valNull(EntryID_1+"",true) :"")+
(!EntryID_2.HasValue ?  "":",@ID_2="+ Utils.valNull(EntryID_2+"",true)+"")+
(!TodoFK_1.HasValue ?  "":",@TodoFK_1="+ Utils.valNull(TodoFK_1+"",true)+"")+
(!TodoFK_2.HasValue ?  "":",@TodoFK_2="+ Utils.valNull(TodoFK_2+"",true)+"")+
(!SharedPerson_1.HasValue ?  "":",@SharedPerson_1="+ Utils.valNull(SharedPerson_1+"",true)+"")+
(!SharedPerson_2.HasValue ?  "":",@SharedPerson_2="+ Utils.valNull(SharedPerson_2+"",true)+"")+
(!SharedGroup_1.HasValue ?  "":",@SharedGroup_1="+ Utils.valNull(SharedGroup_1+"",true)+"")+
(!SharedGroup_2.HasValue ?  "":",@SharedGroup_2="+ Utils.valNull(SharedGroup_2+"",true));
        }
      
    }
}
