/*
 * Implements edit, delete and read operations for client-category list rows as part of the partial
 * CRUD class. Edits and deletes first run business validation, then reload the stored row through
 * gR, which rejects stale row versions and can block editing a row created by another user.
 * Updates send only the changed columns plus the EntryID key to a stored procedure through
 * Utils.K, while deletes send just the key through Utils.M. The read methods fetch rows through
 * Utils.V by id, by paging procedure, or by the query built by ALL with an optional column or
 * filter condition, and map the reader with DTO.XSysClientCategoryList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using ErpWeb;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD class is used to protect business logic for operations inside this page, the code is standalone in the services 
    /// can be used by different functions and procedures at any time
    /// </summary>
    /// Important! Do not use Resources.Resource.TexName Format in this file, because the terminology
    /// will be protected as is, this will break your code if you done so!!!
    /// e.g. use Resources.Resource.txtName will break the code for sure!!!
    public partial class CRUD
    {
        /// <summary>
        /// Saves an edited row and returns the result read back from the update procedure, or null
        /// when no column value differs from the stored row.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> UU(XSysClientCategoryList _lRe)
        {
            await BusinessLogic.ValidateBeforePost(_lRe, Utils.CrudAction.Edit);
            
            // s collects the SET assignments, l collects the key columns, and v and o hold the new
            // and stored formatted values of the column being compared.
            string s = "";
            string l = "";
            string v = "";
            string o = "";

            // Loads the stored row. gR throws if the row is missing, its version has changed, or
            // another user's edit is blocked, so nothing is sent in those cases.
            XSysClientCategoryList lSourceRow = await CRUD.gR(_lRe);
                
            v = Utils.valNull(_lRe.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is always sent as the key and is never compared or updated.
            l += ", " + v + " AS EntryID";
            v = Utils.valNull(_lRe.CategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            o = Utils.valNull(lSourceRow.CategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column is added only when its formatted new value differs from the stored one. For
            // example, if only ClientFK changed, s ends as ", ClientFK = " followed by the new
            // value.
            if (v != o) s = s + ", CategoryFK = " + v;
            v = Utils.valNull(_lRe.ClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            o = Utils.valNull(lSourceRow.ClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v != o) s = s + ", ClientFK = " + v;
            v = Utils.valNull(_lRe.UpdatedBy.ToString(), true);
            o = Utils.valNull(lSourceRow.UpdatedBy.ToString(), true);
            if (v != o) s = s + ", UpdatedBy = " + v;
            // UpdatedOn is formatted as a date string and compared as text, so it goes through
            // valNull without the second argument that the other columns pass.
            v = Utils.valNull(Utils.ToDateString(_lRe.UpdatedOn));
            o = Utils.valNull(Utils.ToDateString(lSourceRow.UpdatedOn));
            if (v != o) s = s + ", UpdatedOn = " + v;
            v = Utils.valNull(_lRe.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            o = Utils.valNull(lSourceRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v != o) s = s + ", IsDeleted = " + v;
                
            // With no differences there is nothing to update, so the procedure is not called.
            if (s == "") return null;
            // Substring(2) strips the leading ", " that each append adds, so ", CategoryFK = x,
            // ClientFK = y" becomes "CategoryFK = x, ClientFK = y". The key list goes through the
            // same step after its IPAddress text is replaced.
            SqlDataReader lDr = await Utils.K("XSysClientCategoryListCRUDU", s.Substring(2), l.Substring(2).Replace("IPAddress", "@IPAddress"));
            
            return DTO.XSysClientCategoryList(lDr);
        }
        
        
        /// <summary>
        /// Deletes the row by its EntryID and returns the integer produced by Utils.M for the
        /// delete procedure.
        /// </summary>
        public static async Task<int> DD(XSysClientCategoryList _lRe)
        {
            await BusinessLogic.ValidateBeforePost(_lRe, Utils.CrudAction.Delete);
           

            string l = "";
            string v = "";

            // Run for the same checks as an edit. A stale row version or a blocked multi-user edit
            // throws before the delete runs.
            XSysClientCategoryList lSourceRow = await CRUD.gR(_lRe);
                
            v = _lRe.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // An empty id string is sent as the SQL literal NULL.
            if (string.IsNullOrEmpty(v)) v = "NULL";
            l += ", " + v + " AS EntryID";

            int lrExecuteReturnValue = await Utils.M("XSysClientCategoryListCRUDD", l.Substring(2).Replace("IPAddress", "@IPAddress"));
            return lrExecuteReturnValue;
        }
        
        #region Utility Functions

        /// <summary>
        /// Reloads the stored row for the submitted EntryID and returns it only after the
        /// concurrency and multi-user edit checks pass. Otherwise it throws.
        /// </summary>
        private static async Task<XSysClientCategoryList> gR(XSysClientCategoryList _lRe)
        {

            List<XSysClientCategoryList> lDataSourceRows = await L0(_lRe.EntryID);
            // Exactly one stored row must match the id. Zero rows or several rows both count as
            // invalid submitted data.
            if (lDataSourceRows == null || lDataSourceRows.Count != 1)
            {
                throw new Exception(Resources.Resource.msgInvalidSubmittedData);
            }
            
            XSysClientCategoryList lSourceRow = lDataSourceRows[0];
            // A differing SysRowVersion means the row changed since the client read it, so the
            // save is refused.
            if (lSourceRow.SysRowVersion != _lRe.SysRowVersion) throw new Exception(Resources.Resource.msgSaveError);

            // The extra checks run only when both the updater and the creator are known and they
            // are different users.
            if (_lRe.UpdatedBy.HasValue && lSourceRow.CreatedBy.HasValue && lSourceRow.CreatedBy.Value != _lRe.UpdatedBy.Value)
            {
                //check if user is active and not deleted, this will check the user status at the time of Saving
                List<Config> lConfig;
                List<UserData> lUsers;
                lConfig = await DTO.Config(
                    "EXEC ConfigValue @ModuleName = N'sysMultipleUserEditControl', @KeyName = N'AllowMultipleUserEdit', @UserEntryID = " + _lRe.UpdatedBy.Value.ToString());
                // If the configuration query returns any row, multiple-user editing is allowed and
                // the stored row is returned at once.
                if (lConfig != null && lConfig.Count > 0) return lSourceRow;
                // Looks up the creator through the data-access view, filtered by the current
                // session's user id and session GUID.
                lUsers = await DTO.UserData("SELECT TOP 100 * FROM dbo.v_UserDataAccess WHERE UserDataAccessEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + 
                            "AND SessionGuid = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND UserEntryID = " + lSourceRow.CreatedBy.Value.ToString() +
                            " AND AccessMenuEntryID IN (421, " + 1.ToString() + ")" + " AND DataAccessConditionPassed = " + 1.ToString());
                // The session check runs only when the creator is found, active and not deleted.
                // Otherwise the stored row is returned.
                if (lUsers != null && lUsers.Count > 0 && lUsers[0].IsActive == true && lUsers[0].IsDeleted == false)
                {
                    DataTable lDT;
                    // Reads the exchange status from the creator's latest session, joined to
                    // sessions of the updater.
                    lDT = await Utils.GetDTAsync("SELECT ES.Status FROM dbo.sysUserSessions AS US INNER JOIN dbo.sysUserAccessExchangeGrid AS EX ON US.UserSessionEntryID = EX.UserSessionEntryID_FK INNER JOIN dbo.sysUserSessionStatus AS ES ON EX.ExchangeStatusFK = ES.UserSessionStatusEntryID WHERE US.UserEntryID_FK = " + _lRe.UpdatedBy.Value.ToString() + " AND US.UserSessionEntryID IN (SELECT MAX(UserSessionEntryID) FROM dbo.sysUserSessions WHERE UserEntryID_FK = " + lSourceRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing status is treated the same as "Active" and blocks the edit.
                    if (lDT == null || lDT.Rows.Count == 0 || lDT.Rows[0][0].ToString() == "Active")
                    {
                        throw new Exception(Resources.Resource.msgMultipleUserEditPrevented);
                    }
                    lDT = null;
                }
                lConfig = null;
                lUsers = null;
            }
            return lSourceRow;

        }


        #endregion
        
        /// <summary>
        /// Returns the first default-sized page in the default sort order.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> L00()
        {
            SqlDataReader lDr = await Utils.V(ErpWeb.Services.Models.XSysClientCategoryList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.XSysClientCategoryList(lDr);
        }

        /// <summary>
        /// Returns the rows from the list view whose EntryID equals pId. gR expects exactly one.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> L0(int pId)
        {
            SqlDataReader lDr = await Utils.V("SELECT * FROM [XSysClientCategoryListView] WHERE EntryID = " + pId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.XSysClientCategoryList(lDr);
        }

        public static async Task<List<XSysClientCategoryList>> L1(string pPageSize, string pPageCount)
        {

            // Each paging argument must be an integer or the text "null" in any letter case.
            // Anything else throws before the text is placed into the EXEC statement, where "null"
            // passes NULL to the procedure.
            if (pPageSize.ToLower() != "null" && !(int.TryParse(pPageSize, out int l1)))
            {
                throw new Exception(Resources.Resource.msgInvalidDataRequest);
            }
            if (pPageCount.ToLower() != "null" && !(int.TryParse(pPageCount, out int l0)))
            {
                throw new Exception(Resources.Resource.msgInvalidDataRequest);
            }
            SqlDataReader lDr = await Utils.V("EXEC XSysClientCategoryListPaging @PageSize = " + pPageSize + ", @PageCount = " + pPageCount);
            return DTO.XSysClientCategoryList(lDr);
        }

        /// <summary>
        /// Pages through rows using the query that ALL builds from the sort expression, page size
        /// and page count.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> L1(string pSortExpression, int pPageSize, int pPageCount)
        {
            SqlDataReader lDr = await Utils.V(ErpWeb.Services.Models.XSysClientCategoryList.ALL(pSortExpression, pPageSize, pPageCount));
            return DTO.XSysClientCategoryList(lDr);
        }

        public static async Task<List<XSysClientCategoryList>> L2(string pSortExpression, string pFieldName, int pFieldValue, int pPageSize, int pPageCount)
        {
            // The field name is checked by IsColumnName before it is concatenated, because only
            // the value is an int. A failed check throws ArgumentException.
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            SqlDataReader lDr = await Utils.V(ErpWeb.Services.Models.XSysClientCategoryList.ALL(pSortExpression, 
                                pPageSize, pPageCount) + 
                                " WHERE " + pFieldName + " = " + pFieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.XSysClientCategoryList(lDr);
        }


        /// <summary>
        /// The filter text is checked by IsFilterCondition and then appended directly to the ALL
        /// query with no separator, so it must carry its own leading keyword and spacing.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> L3(string pSortExpression, int pPageSize, int pPageCount, string pFilter)
        {
            if (!IsFilterCondition(pFilter)) throw new Exception("Invalid filter");
            SqlDataReader lDr = await Utils.V(ErpWeb.Services.Models.XSysClientCategoryList.ALL(pSortExpression, 
                                pPageSize, pPageCount) + pFilter);
            return DTO.XSysClientCategoryList(lDr);
        }

    }

    
}
