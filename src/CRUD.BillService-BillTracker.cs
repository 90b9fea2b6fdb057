/*
 * Reads BillService rows, deletes one through the BillService(BillService) overload, guards
 * changes with CheckBeforeChange, and inserts BillTracker rows. Reads build SQL from
 * Models.BillService.ALL or ByEntryID, pass it to Utils.V and map the reader with DTO.BillService;
 * column names and filter text from callers are checked first. CheckBeforeChange reloads the
 * stored row and rejects a stale SysRowVersion. When the editor is not the creator, it consults
 * Config, spGetUserData and dbo.fnIsSupervisor in turn. The BillTracker insert builds column,
 * value, update and condition lists and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //BillService
        public static async Task<List<BillService>> BillService()
        {
            // Default page with no search column, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.BillService(await Utils.V(Models.BillService.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<BillService>> BillService(int EntryID)
        {
            return DTO.BillService(await Utils.V(Models.BillService.ByEntryID( EntryID)));
        }
        public static async Task<List<BillService>> BillService(string Operator, string Query2search)
        {
            // Operator must lowercase to Consts.strNull or parse as an int. Query2search longer
            // than 150 characters is rejected unless it lowercases to Consts.strNull.
            if (Operator.ToLower() != Consts.strNull && !int.TryParse(Operator, out _))
                throw new Exception(Consts.LOperatorIsWrong);
            if (Query2search.ToLower() != Consts.strNull && Query2search.Length > 150)
                throw new Exception(Consts.QueryIsLong);
            // Only a where fragment goes to Utils.V: the operator text, a space, then Query2search
            // quoted by SingleQuotesExceptNull.
            return DTO.BillService(await Utils.V(" where " + Operator + " " + Utils.SingleQuotesExceptNull(Query2search)));
        }
        public static async Task<List<BillService>> BillService(string Column2search, int PageNumber, int pageSize)
        {
            return DTO.BillService(await Utils.V(Models.BillService.ALL(Column2search, PageNumber, pageSize)));
        }
        public static async Task<List<BillService>> BillService(string Column2search, string Column2filter, int Value2filter, int PageNumber, int pageSize)
        {
            // The column name is validated, and the int value is appended in invariant form after
            // " and ", so "BillProviderFK" and 3 give " and BillProviderFK=3".
            if (!IsColumnName(Column2filter)) throw new ArgumentException("Invalid column name.", nameof(Column2filter));
            return DTO.BillService(await Utils.V(Models.BillService.ALL(Column2search, PageNumber, pageSize) + " and " + Column2filter + "=" + Value2filter.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BillService>> BillService(string Column2search, int PageNumber, int pageSize, string Order2by)
        {
            // Order2by is appended right after the ALL text without a separator, and only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Order2by)) throw new Exception("Invalid filter");
            return DTO.BillService(await Utils.V(Models.BillService.ALL(Column2search, PageNumber, pageSize) + Order2by));
        }
        /// <summary>
        /// Delete overload: it differs from the reads by taking a BillService entity, and it
        /// returns the int produced by Utils.M.
        /// </summary>
        public static async Task<int> BillService(BillService BillService)
        {
            string EntryID = "";
            // Validation uses the Delete action, and CheckBeforeChange must then complete without
            // throwing before any SQL is built.
            await BusinessLogic.ValidateBeforePost(BillService, Utils.CrudAction.Delete);
            BillService exist_model = await CheckBeforeChange(BillService);
            EntryID = BillService.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = Consts.strNull;
            // The Delete and SQLWhere texts are joined by ConstsCodes.CRLF with the id appended
            // last. The first five characters are dropped and every CRLF becomes ConstsCodes.comma
            // before the call.
            string sql = BillService.Delete + ConstsCodes.CRLF + BillService.SQLWhere + EntryID;

            return await Utils.M("spInvSetBillService", sql.Substring(5).Replace(ConstsCodes.CRLF, ConstsCodes.comma));
        }
        private static async Task<BillService> CheckBeforeChange(BillService BillService)
        {
            // Looks up by EntryID; anything other than exactly one row fails.
            List<BillService> exist_list = await CRUD.BillService(BillService.EntryID);
            if (exist_list == null || exist_list.Count != 1)
                throw new Exception("Record not found");
            BillService exist_model = exist_list[0];
            // A different SysRowVersion means another user saved the row after it was read.
            if (exist_model.SysRowVersion != BillService.SysRowVersion)
                throw new Exception("Record has been changed by another user");
            // The ownership checks run only when UpdatedBy and CreatedBy both have values and they
            // differ.
            if (BillService.UpdatedBy.HasValue && exist_model.CreatedBy.HasValue && exist_model.CreatedBy.Value != BillService.UpdatedBy.Value)
            {
                // A Config row with AllowEditOthers=1 for the editor lets the change through at
                // once.
                List<Config> config = await DTO.Config(" where A.UserFK=" + BillService.UpdatedBy.Value.ToString() + " and A.AllowEditOthers=1");
                if (config != null && config.Count > 0)
                    return exist_model;
                // Otherwise the creator's user record is fetched through spGetUserData for the
                // current session, with page number and page size both 1.
                List<UserData> users = await DTO.UserData("exec spGetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Consts.strNull) + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, Consts.strNull) + ", @EntryID=" + exist_model.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // If the creator is not found, is inactive or is deleted, the change is allowed
                // without the supervisor test.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.fnIsSupervisor(" + BillService.UpdatedBy.Value.ToString() + ", " + exist_model.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.fnIsSupervisor is called with the editor first and the creator second.
                    // No row, or a first value of "0", blocks the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user");
                }
            }
            return exist_model;
        }

        //BillTracker
        public static async Task<List<BillTracker>> BillTracker(BillTracker BillTracker)
        {
            await BusinessLogic.ValidateBeforePost(BillTracker, Utils.CrudAction.Create);
            // columns, values and update receive ", "-prefixed pieces for every field. where
            // receives " AND "-prefixed conditions for BillAccountFK and BillPeriodFK only.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string update = "";

            value = Utils.valNull(BillTracker.BillAccountFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND BillAccountFK=" + value;
            values += ", " + value;
            columns += ", BillAccountFK";
            update += ", BillAccountFK=" + value;

            value = Utils.valNull(BillTracker.BillPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND BillPeriodFK=" + value;
            values += ", " + value;
            columns += ", BillPeriodFK";
            update += ", BillPeriodFK=" + value;

            value = Utils.valNull(BillTracker.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + value;
            columns += ", AmountDue";
            update += ", AmountDue=" + value;

            value = Utils.valNull(Utils.ToDateString(BillTracker.DateDue));
            values += ", " + value;
            columns += ", DateDue";
            update += ", DateDue=" + value;

            // A null Balance is passed to valNull as an empty string instead of calling ToString
            // on null.
            value = Utils.valNull(BillTracker.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += ", " + value;
            columns += ", Balance";
            update += ", Balance=" + value;

            value = Utils.valNull(BillTracker.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            update += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(BillTracker.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            update += ", CreatedOn=" + value;

            // New trackers always start with UpdatedBy and UpdatedOn set to Consts.strNull and
            // IsDeleted 0.
            value = Consts.strNull;
            values += ", " + value;
            columns += ", UpdatedBy";
            update += ", UpdatedBy=" + value;

            value = Consts.strNull;
            values += ", " + value;
            columns += ", UpdatedOn";
            update += ", UpdatedOn=" + value;

            value = "0";
            values += ", " + value;
            columns += ", IsDeleted";
            update += ", IsDeleted=" + value;

            // Substring(2) strips the leading ", " and Substring(5) the leading " AND ", so " AND
            // BillAccountFK=3 AND BillPeriodFK=9" becomes "BillAccountFK=3 AND BillPeriodFK=9"
            // before the CRLF replacement is applied.
            return DTO.BillTracker(await Utils.I("spInvSetBillTracker", columns.Substring(2), values.Substring(2), update.Substring(2), where.Substring(5).Replace(ConstsCodes.CRLF, ConstsCodes.comma)));
        }
    }
}
