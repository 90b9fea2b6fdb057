using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs, so callers must treat null as nothing
        /// saved; EntryID only picks the row and is never compared.
        /// </summary>
        public static async Task<List<TodoRescheduled>> TodoRescheduled_Updated(TodoRescheduled Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Edit);
            //check if any field has been changed
            string sqlUpdateFieldNames = "";
            string sqlUpdateFieldValues = "";
            string sOldBodyChanged = "", sNewBodyChanged = "";
            // Awaited before any text is sent, so a missing, stale or inaccessible row throws and
            // nothing is written.
            TodoRescheduled itemBeforeUpdate = await TodoRescheduled_Created(Item);
            sOldBodyChanged = Utils.valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlUpdateFieldValues += ", EntryID = " + sOldBodyChanged;
            sOldBodyChanged = Utils.valNull(Item.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            sNewBodyChanged = Utils.valNull(itemBeforeUpdate.TodoFK.ToString(CultureInfo.InvariantCulture), true);
            if (sOldBodyChanged != sNewBodyChanged) sqlUpdateFieldNames += ", TodoFK = " + sOldBodyChanged;
            sOldBodyChanged = Utils.valNull(Utils.ToDateString(Item.NextDueDate));
            sNewBodyChanged = Utils.valNull(Utils.ToDateString(itemBeforeUpdate.NextDueDate));
            if (sOldBodyChanged != sNewBodyChanged) sqlUpdateFieldNames += ", NextDueDate = " + sOldBodyChanged;
            sOldBodyChanged = Utils.valNull(Item.NextDueTime.ToString(CultureInfo.InvariantCulture), true);
            sNewBodyChanged = Utils.valNull(itemBeforeUpdate.NextDueTime.ToString(CultureInfo.InvariantCulture), true);
            if (sOldBodyChanged != sNewBodyChanged)
            {
                sqlUpdateFieldNames += ", NextDueTime = " + sOldBodyChanged;
            }
            sOldBodyChanged = Utils.valNull(Item.UpdatedBy.ToString(), true);
            sNewBodyChanged = Utils.valNull(itemBeforeUpdate.UpdatedBy.ToString(), true);
            if (sOldBodyChanged != sNewBodyChanged) sqlUpdateFieldNames += ", UpdatedBy = " + sOldBodyChanged;
            sOldBodyChanged = Utils.valNull(Utils.ToDateString(Item.UpdatedOn));
            sNewBodyChanged = Utils.valNull(Utils.ToDateString(itemBeforeUpdate.UpdatedOn));
            if (sOldBodyChanged != sNewBodyChanged) sqlUpdateFieldNames += ", UpdatedOn = " + sOldBodyChanged;
            sOldBodyChanged = Utils.valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sNewBodyChanged = Utils.valNull(itemBeforeUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sOldBodyChanged != sNewBodyChanged) sqlUpdateFieldNames += ", IsDeleted = " + sOldBodyChanged;
            if (sqlUpdateFieldNames == "") return null;

            // Example: if only IsDeleted changed, the SET text becomes "IsDeleted = ..." and the
            // condition "EntryID = ...", with any "''" pair in the condition replaced by null.
            return DTO.TodoRescheduled(await Utils.K("TodoRescheduled",
                sqlUpdateFieldNames.Substring(2), sqlUpdateFieldValues.Substring(2).Replace("''", "null")));
        }

        /// <summary>
        /// Runs the same checks as an edit, then passes only the EntryID condition and returns the
        /// integer result.
        /// </summary>
        public static async Task<int> TodoRescheduled_Deleted(TodoRescheduled Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Delete);
            string sqlUpdateFieldValues = "", itemEntryID = "";
            TodoRescheduled itemBeforeUpdate = await TodoRescheduled_Created(Item);
            itemEntryID = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(itemEntryID)) { itemEntryID = ""; }
            sqlUpdateFieldValues += ", EntryID = " + itemEntryID;
            return await Utils.M("TodoRescheduled",
                sqlUpdateFieldValues.Substring(2).Replace("''", "null"));
        }
        /// <summary>
        /// Writes nothing: it returns the single stored row for Item.EntryID, throwing PKViolation
        /// unless exactly one row matches and RecordUpToDate when SysRowVersion differs.
        /// </summary>
        public static async Task<TodoRescheduled> TodoRescheduled_Created(TodoRescheduled Item)
        {
            //validations
            var item3 = await TodoRescheduled(Item.EntryID);
            if (!(item3 != null && item3.Count == 1)) throw new Exception("PKViolation");
            TodoRescheduled item = item3[0];
            if (!(item.SysRowVersion == Item.SysRowVersion)) throw new Exception("RecordUpToDate");

            // Rights are checked only when UpdatedBy and CreatedBy are both set and differ; the
            // creator gets the row straight back.
            if (Item.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // A UserDepartment row for the updating user with this fixed department key
                // returns the row at once.
                var ownersOfItem = await DTO.Config("UserDepartment" +
                     " where UserFK =" + Item.UpdatedBy.Value.ToString() + " and DepartmentFK = 5251230");
                if (ownersOfItem != null && ownersOfItem.Count > 0) return item;

                // The trustee query below runs only when this session lookup tied to the creator
                // returns an active, non-deleted first row.
                var managerItem = await DTO.UserData("VIEW_UserData where SessionID = " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionFK = " +
                Utils.GetSessionValue(Sessions.SessionID, "") + " and AllTodoRead" +
                " = " + item.CreatedBy.Value.ToString() + " and IsDelegatedTo = " + 1.ToString() + " and IsTrusteeTo = " + 1.ToString());
                if (managerItem != null && managerItem.Count > 0 && managerItem[0].IsActive && !managerItem[0].IsDeleted)
                {
                    // No rows, or an empty first cell, throws AccessDenied.
                    var dtItem = await Utils.GetDTAsync("SET @Result = (SELECT" +
                    " TrusteeUserFK FROM TrusteeUser where UserFK = " + Item.UpdatedBy.Value.ToString() +
                        " and IsDeleted = 0 and TrusteeUserFK = " + item.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (!(dtItem != null && dtItem.Rows.Count != 0)) throw new Exception("AccessDenied");
                    if (dtItem.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("AccessDenied");
                    }
                    dtItem = null;
                }
                ownersOfItem = null;
                managerItem = null;
            }

            return item;
        }

        public static async Task<List<TodoRescheduled>> TodoRescheduled(int EntryID)
        {
            return DTO.TodoRescheduled(await Utils.V("SELECT * FROM tbTodoRescheduled WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TodoRescheduled>> GetTodoRescheduled(int EntryID)
        {
            return DTO.TodoRescheduled(await Utils.V("TodoRescheduled where " +
                "EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TodoRescheduled>> ApiQueryTODO_Rescheduled3(string EntryID)
        {
            // A non-empty EntryID must parse as int or Unexpected is thrown; an empty one skips
            // the check.
            if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out int mk)) throw new Exception("Unexpected");
            return DTO.TodoRescheduled(await Utils.V("TodoRescheduled where " +
                "EntryID = " + EntryID));
        }

        public static async Task<List<TodoRescheduled>> ApiQueryTODO_Rescheduled5(string Filter, int Page, int Rows)
        {
            return DTO.TodoRescheduled(await Utils.V(Models.TodoRescheduled.ALL(Filter, Page, Rows)));
        }

        public static async Task<List<TodoRescheduled>> ApiQueryTODO_Rescheduled3(string Filter, String Order, int Top, int Page, int Rows)
        {
            // Order may be null, blank or a comma list of names made of word characters, dots and
            // brackets, each optionally followed by asc or desc. Example: "Name desc, t.[EntryID]"
            // passes; "Name(1)" throws Unexpected.
            if (Order != null && !Regex.IsMatch(Order, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Unexpected");
            return DTO.TodoRescheduled(await Utils.V(Models.TodoRescheduled.ALL(Filter, Page, Rows) + " order by " + Order + " " + Top.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TodoRescheduled>> ApiQueryTODO_Rescheduled4(string Filter, int Page, int Rows, string Order)
        {
            if (Order != null && !Regex.IsMatch(Order, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Unexpected");
            // Order is appended with no separator or keyword, so any leading space and order by
            // must be inside Order.
            return DTO.TodoRescheduled(await Utils.V(Models.TodoRescheduled.ALL(Filter, Page, Rows) + Order));
        }
    }
}
