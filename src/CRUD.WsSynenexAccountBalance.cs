/*
 * Edits, deletes and reads WsSynenexAccountBalance rows by building SQL text. Update and Delete
 * both run BusinessLogic.ValidateBeforePost first and then GetLatestRowVersion. That call reloads
 * the row by EntryID, rejects a stale SysRowVersion and, when the editor is not the creator, runs
 * further access queries. Update then compares each column of the incoming object with the
 * reloaded one as formatted text and collects only the columns that changed. Every read overload
 * turns its query result into a list through DTO.WsSynenexAccountBalance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsSynenexAccountBalance>> Update(WsSynenexAccountBalance obj)
        {
            // Validation runs before the row is reloaded, so an invalid object fails before the
            // stored row is read.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            #region Core Utilities
            string sNceColumns, sWhere, sNewValue, sOldValue;
            sNceColumns = ""; sWhere = ""; sNewValue = ""; sOldValue = "";
            WsSynenexAccountBalance oldObj;
            // Throws when the row is gone, when its SysRowVersion differs from obj's, or when the
            // editor lacks access. From here on, oldObj is the stored copy that every column is
            // compared against.
            oldObj = await GetLatestRowVersion(obj);
            sNewValue = Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // sWhere becomes " and [EntryID] = <id>"; the five-character " and " prefix is
            // stripped when the query text is passed on.
            sWhere = sWhere + " and [EntryID] = " + sNewValue;
            #endregion

            #region User Defined Entries
            // Each block formats the new and the stored value the same way through Utils.valNull,
            // so a change shows up as a difference in that text. Only differing columns are
            // appended, as ", Column = value".
            sNewValue = Utils.valNull(obj.WsNibssppApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(oldObj.WsNibssppApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", WsNibssppApiFK = " + sNewValue;
            sNewValue = Utils.valNull(obj.RequestID);
            sOldValue = Utils.valNull(oldObj.RequestID);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", RequestID = " + sNewValue;
            sNewValue = Utils.valNull(obj.Username);
            sOldValue = Utils.valNull(oldObj.Username);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", Username = " + sNewValue;
            // Dates go through Utils.ToDateString before Utils.valNull, so both sides are compared
            // in the same text form.
            sNewValue = Utils.valNull(Utils.ToDateString(obj.RequestDate));
            sOldValue = Utils.valNull(Utils.ToDateString(oldObj.RequestDate));
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", RequestDate = " + sNewValue;
            sNewValue = Utils.valNull(obj.HashedPassword);
            sOldValue = Utils.valNull(oldObj.HashedPassword);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", HashedPassword = " + sNewValue;
            sNewValue = Utils.valNull(obj.WsSynenexChannelCodeFK.ToString(), true);
            sOldValue = Utils.valNull(oldObj.WsSynenexChannelCodeFK.ToString(), true);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", WsSynenexChannelCodeFK = " + sNewValue;
            sNewValue = Utils.valNull(obj.ResponseCode);
            sOldValue = Utils.valNull(oldObj.ResponseCode);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", ResponseCode = " + sNewValue;
            sNewValue = Utils.valNull(Utils.ToDateString(obj.ResponseDate));
            sOldValue = Utils.valNull(Utils.ToDateString(oldObj.ResponseDate));
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", ResponseDate = " + sNewValue;
            sNewValue = Utils.valNull(obj.NumberOfRecords.ToString(), true);
            sOldValue = Utils.valNull(oldObj.NumberOfRecords.ToString(), true);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", NumberOfRecords = " + sNewValue;
            #endregion

            #region System Defined Entries
            // UpdatedBy is nullable. When it has no value, ToString() yields an empty string on
            // either side, so two nulls compare equal and the column is not added.
            sNewValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            sOldValue = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", UpdatedBy = " + sNewValue;
            sNewValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            sOldValue = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", UpdatedOn = " + sNewValue;
            sNewValue = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(oldObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sNceColumns = sNceColumns + ", IsDeleted = " + sNewValue;
            #endregion

            #region Query Execution
            // With no changed column there is nothing to send, and null is returned instead of a
            // list; callers must handle that null.
            if (sNceColumns == "")
            {
                return null;
            }
            // Example: if only Username and ResponseCode changed, sNceColumns is ", Username =
            // <u>, ResponseCode = <r>" and Substring(2) drops the leading comma and space.
            // sWhere.Substring(5) leaves "[EntryID] = 7".
            return DTO.WsSynenexAccountBalance(await Utils.K("[spRunSQL]", sNceColumns.Substring(2), sWhere.Substring(5).Replace(" Where", " Where ")));
            #endregion
        }

        public static async Task<int> Delete(WsSynenexAccountBalance obj)
        {
            // Delete runs the same validation, concurrency and access checks as Update; the
            // reloaded row is not used afterwards.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            #region Core Utilities
            string sqryEntry;
            string RecordEntryId;
            WsSynenexAccountBalance oldObj;
            sqryEntry = "";
            RecordEntryId = "";
            oldObj = await GetLatestRowVersion(obj);
            #endregion

            #region Query Execution
            RecordEntryId = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecordEntryId)) RecordEntryId = "0";
            // For EntryID 7 this builds " and [EntryID] = 7", and Substring(5) passes "[EntryID] =
            // 7" on to Utils.M.
            sqryEntry = sqryEntry + " and [EntryID] = " + RecordEntryId;
            return await Utils.M("[spRunSQL]", sqryEntry.Substring(5).Replace(" Where", " Where "));
            #endregion
        }

        /// <summary>
        /// Reloads the stored row and enforces optimistic concurrency: exactly one row must exist
        /// for obj.EntryID and its SysRowVersion must equal the caller's, otherwise an exception is
        /// thrown. Access is checked in up to three steps only when obj.UpdatedBy is set and
        /// differs from the stored CreatedBy; in every other case the stored row is returned
        /// directly.
        /// </summary>
        private static async Task<WsSynenexAccountBalance> GetLatestRowVersion(WsSynenexAccountBalance obj)
        {
            List<WsSynenexAccountBalance> lstOld;
            WsSynenexAccountBalance oldObj;
            lstOld = await WsSynenexAccountBalance(obj.EntryID);
            if (lstOld == null || lstOld.Count != 1) throw new Exception("Cannot find the record.");
            oldObj = lstOld[0];
            if (oldObj.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has already been modified.");
            if (obj.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> lstConfigs;
                // First step: any ClientConfigSetting row whose EntryID matches the updater grants
                // access at once and skips the remaining checks.
                lstConfigs = await DTO.Config("select * from ClientConfigSetting where CAST(EntryID AS NVARCHAR) = '" + obj.UpdatedBy.Value.ToString() + "'");
                if (lstConfigs != null && lstConfigs.Count > 0)
                {
                    return oldObj;
                }
                List<UserData> lstUsers;
                // Second step: looks for an active, non-deleted UserData row that ties the current
                // session's user and session ID to the record's creator. Session values fall back
                // to "0" when absent.
                lstUsers = await DTO.UserData("select IsActive, IsDeleted, UGEntryID from UserData where UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " and ErpUserFK = " + oldObj.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted <> " + 1.ToString());
                // The third check is made only when such a user row exists; if none is found, no
                // exception is raised and the stored row is returned.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    DataTable dtUpcomingEntries;
                    // Third step: counts ErpUser rows where the updater is the admin of the
                    // creator's client group, using @prm_UserEntryID as the session key.
                    dtUpcomingEntries = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select count(*) from ErpUser where SessionID = @prm_UserEntryID and EntryID = " + obj.UpdatedBy.Value.ToString() + " and EntryID = (select AdminEntryFK from ClientGroup where SessionID = @prm_UserEntryID and EntryID = (select UGEntryID from UserData where SessionID = @prm_UserEntryID and ErpUserFK = " + oldObj.CreatedBy.Value.ToString() + " and IsDeleted = 0 and IsActive = 1))", false, "", "");
                    // No result, no rows, or a count of "0" means the updater is not that admin,
                    // so the edit is refused.
                    if (dtUpcomingEntries == null || dtUpcomingEntries.Rows.Count == 0 || dtUpcomingEntries.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You have no access to modify this record.");
                    }
                    dtUpcomingEntries = null;
                }
                lstConfigs = null;
                lstUsers = null;
            }
            return oldObj;
        }

        #region Get Records

        public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance()
        {
            // Reads with an empty filter and the default page number and page size from Utils.
            return DTO.WsSynenexAccountBalance(await Utils.V(ErpWeb.Services.Models.WsSynenexAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }

        public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(int EntryID)
        {
            // GetLatestRowVersion relies on this lookup. It returns a list, so a missing or
            // duplicated EntryID shows up as a count other than one.
            return DTO.WsSynenexAccountBalance(await Utils.V("Select * from WsSynenexAccountBalance where " + " EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(string Id, string fromDate, string toDate)
        {
            int chkID;
            DateTime chkToDate;
            // "0" acts as a placeholder for each argument. Any other value must pass its own
            // check: Id must parse as an integer, toDate as a date, and fromDate only needs to be
            // at most 250 characters.
            if (Id.ToLower() != "0" && !int.TryParse(Id, out chkID))
            {
                throw new Exception("Incorrect Id.");
            }
            if (fromDate.ToLower() != "0" && fromDate.Length > 250)
            {
                throw new Exception("From Date too long.");
            }
            if (toDate.ToLower() != "0" && !DateTime.TryParse(toDate, out chkToDate))
            {
                throw new Exception("Incorrect To Date value.");
            }
            // Id and toDate go into the function call as they are, while fromDate is quoted
            // through Utils.SingleQuotesExceptNull.
            return DTO.WsSynenexAccountBalance(await Utils.V("Select * from [FXWsSynenexAccountBalanceByDate](" + Id + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull( fromDate) + "," + toDate));
        }

        public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(string xmlWhere, int PageSize, int PageNumber)
        {
            // The arguments are handed to ALL as page number then page size, the reverse of this
            // method's parameter order.
            return DTO.WsSynenexAccountBalance(await Utils.V(ErpWeb.Services.Models.WsSynenexAccountBalance.ALL(xmlWhere, PageNumber, PageSize)));
        }

        public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(string xmlWhere, string xColumn, int xCount, int PageSize, int PageNumber)
        {
            // The column name is wrapped in brackets with each "]" doubled, so "a]b" becomes
            // "[a]]b]" and stays one identifier. Only rows whose value is at most xCount are kept.
            return DTO.WsSynenexAccountBalance(await Utils.V(ErpWeb.Services.Models.WsSynenexAccountBalance.ALL(xmlWhere, PageNumber, PageSize) + " Where " + "[" + (xColumn ?? "").Replace("]", "]]") + "]" + " <= " + xCount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        #endregion
    }
}
