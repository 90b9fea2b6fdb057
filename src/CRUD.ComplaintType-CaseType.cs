/*
 * Reads ComplaintType and CaseType lists and creates, edits and deletes ComplaintType rows within
 * the CRUD partial class. Edit and delete go through GetCurrentComplaintType, which loads the
 * stored row by EntryID and rejects a changed SysRowVersion. When the editor is not the creator,
 * it also checks admin configs, the creator's user row and dbo.CanChangeRecordOf. Create sends
 * column, value, assignment and name-condition lists to Utils.I, Edit sends only changed
 * assignments to Utils.K, and Delete sends a key condition to Utils.M. Each condition loses its
 * leading ' AND ' and has ' = null' rewritten to ' IS NULL', since SQL never matches null with =.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        #region === GET ===  
        /// <summary>
        /// GetCurrentComplaintType relies on this key lookup returning exactly one row.
        /// </summary>
        public async static Task<List<ComplaintType>> ComplaintType(int intEID)
        {
            SqlDataReader sqlData = await Utils.V("SELECT * FROM [ComplaintType] WHERE EntryID = " + intEID.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplaintType(sqlData);
        }
        public async static Task<List<ComplaintType>> ComplaintType()
        {
            // Empty filter with Utils' default page number and page size.
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.ComplaintType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ComplaintType(sqlData);
        }
        public async static Task<List<ComplaintType>> ComplaintType(string strWhere)
        {
            // A value over 250 characters is rejected, and a null strWhere throws from ToLower
            // first. The text is matched against ComplaintTypeName with =, not used as a WHERE
            // clause.
            if (strWhere.ToLower() != "" && strWhere.Length > 250) throw new Exception("Invalid filter data length.");
            SqlDataReader sqlData = await Utils.V("SELECT * FROM [ComplaintType] WHERE ComplaintTypeName = " + SingleQuotesExceptNull(strWhere));
            return DTO.ComplaintType(sqlData);
        }

        public static async Task<List<CaseType>> CaseType(string fields, string columnName, int value, int PageNumber, int RowsOfPage)
        {
            // columnName is placed in the text as given, so it must pass IsColumnName. value is an
            // int formatted with the invariant culture; for example, 'StatusFK' and 4 append '
            // WHERE StatusFK = 4'.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.CaseType.ALL(fields, PageNumber, RowsOfPage) + " WHERE " + columnName + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseType(sqlData);
        }
        public static async Task<List<CaseType>> CaseType(string fields, int PageNumber, int RowsOfPage, string whereClause)
        {
            // whereClause is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.CaseType.ALL(fields, PageNumber, RowsOfPage) + whereClause);
            return DTO.CaseType(sqlData);
        }
        #endregion

        #region === CRUD ===

        #region === CREATE ===
        /// <summary>
        /// Create a record along with validation.
        /// </summary>
        public async static Task<List<ComplaintType>> CreateComplaintType(ComplaintType ComplaintType)
        {
            // Validation
            await BusinessLogic.ValidateBeforePost(ComplaintType, Utils.CrudAction.Create);

            #region === INSERT RECORD ===
            // strFieldList, strData and updateFieldsHavingData each gain one ', '-prefixed entry
            // per column and are cut with Substring(2) before Utils.I. strWhere receives only
            // ComplaintTypeName, so the condition matches on the name. strSQLInsertFieldList holds
            // one column's value text at a time.
            var strFieldList = "";
            var strWhere = "";
            var strSQLInsertFieldList = "";
            var strData = "";
            var updateFieldsHavingData = "";

            strSQLInsertFieldList = Utils.valNull(ComplaintType.ComplaintTypeName);
            strWhere = strWhere + " AND ComplaintTypeName = " + strSQLInsertFieldList;
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", ComplaintTypeName";
            updateFieldsHavingData += ", ComplaintTypeName = " + strSQLInsertFieldList;

            strSQLInsertFieldList = Utils.valNull(ComplaintType.CreatedBy.ToString(), true);
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", CreatedBy";
            updateFieldsHavingData += ", CreatedBy = " + strSQLInsertFieldList;

            strSQLInsertFieldList = Utils.valNull(Utils.ToDateString(ComplaintType.CreatedOn));
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", CreatedOn";
            updateFieldsHavingData += ", CreatedOn = " + strSQLInsertFieldList;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // record holds.
            strSQLInsertFieldList = "null";
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", UpdatedBy";
            updateFieldsHavingData += ", UpdatedBy = " + strSQLInsertFieldList;

            strSQLInsertFieldList = "null";
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", UpdatedOn";
            updateFieldsHavingData += ", UpdatedOn = " + strSQLInsertFieldList;

            strSQLInsertFieldList = "0";
            strData = strData + ", " + strSQLInsertFieldList;
            strFieldList += ", IsDeleted";
            updateFieldsHavingData += ", IsDeleted = " + strSQLInsertFieldList;

            // Send to General Record Inserter
            SqlDataReader sqlData = await Utils.I("ComplaintType", strFieldList.Substring(2), strData.Substring(2), updateFieldsHavingData.Substring(2), strWhere.Substring(5).Replace(" = null", " IS NULL"));
            #endregion

            // return
            return DTO.ComplaintType(sqlData);
        }
        #endregion

        #region === UPDATE ===
        /// <summary>
        /// Edit a record along with validation.
        /// </summary>
        public async static Task<List<ComplaintType>> EditComplaintType(ComplaintType PostedComplaintType)
        {
            // Validation
            await BusinessLogic.ValidateBeforePost(PostedComplaintType, Utils.CrudAction.Edit);

            #region === UPDATE RECORD ===
            // updateFieldsHavingData collects only changed assignments. strField and strValue hold
            // the new text and the stored text for one column.
            var updateFieldsHavingData = "";
            var strSQLWhere = "";
            var strField = "";
            var strValue = "";

            // Get record from database
            ComplaintType currentComplaintType = await GetCurrentComplaintType(PostedComplaintType);

            // GetCurrentComplaintType has already thrown on a missing row, a stale version or a
            // refused permission. The key becomes the row condition.
            strField = Utils.valNull(PostedComplaintType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strSQLWhere = strSQLWhere + " AND EntryID = " + strField;

            // Compare
            strField = Utils.valNull(PostedComplaintType.ComplaintTypeName);
            strValue = Utils.valNull(currentComplaintType.ComplaintTypeName);
            // Values are compared as formatted text, so matching text on both sides leaves the
            // column out of the update.
            if (strField != strValue) updateFieldsHavingData += ", ComplaintTypeName = " + strField;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them. UpdatedBy
            // and UpdatedOn are written only when they differ from the stored values.
            strField = Utils.valNull(PostedComplaintType.UpdatedBy.ToString(), true);
            strValue = Utils.valNull(currentComplaintType.UpdatedBy.ToString(), true);
            if (strField != strValue) updateFieldsHavingData += ", UpdatedBy = " + strField;
            strField = Utils.valNull(Utils.ToDateString(PostedComplaintType.UpdatedOn));
            strValue = Utils.valNull(Utils.ToDateString(currentComplaintType.UpdatedOn));
            if (strField != strValue) updateFieldsHavingData += ", UpdatedOn = " + strField;
            strField = Utils.valNull(PostedComplaintType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValue = Utils.valNull(currentComplaintType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strField != strValue) updateFieldsHavingData += ", IsDeleted = " + strField;

            // When nothing changed, the method returns null without sending an update, so callers
            // must expect null.
            if (updateFieldsHavingData == "") return null;

            // Send to General Record Updator
            SqlDataReader sqlData = await Utils.K("ComplaintType", updateFieldsHavingData.Substring(2), strSQLWhere.Substring(5).Replace(" = null", " IS NULL"));
            #endregion

            // return
            return DTO.ComplaintType(sqlData);
        }
        #endregion

        #region === DELETE ===
        /// <summary>
        /// Delete a record along with validation.
        /// </summary>
        public async static Task<int> DeleteComplaintType(ComplaintType ComplaintType)
        {
            // Validation
            await BusinessLogic.ValidateBeforePost(ComplaintType, Utils.CrudAction.Delete);

            // Only the checks of GetCurrentComplaintType matter here; the record it returns is
            // discarded.
            var strWhere = "";
            var strRecord = "";

            // Check record in database
            await GetCurrentComplaintType(ComplaintType);

            // All SQL initialization
            strRecord = ComplaintType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strRecord)) strRecord = "null";
            strWhere = strWhere + " AND EntryID = " + strRecord;

            // For key 9, ' AND EntryID = 9' becomes 'EntryID = 9'. The IS NULL rewrite changes
            // only text containing ' = null'.
            strWhere = strWhere.Substring(5).Replace(" = null", " IS NULL");
            // General Record Deleter
            int result = await Utils.M("ComplaintType", strWhere);

            // Returns the int that Utils.M produced.
            return result;

        }
        #endregion

        #region === CHECK ===
        /// <summary>
        /// Get the stored record, check that it is unchanged and that the user may change it.
        /// </summary>
        private async static Task<ComplaintType> GetCurrentComplaintType(ComplaintType PostedComplaintType)
        {
            // The row is loaded through the ComplaintType(int) overload, and zero or several rows
            // throw.
            List<ComplaintType> currentList = await CRUD.ComplaintType(PostedComplaintType.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception("Record not found.");

            ComplaintType currentComplaintType = currentList[0];
            // The caller's SysRowVersion must match the stored one; a write in between makes them
            // differ.
            if (!(currentComplaintType.SysRowVersion == PostedComplaintType.SysRowVersion)) throw new Exception("The record has been changed by another user. Please reload it.");

            // Only an editor other than the creator, with both IDs set, goes through the checks
            // below.
            if (PostedComplaintType.UpdatedBy.HasValue && currentComplaintType.CreatedBy.HasValue && currentComplaintType.CreatedBy.Value != PostedComplaintType.UpdatedBy.Value)
            {
                // Any config row for the editor with IsAdministrator = 1 accepts the change at
                // once.
                List<Config> configs = await DTO.Config("UserEntryID = " + PostedComplaintType.UpdatedBy.Value.ToString() + " AND IsAdministrator = 1");
                if (configs != null && configs.Count > 0) return currentComplaintType;

                // The creator is looked up with the session's user ID and session ID, each
                // defaulting to the text null when missing, asking for page 1 with one row.
                List<UserData> users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + currentComplaintType.CreatedBy.Value.ToString() + "&PageNumber=" + 1.ToString() + "&RowsOfPage=" + 1.ToString());
                // If the creator's row is missing, inactive or deleted, no further check runs and
                // the stored record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanChangeRecordOf(" + PostedComplaintType.UpdatedBy.Value.ToString() + ", " + currentComplaintType.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.CanChangeRecordOf receives the editor first and the creator second. No
                    // rows, or a first cell of '0', refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return currentComplaintType;
        }
        #endregion

        #endregion

    }
}
