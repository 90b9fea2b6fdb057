/*
 * Deletes, edits and reads salary scale rows of [ErpGL].[dbo].[PaySalaryScale], taking its SQL
 * fragments from the Sqls constants. Delete and Edit both run BusinessLogic.ValidateBeforePost and
 * then VerifyCurrent before any change is sent. VerifyCurrent loads the stored row, enforces the
 * row version and applies the rule for editing another user's record. Edit compares each editable
 * field with the stored row and sends only the changed ones through Utils.K, while Delete sends
 * just the key condition through Utils.M. The readers build query text for Utils.V and map the
 * result with DTO.PaySalaryScale.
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
namespace ErpWeb.Services.Models {
    public partial class CRUD {
        public static async Task<int> Delete(PaySalaryScale item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string actionType = "";
            // VerifyCurrent throws on a missing row, a row-version mismatch or a refused
            // cross-user edit, so the delete text is built only after all three pass.
            PaySalaryScale currentData = await VerifyCurrent(item);

            string where = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(where)) where = Nums.Str_null;

            // The condition is Sqls.ActionType.Is plus the id. Before Utils.M runs, its first five
            // characters are dropped and Sqls.And is swapped for Sqls.Where; the row count Utils.M
            // returns goes back to the caller.
            actionType += Sqls.ActionType.Is + where;
            int rowsAffected = await Utils.M("[ErpGL].[dbo].[PaySalaryScale]",
                actionType.Substring(5).Replace(Sqls.And, Sqls.Where));
            return rowsAffected;
        }
        public static async Task<List<PaySalaryScale>> Edit(PaySalaryScale item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            // dataUpdates collects only changed fields. val and oldVal go through the same valNull
            // conversion, so each pair is compared in the form it would be sent.
            string dataUpdates = "", actionType = "", val = "", oldVal = "";
            PaySalaryScale currentData = await VerifyCurrent(item);

            val = item.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            actionType += Sqls.ActionType.Is + val;

            val = item.SalaryScaleName.valNull();
            oldVal = currentData.SalaryScaleName.valNull();
            // For example, a stored name of "Grade 1" and a new name of "Grade 1" add nothing,
            // while "Grade 2" adds Sqls.DataUpdates.SalaryScaleName followed by the converted new
            // value.
            if (val != oldVal) dataUpdates += Sqls.DataUpdates.SalaryScaleName + val;
            val = item.UpdatedBy.ToString().valNull(true);
            oldVal = currentData.UpdatedBy.ToString().valNull(true);
            if (val != oldVal) dataUpdates += Sqls.DataUpdates.UpdatedBy + val;
            val = item.UpdatedOn.ToDateString().valNull();
            oldVal = currentData.UpdatedOn.ToDateString().valNull();
            if (val != oldVal) dataUpdates += Sqls.DataUpdates.UpdatedOn + val;
            val = item.IsDeleted.ToString().valNull(true);
            oldVal = currentData.IsDeleted.ToString().valNull(true);
            if (val != oldVal) dataUpdates += Sqls.DataUpdates.IsDeleted + val;
            val = item.IsPensionExcluded.ToString().valNull(true);
            oldVal = currentData.IsPensionExcluded.ToString().valNull(true);
            if (val != oldVal) dataUpdates += Sqls.DataUpdates.IsPensionExcluded + val;

            // If none of the five compared fields differs, nothing is sent and null is returned,
            // so callers must handle a null list. Fields outside these five are never updated
            // here.
            if (dataUpdates == "") return null;
            // The update list loses its first two characters and the condition its first five,
            // with Sqls.And swapped for Sqls.Where as in Delete.
            SqlDataReader sqlDR = await Utils.K("[ErpGL].[dbo].[PaySalaryScale]",
                dataUpdates.Substring(2),
                actionType.Substring(5).Replace(Sqls.And, Sqls.Where));
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<PaySalaryScale> VerifyCurrent(PaySalaryScale item) {
            List<PaySalaryScale> found = await CRUD.PaySalaryScale(item.EntryID);
            if (found == null || found.Count != 1) throw new Exception(Msgs.RecordNotFound);
            PaySalaryScale current = found[0];
            if (!(current.SysRowVersion == item.SysRowVersion)) throw new Exception(Msgs.RecordChangedByAnotherUser);

            // The cross-user rule applies only when the editor id and the stored creator id are
            // both present and differ. Any config row for the editor returns early and allows the
            // change.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value) {
                List<Config> config = await DTO.Config(Sqls.ConfigForUser + item.UpdatedBy.Value.ToString() + Sqls.ConfigForUserEnd);
                if (config != null && config.Count > 0) return current;

                List<UserData> users = await DTO.UserData(Sqls.UserDataSessionUser + Utils.GetSessionValue(Sessions.UserEntryID, Nums.Str_null)
                    + Sqls.UserDataSessionID + Utils.GetSessionValue(Sessions.SessionID, Nums.Str_null)
                    + Sqls.UserDataEntryID + current.CreatedBy.Value.ToString()
                    + Sqls.UserDataPageIndex + 1.ToString()
                    + Sqls.UserDataPageSize + 1.ToString());
                // A missing, inactive or deleted creator skips the rights query and allows the
                // change. Otherwise, a null table, no rows, or Sqls.NoRight in the first cell
                // throws.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable rights = await Utils.GetDTAsync(Sqls.EditOthersRight + item.UpdatedBy.Value.ToString()
                        + Sqls.ParamSeparator + current.CreatedBy.Value.ToString() + Sqls.EditOthersRightEnd, false, "", "");
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == Sqls.NoRight)
                        throw new Exception(Msgs.NoRightToEditOthersRecord);
                }
            }
            return current;
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale(int ID) {
            SqlDataReader sqlDR = await Utils.V("SELECT * FROM [ErpGL].[dbo].[PaySalaryScale] WHERE EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale(string Search) {
            string search = Search;
            // Text equal to Nums.Str_null after lowercasing skips the 250-character limit;
            // anything longer than 250 throws. A null Search throws at ToLower.
            if (search.ToLower() != Nums.Str_null && search.Length > 250)
                throw new Exception(Msgs.NameTooLongTryAnother);
            SqlDataReader sqlDR = await Utils.V(Sqls.SearchWhere + search.SingleQuotesExceptNull());
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale(string Search, string Field, int Value, int PageIndex, int PageSize) {
            SqlDataReader sqlDR = await Utils.V(
                ErpWeb.Services.Models.PaySalaryScale.ALL(Search, PageIndex, PageSize) + Sqls.And + Field +
                Sqls.Returns + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale(string Search, int PageIndex, int PageSize, string Filter) {
            // Filter is appended straight after ALL's text, so IsFilterCondition has to accept it
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.PaySalaryScale.ALL(Search, PageIndex, PageSize) + Filter);
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale(string Search, int PageIndex, int PageSize) {
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.PaySalaryScale.ALL(Search, PageIndex, PageSize));
            return DTO.PaySalaryScale(sqlDR);
        }
        public static async Task<List<PaySalaryScale>> PaySalaryScale() {
            // Uses an empty search with Nums.intDefPgIdx1 as the page index and Nums.intDefPgSiz25
            // as the page size.
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.PaySalaryScale.ALL("", Nums.intDefPgIdx1, Nums.intDefPgSiz25));
            return DTO.PaySalaryScale(sqlDR);
        }
    }
}
