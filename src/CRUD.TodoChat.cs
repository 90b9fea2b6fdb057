using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using System.Diagnostics.Contracts;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //TodoChat CRUD
        public async Task<List<TodoChat>> GetTodoChats()
        {
            // Reads using an empty search and the default page number and size from Utils.
            SqlDataReader r = await Utils.V(Models.TodoChat.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TodoChat(r);
        }

        public async Task<List<TodoChat>> GetTodoChat(int TodoChatFK)
        {
            // The key is formatted with the invariant culture, so for example 1500 becomes "1500"
            // with no group separator.
            SqlDataReader r = await Utils.V("Select * From [TodoChat] Where TodoChatFK=" + TodoChatFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TodoChat(r);
        }

        /// <summary>
        /// Each argument must be the text "null" in any letter case, or parse as its type.
        /// Otherwise a named exception is thrown. The original strings, including a literal null,
        /// go into the query. A null argument throws NullReferenceException at ToLower.
        /// </summary>
        public async Task<List<TodoChat>> GetTodoChat(string EntryID, string TodoChatFK, string CreatedOn)
        {
            if (EntryID.ToLower() != "null")
            {
                if (!(int.TryParse(EntryID, out int i)))
                {
                    throw new Exception("Invalid parameter(int): EntryID.");
                }
            }

            if (TodoChatFK.ToLower() != "null")
            {
                if (!(int.TryParse(TodoChatFK, out int i)))
                {
                    throw new Exception("Invalid parameter(int): TodoChatFK.");
                }
            }

            if (CreatedOn.ToLower() != "null")
            {
                if (!(DateTime.TryParse(CreatedOn, out DateTime i)))
                {
                    throw new Exception("Invalid parameter(DateTime): CreatedOn.");
                }
            }

            // Only CreatedOn passes through Utils.SingleQuotesExceptNull. The two id strings are
            // inserted exactly as validated.
            SqlDataReader r = await Utils.V("Select * From [TodoChat] Where EntryID=" + EntryID + " and TodoChatFK=" + TodoChatFK + " and CreatedOn=" + Utils.SingleQuotesExceptNull(CreatedOn));
            return DTO.TodoChat(r);
        }

        public async Task<List<TodoChat>> GetTodoChat(string p, int pt, int ps)
        {
            // Search text and paging go straight to ALL without checks.
            SqlDataReader r = await Utils.V(Models.TodoChat.ALL(p, pt, ps));
            return DTO.TodoChat(r);
        }

        public async Task<List<TodoChat>> GetTodoChat(string p, string field, int value, int pageIndex, int pageSize)
        {
            // field must pass IsColumnName, otherwise an ArgumentException naming the parameter is
            // thrown. The query then appends " Where " plus field, " = ", and the value in
            // invariant form.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader r = await Utils.V(Models.TodoChat.ALL(p, pageIndex, pageSize) + " Where " + field + " = " + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TodoChat(r);
        }

        public async Task<List<TodoChat>> GetTodoChat(string p, int pt, int ps, string orderBy)
        {
            // orderBy is appended directly after ALL, so it is only accepted once
            // IsFilterCondition approves it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(Models.TodoChat.ALL(p, pt, ps) + orderBy);
            return DTO.TodoChat(r);
        }
        //End(TodoChat CRUD)


        //TodoChatAttachment CRUD
        public async Task<List<TodoChatAttachment>> AddTodoChatAttachment(TodoChatAttachment o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            //Get Insert DML string
            string dml = "", cs = "", vs = "", ts="";
            string tf = "";

            tf = Utils.valNull(o.TodoChatFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cs = cs + " and TodoChatFK = " + tf;
            ts = ts + ", " + tf;
            dml += ", [" + "TodoChatFK" + "]";
            vs = vs + ", [" + "TodoChatFK" + "]  = " + tf;
            tf = Utils.valNull(o.Filename);
            cs = cs + " and Filename = " + tf;
            ts = ts + ", " + tf;
            dml += ", [" + "Filename" + "]";
            vs = vs + ", [" + "Filename" + "]  = " + tf;
            tf = Utils.valNull(o.FileSize.ToString(), true);
            ts = ts + ", " + tf;
            dml += ", [" + "FileSize" + "]";
            vs = vs + ", [" + "FileSize" + "]  = " + tf;
            tf = Utils.valNull(o.MimeType);
            ts = ts + ", " + tf;
            dml += ", [" + "MimeType" + "]";
            vs = vs + ", [" + "MimeType" + "]  = " + tf;
            tf = Utils.valNull(o.Notes);
            ts = ts + ", " + tf;
            dml += ", [" + "Notes" + "]";
            vs = vs + ", [" + "Notes" + "]  = " + tf;
            tf = Utils.valNull(o.AttachmentType.ToString(), true);
            ts = ts + ", " + tf;
            dml += ", [" + "AttachmentType" + "]";
            vs = vs + ", [" + "AttachmentType" + "]  = " + tf;
            tf = Utils.valNull(o.CreatedBy.ToString(), true);
            ts = ts + ", " + tf;
            dml += ", [" + "CreatedBy" + "]";
            vs = vs + ", [" + "CreatedBy" + "]  = " + tf;
            tf = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            ts = ts + ", " + tf;
            dml += ", [" + "CreatedOn" + "]";
            vs = vs + ", [" + "CreatedOn" + "]  = " + tf;
            // These three columns always get fixed values on insert: null, null and 0. The
            // object's UpdatedBy, UpdatedOn and IsDeleted are ignored.
            tf = "null";
            ts = ts + ", " + tf;
            dml += ", [" + "UpdatedBy" + "]";
            vs = vs + ", [" + "UpdatedBy" + "]  = " + tf;
            tf = "null";
            ts = ts + ", " + tf;
            dml += ", [" + "UpdatedOn" + "]";
            vs = vs + ", [" + "UpdatedOn" + "]  = " + tf;
            tf = "0";
            ts = ts + ", " + tf;
            dml += ", [" + "IsDeleted" + "]";
            vs = vs + ", [" + "IsDeleted" + "]  = " + tf;
            // Substring(2) and Substring(5) remove the leading ", " and " and " from each list.
            // The condition additionally has "',@'" replaced by "',@" before the call.
            return DTO.TodoChatAttachment(await Utils.I("[TodoChatAttachment]", dml.Substring(2), ts.Substring(2), vs.Substring(2), cs.Substring(5).Replace("',@'", "',@")));
        }
        public async Task<List<TodoChatAttachment>> EditTodoChatAttachment(TodoChatAttachment o)
        {
            // Adds a "[col]  = value" entry only for columns whose valNull-formatted value differs
            // from the row returned by ValidateUpdate. Returns null without calling Utils.K when
            // none differ. CreatedBy and CreatedOn are never compared.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            //Get Update DML string
            string dml = "", cs = "";
            string tf = "", tt = "";

            // The stored row returned here is the baseline for every comparison below, so this
            // call must run first.
            TodoChatAttachment toChange = await CRUD.ValidateUpdate(o);

            // The condition is built from EntryID alone, so the update targets exactly that key.
            tf = Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cs = cs + " and EntryID = " + tf;
            tf = Utils.valNull(o.TodoChatFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tt = Utils.valNull(toChange.TodoChatFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tf != tt) dml = dml + ", [" + "TodoChatFK" + "]  = " + tf;
            tf = Utils.valNull(o.Filename);
            tt = Utils.valNull(toChange.Filename);
            if (tf != tt) dml = dml + ", [" + "Filename" + "]  = " + tf;
            tf = Utils.valNull(o.FileSize.ToString(), true);
            tt = Utils.valNull(toChange.FileSize.ToString(), true);
            if (tf != tt) dml = dml + ", [" + "FileSize" + "]  = " + tf;
            tf = Utils.valNull(o.MimeType);
            tt = Utils.valNull(toChange.MimeType);
            if (tf != tt) dml = dml + ", [" + "MimeType" + "]  = " + tf;
            tf = Utils.valNull(o.Notes);
            tt = Utils.valNull(toChange.Notes);
            if (tf != tt) dml = dml + ", [" + "Notes" + "]  = " + tf;
            tf = Utils.valNull(o.AttachmentType.ToString(), true);
            tt = Utils.valNull(toChange.AttachmentType.ToString(), true);
            if (tf != tt) dml = dml + ", [" + "AttachmentType" + "]  = " + tf;
            tf = Utils.valNull(o.UpdatedBy.ToString(), true);
            tt = Utils.valNull(toChange.UpdatedBy.ToString(), true);
            if (tf != tt) dml = dml + ", [" + "UpdatedBy" + "]  = " + tf;
            tf = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            tt = Utils.valNull(Utils.ToDateString(toChange.UpdatedOn));
            if (tf != tt) dml = dml + ", [" + "UpdatedOn" + "]  = " + tf;
            tf = Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tt = Utils.valNull(toChange.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tf != tt) dml = dml + ", [" + "IsDeleted" + "]  = " + tf;
            if (dml == "") return null;

            return DTO.TodoChatAttachment(await Utils.K("[TodoChatAttachment]", dml.Substring(2), cs.Substring(5).Replace("',@'", "',@")));
        }
        public async Task<int> DeleteTodoChatAttachment(TodoChatAttachment o)
        {
            // Runs the same validation and ValidateUpdate call as the edit path before deleting.
            // Returns the integer from Utils.GetExecAsync.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            //Get Delete DML string
            string dml = "";
            string ec = "";
            // The returned row is not used afterwards. The call is kept so that ValidateUpdate
            // runs before the delete.
            TodoChatAttachment Current = await CRUD.ValidateUpdate(o);

            ec = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Fallback that writes the literal text null when the formatted id is empty.
            if (string.IsNullOrEmpty(ec)) ec = "null";
            dml += " and EntryID = " + ec;
            // For example, id 9 gives " and EntryID = 9", which Substring(5) reduces to "EntryID =
            // 9" before the call.
            string FinalDml = dml.Substring(5).Replace("',@'", "',@");
            return await Utils.GetExecAsync("[TodoChatAttachment]", FinalDml);
        }
        //End(TodoChatAttachment CRUD)
    }

}
