using System; using System.Collections.Generic; using System.ComponentModel.DataAnnotations; using System.ComponentModel.DataAnnotations.Schema;using System.Runtime.Serialization;using System.Web.Mvc;using System.Net.Http;using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbTodoChatAttachmentType", Schema = "dbo")]
    public partial class TodoChatAttachmentType
    {
        /// <summary>
        /// Static, so the value is shared by every instance and by all the static command builders
        /// below; setting SysDataSP redirects all of them at once.
        /// </summary>
        private static string _SysDataSP = "[dbo].[spTodoChatAttachmentType_Search]";

        public string _ModelName { get { return "TodoChatAttachmentType"; } }
        public string _TableName { get { return "tbTodoChatAttachmentType"; } }
        public string _SelectSQL { get { return Settings.SelectQuery + "tbTodoChatAttachmentType.*" + Settings.FromQuery + "tbTodoChatAttachmentType"; } }

        public override string ToString()
        {
            // Drops the leading "?" and turns each "&" separator into an HTML line break, so each
            // field shows on its own line.
            return this.ToStringUrlParameters(false).Replace("?","").Replace("&","<br />").Replace("&","");
        }

        public string ToStringJson(bool withParents=true)
        {
            // The quote swap runs before backslashes are doubled and tab characters become the
            // two-character \t escape. For example, the name a"b comes out as a'b.
            return this.ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", "<br />")
                .Replace("\"", "'")
                .Replace(@"\", @"\\")
                .Replace("	", @"\t");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?"
                + "EntryID=" + (EntryID < 1? "" : EntryID.ToString() ) + "&"
                + "TodoChatAttachmentTypeName=" + (string.IsNullOrEmpty(TodoChatAttachmentTypeName)
                    ?"" : TodoChatAttachmentTypeName ) + "&"
                + "IsRequired=" + IsRequired + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue? "" : CreatedBy.ToString() ) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue? "" : CreatedOn.ToString() ) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue? "" : UpdatedBy.ToString() ) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue? "" : UpdatedOn.ToString() ) + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion
                + "&";
        }

		public string ToStringUrl()
        {
            // "CreatedOn=&" is removed only when CreatedOn is empty. After that every "&" is
            // stripped, so the pairs run together, as in
            // "EntryID=5TodoChatAttachmentTypeName=Photo...".
            return this.ToStringUrlParameters(false).Replace("?","").Replace("CreatedOn=&", "").Replace("&","");
        }
        
        #region "relational original methods"

        public virtual async Task<System.Collections.Generic.ICollection<TodoChatAttachment>> TodoChatAttachmentAttachmentTypes(string sqlFilter="")
        {
            // sqlFilter is appended after the WHERE condition and one space, so it must continue
            // that clause (for example "AND ..."). The default empty string leaves only the
            // AttachmentType match on this EntryID.
            System.Collections.Generic.ICollection<TodoChatAttachment> data_ICollection_TodoChatAttachment_AttachmentTypes = DTO.TodoChatAttachment_X("SELECT TodoChatAttachment.* from TodoChatAttachment WHERE TodoChatAttachment.AttachmentType=" + EntryID + " " + sqlFilter);
            return data_ICollection_TodoChatAttachment_AttachmentTypes;
        }
        #endregion relational original methods

        public static string ALL(string search = "",int pageNo = 1,int pageSize = 25)
        {
            // pageNo and pageSize are formatted with the invariant culture so the digits do not
            // depend on the server locale; the defaults request page 1 of 25 rows.
            return "SQL:EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id,string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext differ only in the named parameter that
            // carries id, which leaves the choice of row to the procedure.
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
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public string TodoChatAttachmentTypeName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
