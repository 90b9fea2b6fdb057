/*
 * Reads, updates and deletes InvoiceProcessingException rows by building SQL text and mapping each
 * result through DTO.InvoiceProcessingException. The read overloads filter by default paging, by
 * EntryID, by one named integer field, by invoice, exception type and raise date, or by a single
 * page. Update and Delete both run BusinessLogic.ValidateBeforePost and then GetCurrent.
 * GetCurrent reloads the stored row, enforces the SysRowVersion match and checks authorization
 * when the editor is not the creator. Update sends only the columns whose normalized values differ
 * and returns null when none do.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InvoiceProcessingException

        // get 25 rows at a time
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException()
        {
            // An empty EntryID string and the default page number and size are passed to ALL, so
            // this returns only the first page.
            var dr = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceProcessingException(dr);
        }

        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the SQL never contains culture
            // group separators; GetCurrent accepts the result only when it holds exactly one row.
            var dr = await Utils.V("SELECT * FROM InvoiceProcessingException WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceProcessingException(dr);
        }

        // common procedure
        // we converted stored procedure to inline sql query
        // because when debugging we needed to debug all execution sql command which is not possible if its a proedure call
        // the query looks better when converted to query the ambiguos on parameter order is resolved
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(string EntryID, string fldName, int FldValue, int Offset, int PageSize)
        {
            // only plain field names may be used in the query
            if (!Regex.IsMatch(fldName ?? "", @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new Exception($"{nameof(fldName)} is not a valid field name");

            // fldName has passed the pattern check, so "InvoiceFK" or "[InvoiceFK]" are accepted,
            // while "InvoiceFK = 1" is rejected for its spaces and a null name is rejected because
            // the pattern needs at least one character. The appended text begins with AND, so it
            // extends the condition produced by ALL.
            var dr = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingException.ALL(EntryID, Offset, PageSize) + $" AND {fldName} = {FldValue.ToString(CultureInfo.InvariantCulture)}");
            return DTO.InvoiceProcessingException(dr);
        }

        /// <summary>
        /// Each argument is either a value or the literal text "null" in any case, which is checked
        /// before any SQL is built.
        /// </summary>
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(string InvoiceFK, string ExceptionTypeFK, string DateRaised)
        {
            // check if value is number
            if (InvoiceFK.ToLower() != "null" && !Int32.TryParse(InvoiceFK, out int myInt))
                throw new Exception($"{nameof(InvoiceFK)} is not integer");

            // check if value is number
            if (ExceptionTypeFK.ToLower() != "null" && !Int32.TryParse(ExceptionTypeFK, out myInt))
                throw new Exception($"{nameof(ExceptionTypeFK)} is not integer");

            // check if value is date
            if (DateRaised.ToLower() != "null" && !DateTime.TryParse(DateRaised, out DateTime myDate))
                throw new Exception($"{nameof(DateRaised)} is not a date");

            // For example, InvoiceFK "12" and ExceptionTypeFK "NULL" yield "InvoiceFK = 12 AND
            // ExceptionTypeFK IS NULL". DateRaised is always compared with "=", and its text comes
            // from SingleQuotesExceptNull.
            var dr = await Utils.V("SELECT * FROM InvoiceProcessingException WHERE InvoiceFK" + (InvoiceFK.ToLower() == "null" ? " IS NULL" : " = " + InvoiceFK)
                + " AND ExceptionTypeFK" + (ExceptionTypeFK.ToLower() == "null" ? " IS NULL" : " = " + ExceptionTypeFK)
                + " AND DateRaised = " + Utils.SingleQuotesExceptNull(DateRaised));
            return DTO.InvoiceProcessingException(dr);
        }

        // get one page of rows
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(string EntryID, int Offset, int PageSize)
        {
            // Same query as the parameterless overload, but the caller chooses the EntryID filter,
            // the offset and the page size.
            var dr = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingException.ALL(EntryID, Offset, PageSize));
            return DTO.InvoiceProcessingException(dr);
        }

        /// <summary>
        /// Loads the stored row for mData and returns it only if the concurrency and authorization
        /// checks pass; both Update and Delete depend on it before they change anything.
        /// </summary>
        private static async Task<InvoiceProcessingException> GetCurrent(InvoiceProcessingException mData)
        {
            var t = await InvoiceProcessingException(mData.EntryID);

            // Both zero rows and more than one row count as not found.
            if (t == null || t.Count != 1)
                throw new Exception("The record could not be found.");

            // The stored copy is returned so that callers compare new values against the database
            // rather than against what the client last saw.
            var dbData = t[0];

            // Compare SysRowVersion
            if (dbData.SysRowVersion != mData.SysRowVersion)
                throw new Exception("The data has been modified by another user before you could save the changes.");

            // Check if the user is authorized
            if (mData.UpdatedBy.HasValue && dbData.CreatedBy.HasValue && dbData.CreatedBy.Value != mData.UpdatedBy.Value)
            {
                // A Config row whose EntryID equals the editor's id lets the edit through without
                // any further checks.
                var Config = await DTO.Config($"SELECT * FROM Config WHERE EntryID = {mData.UpdatedBy.Value}");

                if (Config != null && Config.Count > 0)
                    return dbData;

                // Looks up the session user joined to GroupUser. The user must match the session's
                // id and SessionID, have been updated within the last hour, not be the record's
                // creator, and be active and not deleted. Missing session values become the text
                // "null".
                var UserData = await DTO.UserData($"SELECT	CU.EntryID, GU.EntryID GroupFK " +
                    $", CU.ADUsername, CU.FirstName, CU.LastName, CU.MobileNo, CU.ImageFileName, CU.EmailAddress, CU.Title, CU.Office, CU.Department, CU.Country, CU.ChangePass, CU.ResetDate, CU.Hash, CU.Activated, CU.MonthlyTripApprovers, CU.IsResetPassword, CU.IsSyncWithAD" +
                    $", CU.IsActive, CU.IsDeleted, CU.CreatedBy, CU.CreatedOn, CU.UpdatedBy, CU.UpdatedOn, CU.SysRowVersion " +
                    "FROM ConfigUser CU " +
                    "INNER JOIN GroupUser GU ON GU.ConfigUserFK = CU.EntryID " +
                    "WHERE CU.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND CU.SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND getdate() <= DATEADD(HOUR, 1, CU.UpdatedOn)"
                    + " AND CU.EntryID <> " + dbData.CreatedBy.Value + " AND CU.IsActive = " + 1 + " AND CU.IsDeleted <> " + 1);

                // myTasksAssign runs only when such a user is found; otherwise control falls
                // through and the row is returned unchanged.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC myTasksAssign @UpdatedBy = " + mData.UpdatedBy.Value + ", @CreatedBy = " + dbData.CreatedBy.Value + "", false, "", "");

                    // An empty result, or "Error" in the first cell, rejects the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Error")
                    {
                        throw new Exception("You're not authorized to modify this record.");
                    }
                }
            }

            return dbData;
        }

        public static async Task<List<InvoiceProcessingException>> Update(InvoiceProcessingException mData)
        {
            await BusinessLogic.ValidateBeforePost(mData, Utils.CrudAction.Edit);

            string history = "";
            string strEntity = "";
            string newValue = "";
            string oldValue = "";

            // This runs after validation, so a record that is stale or that the user may not edit
            // stops the update before any SQL is built.
            var dbData = await GetCurrent(mData);

            // strEntity starts as " AND EntryID = n"; Substring(5) later strips the five-character
            // " AND " prefix.
            newValue = Utils.valNull(mData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strEntity += $" AND EntryID = {newValue}";

            newValue = Utils.valNull(mData.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbData.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed column adds ", column = value", and Substring(2) later drops the
            // leading ", ". If only ExceptionTypeFK changed from 3 to 4, the update text is
            // "ExceptionTypeFK = 4".
            if (newValue != oldValue) history += $", InvoiceFK = {newValue}";

            newValue = Utils.valNull(mData.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbData.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) history += $", ExceptionTypeFK = {newValue}";

            // Dates are compared as the strings from ToDateString, so differences that this string
            // does not show are not treated as changes.
            newValue = Utils.valNull(Utils.ToDateString(mData.DateRaised));
            oldValue = Utils.valNull(Utils.ToDateString(dbData.DateRaised));
            if (newValue != oldValue) history += $", DateRaised = {newValue}";

            newValue = Utils.valNull(Utils.ToDateString(mData.DateResolved));
            oldValue = Utils.valNull(Utils.ToDateString(dbData.DateResolved));
            if (newValue != oldValue) history += $", DateResolved = {newValue}";

            newValue = Utils.valNull(mData.ExceptionNotes);
            oldValue = Utils.valNull(dbData.ExceptionNotes);
            if (newValue != oldValue) history += $", ExceptionNotes = {newValue}";

            newValue = Utils.valNull(mData.ResolutionNotes);
            oldValue = Utils.valNull(dbData.ResolutionNotes);
            if (newValue != oldValue) history += $", ResolutionNotes = {newValue}";

            // UpdatedBy is nullable, and a missing value converts to an empty string before
            // valNull normalizes it.
            newValue = Utils.valNull(mData.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(dbData.UpdatedBy.ToString(), true);
            if (newValue != oldValue) history += $", UpdatedBy = {newValue}";

            newValue = Utils.valNull(Utils.ToDateString(mData.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(dbData.UpdatedOn));
            if (newValue != oldValue) history += $", UpdatedOn = {newValue}";

            newValue = Utils.valNull(mData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) history += $", IsDeleted = {newValue}";

            // nothing changed
            if (history == "") return null;

            // Quote doubling is applied only to the condition text; the history text is passed
            // exactly as built. Callers must handle the null returned when nothing changed.
            var dr = await Utils.K("InvoiceProcessingException", history.Substring(2), strEntity.Substring(5).Replace("'", "''"));
            return DTO.InvoiceProcessingException(dr);
        }

        public static async Task<int> Delete(InvoiceProcessingException mData)
        {
            // Delete goes through the same validation and GetCurrent checks as Update, so a record
            // that is stale or that the user may not modify is never removed.
            await BusinessLogic.ValidateBeforePost(mData, Utils.CrudAction.Delete);
            var t = await GetCurrent(mData);

            string strEntity = "";
            string entityConfig = mData.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (String.IsNullOrEmpty(entityConfig)) entityConfig = "null";
            strEntity += $" AND EntryID = {entityConfig}";

            // The condition passed on is "EntryID = n" once the leading " AND " is removed.
            return await Utils.M("InvoiceProcessingException", strEntity.Substring(5).Replace("'", "''"));
        }
        #endregion
    }
}
