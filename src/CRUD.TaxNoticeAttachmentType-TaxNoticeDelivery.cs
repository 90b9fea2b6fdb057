/*
 * Reads TaxNoticeAttachmentType rows from usr_Core_TaxNoticeAttachmentType, checks and deletes
 * them, and inserts TaxNoticeDelivery rows. Reads build SQL text, pass it to Utils.V and map the
 * SqlDataReader through DTO.TaxNoticeAttachmentType. ValidateTaxNoticeAttachmentTypeChange is the
 * shared guard: the delete overload here and TaxNoticeAttachmentTypeEdit both call it. It reloads
 * the stored row, compares SysRowVersion and, when the editor is not the creator, consults config,
 * user group and admin records. Delete and insert first await BusinessLogic.ValidateBeforePost,
 * then build separator-prefixed fragments whose leading separators are cut before they reach
 * Utils.M or Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Threading.Tasks;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType()
        {
            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxNoticeAttachmentType(rs);
        }

        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(int entryID)
        {
            // The invariant culture keeps the key as plain digits in the SQL text.
            SqlDataReader rs = await Utils.V("SELECT * FROM usr_Core_TaxNoticeAttachmentType WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxNoticeAttachmentType(rs);
        }

        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(string keyValue)
        {
            // Apart from the literal null, keyValue is limited to 150 characters; because it is
            // matched with LIKE, a pattern can match several EntryIDs, so the list may hold more
            // than one row.
            if (keyValue.ToLower() != "null" && keyValue.Length > 150)
                throw new Exception("Key value is too long.");
            SqlDataReader rs = await Utils.V("SELECT * FROM usr_Core_TaxNoticeAttachmentType WHERE EntryID LIKE " + Utils.SingleQuotesExceptNull(keyValue));
            return DTO.TaxNoticeAttachmentType(rs);
        }

        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(string filter, int page, int rowsPerPage)
        {
            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachmentType.ALL(filter, page, rowsPerPage));
            return DTO.TaxNoticeAttachmentType(rs);
        }

        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(string filterWhere, string orderBy, int orderColumn, int page, int rowsPerPage)
        {
            // orderBy must pass IsFilterCondition; for example, orderBy Name with orderColumn 2
            // appends ORDER BY Name, 2, where 2 is the second output column's position.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachmentType.ALL(filterWhere, page, rowsPerPage) + " ORDER BY " + orderBy + ", " + orderColumn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxNoticeAttachmentType(rs);
        }

        public async static Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(string filterWhere, int page, int rowsPerPage, string quickFilter)
        {
            // quickFilter is appended straight after the ALL text, so it must pass
            // IsFilterCondition and carry its own leading space.
            if (!IsFilterCondition(quickFilter)) throw new Exception("Invalid filter");
            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachmentType.ALL(filterWhere, page, rowsPerPage) + quickFilter);
            return DTO.TaxNoticeAttachmentType(rs);
        }

        /// <summary>
        /// Returns the stored row only after these checks: exactly one row by EntryID, an equal
        /// SysRowVersion and, when editor and creator differ, an ownership test.
        /// </summary>
        private async static Task<TaxNoticeAttachmentType> ValidateTaxNoticeAttachmentTypeChange(TaxNoticeAttachmentType taxnoticeattachmenttype)
        {
            List<TaxNoticeAttachmentType> taxnoticeattachmenttypeList = await TaxNoticeAttachmentType(taxnoticeattachmenttype.EntryID);
            if (taxnoticeattachmenttypeList == null || taxnoticeattachmenttypeList.Count != 1)
                throw new Exception("Update Error. ROW not found in database or database returns multiple rows for the same primary key.");
            TaxNoticeAttachmentType dbTaxNoticeAttachmentType = taxnoticeattachmenttypeList[0];
            if (dbTaxNoticeAttachmentType.SysRowVersion != taxnoticeattachmenttype.SysRowVersion)
                throw new Exception("Override prevention. The pre-modified row that was previously read by the client has been modified by another user.<br>Local changes will be lost.");
            else if (taxnoticeattachmenttype.UpdatedBy.HasValue && dbTaxNoticeAttachmentType.CreatedBy.HasValue && dbTaxNoticeAttachmentType.CreatedBy.Value != taxnoticeattachmenttype.UpdatedBy.Value)
            {
                // Any glb_Config row whose EntryName matches ErpWeb_User_ followed by the editor
                // id lets the change through without further checks.
                List<Config> createdByUserConfigList = await DTO.Config("SELECT * FROM glb_Config WHERE EntryName LIKE 'ErpWeb_User_" + taxnoticeattachmenttype.UpdatedBy.Value.ToString() + "'");
                if (createdByUserConfigList != null && createdByUserConfigList.Count > 0)
                    return dbTaxNoticeAttachmentType;
                // Matches the session user only if it shares a user group with the creator and has
                // IsAdmin 1 and ItemPrivilege_6 1; missing session values become the text NULL.
                List<UserData> currentUserDataRow = await DTO.UserData("SELECT * FROM usr_Core_User WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND EntryID IN (SELECT EntryID FROM glb_UserUserGroup WHERE UserGroupFK IN (SELECT UserGroupFK FROM glb_UserUserGroup WHERE UserFK = " + dbTaxNoticeAttachmentType.CreatedBy.Value.ToString() + ")) AND IsAdmin = " + 1.ToString() + " AND ItemPrivilege_6 = " + 1.ToString());
                // If no such active, undeleted user comes back, the row is returned with no error;
                // the group function is consulted only for a qualifying admin.
                if (currentUserDataRow != null && currentUserDataRow.Count > 0 && currentUserDataRow[0].IsActive && !currentUserDataRow[0].IsDeleted)
                {
                    System.Data.DataTable userGroups = await Utils.GetDTAsync("SELECT dbo.fn_IsDifferentUserGroup(" + taxnoticeattachmenttype.UpdatedBy.Value.ToString() + ", " + dbTaxNoticeAttachmentType.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of 1 from fn_IsDifferentUserGroup
                    // denies the change; any other value allows it.
                    if (userGroups == null || userGroups.Rows.Count == 0 || userGroups.Rows[0][0].ToString() == "1")
                        throw new Exception("Access Denied. You don't have permission to modify data that belongs to other users.");
                    userGroups = null;
                }
                createdByUserConfigList = null;
                currentUserDataRow = null;
            }
            return dbTaxNoticeAttachmentType;
        }

        public async static Task<int> TaxNoticeAttachmentType(TaxNoticeAttachmentType taxnoticeattachmenttype)
        {
            // Validated as a Delete and passed through the version and ownership guard before the
            // key is built; the row the guard returns is not kept.
            await BusinessLogic.ValidateBeforePost(taxnoticeattachmenttype, Utils.CrudAction.Delete);
            string sqlWhere = "";
            string keyValue = "";
            await ValidateTaxNoticeAttachmentTypeChange(taxnoticeattachmenttype);
            keyValue = taxnoticeattachmenttype.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue))
                keyValue = "NULL";
            sqlWhere += " AND EntryID = " + keyValue;
            // After Substring(5) the condition reads EntryID = n; the table name and this
            // condition go to Utils.M, whose int result is returned.
            return await Utils.M("usr_Core_TaxNoticeAttachmentType", sqlWhere.Substring(5).Replace(" = NULL", " IS NULL"));
        }

        /// <summary>
        /// The local names do not match their contents: recordColumns holds column names,
        /// sqlColumns holds the values, sqlValues holds col = value pairs and recordValues holds
        /// the AND criteria.
        /// </summary>
        public async static Task<List<TaxNoticeDelivery>> TaxNoticeDelivery(TaxNoticeDelivery taxnoticedelivery)
        {
            await BusinessLogic.ValidateBeforePost(taxnoticedelivery, Utils.CrudAction.Create);
            string recordColumns = "";
            string recordValues = "";
            string tmpValue = "";
            string sqlColumns = "";
            string sqlValues = "";
            tmpValue = Utils.valNull(taxnoticedelivery.TaxNoticeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only TaxNoticeFK and DateDelivered enter the criteria; for example, TaxNoticeFK 5
            // gives "TaxNoticeFK = 5 AND DateDelivered = ..." once the leading " AND " is cut.
            recordValues += " AND TaxNoticeFK = " + tmpValue;
            sqlColumns += ", " + tmpValue;
            recordColumns += ", TaxNoticeFK";
            sqlValues += ", TaxNoticeFK = " + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(taxnoticedelivery.DateDelivered));
            recordValues += " AND DateDelivered = " + tmpValue;
            sqlColumns += ", " + tmpValue;
            recordColumns += ", DateDelivered";
            sqlValues += ", DateDelivered = " + tmpValue;
            tmpValue = Utils.valNull(taxnoticedelivery.DeliveredBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlColumns += ", " + tmpValue;
            recordColumns += ", DeliveredBy";
            sqlValues += ", DeliveredBy = " + tmpValue;
            tmpValue = Utils.valNull(taxnoticedelivery.ReceivedBy.ToString(), true);
            sqlColumns += ", " + tmpValue;
            recordColumns += ", ReceivedBy";
            sqlValues += ", ReceivedBy = " + tmpValue;
            tmpValue = Utils.valNull(taxnoticedelivery.Notes);
            sqlColumns += ", " + tmpValue;
            recordColumns += ", Notes";
            sqlValues += ", Notes = " + tmpValue;
            tmpValue = Utils.valNull(taxnoticedelivery.CreatedBy.ToString(), true);
            sqlColumns += ", " + tmpValue;
            recordColumns += ", CreatedBy";
            sqlValues += ", CreatedBy = " + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(taxnoticedelivery.CreatedOn));
            sqlColumns += ", " + tmpValue;
            recordColumns += ", CreatedOn";
            sqlValues += ", CreatedOn = " + tmpValue;
            // On insert, UpdatedBy and UpdatedOn are always NULL and SysRowVersion starts at 1,
            // whatever the item holds.
            tmpValue = "NULL";
            sqlColumns += ", " + tmpValue;
            recordColumns += ", UpdatedBy";
            sqlValues += ", UpdatedBy = " + tmpValue;
            tmpValue = "NULL";
            sqlColumns += ", " + tmpValue;
            recordColumns += ", UpdatedOn";
            sqlValues += ", UpdatedOn = " + tmpValue;
            tmpValue = "1";
            sqlColumns += ", " + tmpValue;
            recordColumns += ", SysRowVersion";
            sqlValues += ", SysRowVersion = " + tmpValue;
            // The Replace turns a criterion of " = NULL" into " IS NULL" before the fragments go
            // to Utils.I with the table name.
            SqlDataReader rs = await Utils.I("usr_Core_TaxNoticeDelivery", recordColumns.Substring(2), sqlColumns.Substring(2), sqlValues.Substring(2), recordValues.Substring(5).Replace(" = NULL", " IS NULL"));
            return DTO.TaxNoticeDelivery(rs);
        }
    }
}
