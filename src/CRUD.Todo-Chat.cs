using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// SearchAll and SearchRemoved are passed through to ALL unchanged. The meaning of each
        /// value is decided there.
        /// </summary>
        public static async Task<List<Todo>> TodoAll(string SearchBy, int SearchAll, int SearchRemoved)
        {
            SqlDataReader dr = await Utils.V(Models.Todo.ALL(SearchBy, SearchAll, SearchRemoved));
            List<Todo> DTOs = DTO.Todo(dr);
            return DTOs;
        }

        public static async Task<List<Todo>> TodoAll(string SearchBy, string SearchByColumn, int SearchByValue, int SearchAll, int SearchRemoved)
        {
            SqlDataReader dr = await Utils.V(Models.Todo.ALL(SearchBy, SearchAll, SearchRemoved) + @" and [ToDo].[" + (SearchByColumn ?? "").Replace("]", "]]") + @"] = " + SearchByValue.ToString(CultureInfo.InvariantCulture));
            List<Todo> DTOs = DTO.Todo(dr);
            return DTOs;
        }

        public static async Task<List<Todo>> TodoAll(string SearchBy, int SearchAll, int SearchRemoved, string Filter)
        {
            // The filter is appended raw after ALL, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.Todo.ALL(SearchBy, SearchAll, SearchRemoved) + Filter);
            List<Todo> DTOs = DTO.Todo(dr);
            return DTOs;
        }

        #region "Browse Todos"

        public static async Task<List<TodoChat>> Create(TodoChat Chat)
        {
            await BusinessLogic.ValidateBeforePost(Chat, Utils.CrudAction.Create);

            #region "Column List and Value List"

            var ColumnList = "";
            var ValueList = "";
            var ColumnAndValueList = "";
            var UpdateList = "";

            var Value = "";

            // The true flag is passed for the numeric ids, but not for Message or the date
            // strings.
            Value = Utils.valNull(Chat.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + @", " + Value;
            ColumnAndValueList = ColumnAndValueList + @" and TodoFK = " + Value;
            ColumnList = ColumnList + @", TodoFK";
            UpdateList = UpdateList + @", TodoFK = " + Value;

            Value = Utils.valNull(Chat.Message);
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", Message";
            UpdateList = UpdateList + @", Message = " + Value;

            Value = Utils.valNull(Chat.SentBy.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + @", " + Value;
            ColumnAndValueList = ColumnAndValueList + @" and SentBy = " + Value;
            ColumnList = ColumnList + @", SentBy";
            UpdateList = UpdateList + @", SentBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Chat.DateSent));
            ValueList = ValueList + @", " + Value;
            ColumnAndValueList = ColumnAndValueList + @" and DateSent = " + Value;
            ColumnList = ColumnList + @", DateSent";
            UpdateList = UpdateList + @", DateSent = " + Value;

            Value = Utils.valNull(Chat.CreatedBy.ToString(), true);
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", CreatedBy";
            UpdateList = UpdateList + @", CreatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Chat.CreatedOn));
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", CreatedOn";
            UpdateList = UpdateList + @", CreatedOn = " + Value;

            // The insert always writes NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted,
            // whatever values Chat carries.
            Value = "NULL";
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", UpdatedBy";
            UpdateList = UpdateList + @", UpdatedBy = " + Value;

            Value = "NULL";
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", UpdatedOn";
            UpdateList = UpdateList + @", UpdatedOn = " + Value;

            Value = "0";
            ValueList = ValueList + @", " + Value;
            ColumnList = ColumnList + @", IsDeleted";
            UpdateList = UpdateList + @", IsDeleted = " + Value;

            #endregion

            SqlDataReader dr = await Utils.I("ToDoChat",
            ColumnList.Substring(2), // Removes the first comma and space
            ValueList.Substring(2), // Removes the first comma and space
            UpdateList.Substring(2), // Removes the first comma and space
            ColumnAndValueList.Substring(5).Replace(", ", " and ")); // Removes the first " and " and puts " and " wherever necessary

            // Convert the DataReader to the required output
            List<TodoChat> DTOs = DTO.TodoChat(dr);
            return DTOs;
        }

        /// <summary>
        /// Sends only the columns whose valNull-formatted value differs from the stored row. For
        /// example, changing Message from 'a' to 'b' yields ", Message = " plus the formatted new
        /// text, later trimmed by Substring(2). CreatedBy and CreatedOn are never compared, so an
        /// edit cannot change them.
        /// </summary>
        public static async Task<List<TodoChat>> Edit(TodoChat Chat)
        {
            await BusinessLogic.ValidateBeforePost(Chat, Utils.CrudAction.Edit);

            #region "Column List and Value List"

            var ColumnAndValueList = "";
            var KeyList = "";

            // Must run before the comparisons. It throws when the row is missing, stale or not
            // permitted, and its result is the baseline for every comparison below.
            var TodoChatDB = await TodoChatPost(Chat);

            var Value = "";
            var Value1 = "";

            // The key list holds EntryID alone. For example, 12 gives " and EntryID = 12", which
            // Substring(5) reduces to "EntryID = 12".
            Value = Utils.valNull(Chat.EntryID.ToString(CultureInfo.InvariantCulture), true);
            KeyList = KeyList + @" and EntryID = " + Value;
            Value = Utils.valNull(Chat.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(TodoChatDB.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", TodoFK = " + Value;
            Value = Utils.valNull(Chat.Message);
            Value1 = Utils.valNull(TodoChatDB.Message);
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", Message = " + Value;
            Value = Utils.valNull(Chat.SentBy.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(TodoChatDB.SentBy.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", SentBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(Chat.DateSent));
            Value1 = Utils.valNull(Utils.ToDateString(TodoChatDB.DateSent));
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", DateSent = " + Value;
            Value = Utils.valNull(Chat.UpdatedBy.ToString(), true);
            Value1 = Utils.valNull(TodoChatDB.UpdatedBy.ToString(), true);
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", UpdatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(Chat.UpdatedOn));
            Value1 = Utils.valNull(Utils.ToDateString(TodoChatDB.UpdatedOn));
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", UpdatedOn = " + Value;
            Value = Utils.valNull(Chat.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(TodoChatDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1) ColumnAndValueList = ColumnAndValueList + @", IsDeleted = " + Value;

            // Returns null, not an empty list, when nothing changed, and Utils.K is not called.
            // Callers must handle the null.
            if (ColumnAndValueList == "") return null;

            #endregion

            SqlDataReader dr = await Utils.K("ToDoChat",
            ColumnAndValueList.Substring(2), // Removes the first comma and space
            KeyList.Substring(5).Replace(", ", " and ")); // Removes the first " and " and puts " and " wherever necessary

            // Convert the DataReader to the required output
            List<TodoChat> DTOs = DTO.TodoChat(dr);

            return DTOs;
        }

        public static async Task<int> Delete(TodoChat Chat)
        {

            await BusinessLogic.ValidateBeforePost(Chat, Utils.CrudAction.Delete);

            #region "Column List and Value List"

            // The loaded row is unused. The call exists for its exceptions, which stop the delete
            // before Utils.M runs.
            var TodoChatDB = await TodoChatPost(Chat);
            var ColumnAndValueList = "";
            var EntryID = Chat.EntryID.ToString(CultureInfo.InvariantCulture);
            // Fallback that writes the literal NULL if the formatted id is empty.
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";

            ColumnAndValueList = ColumnAndValueList + @" and EntryID = " + EntryID;

            #endregion

            var result =
            await Utils.M("ToDoChat",
            ColumnAndValueList.Substring(5).Replace(", ", " and ")); // Removes the first " and " and puts " and " wherever necessary

            return result;

        }

        #endregion

        /// <summary>
        /// Shared guard used by Edit and Delete. It requires exactly one stored row for
        /// Chat.EntryID and a matching SysRowVersion. When the updater differs from the creator and
        /// both are set, it runs the delegation check.
        /// </summary>
        public static async Task<TodoChat> TodoChatPost(TodoChat Chat)
        {

            List<TodoChat> TodoChatDB = await TodoChat(Chat.EntryID);
            if (TodoChatDB == null || TodoChatDB.Count != 1) throw new Exception(@"Chat Message not found");

            var TodoChatEntry = TodoChatDB[0];

            if (TodoChatEntry.SysRowVersion != Chat.SysRowVersion) throw new Exception(@"Chat Message out of date");

            if (Chat.UpdatedBy.HasValue && TodoChatEntry.CreatedBy.HasValue && TodoChatEntry.CreatedBy.Value != Chat.UpdatedBy.Value)
            {
                // A 'Recipients' config row for the updater's GroupID ends the check with no
                // further lookup.
                List<Config> ConfigObjectDB1 = await DTO.Config(@"where [Config].[GroupID] = " + Chat.UpdatedBy.Value.ToString() + @" and ConfigName = 'Recipients'");
                if (ConfigObjectDB1 == null || ConfigObjectDB1.Count == 0)
                {
                    // If user is not defined among recipient list than only proceed with user deligation
                    var UserDataDB = await DTO.UserData(@"where [UserData].[UserEntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @" and [Users].[SessionID] = '" + Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "NULL"), CultureInfo.InvariantCulture).Replace("'", "''") + @"' and [UserData].[EntryID] = " + TodoChatEntry.CreatedBy.Value.ToString() + @" and [UserData].IsActive > " + 0 + @" and [UserData].IsDeleted < " + 1);

                    bool ValidUser;
                    ValidUser = (UserDataDB != null) && (UserDataDB.Count > 0) && (UserDataDB[0].IsActive) && (!UserDataDB[0].IsDeleted);

                    if (ValidUser)
                    {
                        var DepartmentsDT = await Utils.GetDTAsync(@"SELECT ItemID FROM [DelegateUsers] WHERE IsActive > 0 And IsDeleted < 1 And ModuleName = 'ToDo' And ApplyOnAction = 'Recipients' And UserEntryID IN (" + Chat.UpdatedBy.Value.ToString() + @", " + TodoChatEntry.CreatedBy.Value.ToString() + @")", false, "", "");

                        // Throws when there are no rows or the first ItemID is "0". An invalid
                        // user skips this block, so no exception is raised in that case.
                        if (DepartmentsDT == null || DepartmentsDT.Rows.Count == 0 || DepartmentsDT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(@"User is not authorized to perform the actions");
                        }
                        DepartmentsDT = null;
                    }
                }
                ConfigObjectDB1 = null;
            }

            return TodoChatEntry;
        }


        public static async Task<List<TodoChat>> TodoChat(int EntryID)
        {
            // Unlike the other reads, this one binds EntryID as a SqlParameter instead of
            // concatenating it into the query.
            return DTO.TodoChat(await Utils.V("SELECT * FROM [dbo].[tbTodoChat] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
