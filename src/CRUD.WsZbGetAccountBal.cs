/*
 * Gives read and write access to WsZbGetAccountBal rows: key lookup, paged listing, a validated
 * search procedure, an update that writes only changed columns, and a delete. Updates and deletes
 * call ValidateBeforePost and then WsZbGetAccountBalCheck before any SQL runs. That check reloads
 * the stored row, rejects a stale SysRowVersion and may refuse edits to another user's row.
 * Results come back as SqlDataReaders from Utils.V or Utils.K and are mapped to lists by
 * DTO.WsZbGetAccountBal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Queries
        public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBal()
        {
            // Returns the first page with no filter, using the default page number and size from
            // Utils.
            return DTO.WsZbGetAccountBal(await Utils.V(ErpWeb.Services.Models.WsZbGetAccountBal.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }//WsZbGetAccountBal

        public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBal(int EntryId)
        {
            // Key lookup used by WsZbGetAccountBalCheck, which accepts only a one-row result.
            return DTO.WsZbGetAccountBal(await Utils.V("SELECT * FROM WsZbGetAccountBal WHERE EntryID = " + EntryId.ToString(CultureInfo.InvariantCulture)));
        }//WsZbGetAccountBal

        /// <summary>
        /// Each argument is either the text null (any case), meaning no value, or a value that must
        /// pass its check. The first failed check throws before the database is called.
        /// </summary>
        public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBal(string WsZbApiFK, string BatchId, string RequestDate, string SenderFK)
        {
            int tmpInt;
            DateTime tmpDate;
            if (WsZbApiFK.ToLower() != "null" && !int.TryParse(WsZbApiFK, out tmpInt))
                throw new Exception("Invalid value for WsZbApiFK");
            // BatchId is checked only for length, at most 50 characters; RequestDate is parsed
            // with DateTime.TryParse under the current culture.
            if (BatchId.ToLower() != "null" && BatchId.Length > 50)
                throw new Exception("BatchId must not be longer than 50 characters");
            if (RequestDate.ToLower() != "null" && !DateTime.TryParse(RequestDate, out tmpDate))
                throw new Exception("Invalid value for RequestDate");
            if (SenderFK.ToLower() != "null" && !int.TryParse(SenderFK, out tmpInt))
                throw new Exception("Invalid value for SenderFK");

            // The numeric keys are inserted unquoted, so WsZbApiFK "12" and SenderFK "NULL" give
            // @WsZbApiFK = 12 and @SenderFK = NULL; the text and date values go through
            // Utils.SingleQuotesExceptNull.
            return DTO.WsZbGetAccountBal(await Utils.V("EXEC WsZbGetAccountBal_Search @WsZbApiFK = " + WsZbApiFK
                + ", @BatchId = " + Utils.SingleQuotesExceptNull(BatchId)
                + ", @RequestDate = " + Utils.SingleQuotesExceptNull(RequestDate)
                + ", @SenderFK = " + SenderFK));
        }//WsZbGetAccountBal

        public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBal(string where, int pageNumber, int pageSize)
        {
            // Paged listing where the filter text, page number and size are handed to
            // WsZbGetAccountBal.ALL.
            return DTO.WsZbGetAccountBal(await Utils.V(ErpWeb.Services.Models.WsZbGetAccountBal.ALL(where, pageNumber, pageSize)));
        }//WsZbGetAccountBal
        #endregion

        #region Commands
        /// <summary>
        /// Compares each column of obj with the stored row, both formatted by Utils.valNull, and
        /// appends ", Column = value" only when they differ; EntryID goes into the WHERE clause
        /// instead. Returns null when nothing changed, so a caller must read null as no update
        /// made.
        /// </summary>
        public static async Task<List<WsZbGetAccountBal>> WsZbGetAccountBalUpdate(WsZbGetAccountBal obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";

            // Throws before anything is built if the row is gone, the row version is stale or the
            // ownership check refuses.
            WsZbGetAccountBal old = await WsZbGetAccountBalCheck(obj);

            newValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // whereClause starts with " AND ", five characters that Substring(5) removes before
            // the call.
            whereClause = whereClause + " AND EntryID = " + newValue;

            newValue = Utils.valNull(obj.WsZbApiFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.WsZbApiFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", WsZbApiFK = " + newValue;

            // Text columns call valNull without the second argument and numeric or key columns
            // pass true. Old and new values use the same form, so the string comparison is like
            // for like.
            newValue = Utils.valNull(obj.BatchId);
            oldValue = Utils.valNull(old.BatchId);
            if (newValue != oldValue) setClause = setClause + ", BatchId = " + newValue;

            newValue = Utils.valNull(obj.AccountNumber);
            oldValue = Utils.valNull(old.AccountNumber);
            if (newValue != oldValue) setClause = setClause + ", AccountNumber = " + newValue;

            newValue = Utils.valNull(obj.CustomerID);
            oldValue = Utils.valNull(old.CustomerID);
            if (newValue != oldValue) setClause = setClause + ", CustomerID = " + newValue;

            newValue = Utils.valNull(obj.Username);
            oldValue = Utils.valNull(old.Username);
            if (newValue != oldValue) setClause = setClause + ", Username = " + newValue;

            newValue = Utils.valNull(obj.Password);
            oldValue = Utils.valNull(old.Password);
            if (newValue != oldValue) setClause = setClause + ", Password = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(obj.RequestDate));
            oldValue = Utils.valNull(Utils.ToDateString(old.RequestDate));
            if (newValue != oldValue) setClause = setClause + ", RequestDate = " + newValue;

            newValue = Utils.valNull(obj.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", SenderFK = " + newValue;

            newValue = Utils.valNull(obj.ResponseCode);
            oldValue = Utils.valNull(old.ResponseCode);
            if (newValue != oldValue) setClause = setClause + ", ResponseCode = " + newValue;

            newValue = Utils.valNull(obj.ResponseDescription);
            oldValue = Utils.valNull(old.ResponseDescription);
            if (newValue != oldValue) setClause = setClause + ", ResponseDescription = " + newValue;

            // A null balance becomes an empty string before valNull, so a null on both sides
            // compares equal and is not written.
            newValue = Utils.valNull(obj.DrCurrentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(old.DrCurrentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause = setClause + ", DrCurrentBalance = " + newValue;

            newValue = Utils.valNull(obj.CrCurrentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(old.CrCurrentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause = setClause + ", CrCurrentBalance = " + newValue;

            // UpdatedBy and UpdatedOn are compared like any other column, so they are written only
            // when the caller supplies values different from the stored ones.
            newValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", UpdatedBy = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (newValue != oldValue) setClause = setClause + ", UpdatedOn = " + newValue;

            newValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", IsDeleted = " + newValue;

            newValue = Utils.valNull(obj.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(old.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause = setClause + ", DrAvailableBalance = " + newValue;

            newValue = Utils.valNull(obj.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(old.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause = setClause + ", CrAvailableBalance = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(obj.DateConfirmed));
            oldValue = Utils.valNull(Utils.ToDateString(old.DateConfirmed));
            if (newValue != oldValue) setClause = setClause + ", DateConfirmed = " + newValue;

            newValue = Utils.valNull(obj.CustomerMandateFK.ToString(), true);
            oldValue = Utils.valNull(old.CustomerMandateFK.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", CustomerMandateFK = " + newValue;

            newValue = Utils.valNull(obj.IppFundingAccountFK.ToString(), true);
            oldValue = Utils.valNull(old.IppFundingAccountFK.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", IppFundingAccountFK = " + newValue;

            // No changed column means no SQL call at all.
            if (setClause == "")
                return null;

            // Substring(2) drops the leading ", " of the SET list. Any "= null" in the WHERE text
            // becomes "IS NULL", so a null key is compared correctly in SQL.
            return DTO.WsZbGetAccountBal(await Utils.K("WsZbGetAccountBal", setClause.Substring(2), whereClause.Substring(5).Replace("= null", "IS NULL")));
        }//WsZbGetAccountBalUpdate

        /// <summary>
        /// Deletes by EntryID after the same validation and row check as the update, and returns
        /// the value Utils.M gives back.
        /// </summary>
        public static async Task<int> WsZbGetAccountBalDelete(WsZbGetAccountBal obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string whereClause = "";
            string value = "";

            // The check throws on a missing or stale row or a refused cross-user delete, so
            // Utils.M is only reached when it passes.
            await WsZbGetAccountBalCheck(obj);

            value = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = "null";
            whereClause = whereClause + " AND EntryID = " + value;

            return await Utils.M("WsZbGetAccountBal", whereClause.Substring(5).Replace("= null", "IS NULL"));
        }//WsZbGetAccountBalDelete

        /// <summary>
        /// Returns the stored row when exactly one row matches obj.EntryID and its SysRowVersion
        /// equals obj's; otherwise throws. Cross-user rules apply only when obj.UpdatedBy and the
        /// stored CreatedBy are both set and differ.
        /// </summary>
        private static async Task<WsZbGetAccountBal> WsZbGetAccountBalCheck(WsZbGetAccountBal obj)
        {
            List<WsZbGetAccountBal> list = await WsZbGetAccountBal(obj.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found");

            WsZbGetAccountBal existing = list[0];
            if (existing.SysRowVersion != obj.SysRowVersion)
                throw new Exception("The record has been changed by another user");

            if (obj.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editor's UserFK is enough to allow the
                // change.
                List<Config> configs = await DTO.Config(" AND UserFK = " + obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (configs != null && configs.Count > 0)
                    return existing;

                // UserData_Get is asked for one row (page 1, size 1) for the creator, along with
                // the session's user and session ids; a missing session value is sent as null.
                List<UserData> users = await DTO.UserData("EXEC UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + existing.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // If the creator is not found, or is inactive or deleted, no further check runs
                // and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf(editor, creator) must return a first cell other than 0;
                    // an empty result also refuses.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + obj.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user");
                }
            }

            return existing;
        }//WsZbGetAccountBalCheck
        #endregion

    }
}
