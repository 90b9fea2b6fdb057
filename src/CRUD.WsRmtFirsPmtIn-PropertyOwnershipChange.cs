/*
 * Reads WsRmtFirsPmtIn rows through several filtered and paged queries, gates deletes of those
 * rows, and inserts PropertyOwnershipChange rows. Each read passes query text, or a parameterised
 * statement for the EntryID lookup, to Utils.V and maps the reader through DTO.WsRmtFirsPmtIn.
 * Delete issues no delete itself. It re-reads the row through WsRmtFirsPmtIn(int), compares
 * SysRowVersion and runs ownership checks; it throws on failure and returns the stored row
 * otherwise. Create awaits BusinessLogic.ValidateBeforePost, builds column, value and parameter
 * lists one field at a time, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not obj, when every check passes.
        /// </summary>
        public async static Task<WsRmtFirsPmtIn> Delete(WsRmtFirsPmtIn obj)
        {
            List<WsRmtFirsPmtIn> existingObj = await WsRmtFirsPmtIn(obj.EntryID);
            WsRmtFirsPmtIn e;

            // Any count other than one, including duplicates, is reported as not found.
            if (existingObj == null || (existingObj.Count != 1))
                throw new Exception("Delete failed. Existing transaction cannot be found.");
            else
                e = existingObj[0];

            // A version mismatch means another save happened after obj was loaded.
            if (e.SysRowVersion != obj.SysRowVersion)
                throw new Exception("Delete failed. The transaction has been modified by another user.");

            // Ownership is checked only when UpdatedBy and CreatedBy are both set and differ.
            if (obj.UpdatedBy.HasValue && e.CreatedBy.HasValue && e.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // The config name is CanModifyOtherUsersRecords with the updater's id appended,
                // e.g. user 12 gives CanModifyOtherUsersRecords12. Any row skips the remaining
                // checks.
                List<Config> configs = await DTO.Config("SELECT * FROM CONFIG WHERE ConfigName = 'CanModifyOtherUsersRecords" + obj.UpdatedBy.Value.ToString() + "'");
                if (configs == null || configs.Count == 0)
                {
                    // Session values fall back to the text null when absent. If no matching
                    // active, non-deleted row is found, the checks end and e is returned.
                    List<UserData> existingUserData = await DTO.UserData("SELECT * FROM USERDATA WHERE IsActive = 'true' AND IsDeleted = 'false' AND ENTRYID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND PASSWORD = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND ENTRYID = " + e.CreatedBy.Value.ToString() + " AND (AllowForInputTF = " + 1.ToString() + " OR AllowForInvestigatorTF = " + 1.ToString() + ")");
                    if (existingUserData != null && existingUserData.Count > 0 && existingUserData[0].IsActive && !existingUserData[0].IsDeleted)
                    {
                        // Both ids are present, so COALESCE picks the updater's id. The manager
                        // check passes unless there is no row or the first cell reads "0".
                        DataTable dtAuth = await Utils.GetDTAsync("SELECT (CASE WHEN IsManager = 1 THEN 1 ELSE 0 END) AS AUTHENTICATION FROM USERDATA WHERE EntryID = COALESCE(" + obj.UpdatedBy.Value.ToString() + ", " + e.CreatedBy.Value.ToString() + ");", false, "", "");
                        if (dtAuth == null || dtAuth.Rows.Count == 0 || dtAuth.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are not allowed to modify other users records.");
                        }
                    }
                }
            }
            return e;
        }

        /// <summary>
        /// Unfiltered listing with empty search text and the default paging values.
        /// </summary>
        public async static Task<List<WsRmtFirsPmtIn>> WsRmtFirsPmtIn()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtFirsPmtIn(rdr);
        }

        public async static Task<List<WsRmtFirsPmtIn>> AllForComponents(int pageSize_)
        {
            // The page size is formatted with the invariant culture so the procedure receives
            // plain digits.
            SqlDataReader rdr = await Utils.V("EXEC [dbo].[WsRmtFirsPmtIn_Components] @PageSize = " + pageSize_.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRmtFirsPmtIn(rdr);
        }

        public async static Task<List<WsRmtFirsPmtIn>> AllByFilters(string currentSortOrder, string filterColName, string propName, string propValue, string sortBy)
        {
            // The sort order must be the word "null" in any letter case or an int, because it is
            // later inserted without quotes.
            if (currentSortOrder.ToLower() != "null" && !int.TryParse(currentSortOrder, out var sortOrder))
                throw new Exception("Column is not valid!");

            // The limits are 500 characters for filterColName and 50 each for propName and
            // propValue. sortBy has no limit, and every failed check reports the same message.
            if (filterColName.ToLower() != "null" && filterColName.Length > 500)
                throw new Exception("Column is not valid!");

            if (propName.ToLower() != "null" && propName.Length > 50)
                throw new Exception("Column is not valid!");

            if (propValue.ToLower() != "null" && propValue.Length > 50)
                throw new Exception("Column is not valid!");


            // currentSortOrder goes in unquoted; the other four values go through
            // SingleQuotesExceptNull.
            SqlDataReader rdr = await Utils.V("EXEC [dbo].[WsRmtFirsPmtIn_Filter] @SortOrder = " + currentSortOrder + ", @FilterColName = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(filterColName) + ", @PropName = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(propName) + ", @PropValue = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(propValue) + ", @SortBy = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sortBy));
            return DTO.WsRmtFirsPmtIn(rdr);
        }

        public async static Task<List<WsRmtFirsPmtIn>> AllByFilters(string filterTxtCols, int pageSize, int requestedPage)
        {
            // ALL takes the page before the size, so requestedPage is passed ahead of pageSize
            // here.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtIn.ALL(filterTxtCols, requestedPage, pageSize));
            return DTO.WsRmtFirsPmtIn(rdr);
        }

        public async static Task<List<WsRmtFirsPmtIn>> AllByFilters(string filterTxtCols, string propVal, int sortOrder, int pageSize, int requestedPage)
        {
            // WHERE and ORDER BY are appended after the ALL text. sortOrder is a column ordinal,
            // e.g. 2 gives "ORDER BY 2".
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtIn.ALL(filterTxtCols, requestedPage, pageSize) + " WHERE (" + propVal + ") ORDER BY " + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtFirsPmtIn(rdr);
        }

        public async static Task<List<WsRmtFirsPmtIn>> AllByFilters(string filterTxtCols, int pageSize, int requestedPage, string filterStmnt)
        {
            // filterStmnt is appended verbatim, so a false IsFilterCondition throws before any
            // query runs.
            if (!IsFilterCondition(filterStmnt)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WsRmtFirsPmtIn.ALL(filterTxtCols, requestedPage, pageSize) + filterStmnt);
            return DTO.WsRmtFirsPmtIn(rdr);
        }



        /// <summary>
        /// Builds four strings in parallel. Each piece starts with ", ", so Substring(2) later
        /// removes the first separator.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> Create(PropertyOwnershipChange obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string colsName, colsVal, valList, updateWStmnt; string tempVal;
            colsName = ""; colsVal = ""; valList = ""; updateWStmnt = "";

            // The true flag is passed for numeric and key fields; text and date fields call
            // valNull without it.
            tempVal = Utils.valNull(obj.PropertyFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PropertyFK, DateSubmitted and Applicant also go into updateWStmnt, which
            // becomes the condition text handed to Utils.I.
            updateWStmnt += ", PropertyFK = " + tempVal; colsName += ", PropertyFK"; colsVal += ", " + tempVal; valList += ", @PropertyFK=" + tempVal;
            tempVal = Utils.valNull(obj.TransferDate.ToDateString()); // 2019-04-25 - no time
            colsName += ", TransferDate"; colsVal += ", " + tempVal; valList += ", @TransferDate=" + tempVal;
            tempVal = Utils.valNull(obj.DateSubmitted.ToDateString()); // 2019-04-25 - no time
            updateWStmnt += ", DateSubmitted = " + tempVal; colsName += ", DateSubmitted"; colsVal += ", " + tempVal; valList += ", @DateSubmitted=" + tempVal;
            tempVal = Utils.valNull(obj.DateCompleted.ToDateString()); // 2019-04-25 - no time
            colsName += ", DateCompleted"; colsVal += ", " + tempVal; valList += ", @DateCompleted=" + tempVal;
            tempVal = Utils.valNull(obj.Notes);
            colsName += ", Notes"; colsVal += ", " + tempVal; valList += ", @Notes=" + tempVal;
            tempVal = Utils.valNull(obj.BillDetailsFK.ToString(), true);
            colsName += ", BillDetailsFK"; colsVal += ", " + tempVal; valList += ", @BillDetailsFK=" + tempVal;
            tempVal = Utils.valNull(obj.Applicant.ToString(CultureInfo.InvariantCulture), true);
            updateWStmnt += ", Applicant = " + tempVal; colsName += ", Applicant"; colsVal += ", " + tempVal; valList += ", @Applicant=" + tempVal;
            tempVal = Utils.valNull(obj.CreatedBy.ToString(), true);
            colsName += ", CreatedBy"; colsVal += ", " + tempVal; valList += ", @CreatedBy=" + tempVal;
            tempVal = Utils.valNull(obj.CreatedOn.ToDateString());
            colsName += ", CreatedOn"; colsVal += ", " + tempVal; valList += ", @CreatedOn=" + tempVal;
            // IsUpdated and IsTransferred are always false and IsStored is always true, whatever
            // obj holds.
            tempVal = "false";
            colsName += ", IsUpdated"; colsVal += ", " + tempVal; valList += ", @IsUpdated=" + tempVal;
            tempVal = "false";
            colsName += ", IsTransferred"; colsVal += ", " + tempVal; valList += ", @IsTransferred=" + tempVal;
            tempVal = "true";
            colsName += ", IsStored"; colsVal += ", " + tempVal; valList += ", @IsStored=" + tempVal;
            // A null ConsiderationAmount becomes empty text before valNull.
            tempVal = Utils.valNull(obj.ConsiderationAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            colsName += ", ConsiderationAmount"; colsVal += ", " + tempVal; valList += ", @ConsiderationAmount=" + tempVal;
            tempVal = Utils.valNull(obj.CurrencyFK.ToString(), true);
            colsName += ", CurrencyFK"; colsVal += ", " + tempVal; valList += ", @CurrencyFK=" + tempVal;

            // The ", " separators in updateWStmnt become " AND ". For example, "PropertyFK = 3,
            // DateSubmitted = d, Applicant = 9" becomes "PropertyFK = 3 AND DateSubmitted = d AND
            // Applicant = 9".
            SqlDataReader rdr = await Utils.I("PropertyOwnershipChange", colsName.Substring(2), colsVal.Substring(2), valList.Substring(2), updateWStmnt.Substring(2).Replace(", ", " AND "));
            return DTO.PropertyOwnershipChange(rdr);

        }




        public static async Task<List<WsRmtFirsPmtIn>> WsRmtFirsPmtIn(int EntryID)
        {
            // The id is bound as a SqlParameter rather than concatenated into the text.
            return DTO.WsRmtFirsPmtIn(await Utils.V("SELECT * FROM [dbo].[tbWsRmtFirsPmtIn] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
