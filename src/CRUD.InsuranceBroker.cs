/*
 * Reads, inserts, updates and deletes InsuranceBroker rows by building SQL text and passing it to
 * Utils.V, I, K and M, then mapping any returned reader through DTO.InsuranceBroker. Every write
 * method runs BusinessLogic.ValidateBeforePost first. Update and delete then call
 * InsuranceBrokerCheckRecord, which reloads the stored row by EntryID and rejects stale or
 * unauthorized changes before any SQL is sent. The update compares the model with that reloaded
 * row, so only changed columns are written.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace ErpWeb.Services.Models
{
    #region InsuranceBroker CRUD 

    public partial class CRUD
    {
        /// <summary>
        /// Loads the row whose ENTRY_ID matches. The list is normally empty or holds one item,
        /// which InsuranceBrokerCheckRecord relies on.
        /// </summary>
        public static async Task<List<InsuranceBroker>> InsuranceBroker(int EntryID)
        {
            try
            {
                SqlDataReader result = await Utils.V("SELECT * FROM InsuranceBroker WHERE ENTRY_ID = " + EntryID.ToString(CultureInfo.InvariantCulture));

                return DTO.InsuranceBroker(result);
            }
            catch
            {
                // The bare throw rethrows with the original stack trace; the catch adds no
                // handling of its own.
                throw;
            }
        }

        public static async Task<List<InsuranceBroker>> InsuranceBroker()
        {
            try
            {
                // Passes an empty filter with the default page number and size from Utils, so it
                // returns only the first page, not every row.
                SqlDataReader result = await Utils.V(Models.InsuranceBroker.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.InsuranceBroker(result);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<InsuranceBroker>> InsuranceBroker(string Filter, int CurrPage, int PageSize)
        {
            try
            {
                SqlDataReader result = await Utils.V(Models.InsuranceBroker.ALL(Filter, CurrPage, PageSize));
                return DTO.InsuranceBroker(result);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<InsuranceBroker>> InsuranceBroker(string FilterExpression, string FilterValue)
        {
            // Both checks let the literal "null" (any case) through. Otherwise the expression is
            // capped at 250 characters and the value must parse as an Int32: "42" passes, while
            // "4.2" or "abc" throws before any query runs.
            if (FilterExpression.ToLower() != "null" && FilterExpression.Length > 250)
                throw new Exception("The length of FilterExpression should be <= 250");
            if (FilterValue.ToLower() != "null" && Int32.TryParse(FilterValue, out _) == false)
                throw new Exception("FilterValue should be an integer in string format.");
            try
            {
                // Deleted rows are always excluded. The expression goes through
                // Utils.SingleQuotesExceptNull, and the value is compared unquoted.
                SqlDataReader result = await Utils.V($"SELECT * FROM InsuranceBroker " + $"WHERE IsDeleted = 0 AND {Utils.SingleQuotesExceptNull(FilterExpression)} = {FilterValue}");
                return DTO.InsuranceBroker(result);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the stored copy of the record. It throws when the record is missing, when its
        /// SysRowVersion differs from the caller's (another save happened since it was read), or
        /// when the updater may not edit the creator's record.
        /// </summary>
        private static async Task<InsuranceBroker> InsuranceBrokerCheckRecord(InsuranceBroker _model)
        {
            List<InsuranceBroker> list = await CRUD.InsuranceBroker(_model.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found.");

            InsuranceBroker rec = list[0];
            if (!(rec.SysRowVersion == _model.SysRowVersion))
                throw new Exception("The record has been changed by another user.");

            // Ownership rules apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a user editing their own record goes straight to the return.
            if (_model.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != _model.UpdatedBy.Value)
            {
                // An EditOthersRecords config row for the updater grants the edit without further
                // checks.
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE USER_FK = " + _model.UpdatedBy.Value.ToString() + " AND CONFIG_KEY = 'EditOthersRecords'");
                if (config != null && config.Count > 0)
                    return rec;

                List<UserData> users = await DTO.UserData("EXEC UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @Filter = 'ENTRY_ID = " + rec.CreatedBy.Value.ToString() + "', @CurrPage = 1, @PageSize = 1");
                // If the creator's user record is missing, inactive or deleted, the edit is
                // allowed. Otherwise dbo.CanEditRecordOf decides, and an empty result counts as a
                // refusal.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + _model.UpdatedBy.Value.ToString() + "," + rec.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return rec;
        }

        public static async Task<List<InsuranceBroker>> InsuranceBrokerPOST(InsuranceBroker _model)
        {
            try
            {

                await BusinessLogic.ValidateBeforePost(_model, Utils.CrudAction.Create);

                // Each column adds a comma-prefixed item to several parallel lists. Substring(1)
                // at the call strips that leading comma, so every list must start with a
                // separator.
                string col_names = "";
                string col_values = "";
                string col_values_sql = "";
                string col_values_dbmon = "";
                string s4 = "";

                s4 = Utils.valNull(_model.InsuranceBrokerName);
                col_names += ",InsuranceBroker_NAME";
                col_values += "," + s4;
                col_values_sql += ",InsuranceBroker_NAME=" + s4;
                col_values_dbmon += ",'" + s4;

                s4 = Utils.valNull(_model.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
                col_names += ",DEPARTMENT_FK";
                col_values += "," + s4;
                col_values_sql += ",DEPARTMENT_FK=" + s4;
                col_values_dbmon += " = " + s4;

                s4 = Utils.valNull(_model.Description);
                col_names += ",DESCRIPTION";
                col_values += "," + s4;
                col_values_sql += ",DESCRIPTION=" + s4;

                s4 = Utils.valNull(_model.CreatedBy.ToString(), true);
                col_names += ",CREATED_BY";
                col_values += "," + s4;
                col_values_sql += ",CREATED_BY=" + s4;

                s4 = Utils.valNull(Utils.ToDateString(_model.CreatedOn));
                col_names += ",CREATED_ON";
                col_values += "," + s4;
                col_values_sql += ",CREATED_ON=" + s4;

                // A new record always starts with UPDATED_BY and UPDATED_ON null and IS_DELETED
                // false, whatever the model carries.
                s4 = "null";
                col_names += ",UPDATED_BY";
                col_values += "," + s4;
                col_values_sql += ",UPDATED_BY=" + s4;

                s4 = "null";
                col_names += ",UPDATED_ON";
                col_values += "," + s4;
                col_values_sql += ",UPDATED_ON=" + s4;

                s4 = "False";
                col_names += ",IS_DELETED";
                col_values += "," + s4;
                col_values_sql += ",IS_DELETED=" + s4;

                SqlDataReader result = await Utils.I("InsuranceBroker", col_names.Substring(1), col_values.Substring(1), col_values_sql.Substring(1), col_values_dbmon.Substring(5).Replace("'NULL'", "NULL"));
                return DTO.InsuranceBroker(result);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<InsuranceBroker>> InsuranceBrokerPUT(InsuranceBroker _model)
        {
            string updateText = "";
            string updateText_sql = "";

            string s1 = "";
            string s2 = "";

            await BusinessLogic.ValidateBeforePost(_model, Utils.CrudAction.Edit);

            updateText = "";

            // Must run before the comparisons below: it enforces the concurrency and ownership
            // checks and also supplies the stored values that are compared.
            InsuranceBroker rec = await CRUD.InsuranceBrokerCheckRecord(_model);

            // ENTRY_ID goes only into the key text passed to Utils.K, never into the assigned
            // columns.
            s1 = Utils.valNull(_model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            updateText_sql += ",ENTRY_ID=" + s1;

            // Each column is compared after the same valNull conversion on both sides, so values
            // that map to the same text count as unchanged. CreatedBy and CreatedOn are never
            // compared, so they cannot be changed here.
            s1 = Utils.valNull(_model.InsuranceBrokerName);
            s2 = Utils.valNull(rec.InsuranceBrokerName);
            if (s1 != s2) updateText += ",InsuranceBroker_NAME=" + s1;

            s1 = Utils.valNull(_model.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(rec.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) updateText += ",DEPARTMENT_FK=" + s1;

            s1 = Utils.valNull(_model.Description);
            s2 = Utils.valNull(rec.Description);
            if (s1 != s2) updateText += ",DESCRIPTION=" + s1;

            s1 = Utils.valNull(_model.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(rec.UpdatedBy.ToString(), true);
            if (s1 != s2) updateText += ",UPDATED_BY=" + s1;

            s1 = Utils.valNull(Utils.ToDateString(_model.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(rec.UpdatedOn));
            if (s1 != s2) updateText += ",UPDATED_ON=" + s1;

            s1 = Utils.valNull(_model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) updateText += ",IS_DELETED=" + s1;

            // When no column differs, the method returns null rather than an empty list, so
            // callers must handle null.
            if (updateText == "")
                return null;
            else
            {
                SqlDataReader result = await Utils.K("InsuranceBroker", updateText.Substring(1), updateText_sql.Substring(1).Replace("'NULL'", "NULL"));
                return DTO.InsuranceBroker(result);
            }
        }

        public static async Task<int> InsuranceBrokerDel(InsuranceBroker _model)
        {
            try
            {

                await BusinessLogic.ValidateBeforePost(_model, Utils.CrudAction.Delete);

                string ft = "";
                string wc = "";

                // The returned record is not used. The call is made for its checks, which throw
                // before the delete if the row is stale or the user may not change it.
                InsuranceBroker rec = await CRUD.InsuranceBrokerCheckRecord(_model);

                wc = _model.EntryID.ToString(CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(wc))
                    wc = "null";
                ft += ",ENTRY_ID=" + wc;

                // Returns whatever count Utils.M reports for the ENTRY_ID condition.
                int result = await Utils.M("InsuranceBroker", ft.Substring(1).Replace("'NULL'", "NULL"));
                return result;
            }
            catch
            {
                throw;
            }
        }
    }
    #endregion
}
