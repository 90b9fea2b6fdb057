/*
 * Reads WsSynenexUserAccounts rows through the model's ALL builder or through the
 * web.SP_WsSynenexUserAccounts_Q stored procedure, and maps each awaited SqlDataReader through
 * DTO.WsSynenexUserAccounts. WsSynenexUserAccountsUpsert writes nothing: it is a gate that reloads
 * the stored row by EntryID and compares SysRowVersion. When someone other than the creator is
 * editing, it consults Config, then ufnSec_UserAccount, then dbo.ufnDec_HierarchyBit. The overload
 * taking a WsSynenexUserAccountsTrans validates through BusinessLogic, then assembles column,
 * value, assignment and match strings for one Utils.I call against [web].[WsSynenexUserAccounts].
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // This holds all the database managers, they all must be async code.
    public partial class CRUD
    {
        #region SELECT: Manual Queries
        #region Select All Manual
        /// <summary>
        /// Unfiltered read of the first page, using the page number and page size defaults from
        /// Utils.
        /// </summary>
        public static async Task<List<WsSynenexUserAccounts>> WsSynenexUserAccounts()
        {
            SqlDataReader oSqlDataReader = await Utils.V(Models.WsSynenexUserAccounts.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #region Select One Manual
        #region Select WsSynenexUserAccounts Full
        public static async Task<List<WsSynenexUserAccounts>> WsSynenexUserAccounts(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits reach the
            // exec text as the procedure's single argument. WsSynenexUserAccountsUpsert relies on
            // this overload.
            SqlDataReader oSqlDataReader = await Utils.V(@"exec web.SP_WsSynenexUserAccounts_Q " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #region Select WsSynenexUserAccounts with Where
        /// <summary>
        /// Neither argument may be null, because ToLower is called on each. EntryID stays text so
        /// that Constants.False0 passes unchecked; any other value must parse as an int. sWhere may
        /// be up to 250 characters and is passed as the second procedure argument through
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WsSynenexUserAccounts>> WsSynenexUserAccounts(string EntryID, string sWhere)
        {
            if (EntryID.ToLower() != Constants.False0 && !int.TryParse(EntryID, out int iEntryID))
            {
                throw new Exception(Models.ErrorMessages.InvalidEntryID);
            }
            if (sWhere.ToLower() != Constants.False0 && sWhere.Length > 250)
            {
                throw new Exception(Models.ErrorMessages.InvalidSWhere);
            }
            SqlDataReader oSqlDataReader = await Utils.V(@"exec web.SP_WsSynenexUserAccounts_Q " + EntryID + ", " + Utils.SingleQuotesExceptNull(sWhere));
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #region Select WsSynenexUserAccounts Min + Limit
        /// <summary>
        /// Offset and Limit go to ALL in the positions that the other readers fill with page number
        /// and page size.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsSynenexUserAccounts>> WsSynenexUserAccounts(string sWhere, int Offset, int Limit)
        {
            SqlDataReader oSqlDataReader = await Utils.V(Models.WsSynenexUserAccounts.ALL(sWhere, Offset, Limit));
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #region Select WsSynenexUserAccounts Min + SortColumn_Limit
        /// <summary>
        /// SortColumn is appended directly after the ALL text with no separator, so the caller must
        /// include any leading keyword and space. It must also pass IsFilterCondition.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsSynenexUserAccounts>> WsSynenexUserAccounts(string sWhere, int Offset, int Limit, string SortColumn)
        {
            if (!IsFilterCondition(SortColumn)) throw new Exception("Invalid filter");
            SqlDataReader oSqlDataReader = await Utils.V(Models.WsSynenexUserAccounts.ALL(sWhere, Offset, Limit) + SortColumn);
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #region Select WsSynenexUserAccounts Min + SortColumn + SortOrder_Limit
        /// <summary>
        /// Builds the ordering clause from SortColumn and SortOrder, with SortOrder written as an
        /// invariant-culture integer. Example: "AccountName" and 2 append " Order By AccountName
        /// 2".
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsSynenexUserAccounts>> WsSynenexUserAccounts(string sWhere, string SortColumn, int SortOrder, int Offset, int Limit)
        {
            if (!IsFilterCondition(SortColumn)) throw new Exception("Invalid filter");
            SqlDataReader oSqlDataReader = await Utils.V(Models.WsSynenexUserAccounts.ALL(sWhere, Offset, Limit) + " Order By " + SortColumn + " " + SortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsSynenexUserAccounts(oSqlDataReader);
        }
        #endregion
        #endregion
        #endregion

        #region Upsert

        /// <summary>
        /// Returns the stored row when the checks pass or are bypassed. It throws
        /// ErrorMessages.InvalidEntryID when the key does not resolve to exactly one row, and
        /// ModifiedSinceLastSync when the row versions differ.
        /// </summary>
        public static async Task<WsSynenexUserAccounts> WsSynenexUserAccountsUpsert(WsSynenexUserAccountsTrans oWsSynenexUserAccountsTrans)
        {
            // Validate
            List<WsSynenexUserAccounts> oWsSynenexUserAccountss;
            oWsSynenexUserAccountss = await CRUD.WsSynenexUserAccounts(oWsSynenexUserAccountsTrans.EntryID);
            if (oWsSynenexUserAccountss == null || oWsSynenexUserAccountss.Count != 1)
                throw new Exception(ErrorMessages.InvalidEntryID); // Something Bad Happened, Entry must exist and must be singular
            WsSynenexUserAccounts oWsSynenexUserAccounts = oWsSynenexUserAccountss[0];
            if (oWsSynenexUserAccounts.SysRowVersion != oWsSynenexUserAccountsTrans.SysRowVersion)
                throw new Exception(ErrorMessages.ModifiedSinceLastSync); // Record is modified since last load
                                                                          // Dont have rights to edit others record
            if (oWsSynenexUserAccountsTrans.UpdatedBy.HasValue && oWsSynenexUserAccounts.CreatedBy.HasValue
                 && oWsSynenexUserAccounts.CreatedBy.Value != oWsSynenexUserAccountsTrans.UpdatedBy.Value)
            {
                // The Config query text is Constants.EditAdminOnlyFlag, then the updater id, then
                // Constants.Enabled1. Any returned row lets the change through without the
                // hierarchy checks.
                List<Config> oConfigs = await DTO.Config(Constants.EditAdminOnlyFlag + oWsSynenexUserAccountsTrans.UpdatedBy.Value + Constants.Enabled1);
                if (oConfigs != null && oConfigs.Count > 0)
                    return oWsSynenexUserAccounts;
                // Reads the creator's account from ufnSec_UserAccount for the session's user and
                // session id. isactive is computed as 1 only when IsActive is 1, the current date
                // lies between effectivestart and effectiveend, and isdeleted is not 1. The
                // filters then keep only active, non-deleted rows.
                List<UserData> oUserDataList = await DTO.UserData(@"


    select
      UserAccountFK_U
     ,cast((case 
      when isactive = 1
       and (getdate() between effectivestart and effectiveend)
       and isdeleted <> 1
       then 1
      else 0
      end) as bit) isactive
     ,cast(isDeleted as bit) isDeleted
    from ufnSec_UserAccount(1,0," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + @",
     " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + @")
    where UserAccountFK_U = " + oWsSynenexUserAccounts.CreatedBy.Value.ToString() + @"
   and isnull(IsActive,0) = " + 1.ToString() + @"
   and isnull(isDeleted,0) = " + 0.ToString());
                DataTable oDT;
                // The hierarchy query runs only when that first account row is active and not
                // deleted. Otherwise the stored row is returned.
                if (oUserDataList != null && oUserDataList.Count > 0 && oUserDataList[0].IsActive && !oUserDataList[0].IsDeleted)
                {
                    // Passes the updater and creator ids to ufnSec_UserAccount, takes the first
                    // UserSecurityHierarchyCSV and feeds it to dbo.ufnDec_HierarchyBit. The outer
                    // query selects the constant 1 for each resulting row.
                    oDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"
select 1
from (
	select dbo.ufnDec_HierarchyBit((select top 1 UserSecurityHierarchyCSV from ufnSec_UserAccount(1,0," + oWsSynenexUserAccountsTrans.UpdatedBy.Value.ToString()
                        + ", " + oWsSynenexUserAccounts.CreatedBy.Value.ToString() + @") t)) y
	) x", false);
                    // Throws InsufficientGroupWideRights when no table or no row comes back, or
                    // when the first cell equals Constants.True1.
                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == Constants.True1)
                    {
                        throw new Exception(ErrorMessages.InsufficientGroupWideRights);
                    }
                    oDT = null;
                }
            }
            return oWsSynenexUserAccounts;
        }

        /// <summary>
        /// Validates with CrudAction.Create before any text is built. It returns the list mapped
        /// from the Utils.I result, not a single row.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccounts(WsSynenexUserAccountsTrans oWsSynenexUserAccountsTrans)
        {
            await BusinessLogic.ValidateBeforePost(oWsSynenexUserAccountsTrans, Utils.CrudAction.Create);
            // sColumns, sInsert and sUpdate collect column names, values and column = value
            // assignments in matching order. sSQL collects the AND-joined match condition from
            // WsSynenexUserAccountsFK, InstitutionCode and AccountNumber only.
            string sColumns = "";
            string sSQL = "";
            string FixedValue = ""; string sInsert = ""; string sUpdate = "";
            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.WsSynenexUserAccountsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sSQL = sSQL + " and WsSynenexUserAccountsFK = " + FixedValue;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", WsSynenexUserAccountsFK";
            sUpdate = sUpdate + ", WsSynenexUserAccountsFK = " + FixedValue;


            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.InstitutionCode);
            sSQL = sSQL + " and InstitutionCode = " + FixedValue;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", InstitutionCode";
            sUpdate = sUpdate + ", InstitutionCode = " + FixedValue;


            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.AccountNumber);
            sSQL = sSQL + " and AccountNumber = " + FixedValue;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", AccountNumber";
            sUpdate = sUpdate + ", AccountNumber = " + FixedValue;


            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.AccountName);
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", AccountName";
            sUpdate = sUpdate + ", AccountName = " + FixedValue;


            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.CustomerBankAccountFK.ToString(), true);
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", CustomerBankAccountFK";
            sUpdate = sUpdate + ", CustomerBankAccountFK = " + FixedValue;


            FixedValue =
            Utils.valNull(
            oWsSynenexUserAccountsTrans.CreatedBy.ToString(), true);
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", CreatedBy";
            sUpdate = sUpdate + ", CreatedBy = " + FixedValue;


            FixedValue =
            Utils.valNull(
            Utils.ToDateString(oWsSynenexUserAccountsTrans.CreatedOn));
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", CreatedOn";
            sUpdate = sUpdate + ", CreatedOn = " + FixedValue;


            // IsDeleted and IsLocked are set to Constants.False0, and IsActive to Constants.True1,
            // in both the insert values and the assignments, whatever the argument holds.
            FixedValue = Constants.False0;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", IsDeleted";
            sUpdate = sUpdate + ", IsDeleted = " + FixedValue;


            FixedValue = Constants.False0;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", IsLocked";
            sUpdate = sUpdate + ", IsLocked = " + FixedValue;


            FixedValue = Constants.True1;
            sInsert = sInsert + ", " + FixedValue;
            sColumns += ", IsActive";
            sUpdate = sUpdate + ", IsActive = " + FixedValue;


            // Substring(2) strips the leading ", " from the three lists and Substring(5) the
            // leading " and " from the condition. For example, " and WsSynenexUserAccountsFK = 4
            // and ..." becomes "WsSynenexUserAccountsFK = 4 and ...". Replace then removes every
            // "@" from that condition.
            System.Data.SqlClient.SqlDataReader oSqlDataReader = await Utils.I("[web].[WsSynenexUserAccounts]",
            sColumns.Substring(2),
            sInsert.Substring(2),
            sUpdate.Substring(2),
            sSQL.Substring(5).Replace("@", ""));
            return DTO.WsSynenexUserAccountsTrans(oSqlDataReader);
        }
        #endregion
    }
}
