/*
 * Creates, edits, deletes and reads admin_QuestionBankOption rows by building SQL text in plain
 * strings for Utils.I, Utils.K, Utils.M or Utils.V, with DTO.QuestionBankOption turning each
 * reader into a list. Writers call BusinessLogic.ValidateBeforePost first. Edit and Delete then go
 * through ValidateOldModel, which reloads the row via QuestionBankOption(int) and applies the
 * concurrency and ownership rules. The lookup overloads cover all rows with default paging, one
 * id, an id plus answer-text pair, and a searched page.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region QUESTIONBANK-OPTIONS

        public static async Task<List<QuestionBankOption>> Create(QuestionBankOption model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            // keys collects only QuestionBankFK and AnswerOption, joined with ' and ', and becomes
            // the filter handed to Utils.I. cols, vals and pair are the column list, value list
            // and column=value list for every field.
            string cols = "", keys = "", value = "", vals = "", pair = "";
            value = Utils.valNull(model.QuestionBankFK.ToString(CultureInfo.InvariantCulture),true);
            keys = keys + " and QuestionBankFK = " + value;
            vals = vals + ", " + value; pair = pair + ", QuestionBankFK=" + value; cols = cols + ", QuestionBankFK";
            value = Utils.valNull(model.AnswerOption);
            keys = keys + " and AnswerOption = " + value;
            vals = vals + ", " + value; pair = pair + ", AnswerOption=" + value; cols = cols + ", AnswerOption";
            value = Utils.valNull(model.CreatedBy.ToString(), true);
            vals = vals + ", " + value; pair = pair + ", CreatedBy=" + value; cols = cols + ", CreatedBy";
            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            vals = vals + ", " + value; pair = pair + ", CreatedOn=" + value; cols = cols + ", CreatedOn";
            // On creation, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the model holds.
            value = "null";
            vals = vals + ", " + value; pair = pair + ", UpdatedBy=" + value; cols = cols + ", UpdatedBy";
            value = "null";
            vals = vals + ", " + value; pair = pair + ", UpdatedOn=" + value; cols = cols + ", UpdatedOn";
            value = "0";
            vals = vals + ", " + value; pair = pair + ", IsDeleted=" + value; cols = cols + ", IsDeleted";
            // Substring(2) drops the leading ', ' and Substring(5) the leading ' and '. For
            // example, keys ' and QuestionBankFK = 3 and AnswerOption = ...' becomes
            // 'QuestionBankFK = 3 and AnswerOption = ...'.
            SqlDataReader SQLdr = await Utils.I("admin_QuestionBankOption", cols.Substring(2), vals.Substring(2), pair.Substring(2), keys.Substring(5));
            return DTO.QuestionBankOption(SQLdr);
        }

        public static async Task<List<QuestionBankOption>> Edit(QuestionBankOption model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            string pair = "", keys = "", value = "", nValue = "";
            // ValidateOldModel must run before any SQL is built. It throws when the row is
            // missing, was changed since the model was read, or belongs to another user the
            // updater may not edit, and its result is the baseline for change detection.
            QuestionBankOption oldModel = await ValidateOldModel(model);
            value = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Only EntryID goes into the WHERE text, so a single row is targeted.
            keys = keys + " and EntryID=" + value;
            value = Utils.valNull(model.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            nValue = Utils.valNull(oldModel.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            // value holds the new formatted value and nValue the stored one, and a column enters
            // pair only when they differ. If only AnswerOption changed, pair is ',
            // AnswerOption=...' and Substring(2) leaves 'AnswerOption=...'.
            if (value != nValue) pair = pair + ", QuestionBankFK=" + value;
            value = Utils.valNull(model.AnswerOption);
            nValue = Utils.valNull(oldModel.AnswerOption);
            if (value != nValue) pair = pair + ", AnswerOption=" + value;
            value = Utils.valNull(model.UpdatedBy.ToString(), true);
            nValue = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if (value != nValue) pair = pair + ", UpdatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            nValue = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if (value != nValue) pair = pair + ", UpdatedOn=" + value;
            value = Utils.valNull(model.IsDeleted.ToString(), true);
            nValue = Utils.valNull(oldModel.IsDeleted.ToString(), true);
            if (value != nValue) pair = pair + ", IsDeleted=" + value;
            // No differences means no update is sent, and null is returned rather than an empty
            // list.
            if (pair == "") return null;
            SqlDataReader SQLdr = await Utils.K("admin_QuestionBankOption", pair.Substring(2), keys.Substring(5));
            return DTO.QuestionBankOption(SQLdr);
        }

        public static async Task<int> Delete(QuestionBankOption model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string pair = "", value = "";
            // ValidateOldModel is awaited for its checks: a missing row, a stale SysRowVersion or
            // a forbidden owner throws before the delete runs.
            QuestionBankOption delModel = await ValidateOldModel(model);
            value = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            pair = pair + " and EntryID=" + value;
            // Substring(5) removes ' and ', leaving 'EntryID=' plus the id. Replace then swaps any
            // single quote for a double quote before Utils.M runs, and its row count is returned.
            int rows = await Utils.M("admin_QuestionBankOption", pair.Substring(5).Replace("'", "\""));
            return rows;
        }

        private static async Task<QuestionBankOption> ValidateOldModel(QuestionBankOption model)
        {
            // Exactly one stored row must match the EntryID; zero or several are reported as not
            // found.
            List<QuestionBankOption> list = await QuestionBankOption(model.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found");
            QuestionBankOption oldModel = list[0];
            // SysRowVersion equality is the optimistic concurrency check: if the row was saved
            // after the caller read it, the versions differ and the edit is refused.
            if (oldModel.SysRowVersion != model.SysRowVersion) throw new Exception("Record has been changed by another user");
            // The ownership checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user editing their own record, or a model without UpdatedBy, passes
            // straight through.
            if (model.UpdatedBy.HasValue && oldModel.CreatedBy.HasValue && oldModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("UserFK=" + model.UpdatedBy.Value.ToString() + " and ConfigKey='EditOthersRecords'");
                // A Config row with ConfigKey 'EditOthersRecords' for the updater grants the edit
                // at once.
                if (config != null && config.Count > 0) return oldModel;
                // Looks up the creator's user record through spUserData, passing the current
                // session's user and session id and asking for a single row.
                List<UserData> users = await DTO.UserData("exec spUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + oldModel.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // The superior test runs only when the creator's record comes back active and not
                // deleted. Otherwise the method falls through and returns the stored row.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.fnIsSuperior(" + model.UpdatedBy.Value.ToString() + ", " + oldModel.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result, or a first cell of '0' from dbo.fnIsSuperior(updater,
                    // creator), refuses the edit; any other value allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user");
                }
            }
            return oldModel;
        }

        public static async Task<List<QuestionBankOption>> QuestionBankOption()
        {
            SqlDataReader SQLdr = await Utils.V(ErpWeb.Services.Models.QuestionBankOption.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QuestionBankOption(SQLdr);
        }

        public static async Task<List<QuestionBankOption>> QuestionBankOption(string id, string pid)
        {
            // The literal 'null' in any letter case means an IS NULL test. Otherwise id must parse
            // as an int and pid be at most 150 characters, or an exception is thrown before
            // querying; a null argument throws at ToLower. Example: ('12', 'NULL') gives '...
            // where EntryID = 12 and AnswerOption IS NULL'.
            if (id.ToLower() != "null" && !int.TryParse(id, out int v)) throw new Exception("Invalid EntryID");
            if (pid.ToLower() != "null" && pid.Length > 150) throw new Exception("Invalid AnswerOption");
            var SQLcommand = "SELECT * from admin_QuestionBankOption where EntryID" + (id.ToLower() == "null" ? " IS NULL" : " = " + id) + " and AnswerOption" + (pid.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(pid));
            SqlDataReader SQLdr = await Utils.V(SQLcommand);
            return DTO.QuestionBankOption(SQLdr);
        }

        public static async Task<List<QuestionBankOption>> QuestionBankOption(int id)
        {
            // The id is formatted in invariant form; ValidateOldModel relies on this lookup
            // returning a single row.
            var SQLcommand = "SELECT * from admin_QuestionBankOption where EntryID = " + id.ToString(CultureInfo.InvariantCulture);
            SqlDataReader SQLdr = await Utils.V(SQLcommand);
            return DTO.QuestionBankOption(SQLdr);
        }

        public static async Task<List<QuestionBankOption>> QuestionBankOption(string SearchTxt, int PageNumber,int PageSize)
        {
            SqlDataReader SQLdr = await Utils.V(ErpWeb.Services.Models.QuestionBankOption.ALL(SearchTxt, PageNumber, PageSize));
            return DTO.QuestionBankOption(SQLdr);
        }


        #endregion
    }
}
