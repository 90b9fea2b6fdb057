/*
 * Deletes TaxFilingProcessingAction rows through a stored procedure and reads them through several
 * query overloads. Delete awaits BusinessLogic.ValidateBeforePost, then
 * TaxFilingProcessingActionRecordLogCreate, which reloads the row by EntryID. That call throws on
 * a missing row, a SysRowVersion mismatch or a failed reassignment and group check, before any
 * EXEC text is sent. The read overloads build SQL text, await Utils.V and map the reader through
 * DTO.TaxFilingProcessingAction; those taking caller text run IsColumnName or IsFilterCondition
 * first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(TaxFilingProcessingAction objTaxFilingProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(objTaxFilingProcessingAction, Utils.CrudAction.Delete);

            string postQueryStringObj = "";
            string pEntryID = "";

            //validation

            TaxFilingProcessingAction objTaxFilingProcessingActionDB;
            // Called for its checks: it throws when the row is missing, stale or not editable by
            // this user, so the delete is not sent in those cases.
            objTaxFilingProcessingActionDB = await TaxFilingProcessingActionRecordLogCreate(objTaxFilingProcessingAction);


            pEntryID = objTaxFilingProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pEntryID)) { pEntryID = "null"; };
            postQueryStringObj = postQueryStringObj + "_proc=EXEC TaxFilingProcessingActionDelete";
            postQueryStringObj = postQueryStringObj + " @EntryID = " + pEntryID;


            // The full text is sent Base64-encoded from its UTF-8 bytes, together with a copy that
            // drops its first five characters and turns {semicolon} into ;. For EntryID 7 the text
            // is "_proc=EXEC TaxFilingProcessingActionDelete @EntryID = 7", and the copy begins
            // "=EXEC".
            int intRes = await Utils.M(Convert.ToBase64String(Encoding.UTF8.GetBytes(postQueryStringObj)), postQueryStringObj.Substring(5).Replace("{semicolon}", ";"));

            return intRes;
        }

        /// <summary>
        /// Returns the stored row after three checks: exactly one row for the EntryID, a matching
        /// SysRowVersion, and, when the editor differs from the creator, the permission chain
        /// below.
        /// </summary>
        public static async Task<TaxFilingProcessingAction> TaxFilingProcessingActionRecordLogCreate(TaxFilingProcessingAction objTaxFilingProcessingAction)
        {
            List<TaxFilingProcessingAction> lstTaxFilingProcessingAction = await TaxFilingProcessingAction(objTaxFilingProcessingAction.EntryID);
            if (lstTaxFilingProcessingAction == null || lstTaxFilingProcessingAction.Count != 1) { throw new Exception("Create - TaxFilingProcessingActionDB is not in a valid state"); };
            TaxFilingProcessingAction objTaxFilingProcessingActionDB = lstTaxFilingProcessingAction[0];
            if (objTaxFilingProcessingActionDB.SysRowVersion != objTaxFilingProcessingAction.SysRowVersion) { throw new Exception("Failed to update, as this record was changed by someone else. Please refresh and try again"); };

            if (objTaxFilingProcessingAction.UpdatedBy.HasValue && objTaxFilingProcessingActionDB.CreatedBy.HasValue && objTaxFilingProcessingActionDB.CreatedBy.Value != objTaxFilingProcessingAction.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("SELECT * FROM `Config` WHERE `EntryID` =  " + objTaxFilingProcessingAction.UpdatedBy.Value.ToString() + "");
                // An editor with a Config row returns at once, skipping the reassignment and group
                // checks.
                if (lstConfig != null && lstConfig.Count > 0)
                {
                    return objTaxFilingProcessingActionDB;
                }

                // Looks for an active, non-deleted reassignment from the row's creator to the
                // session user that covers today. Dates are compared with the time stripped on
                // both sides, and the source user must be active and not deleted.
                List<UserData> lstUserData = await DTO.UserData(" SELECT TOP 1 UR.* FROM `UserReassignment` ur" + "\n" +
                                                               "INNER JOIN UserData ud ON ud.EntryID = ur.FromUser" + "\n" +
                                                               "WHERE ur.`ToUser` = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + "\n" +
                                                               "/* Session: " + Utils.GetSessionValue(Sessions.SessionID, "null") + " */" + "\n" +
                                                               "AND CONVERT(DATETIME, CONVERT(DATE, GETDATE())) BETWEEN CONVERT(DATETIME, CONVERT(DATE, ur.`DateFrom`)) AND CONVERT(DATETIME, CONVERT(DATE, ur.`DateTo`))" + "\t" +
                                                               "AND ur.`FromUser` = " + objTaxFilingProcessingActionDB.CreatedBy.Value.ToString() + "" + "\n" +
                                                               "AND ur.`IsDeleted` = 0 AND ud.Deleted = 0" + "\n" +
                                                               "AND ur.`IsActive` = " + 1.ToString() + " AND ud.Active = " + 1.ToString());

                // Without such a reassignment the method falls through and returns the row, so the
                // group check applies only to reassigned users.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT `EntryID` FROM `UserGroupHierarchyAssign` where `UserID` = " + objTaxFilingProcessingAction.UpdatedBy.Value.ToString() + " and `UserGroupID` in (SELECT `UserGroupID` FROM `UserGroupHierarchyAssign` where `UserID` = " + objTaxFilingProcessingActionDB.CreatedBy.Value.ToString() + ")");
                    // The editor must share a group with the creator; no matching row, or a first
                    // EntryID whose text is "1", throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") { throw new Exception("Invalid Request. Please perform a valid Action."); };
                };
            }

            return objTaxFilingProcessingActionDB;
        }

        /// <summary>
        /// Returns all rows with an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction()
        {
            SqlDataReader objSqlDataReader = await Utils.V(Models.TaxFilingProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }

        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(int EntryID)
        {
            // EntryID is formatted with the invariant culture before it is appended.
            SqlDataReader objSqlDataReader = await Utils.V("SELECT * FROM `TaxFilingProcessingAction` WHERE `EntryID` = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }

        /// <summary>
        /// All three arguments are text, each checked against "null" (any case) or int.TryParse. A
        /// null argument throws NullReferenceException from ToLower.
        /// </summary>
        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string SearchText, string OrderBy, string AscDesc)
        {
            int tempInt;
            if (SearchText.ToLower() != "null" && !int.TryParse(SearchText, out tempInt))
            {
                throw new Exception("Invalid Search parameter. Allowed fixed format is : all / positive integer (> 0)");
            }

            if (OrderBy.ToLower() != "null" && !int.TryParse(OrderBy, out tempInt))
            {
                throw new Exception("Invalid OrderBy parameter. Allowed fixed format is : null / Column Position (positive integer > 0)");
            }

            if (AscDesc.ToLower() != "null" && !int.TryParse(AscDesc, out tempInt))
            {
                throw new Exception("Invalid AscDesc parameter. Allowed fixed format is : null OR 0 / 1 ... 0 = Asc, 1 = Desc");
            }

            // SearchText "null" tests EntryID IS NULL; otherwise the query tests = that number.
            // OrderBy "null" adds no ORDER BY; otherwise rows are ordered by that column position.
            // AscDesc "1" after Trim gives DESC, and anything else, including "null" and "0",
            // gives ASC. For example, ("5","2","1") yields WHERE `EntryID` = 5 ORDER BY 2 DESC.
            SqlDataReader objSqlDataReader = await Utils.V("SELECT * FROM `TaxFilingProcessingAction` WHERE `EntryID`" + (SearchText.ToLower() == "null" ? " IS NULL" : " = " + SearchText) + (OrderBy.ToLower() == "null" ? "" : " ORDER BY " + OrderBy + (AscDesc.Trim() == "1" ? " DESC" : " ASC")));
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }

        /// <summary>
        /// fromEntryID and fetchRows go in as the second and third ALL arguments, the positions
        /// other callers fill with page number and size.
        /// </summary>
        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string filterColumns, int fromEntryID, int fetchRows)
        {
            SqlDataReader objSqlDataReader = await Utils.V(Models.TaxFilingProcessingAction.ALL(filterColumns, fromEntryID, fetchRows));
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }
        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string filterColumns, string condition, int conditionValue, int fromEntryID, int fetchRows)
        {
            // condition is a column name spliced in before " = ", so it must pass IsColumnName;
            // otherwise an ArgumentException naming the parameter is thrown.
            if (!IsColumnName(condition)) throw new ArgumentException("Invalid column name.", nameof(condition));
            // The WHERE clause is appended after whatever ALL returns, and conditionValue is
            // formatted with the invariant culture.
            SqlDataReader objSqlDataReader = await Utils.V(Models.TaxFilingProcessingAction.ALL(filterColumns, fromEntryID, fetchRows) + " WHERE " + condition + " = " + conditionValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }

        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string filterColumns, int fromEntryID, int fetchRows, string condition)
        {
            // The checked condition is appended with no separator, so it must include its own
            // leading space and keyword.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader objSqlDataReader = await Utils.V(Models.TaxFilingProcessingAction.ALL(filterColumns, fromEntryID, fetchRows) + condition);
            return DTO.TaxFilingProcessingAction(objSqlDataReader);
        }

    }
}
