using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<sumary>Model TodoTag class</sumary>
    [Table("tbTodoTag", Schema = "dbo")]
    public partial class TodoTag
    {
/// <summary>primary key</summary>
public int EntryID { get; set; }
/// <summary>Relation to Todo</summary>
public int TodoFK { get; set; }
/// <summary>Relation to Tag</summary>
public int TagFK { get; set; }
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
private Tag _TagTagFK;
        private static string _SysDataSP = "Todo_Data";
        public string _ModelName => "TodoTag";
        public string _TableName => "tbTodoTag";
        public string _SelectSQL => "SELECT * FROM tbTodoTag";

        /// <summary> TodoTag rows of one Tag, one page of them</summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<TodoTag>> TagTagFKsAsync(int tagFK, string sqlFilter, int pageNo, int pageSize)
        {
            return DTO.TodoTag(await Utils.V(new TodoTag()._SelectSQL + " WHERE TagFK = @TagFK" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")") + " ORDER BY EntryID OFFSET @Skip ROWS FETCH NEXT @PageSize ROWS ONLY",
                new System.Data.SqlClient.SqlParameter("@TagFK", tagFK), new System.Data.SqlClient.SqlParameter("@Skip", (pageNo - 1) * pageSize), new System.Data.SqlClient.SqlParameter("@PageSize", pageSize)));
        }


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
            return "" +"&ID="+(EntryID>=1?EntryID+"" : "")+(TodoFK >= 1?( withParents? "&TodoTodoFK=" + TodoTodoFK.ToStringUrlParameters(withParents)+",": "&TodoFK="+TodoFK+""):"")+(TagFK >= 1?( withParents? "&TagTagFK=" + TagTagFK.ToStringUrlParameters(withParents)+",": "&TagFK="+TagFK+""):"")+(!CreatedBy.HasValue? "&CreatedBy=": "&CreatedBy="+CreatedBy+"")+(!CreatedOn.HasValue? "&CreatedOn=": "&CreatedOn="+CreatedOn+"")+(!UpdatedBy.HasValue? "&UpdatedBy=": "&UpdatedBy="+UpdatedBy+"")+(!UpdatedOn.HasValue? "&UpdatedOn=": "&UpdatedOn="+UpdatedOn+"")+"&IsDeleted="+IsDeleted+"&SysRowVersion="+SysRowVersion+"&"+(string.IsNullOrEmpty(SysRef)? "SysRef=": "SysRef="+SysRef+"")+"api.json&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("api.json", "").Replace(".api", "");
        }
        /// <summary> Gets relation to Todo class model. Lazy loading. Relation to Todo</summary>
        [ForeignKey("TodoFK")]
        [InverseProperty("TodoTagTodoFKs")]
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
        /// <summary> Gets relation to Tag class model. Lazy loading. Relation to Tag</summary>
        [ForeignKey("TagFK")]
        [InverseProperty("TodoTagTagFKs")]
        public virtual Tag TagTagFK
        {
            get
            {
                if (TagFK >= 1)
                {
                    _TagTagFK = _TagTagFK ?? DTO.Tag_X("SELECT * FROM tbTag WHERE EntryID = " + TagFK).FirstOrDefault();
                    return _TagTagFK;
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
        /// <summary>Gets first record from tbTodoTag </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Gets last record from tbTodoTag </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row=-"+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Gets previous record from tbTodoTag </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		/// <summary>Gets next record from tbTodoTag </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +",@search="+ Utils.valNull(search)+",@row="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
    /// <summary>Model TodoTag_Search class</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TodoTag_Search
    {
        /// <summary>Primary key on tbTodoTag table</summary>
public int? EntryID_1 { get; set; }
        /// <summary>Primary key on tbTodoTag table</summary>
public int? EntryID_2 { get; set; }
        /// <summary>Relation to Todo</summary>
public int? TodoFK_1 { get; set; }
        /// <summary>Relation to Todo</summary>
public int? TodoFK_2 { get; set; }
        /// <summary>Relation to Tag</summary>
public int? TagFK_1 { get; set; }
        /// <summary>Relation to Tag</summary>
public int? TagFK_2 { get; set; }
        
        private string _SysDataSP = "Todo_Data";
        public TodoTag_Search()
        {
        }

 public string SysDataSP
        {
            private get=> _SysDataSP;
            set => _SysDataSP = value;
        }
        public string Search()
        {
return "exec "+SysDataSP + ".API @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+
(!EntryID_1.HasValue ?  "":",@ID_1="+ Utils.valNull(EntryID_1+"",true)+"")+
(!EntryID_2.HasValue ?  "":",@ID_2="+ Utils.valNull(EntryID_2+"",true)+"")+
(!TodoFK_1.HasValue ?  "":",@TodoFK_1="+ Utils.valNull(TodoFK_1+"",true)+"")+
(!TodoFK_2.HasValue ?  "":",@TodoFK_2="+ Utils.valNull(TodoFK_2+"",true)+"")+
(!TagFK_1.HasValue ?  "":",@TagFK_1="+ Utils.valNull(TagFK_1+"",true)+"")+
(!TagFK_2.HasValue ?  "":",@TagFK_2="+ Utils.valNull(TagFK_2+"",true));
        }
      
    }
}
