/*
 * Provides lookups for Priority rows, a Priority delete guarded by pre-checks, and a create for
 * SavedDataDraft rows. Delete validates, then CheckBeforeDelete reloads the row, compares
 * SysRowVersion, and applies a department rule when the deleting user differs from the creator.
 * Any failure throws before Utils.M is called. Post builds four parallel strings: a column list, a
 * value list, a column-equals-value assignment list, and an AND-joined match condition on
 * NoncorporateFK and MenuName. All four go to Utils.I.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Priority>> Priority(int value)//to get silgle row
        {
            // Looks up a single row by EntryID equality, using the invariant-culture text of the
            // int.
            return DTO.Priority(await Utils.V("SELECT * FROM [Priority] WHERE [Priority].[EntryID] = " + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Priority>> Priority()//to get dropdown
        {
            // Uses an empty condition with the default page number and size.
            return DTO.Priority(await Utils.V(Models.Priority.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<Priority>> Priority(string Title)
        {
            // Titles up to 50 characters pass; a 51-character title throws. ToLower on a null
            // Title throws NullReferenceException.
            if (Title.ToLower() != "" && Title.Length > 50) throw new Exception("Priority - The length of title must be less than 50 characters\n\n لا يمكن أن يكون عنوان العمود الافتراضي أكثر من 50 حرفا");
            // Matches the Description column against the title wrapped by
            // Utils.SingleQuotesExceptNull.
            return DTO.Priority(await Utils.V("SELECT * FROM [Priority] WHERE [Description] = " + Utils.SingleQuotesExceptNull(Title)));
        }

        public static async Task<List<Priority>> Priority(string Condition, int CurrentPageNo, int PageSize)
        {
            // Passes the condition and paging values straight to Priority.ALL.
            return DTO.Priority(await Utils.V(Models.Priority.ALL(Condition, CurrentPageNo, PageSize)));
        }

        public static async Task<List<Priority>> Priority(string Condition, string FieldName, int FieldValue, int CurrentPageNo, int PageSize)
        {
            // FieldName must pass IsColumnName. FieldValue is an int, so the appended equality
            // always has a numeric right side, e.g. " AND Level = 3".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.Priority(await Utils.V(Models.Priority.ALL(Condition, CurrentPageNo, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Priority>> Priority(string Condition, int CurrentPageNo, int PageSize, string SortColumns)
        {
            // SortColumns must pass IsFilterCondition. It is then appended unchanged after ALL's
            // output.
            if (!IsFilterCondition(SortColumns)) throw new Exception("Invalid filter");
            return DTO.Priority(await Utils.V(Models.Priority.ALL(Condition, CurrentPageNo, PageSize) + SortColumns));
        }

        #region "Generic Code"
        /// <summary>
        /// Steps run in order: business-rule validation, CheckBeforeDelete, then Utils.M. A throw
        /// from either check leaves the row untouched.
        /// </summary>
        public static async Task<int> Delete(Priority _Priority)//DELETE
        {
            await BusinessLogic.ValidateBeforePost(_Priority, Utils.CrudAction.Delete);

            string c = "";
            string entrys = "";
            // The returned stored row is not kept. The call matters only because it throws on a
            // missing row, a stale version, or the department rule.
            await CheckBeforeDelete(_Priority);

            entrys = _Priority.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entrys)) entrys = "";
            // Example: EntryID 42 gives " AND EntryID = 42". The Substring(5) below drops " AND ",
            // leaving "EntryID = 42" to pass to Utils.M.
            c = c + " AND EntryID = " + entrys;

            int y;
            y = await Utils.M("[Priority]", c.Substring(5).Replace("WHERE(EntryID", "WHERE (EntryID"));
            return y;
        }

        /// <summary>
        /// Returns the stored row when all checks pass, and throws otherwise.
        /// </summary>
        private static async Task<Priority> CheckBeforeDelete(Priority _Priority)
        {
            List<Priority> _Priorities = await Priority(_Priority.EntryID);
            // Zero or several rows throw Utils.MsgUpdateCheckError; exactly one is required.
            if (_Priorities == null || _Priorities.Count != 1) throw new Exception(Utils.MsgUpdateCheckError);
            Priority _Priorityold = _Priorities[0];
            // A SysRowVersion mismatch means the row changed after the client read it, so the
            // method throws Utils.MsgDBVersionConflict.
            if (_Priorityold.SysRowVersion != _Priority.SysRowVersion) throw new Exception(Utils.MsgDBVersionConflict);

            // The department rule applies only when both ids are present and different. The same
            // user, or a missing id, returns the stored row.
            if (_Priority.UpdatedBy.HasValue && _Priorityold.CreatedBy.HasValue && _Priorityold.CreatedBy.Value != _Priority.UpdatedBy.Value)//Ignore if anyone of them is null
            {
                // If any Config row matches the editing user's branch, the stored row is returned
                // and the department rule is skipped.
                List<Config> configs = await DTO.Config("EntryID in (SELECT BranchEntryID FROM [User] where EntryID = " + _Priority.UpdatedBy.Value.ToString() + ")");
                if (configs != null && configs.Count > 0) return _Priorityold;

                // Selects the creator only if they are active and not deleted. The first column
                // holds 'Exists' when the current session's user is active and matches the session
                // id, and '' otherwise.
                List<UserData> users = await DTO.UserData("select isnull((SELECT top 1 'Exists' from [User] WHERE (IsActive = 1) AND (IsDeleted = 0 or isnull(IsDeleted, 0) = 0) and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "),'') as CreatedBy, UserID as [UpdatedBy],[EntryID],[FirstName],[LastName],[DateOfBirth],[MaritalStatus] FROM [User] WHERE (EntryID = " + _Priorityold.CreatedBy.Value.ToString() + ")AND (IsActive = " + 1.ToString() + ") AND isnull(IsDeleted, 0) <> " + 1.ToString());
                // The department query runs only when the first returned row is active and not
                // deleted.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(@"SELECT top 1 'Exists' from Department where EntryID = (select top 1 E.DepartmentEntryID from [user] U inner join Employee E on U.HREmpEntryID = E.EntryID WHERE U.EntryID =" + _Priority.UpdatedBy.Value.ToString() + ") and (SELECT top 1 DepartmentEntryID from Employee WHERE EntryID in (select HREmpEntryID from [User] WHERE entryid = " + _Priorityold.CreatedBy.Value.ToString() + " and( IsActive = 1 AND (IsDeleted = 0 or isnull(IsDeleted, 0) = 0)))) = Department.EntryID", false, "", "");
                    // Throws when the department query returns no row or its first cell is
                    // "Exists". The delete proceeds only when another value comes back.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Exists") throw new Exception("This priority can only be deleted by a user of the same department\n\nكل أولوية يمكن حذفها فقط من قبل مستخدم نفس القسم");
                }
            }
            return _Priorityold;
        }

        /// <summary>
        /// Each field adds to up to four strings, each starting with a separator that is trimmed at
        /// the end. Only NoncorporateFK and MenuName add to sqlwhr, so those two form the match
        /// condition passed to Utils.I.
        /// </summary>
        public static async Task<List<SavedDataDraft>> Post(SavedDataDraft _SavedDataDraft)//CREATE
        {
            await BusinessLogic.ValidateBeforePost(_SavedDataDraft, Utils.CrudAction.Create);

            // insCols, insVals and updCols grow in step, so the nth column always lines up with
            // the nth value and assignment.
            string insCols = "", sqlwhr = "", val = "", insVals = "", updCols = "";

            // The second argument to Utils.valNull is passed for numeric and id fields and left
            // out for text and date fields.
            val = Utils.valNull(_SavedDataDraft.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            sqlwhr = sqlwhr + " AND [NoncorporateFK] = " + val;
            insVals = insVals + ", " + val;
            insCols += ", [NoncorporateFK]";
            updCols = updCols + ", [NoncorporateFK] = " + val;

            val = Utils.valNull(_SavedDataDraft.MenuName);
            sqlwhr = sqlwhr + " AND [MenuName] = " + val;
            insVals = insVals + ", " + val;
            insCols += ", [MenuName]";
            updCols = updCols + ", [MenuName] = " + val;

            // JsonDataDraft and Notes are written and assigned but do not take part in the match
            // condition.
            val = Utils.valNull(_SavedDataDraft.JsonDataDraft);
            insVals = insVals + ", " + val;
            insCols += ", [JsonDataDraft]";
            updCols = updCols + ", [JsonDataDraft] = " + val;

            val = Utils.valNull(_SavedDataDraft.Notes);
            insVals = insVals + ", " + val;
            insCols += ", [Notes]";
            updCols = updCols + ", [Notes] = " + val;

            val = Utils.valNull(_SavedDataDraft.CreatedBy.ToString(), true);
            insVals = insVals + ", " + val;
            insCols += ", [CreatedBy]";
            updCols = updCols + ", [CreatedBy] = " + val;

            val = Utils.valNull(Utils.ToDateString(_SavedDataDraft.CreatedOn));
            insVals = insVals + ", " + val;
            insCols += ", [CreatedOn]";
            updCols = updCols + ", [CreatedOn] = " + val;

            // UpdatedBy and UpdatedOn are always the literal null, and IsDeleted is always 0,
            // whatever the incoming draft holds.
            val = "null";
            insVals = insVals + ", " + val;
            insCols += ", [UpdatedBy]";
            updCols = updCols + ", [UpdatedBy] = " + val;

            val = "null";
            insVals = insVals + ", " + val;
            insCols += ", [UpdatedOn]";
            updCols = updCols + ", [UpdatedOn] = " + val;

            val = "0";
            insVals = insVals + ", " + val;
            insCols += ", [IsDeleted]";
            updCols = updCols + ", [IsDeleted] = " + val;

            // Substring(2) strips the leading ", " from each list and Substring(5) strips the
            // leading " AND ". For example, ", [NoncorporateFK], [MenuName]" becomes
            // "[NoncorporateFK], [MenuName]".
            return DTO.SavedDataDraft(await Utils.I("SavedDataDraft", insCols.Substring(2), insVals.Substring(2), updCols.Substring(2), sqlwhr.Substring(5).Replace("WHERE(EntryID", "WHERE (EntryID")));
        }
        #endregion
    }
}
