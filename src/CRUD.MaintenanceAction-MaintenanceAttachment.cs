/*
 * Searches, pages, updates and deletes MaintenanceAction rows, and inserts MaintenanceAttachment
 * rows. Each method builds SQL text for the Utils helpers and maps readers through DTO. The read
 * methods differ in how the query is formed: keyword text, a single key, default paging, paging
 * with search text, or paging extended by a gated column test or filter. Update and delete first
 * pass ValidateBeforePost and then MaintenanceAction_GetForUpdate. That method reloads the row by
 * EntryID and rejects a SysRowVersion mismatch, or an edit of another user's row that no
 * configuration, user record or active delegation allows.
 */
using System.Data.Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region MaintenanceAction CRUD

        public static async Task<List<MaintenanceAction>> MaintenanceAction_Search(string pKeywords)
        {
            // Keywords longer than 150 characters throw, unless the text is exactly "all" in any
            // letter case. A null argument throws NullReferenceException.
            if (pKeywords.ToLower() != "all" && pKeywords.Length > 150)
                throw new Exception("Though we would love to have your search but our limit is 150 chars");

            SqlDataReader userreader = await Utils.V( "SELECT * FROM " + Variables.MaintenanceActionView + " WHERE " + Utils.SingleQuotesExceptNull(pKeywords));

            return DTO.MaintenanceAction(userreader);
        }
        public static async Task<List<MaintenanceAction>> MaintenanceAction(int pKey)
        {
            // The key is formatted with the invariant culture and compared with EntryID in the
            // view named by Variables.MaintenanceActionView.
            SqlDataReader reader = await Utils.V( "SELECT * FROM " + Variables.MaintenanceActionView + " WHERE EntryID = " + pKey.ToString(CultureInfo.InvariantCulture));
            return DTO.MaintenanceAction(reader);
        }
        public static async Task<List<MaintenanceAction>> MaintenanceAction_Select()
        {
            // Uses an empty search text with the default page number and size from Utils.
            SqlDataReader reader = await Utils.V( ErpWeb.Services.Models.MaintenanceAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MaintenanceAction(reader);
        }

        public static async Task<List<MaintenanceAction>> MaintenanceAction_All(string pSearchText, int pPageSize, int pBlock)
        {
            // The search text, page size and block are passed to ALL in that order.
            SqlDataReader reader = await Utils.V( ErpWeb.Services.Models.MaintenanceAction.ALL(pSearchText, pPageSize, pBlock));
            return DTO.MaintenanceAction(reader);
        }

        public static async Task<List<MaintenanceAction>> MaintenanceAction_AllBy(string pSearchText, string pFieldName, int pFieldValue, int pPageSize, int pBlock)
        {
            // A rejected column name throws ArgumentException before any query text is built.
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            SqlDataReader reader = await Utils.V( ErpWeb.Services.Models.MaintenanceAction.ALL(pSearchText, pPageSize, pBlock) + " AND " + pFieldName + " = " + pFieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MaintenanceAction(reader);
        }

        public static async Task<List<MaintenanceAction>> MaintenanceAction_AllWhere(string pSearchText, int pPageSize, int pBlock, string pWhere)
        {
            // pWhere is appended with no separator, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V( ErpWeb.Services.Models.MaintenanceAction.ALL(pSearchText, pPageSize, pBlock) + pWhere);
            return DTO.MaintenanceAction(reader);
        }

        /// <summary>
        /// For the name, UpdatedBy, UpdatedOn and IsDeleted, the formatted new value is compared
        /// with the stored row from MaintenanceAction_GetForUpdate. Only differing columns enter
        /// sqlUpd.
        /// </summary>
        public static async Task<List<MaintenanceAction>> MaintenanceAction_Update(MaintenanceAction MaintenanceAction)
        {
            await BusinessLogic.ValidateBeforePost(MaintenanceAction, Utils.CrudAction.Edit);
            string sqlUpd = "";
            string sqlWhere = "";
            string newValue = "";
            string oldValue = "";
            MaintenanceAction ExistingMaintenanceAction = await CRUD.MaintenanceAction_GetForUpdate(MaintenanceAction);

            newValue = Utils.valNull(MaintenanceAction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + Variables.CommaForSQL + "[MaintenanceActionID]=" + newValue;

            newValue = Utils.valNull(MaintenanceAction.MaintenanceActionName);
            oldValue = Utils.valNull(ExistingMaintenanceAction.MaintenanceActionName);
            if (newValue != oldValue)
                sqlUpd = sqlUpd + ", [MaintenanceActionName]=" + newValue;

            newValue = Utils.valNull(MaintenanceAction.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(ExistingMaintenanceAction.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                sqlUpd = sqlUpd + ", [UpdatedBy]=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(MaintenanceAction.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(ExistingMaintenanceAction.UpdatedOn));
            if (newValue != oldValue)
                sqlUpd = sqlUpd + ", [UpdatedOn]=" + newValue;

            newValue = Utils.valNull(MaintenanceAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(ExistingMaintenanceAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                sqlUpd = sqlUpd + ", [IsDeleted]=" + newValue;

            // If no column differs, null is returned and nothing is written.
            if (sqlUpd == "")
                return null;

            SqlDataReader updatereader = await Utils.K(Variables.DatabaseConnectionString, sqlUpd.Substring(2), sqlWhere.Substring(5).Replace(Variables.StringForQuote, Variables.StringForSQuote));
            return DTO.MaintenanceAction(updatereader);
        }
        /// <summary>
        /// Requires exactly one stored row with a matching SysRowVersion. The ownership checks run
        /// only when UpdatedBy and the stored CreatedBy are both set and differ. The stored row is
        /// returned when every applicable check passes.
        /// </summary>
        private static async Task<MaintenanceAction> MaintenanceAction_GetForUpdate(MaintenanceAction MaintenanceAction)
        {
            List<MaintenanceAction> dtoMaintenanceAction = await CRUD.MaintenanceAction(MaintenanceAction.EntryID);

            if (dtoMaintenanceAction == null || dtoMaintenanceAction.Count != 1)
                throw new Exception("MaintenanceAction not found.");

            MaintenanceAction ExistingMaintenanceAction = dtoMaintenanceAction[0];

            if (ExistingMaintenanceAction.SysRowVersion != MaintenanceAction.SysRowVersion)
                throw new Exception("MaintenanceAction modifed by someone else.");

            if (MaintenanceAction.UpdatedBy != null && ExistingMaintenanceAction.CreatedBy != null && MaintenanceAction.UpdatedBy != ExistingMaintenanceAction.CreatedBy)
            {
                // A config row with ConfigID equal to the updater, IsDeleted 0 and LebelID equal
                // to Utils.ENTRYIDs.Users lets the edit through with no further checks.
                List<Config> configRecords = await DTO.Config(" WHERE ConfigID=" + MaintenanceAction.UpdatedBy.Value.ToString() + " AND IsDeleted = 0 AND LebelID=" + Utils.ENTRYIDs.Users.ToString());
                
                if (configRecords == null || configRecords.Count == 0)
                {
                    // Without such a config row, the creator's user record is looked up together
                    // with the session values. If no active, undeleted record comes back, the edit
                    // is allowed.
                    List<UserData> userRecords = await DTO.UserData(" NOLOCK WHERE UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "' AND UserID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +" AND EmployeeID = (SELECT EmployeeID From Users WHERE EntryID= " + ExistingMaintenanceAction.CreatedBy.Value.ToString() + ") AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());

                    if (userRecords != null && userRecords.Count > 0 && userRecords[0].IsActive && !userRecords[0].IsDeleted)
                    {

                        // An active delegation must exist with the updater as ManagerID and the
                        // creator as DelegateToID. The current date must fall strictly between
                        // ManagerDelegateFromDate and ManagerDelegateToDate, and the query must
                        // return 1; otherwise the method throws.
                        DataTable userDT = await Utils.GetDTAsync("SELECT TOP (1) 1 FROM [vwManagerDelegates] NOLOCK WHERE IsActive = 1 AND IsDeleted = 0 AND ManagerID=" + MaintenanceAction.UpdatedBy.Value.ToString() + " AND DelegateToID = " + ExistingMaintenanceAction.CreatedBy.Value.ToString() + " AND GetDATE()>ManagerDelegateFromDate AND GetDATE()<ManagerDelegateToDate");
                        
                        if (userDT == null || userDT.Rows.Count == 0 || userDT.Rows[0][0].ToString() != "1")
                            throw new Exception("This MaintenanceAction does not belongs to you.");

                        userDT = null;
                    }
                    userRecords = null;
                }
                configRecords = null;
            }
            return ExistingMaintenanceAction;
        }
        /// <summary>
        /// The stored row from MaintenanceAction_GetForUpdate is not used further; awaiting it lets
        /// a failed version or ownership check stop the delete.
        /// </summary>
        public static async Task<int> MaintenanceAction_Delete(MaintenanceAction MaintenanceAction)
        {
            await BusinessLogic.ValidateBeforePost(MaintenanceAction, Utils.CrudAction.Delete);
            string sqlUpd = "";
            string sqlLog = "";
            MaintenanceAction ExistingMaintenanceAction = await CRUD.MaintenanceAction_GetForUpdate(MaintenanceAction);
            sqlLog = MaintenanceAction.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID string is replaced by "NULL" before it goes into the condition.
            if (string.IsNullOrEmpty(sqlLog))
                sqlLog = "NULL";
            sqlUpd = sqlUpd + Variables.CommaForSQL + "[MaintenanceActionID]=" + sqlLog;
            return await Utils.M(Variables.DatabaseConnectionString, sqlUpd.Substring(5).Replace(Variables.StringForQuote, Variables.StringForSQuote));

        }
        #endregion

        /// <summary>
        /// Builds one INSERT statement by hand, with values in the same order as the column list:
        /// IsDeleted, UpdatedOn, IsActive, CreatedOn, UpdatedBy, MaintenanceID, CreatedBy.
        /// </summary>
        public static async Task<List<MaintenanceAttachment>> MaintenanceAttachmentAdd(MaintenanceAttachment MaintenanceAttachment)
        {
            await BusinessLogic.ValidateBeforePost(MaintenanceAttachment, Utils.CrudAction.Edit);
            String sqlFLDs =
                "Insert into [MaintenanceAttachment] (IsDeleted,UpdatedOn,IsActive,CreatedOn,UpdatedBy,MaintenanceID,CreatedBy) Values (";
            // The booleans IsDeleted and IsActive are written as 1 or 0.
            if (MaintenanceAttachment.IsDeleted)
            {
                sqlFLDs = sqlFLDs + "1,";
            }
            else
            {
                sqlFLDs = sqlFLDs + "0,";
            }

            // A null date is written as the bare word null. Any other date is wrapped in single
            // quotes using its default string form.
            if (MaintenanceAttachment.UpdatedOn == null)
            {
                sqlFLDs = sqlFLDs + "null,";
            }
            else
            {
                sqlFLDs = sqlFLDs + "'" + MaintenanceAttachment.UpdatedOn + "',";
            }

            if (MaintenanceAttachment.IsActive)
            {
                sqlFLDs = sqlFLDs + "1,";
            }
            else
            {
                sqlFLDs = sqlFLDs + "0,";
            }

            if (MaintenanceAttachment.CreatedOn == null)
            {
                sqlFLDs = sqlFLDs + "null,";
            }
            else
            {
                sqlFLDs = sqlFLDs + "'" + MaintenanceAttachment.CreatedOn + "',";
            }
            // The three IDs are appended by plain string concatenation, with no quoting.
            sqlFLDs = sqlFLDs + MaintenanceAttachment.UpdatedBy + ",";
            sqlFLDs = sqlFLDs + MaintenanceAttachment.MaintenanceID + ",";
            // A SELECT filtered on SCOPE_IDENTITY() follows in the same batch, so it sees the
            // identity generated by this INSERT.
            sqlFLDs = sqlFLDs + MaintenanceAttachment.CreatedBy + "); " +
                      " SELECT * FROM " + Variables.MaintenanceActionView + " WHERE EntryID = SCOPE_IDENTITY()";

            SqlDataReader maintenanceActioneader = await Utils.V( sqlFLDs);

            return DTO.MaintenanceAttachment(maintenanceActioneader);
        }
    }
}
