/*
 * Builds T-SQL text for reading BankReconcilingItems rows and for inserting, editing and deleting
 * BankReconcilingItemsAttachment rows, as part of the partial CRUD class. Reads start from the
 * base query returned by BankReconcilingItems.ALL and append extra conditions to it. Each write
 * first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then
 * call CheckBankReconcilingItemsAttachment, which re-reads the stored row, compares SysRowVersion
 * and applies the rule on editing another user's record. Values become SQL literals through
 * Utils.valNull and are joined as separator-prefixed fragments, and the leading separator is cut
 * off with Substring before the text is handed to Utils.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BankReconcilingItems

        #region DQL
        /// <summary>
        /// Get all \ filtered list of BankReconcilingItems from the database.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BankReconcilingItems>> BankReconcilingItems(string companyFilter, int userEntryID, int filterDataType)
        {
            // The base query from ALL is passed unchanged, so the company filter, user and filter
            // data type are the only restrictions on the rows returned.
            return DTO.BankReconcilingItems(await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL(companyFilter, userEntryID, filterDataType)));
        }

        /// <summary>
        /// Get the list of BankReconcilingItems where the given column has the given value.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BankReconcilingItems>> BankReconcilingItems(string companyFilter, string fieldName, int fieldValue, int userEntryID, int filterDataType)
        {
            // The column name is wrapped in brackets and any ] inside it is doubled, following
            // T-SQL identifier quoting. For example, fieldName "Status" and fieldValue 3 append "
            // and [Status] = 3" to the base query. The invariant culture keeps the number free of
            // culture-specific formatting.
            return DTO.BankReconcilingItems(await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL(companyFilter, userEntryID, filterDataType) + " and [" + (fieldName ?? "").Replace("]", "]]") + "] = " + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Get the list of BankReconcilingItems with the given condition appended.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BankReconcilingItems>> BankReconcilingItems(string companyFilter, int userEntryID, int filterDataType, string where)
        {
            // The condition is appended directly with no separator, so it must carry its own
            // leading connector, as the field overload supplies " and ". Text that
            // IsFilterCondition rejects raises "Invalid filter" before any query runs.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.BankReconcilingItems(await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL(companyFilter, userEntryID, filterDataType) + where));
        }
        #endregion DQL
        #endregion BankReconcilingItems

        #region BankReconcilingItemsAttachment

        #region DML
        /// <summary>
        /// Add the BankReconcilingItemsAttachment to the database.
        /// </summary>
        /// <param name="m">The BankReconcilingItemsAttachment model to add.</param>
        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachment>> InsertBankReconcilingItemsAttachment(BankReconcilingItemsAttachment m)
        {
            // Validation runs before any SQL is built, so an exception here means nothing is
            // inserted.
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);
            string SQLFields = "";
            string SQLWhere = "";
            string val = "";
            string SQLValues = "";
            string qsValues = "";
            // Four strings grow together. SQLFields holds the column list, SQLValues the literals,
            // qsValues the "column = value" pairs, and SQLWhere a match on BankReconcilingItemsFK
            // and Filename only.
            val = Utils.valNull(m.BankReconcilingItemsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLWhere = SQLWhere + " and [BankReconcilingItemsFK] = " + val;
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [BankReconcilingItemsFK]";
            qsValues = qsValues + ", [BankReconcilingItemsFK] = " + val;
            val = Utils.valNull(m.Filename);
            SQLWhere = SQLWhere + " and [Filename] = " + val;
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [Filename]";
            qsValues = qsValues + ", [Filename] = " + val;
            val = Utils.valNull(m.FileSize.ToString(), true);
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [FileSize]";
            qsValues = qsValues + ", [FileSize] = " + val;
            val = Utils.valNull(m.MimeType);
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [MimeType]";
            qsValues = qsValues + ", [MimeType] = " + val;
            val = Utils.valNull(m.Notes);
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [Notes]";
            qsValues = qsValues + ", [Notes] = " + val;
            val = Utils.valNull(m.AttachmentType.ToString(), true);
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [AttachmentType]";
            qsValues = qsValues + ", [AttachmentType] = " + val;
            val = Utils.valNull(m.CreatedBy.ToString(), true);
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [CreatedBy]";
            qsValues = qsValues + ", [CreatedBy] = " + val;
            // CreatedOn is formatted by Utils.ToDateString before it is turned into a literal.
            val = Utils.valNull(Utils.ToDateString(m.CreatedOn));
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [CreatedOn]";
            qsValues = qsValues + ", [CreatedOn] = " + val;
            // The insert ignores the model for UpdatedBy, UpdatedOn and IsDeleted and always
            // writes null, null and 0.
            val = "null";
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [UpdatedBy]";
            qsValues = qsValues + ", [UpdatedBy] = " + val;
            val = "null";
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [UpdatedOn]";
            qsValues = qsValues + ", [UpdatedOn] = " + val;
            val = "0";
            SQLValues = SQLValues + ", " + val;
            SQLFields += ", [IsDeleted]";
            qsValues = qsValues + ", [IsDeleted] = " + val;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ".
            // Replacing " = null" with " is null" makes a null match work in SQL, so " and
            // [BankReconcilingItemsFK] = 7 and [Filename] = null" becomes
            // "[BankReconcilingItemsFK] = 7 and [Filename] is null".
            return DTO.BankReconcilingItemsAttachment(await Utils.I("[BankReconcilingItemsAttachment]", SQLFields.Substring(2), SQLValues.Substring(2), qsValues.Substring(2), SQLWhere.Substring(5).Replace(" = null", " is null")));
        }

        /// <summary>
        /// Edit the BankReconcilingItemsAttachment to the database.
        /// </summary>
        /// <param name="m">The BankReconcilingItemsAttachment model to edit.</param>
        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment(BankReconcilingItemsAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            string sqlUpdate = "";
            string PK = "";
            string val = "";
            string oldVal = "";
            // The check has to come first, so that a missing, changed or foreign record throws
            // before anything is built. The stored row it returns supplies the old values for the
            // comparisons below.
            BankReconcilingItemsAttachment oRow = await CheckBankReconcilingItemsAttachment(m);
            // EntryID only goes into the key condition and is never placed in the SET list.
            val = Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + " and [EntryID] = " + val;
            val = Utils.valNull(m.BankReconcilingItemsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oRow.BankReconcilingItemsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column joins the SET list only when its rendered literal differs from the stored
            // one, so unchanged columns are left out of the statement.
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [BankReconcilingItemsFK] = " + val;
            val = Utils.valNull(m.Filename);
            oldVal = Utils.valNull(oRow.Filename);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [Filename] = " + val;
            val = Utils.valNull(m.FileSize.ToString(), true);
            oldVal = Utils.valNull(oRow.FileSize.ToString(), true);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [FileSize] = " + val;
            val = Utils.valNull(m.MimeType);
            oldVal = Utils.valNull(oRow.MimeType);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [MimeType] = " + val;
            val = Utils.valNull(m.Notes);
            oldVal = Utils.valNull(oRow.Notes);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [Notes] = " + val;
            val = Utils.valNull(m.AttachmentType.ToString(), true);
            oldVal = Utils.valNull(oRow.AttachmentType.ToString(), true);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [AttachmentType] = " + val;
            // CreatedBy and CreatedOn are never part of an edit. Only the update audit fields and
            // IsDeleted can change here.
            val = Utils.valNull(m.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(oRow.UpdatedBy.ToString(), true);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [UpdatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(oRow.UpdatedOn));
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [UpdatedOn] = " + val;
            val = Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldVal) sqlUpdate = sqlUpdate + ", [IsDeleted] = " + val;
            // When no column differs, no statement is run and null is returned, so callers must
            // handle a null list.
            if (sqlUpdate == "") return null;
            // The trimmed SET list and the EntryID key condition are passed together, with the key
            // rewritten the same way as in the insert.
            return DTO.BankReconcilingItemsAttachment(await Utils.K("[BankReconcilingItemsAttachment]", sqlUpdate.Substring(2), PK.Substring(5).Replace(" = null", " is null")));
        }

        /// <summary>
        /// Delete the BankReconcilingItemsAttachment from the database.
        /// </summary>
        /// <param name="m">The BankReconcilingItemsAttachment model to delete.</param>
        public static async System.Threading.Tasks.Task<int> DeleteBankReconcilingItemsAttachment(BankReconcilingItemsAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            string PK = "";
            string pkVal = "";
            // This call is made for its checks, so the same ownership and version rules that apply
            // to edits also apply to deletes.
            BankReconcilingItemsAttachment oRow = await CheckBankReconcilingItemsAttachment(m);
            pkVal = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pkVal)) pkVal = "null";
            PK = PK + " and [EntryID] = " + pkVal;
            // Unlike insert and edit, this path returns the integer result from Utils.M rather
            // than a converted list.
            return await Utils.M("[BankReconcilingItemsAttachment]", PK.Substring(5).Replace(" = null", " is null"));
        }

        /// <summary>
        /// Read the stored BankReconcilingItemsAttachment and check that it may be changed.
        /// </summary>
        /// <param name="m">The BankReconcilingItemsAttachment model to change.</param>
        private static async System.Threading.Tasks.Task<BankReconcilingItemsAttachment> CheckBankReconcilingItemsAttachment(BankReconcilingItemsAttachment m)
        {
            // The row is looked up by EntryID alone, and anything other than exactly one result is
            // treated as already deleted.
            List<BankReconcilingItemsAttachment> rows = await CRUD.BankReconcilingItemsAttachment(m.EntryID);
            if (rows == null || rows.Count != 1) { throw new Exception("This record no longer exists. Reload the list then try again."); }
            BankReconcilingItemsAttachment oRow = rows[0];
            // SysRowVersion gives an optimistic concurrency check. If another save happened after
            // the caller read the row, the versions differ and the change is refused.
            if (oRow.SysRowVersion != m.SysRowVersion) { throw new Exception("This record has changed since you last read it. Reload the record then try to edit it again."); }
            // The ownership rule applies only when both UpdatedBy and CreatedBy have values and
            // they name different users. Otherwise the stored row is returned at once.
            if (m.UpdatedBy != null && oRow.CreatedBy != null)
            {
                if (oRow.CreatedBy.Value != m.UpdatedBy.Value)
                {
                    // A Config row is looked up per editing user. For example, UpdatedBy 12 looks
                    // for the key 'bankReconcilingItemsAllow_UpdateAnyone_On12', and any matching
                    // row lets that user edit records owned by others.
                    List<Config> configList = await DTO.Config("where KeyName = 'bankReconcilingItemsAllow_UpdateAnyone_On" + m.UpdatedBy.Value.ToString() + "'");
                    if (configList != null && configList.Count > 0)
                    {
                        return oRow;
                    }
                    // The owner's user data is fetched through dbo.spUserData with page size 1 and
                    // page 1. The session user and session ID fall back to the literal null when
                    // they are not in the session.
                    List<UserData> userDataList = await DTO.UserData("exec dbo.spUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + $", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + $", @ActiveUserEntryID = " + oRow.CreatedBy.Value.ToString() + $", @UserPageSize = {1.ToString()}, @UserPageNo = {1.ToString()}");
                    // The restriction is enforced only while the owner is active and not deleted.
                    // Records of inactive or deleted owners can be edited by anyone who reaches
                    // this point.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        // Editing another user's records disabled when (UpdatedByEntryID <> CreatedByEntryID) and the owner is still an active user.
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.dfnUserCanUpdateRecordOf(" + m.UpdatedBy.Value.ToString() + ", " + oRow.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The function returns a single scalar. If no row comes back or the value
                        // is "0", the edit is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You cannot edit another person's record.");
                        }
                    }
                }
            }
            // The stored row is returned so that the edit path can compare old and new values.
            return oRow;
        }
        #endregion DML
        #endregion BankReconcilingItemsAttachment
    }
}
