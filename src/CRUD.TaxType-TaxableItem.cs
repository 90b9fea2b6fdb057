/*
 * Handles create, edit, delete and read operations for taxable items, plus a conditional tax type
 * listing, each assembling SQL text and mapping the returned reader through DTO. Edit and Delete
 * first call TaxableItem_Single. It reloads the row by EntryID and checks SysRowVersion, and when
 * a user other than the creator acts, it runs config, user and helper lookups that may throw. Edit
 * sends only the columns whose normalised text changed and returns null when none did. Conditions
 * are built with a leading " and " that Substring(5) removes before the Utils helpers receive
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region [Select_TaxType_By_Condition]

        /// <summary>
        /// suffix is appended verbatim to the generated query, so IsFilterCondition must accept it
        /// first or the method throws before querying.
        /// </summary>
        public static async Task<List<TaxType>> TaxType_ByCondition(string condition, int page, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.TaxType.ALL(condition, page, pageSize) + suffix);
            return DTO.TaxType(rd);
        }

        #endregion

        #region [Insert]

        /// <summary>
        /// New rows always get null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the entity
        /// holds; only TaxableItemName goes into the match condition.
        /// </summary>
        public static async Task<List<TaxableItem>> Create(TaxableItem entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            string sqlsc = "";
            string sqlps = "";
            string columnName = "";
            string sqlsp = "";
            string sqlsqlupdate = "";
            columnName = Utils.valNull(entity.TaxableItemName);
            // Condition parts start with " and " (five characters) while the lists start with ", "
            // (two), matching the Substring(5) and Substring(2) calls below.
            sqlps = sqlps + " and TaxableItemName = " + columnName;
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", TaxableItemName";
            sqlsqlupdate = sqlsqlupdate + ", TaxableItemName = " + columnName;
            columnName = Utils.valNull(entity.RevenueFK.ToString(), true);
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", RevenueFK";
            sqlsqlupdate = sqlsqlupdate + ", RevenueFK = " + columnName;
            columnName = Utils.valNull(entity.CreatedBy.ToString(), true);
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", CreatedBy";
            sqlsqlupdate = sqlsqlupdate + ", CreatedBy = " + columnName;
            columnName = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", CreatedOn";
            sqlsqlupdate = sqlsqlupdate + ", CreatedOn = " + columnName;
            columnName = "null";
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", UpdatedBy";
            sqlsqlupdate = sqlsqlupdate + ", UpdatedBy = " + columnName;
            columnName = "null";
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", UpdatedOn";
            sqlsqlupdate = sqlsqlupdate + ", UpdatedOn = " + columnName;
            columnName = "0";
            sqlsp = sqlsp + ", " + columnName;
            sqlsc = sqlsc + ", IsDeleted";
            sqlsqlupdate = sqlsqlupdate + ", IsDeleted = " + columnName;
            // Example: sqlps " and TaxableItemName = <value>" becomes "TaxableItemName = <value>",
            // and any quoted 'NULLIFY' in it is replaced by a bare NULL.
            SqlDataReader rd = await Utils.I(Parameters.ALL_TaxableItem, sqlsc.Substring(2), sqlsp.Substring(2), sqlsqlupdate.Substring(2), sqlps.Substring(5).Replace("'NULLIFY'", "NULL"));
            return DTO.TaxableItem(rd);
        }

        #endregion

        #region [Update]

        public static async Task<List<TaxableItem>> Edit(TaxableItem entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string sqlsqlupdate = "";
            string sqlsl = "";
            string columnName1 = "";
            string columnValue = "";
            TaxableItem entity0 = null;
            // TaxableItem_Single throws on a missing row, a stale SysRowVersion or denied rights,
            // so nothing is built for such an edit. Its result supplies the stored values to
            // compare against.
            entity0 = await CRUD.TaxableItem_Single(entity);
            columnValue = Utils.valNull(entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlsl = sqlsl + " and EntryID = " + columnValue;
            columnName1 = Utils.valNull(entity.TaxableItemName);
            columnValue = Utils.valNull(entity0.TaxableItemName);
            // Both sides go through the same valNull call, so a column is written only when its
            // normalised text differs from the stored one.
            if (columnName1 != columnValue)
                sqlsqlupdate = sqlsqlupdate + ", TaxableItemName = " + columnName1;
            columnName1 = Utils.valNull(entity.RevenueFK.ToString(), true);
            columnValue = Utils.valNull(entity0.RevenueFK.ToString(), true);
            if (columnName1 != columnValue)
                sqlsqlupdate = sqlsqlupdate + ", RevenueFK = " + columnName1;
            columnName1 = Utils.valNull(entity.UpdatedBy.ToString(), true);
            columnValue = Utils.valNull(entity0.UpdatedBy.ToString(), true);
            if (columnName1 != columnValue)
                sqlsqlupdate = sqlsqlupdate + ", UpdatedBy = " + columnName1;
            columnName1 = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            columnValue = Utils.valNull(Utils.ToDateString(entity0.UpdatedOn));
            if (columnName1 != columnValue)
                sqlsqlupdate = sqlsqlupdate + ", UpdatedOn = " + columnName1;
            columnName1 = Utils.valNull(entity.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columnValue = Utils.valNull(entity0.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (columnName1 != columnValue)
                sqlsqlupdate = sqlsqlupdate + ", IsDeleted = " + columnName1;
            // No column differed: Utils.K is not called and null is returned instead of a list.
            if (sqlsqlupdate == "")
                return null;
            // sqlsl is " and EntryID = <id>", so Substring(5) leaves "EntryID = <id>";
            // sqlsqlupdate loses its leading ", ".
            SqlDataReader rd = await Utils.K(Parameters.ALL_TaxableItem, sqlsqlupdate.Substring(2), sqlsl.Substring(5).Replace("'NULLIFY'", "NULL"));
            return DTO.TaxableItem(rd);
        }

        #endregion

        #region [Delete]

        /// <summary>
        /// Returns the integer result of Utils.M for the EntryID condition.
        /// </summary>
        public static async Task<int> Delete(TaxableItem entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string sqlsql = "";
            string keyvalue = "";
            TaxableItem entity0 = null;
            // The rowversion and rights checks in TaxableItem_Single throw here before Utils.M
            // receives the condition.
            entity0 = await CRUD.TaxableItem_Single(entity);
            keyvalue = entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyvalue) == true)
                keyvalue = "null";
            sqlsql = sqlsql + " and EntryID = " + keyvalue;
            // Example: EntryID 42 gives " and EntryID = 42", trimmed to "EntryID = 42".
            int rd = await Utils.M(Parameters.ALL_TaxableItem, sqlsql.Substring(5).Replace("'NULLIFY'", "NULL"));
            return rd;
        }

        #endregion

        #region [Obtain_Single_Record]

        /// <summary>
        /// Returns the stored row when it exists exactly once, its SysRowVersion matches the
        /// argument and the rights checks allow the acting user; otherwise it throws. Both the
        /// missing-row case and the version-mismatch case throw DataOverwritten.
        /// </summary>
        public static async Task<TaxableItem> TaxableItem_Single(TaxableItem item)
        {
            List<TaxableItem> entities = await CRUD.TaxableItem(item.EntryID);
            if (entities == null || entities.Count != 1)
                throw new Exception(Constants.Message.DataOverwritten);
            TaxableItem entity = entities[0];
            if (entity.SysRowVersion != item.SysRowVersion)
                throw new Exception(Constants.Message.DataOverwritten);
            // Only an update by someone other than the creator, with both ids set, triggers the
            // rights lookups.
            if (item.UpdatedBy.HasValue && entity.CreatedBy.HasValue && entity.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(Parameters.CONFIG_NextDayApply_CreateUpdate_TaxableItems + item.UpdatedBy.Value.ToString() + Parameters.CONFIG_2);
                // Any config row for the updating user returns the stored row at once, skipping
                // the user and helper lookups.
                if (configs != null && configs.Count > 0)
                    return entity;
                List<UserData> users = await DTO.UserData(Parameters.UserData_All + Utils.GetSessionValue(Sessions.UserEntryID, "null") + Parameters.AND_SessionID + Utils.GetSessionValue(Sessions.SessionID, "null") + Parameters.AND_LoginUserFK + entity.CreatedBy.Value.ToString() + Parameters.AND_IsActive_Eq + 1.ToString() + Parameters.AND_IsDeleted_Eq + 1.ToString());
                // A missing, inactive or deleted user row ends the checks without an exception.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(Parameters.CONFIG_Supervisor_ReportsTo + item.UpdatedBy.Value.ToString() + ", " + entity.CreatedBy.Value.ToString() + Parameters.CONFIG_2, false, "", "");
                    // No rows, or a first cell of "0", throws CantUpdateStaff; any other
                    // first-cell value allows the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Constants.Message.CantUpdateStaff);
                    }
                }
            }
            return entity;
        }

        #endregion

        #region [Where_Not_Deleted]

        /// <summary>
        /// Reads the default page with an empty filter.
        /// </summary>
        public static async Task<List<TaxableItem>> TaxableItem_NotDeleted()
        {
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.TaxableItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxableItem(rd);
        }

        #endregion

        #region [Select_One_Record_By_Primary_Key]
        public static async Task<List<TaxableItem>> TaxableItem(int EntryID)
        {
            SqlDataReader rd = await Utils.V(Parameters.ALL_TaxableItem_ByKey + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxableItem(rd);
        }
        #endregion

        #region [Obtain_Multiple_Records_Using_SearchText]

        public static async Task<List<TaxableItem>> TaxableItem_NotDeleted_BySearchText(string SearchText)
        {
            // Texts longer than 150 characters are rejected with SearchTextLimit; a null
            // SearchText throws at ToLower.
            if (SearchText.ToLower() != "null" && SearchText.Length > 150)
                throw new Exception(Constants.Message.SearchTextLimit);
            // The text, as returned by SingleQuotesExceptNull, is matched anywhere inside
            // TaxableItemName through like '%'+...+'%'. Rows with IsDeleted other than 0 are
            // excluded.
            SqlDataReader rd = await Utils.V(Parameters.ALL_TaxableItem + " where TaxableItemName like '%'+" + Utils.SingleQuotesExceptNull(SearchText) + "+'%' and IsDeleted = 0");
            return DTO.TaxableItem(rd);
        }
        #endregion
    }
}
