namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using MyCode = ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        #region 1/2 lines
        #region Todo
        public static async System.Threading.Tasks.Task<List<Todo>> Todo()
        {
            // Uses an empty search with the Utils default page number and page size.
            return DTO.Todo(await MyCode.Utils.V(ErpWeb.Services.Models.Todo.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        #endregion Todo

        #region Todo1
        public static async System.Threading.Tasks.Task<List<Todo>> Todo(
            int TodoEntryID
        )
        {
            return DTO.Todo(await MyCode.Utils.V(
                "exec Sys_Web_Chat_Todo 2," +
                TodoEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        #endregion Todo1

        #region Todo2
        public static async System.Threading.Tasks.Task<List<Todo>> Todo(
            string ChatUserFK,
            string TodoTask
        )
        {
            if (ChatUserFK.ToLower() != "null" && !int.TryParse(ChatUserFK, out _))
            {
                throw new Exception("invalid.ChatUserFK");
            }

            if (TodoTask.ToLower() != "null" &&
                TodoTask.Length > 500)
            {
                throw new Exception("TodoTask.too.long");
            }

            return DTO.Todo(await MyCode.Utils.V(
                "exec Sys_Web_Chat_Todo 1," +
                ChatUserFK + ", " + MyCode.Utils.SingleQuotesExceptNull(TodoTask)));
        }
        #endregion To2

        #region Insert
        public static async System.Threading.Tasks.Task<List<Todo>> Insert(Todo o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string c = "";
            string p = "";
            string v = "";
            string u = "";

            p = MyCode.Utils.valNull(o.ChatUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c += " and ChatUserFK=" + p;
            v += ", " + p;
            columns += ", ChatUserFK";
            u += ", ChatUserFK=" + p;

            p = MyCode.Utils.valNull(o.TodoTask);
            c += " and TodoTask=" + p;
            v += ", " + p;
            columns += ", TodoTask";
            u += ", TodoTask=" + p;

            p = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.DueDate));
            v += ", " + p;
            columns += ", DueDate";
            u += ", DueDate=" + p;

            p = MyCode.Utils.valNull(o.DueTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            v += ", " + p;
            columns += ", DueTime";
            u += ", DueTime=" + p;

            p = MyCode.Utils.valNull(o.IsCancelled.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            v += ", " + p;
            columns += ", IsCancelled";
            u += ", IsCancelled=" + p;

            p = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.DateCompleted));
            v += ", " + p;
            columns += ", DateCompleted";
            u += ", DateCompleted=" + p;

            p = MyCode.Utils.valNull(o.CreatedBy.ToString(), true);
            v += ", " + p;
            columns += ", CreatedBy";
            u += ", CreatedBy=" + p;

            p = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.CreatedOn));
            v += ", " + p;
            columns += ", CreatedOn";
            u += ", CreatedOn=" + p;

            p = "null";
            v += ", " + p;
            columns += ", UpdatedBy";
            u += ", UpdatedBy=" + p;

            p = "null";
            v += ", " + p;
            columns += ", UpdatedOn";
            u += ", UpdatedOn=" + p;

            p = "0";
            v += ", " + p;
            columns += ", IsDeleted";
            u += ", IsDeleted=" + p;

            // Substring(2) strips the leading ", " from each list and Substring(5) the leading "
            // and " from c. No Replace is applied to the condition here.
            return DTO.Todo(await MyCode.Utils.I(
                "Sys_Web_Chat_Todo",
                columns.Substring(2),
                v.Substring(2),
                u.Substring(2),
                c.Substring(5)));
        }
        #endregion Insert

        #region Update
        public static async System.Threading.Tasks.Task<List<Todo>> Update(Todo o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Edit);

            string tf = "";
            string c = "";
            string t = "";
            string f = "";

            Todo r = await CRUD.Todo(o);
            t = MyCode.Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c += " and EntryID=" + t;

            t = MyCode.Utils.valNull(o.ChatUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            f = MyCode.Utils.valNull(r.ChatUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field is formatted the same way on both sides and added to tf only when the
            // texts differ. CreatedBy and CreatedOn are not compared, so Update never changes
            // them.
            if (t != f) tf = tf + ", ChatUserFK=" + t;

            t = MyCode.Utils.valNull(o.TodoTask);
            f = MyCode.Utils.valNull(r.TodoTask);
            if (t != f) tf = tf + ", TodoTask=" + t;

            t = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.DueDate));
            f = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.DueDate));
            if (t != f) tf = tf + ", DueDate=" + t;

            t = MyCode.Utils.valNull(o.DueTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            f = MyCode.Utils.valNull(r.DueTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (t != f) tf = tf + ", DueTime=" + t;

            t = MyCode.Utils.valNull(o.IsCancelled.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            f = MyCode.Utils.valNull(r.IsCancelled.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (t != f) tf = tf + ", IsCancelled=" + t;

            t = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.DateCompleted));
            f = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.DateCompleted));
            if (t != f) tf = tf + ", DateCompleted=" + t;

            t = MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
            f = MyCode.Utils.valNull(r.UpdatedBy.ToString(), true);
            if (t != f) tf = tf + ", UpdatedBy=" + t;

            t = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.UpdatedOn));
            f = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.UpdatedOn));
            if (t != f) tf = tf + ", UpdatedOn=" + t;

            t = MyCode.Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            f = MyCode.Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (t != f) tf = tf + ", IsDeleted=" + t;

            // An unchanged object yields null without calling Utils.K.
            if (tf == "") return null;
            return DTO.Todo(await MyCode.Utils.K(
                "Sys_Web_Chat_Todo",
                tf.Substring(2),
                c.Substring(5).Replace("'", "''")));
        }
        #endregion Update

        #region Delete
        public static async System.Threading.Tasks.Task<int> Delete(Todo o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Delete);

            string key = "";
            string id = "";
            Todo r = await CRUD.Todo(o);
            id = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "null";
            key = key + " and EntryID=" + id;

            return await MyCode.Utils.M(
                "Sys_Web_Chat_Todo",
                key.Substring(5).Replace("'", "''"));
        }
        #endregion Delete

        #region ToDo
        /// <summary>
        /// Throws concurrent.conflict unless exactly one row comes back, and sys.row.version when
        /// SysRowVersion differs, so a copy loaded before another save cannot be written.
        /// </summary>
        public static async System.Threading.Tasks.Task<Todo> Todo(Todo o)
        {
            List<Todo> l = await CRUD.Todo(o.EntryID);
            if (l == null || !(l.Count == 1)) throw new Exception("concurrent.conflict");
            Todo r = l[0];
            if (r.SysRowVersion != o.SysRowVersion) throw new Exception("sys.row.version");
            // Ownership checks run only when both ids are set and differ. A row from
            // Sys_Web_Chat_Config mode 3 for the updater ends them. Otherwise the creator must be
            // found active and not deleted by Sys_Web_Username for the current session.
            if (o.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != o.UpdatedBy.Value)
            {
                List<Config> c = await DTO.Config(
                    "exec Sys_Web_Chat_Config 3," + o.UpdatedBy.Value.ToString() + ", 1");
                if (c == null || c.Count == 0)
                {
                    // The session id goes through SingleQuotesExceptNull and the session user id
                    // is spliced as is. Either becomes null when absent from the session.
                    List<UserData> userData = await DTO.UserData(
                        $"exec Sys_Web_Username 1, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {r.CreatedBy.Value.ToString()}, 0, {1.ToString()}, {1.ToString()}");
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // Sys_Web_Todo_Access mode 7 receives the updater's id and the creator's
                        // id. No rows, or a first cell of 0, throws.
                        System.Data.DataTable dt = await MyCode.Utils.GetDTAsync(
                            $"exec Sys_Web_Todo_Access 7,{o.UpdatedBy.Value.ToString()}, {r.CreatedBy.Value.ToString()},1", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Only the Owner of this Chats Todo entry can update...");
                        }
                        else
                        {
                            /*allowed*/
                            dt = null;
                        }
                    }

                    c = null;
                    userData = null;
                }
            }
            // Returns the stored row, which Update uses as the baseline for its diff.
            return r;
        }
        #endregion Todo
        #endregion 1/2 lines
    }
}
