/*
 * Updates, deletes and reads tax audit processing exception rows by building SQL text from entity
 * fields. Update and Delete both run ValidateBeforePost first, then
 * TaxAuditProcessingException_GetItem. That method reloads the row by EntryID and throws unless
 * exactly one row comes back, its SysRowVersion matches the caller's, and the caller may change a
 * record another user created. Update then sends only the fields that differ, while Delete sends
 * only the key. The read overloads pass a query or search call to Utils.V and hand the reader to
 * DTO.TaxAuditProcessingException.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no compared field differs, and then nothing is
        /// sent. Each field is compared as text after valNull. When a field differs, the submitted
        /// item's value (held in oldValue) is appended with a short parameter marker. CreatedBy and
        /// CreatedOn are never compared, so this method can't change them.
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException_Update(TaxAuditProcessingException taxAuditProcessingException)
        {
            // Validation runs before the reload, so an item that fails business rules never
            // reaches the version and ownership checks.
            await BusinessLogic.ValidateBeforePost(taxAuditProcessingException, CrudAction.Edit);
            string changes = "";
            string Query = "";
            string oldValue = "";
            string newValue = "";
            // Throws when the row is missing, its SysRowVersion differs or the caller lacks
            // ownership rights; the returned stored copy is what every field is compared against.
            TaxAuditProcessingException loaded_taxAuditProcessingException = await TaxAuditProcessingException_GetItem(taxAuditProcessingException);
            // The key goes into Query, not changes, and is sent whether or not anything else
            // differs.
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Query += ", @At" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue)
                changes += ",@Ao" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue)
                changes += ",@Oo" + oldValue;
            // Dates are compared through ToDateString, so two values that format to the same text
            // count as unchanged.
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(taxAuditProcessingException.DateRaised));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(loaded_taxAuditProcessingException.DateRaised));
            if (oldValue != newValue)
                changes += ",@Od" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(taxAuditProcessingException.DateResolved));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(loaded_taxAuditProcessingException.DateResolved));
            if (oldValue != newValue)
                changes += ",@On" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.ExceptionNotes);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.ExceptionNotes);
            if (oldValue != newValue)
                changes += ",@Ox" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.ResolutionNotes);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.ResolutionNotes);
            if (oldValue != newValue)
                changes += ",@Or" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.UpdatedBy.ToString(), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.UpdatedBy.ToString(), true);
            if (oldValue != newValue)
                changes += ",@Ou" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(taxAuditProcessingException.UpdatedOn));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(loaded_taxAuditProcessingException.UpdatedOn));
            if (oldValue != newValue)
                changes += ",@O#" + oldValue;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(taxAuditProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(loaded_taxAuditProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue)
                changes += ",@O~" + oldValue;
            // An empty changes string means every compared field matched the stored row.
            if (changes == "")
                return null;
            // Example: EntryID 42 with only ExceptionNotes changed gives changes ",@Ox<notes>" and
            // Query ", @At42". Substring(1) drops the leading comma and Substring(2) drops ", ".
            // The @At marker then becomes @EntryID, giving "@EntryID42", if valNull leaves 42 as
            // it is.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("TaxAuditProcessingException",
                changes.Substring(1),
                Query.Substring(2).Replace("@At", "@EntryID")
            );
            return DTO.TaxAuditProcessingException(dr);
        }
        /// <summary>
        /// Returns the int result of Utils.M for the row named by EntryID; nothing else from the
        /// item is sent.
        /// </summary>
        public static async Task<int> TaxAuditProcessingException_Delete(TaxAuditProcessingException taxAuditProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(taxAuditProcessingException, CrudAction.Delete);
            string query = "";
            string EntryID = "";
            // Called for its checks: it throws when the row is gone, was changed since the caller
            // read it, or belongs to another user the caller may not edit.
            TaxAuditProcessingException loaded_taxAuditProcessingException = await TaxAuditProcessingException_GetItem(taxAuditProcessingException);
            EntryID = taxAuditProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            // Falls back to -1 when the key text is empty, so the key list is never blank.
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "-1";
            query += ", @At" + EntryID;
            return await ErpWeb.Services.MyCode.Utils.M("TaxAuditProcessingException",
                query.Substring(2).Replace("@At", "@EntryID")
            );
        }
        /// <summary>
        /// Exactly one row must match EntryID; zero or several rows both throw the same not-found
        /// message.
        /// </summary>
        private static async Task<TaxAuditProcessingException> TaxAuditProcessingException_GetItem(TaxAuditProcessingException taxAuditProcessingException)
        {
            List<TaxAuditProcessingException> found = await CRUD.TaxAuditProcessingException(taxAuditProcessingException.EntryID);
            if (found == null || found.Count != 1)
                throw new Exception("The tax audit processing exception was not found.");
            TaxAuditProcessingException loaded_taxAuditProcessingException = found[0];
            // A SysRowVersion different from the one the caller read means the row was saved in
            // between, and the change is refused.
            if (loaded_taxAuditProcessingException.SysRowVersion != taxAuditProcessingException.SysRowVersion)
                throw new Exception("The tax audit processing exception was changed by another user. Please reload it and try again.");
            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. Editing one's own record, or a record with no creator, skips it.
            if (taxAuditProcessingException.UpdatedBy.HasValue && loaded_taxAuditProcessingException.CreatedBy.HasValue && loaded_taxAuditProcessingException.CreatedBy.Value != taxAuditProcessingException.UpdatedBy.Value)
            {
                // Any config row with key CanEditAllRecords for the editing user lets the edit
                // through without further checks.
                List<Config> config = await DTO.Config("WHERE UserFK=" + taxAuditProcessingException.UpdatedBy.Value.ToString() + " AND ConfigKey='CanEditAllRecords'");
                if (config != null && config.Count > 0)
                    return loaded_taxAuditProcessingException;
                // Looks up the creator with the current session's user and session IDs, each
                // defaulting to -1 when the session has none, and asks for a single row.
                List<UserData> creator = await DTO.UserData("@CurrentUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
                    + ", @EntryID=" + loaded_taxAuditProcessingException.CreatedBy.Value.ToString()
                    + ", @PageNumber=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());
                // The supervisor check applies only when the creator is found, active and not
                // deleted; otherwise the edit is allowed.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    System.Data.DataTable allowed = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.IsSupervisorOf(" + taxAuditProcessingException.UpdatedBy.Value.ToString() + "," + loaded_taxAuditProcessingException.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No rows, or a first cell of "0", from dbo.IsSupervisorOf(editor, creator)
                    // blocks the edit.
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return loaded_taxAuditProcessingException;
        }
        /// <summary>
        /// Returns the first page at the default page size with no filter.
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException()
        {
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditProcessingException(dr);
        }
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(int entryID)
        {
            // Reads straight from the table by key; GetItem relies on this returning the row for
            // one EntryID.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM TaxAuditProcessingException WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingException(dr);
        }
        /// <summary>
        /// Each argument may be -1, which passes the check unchanged. Any other value must parse as
        /// an int, or as a date for dateRaised. A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string taxAuditFK, string exceptionTypeFK, string dateRaised)
        {
            int number;
            DateTime date;
            if (taxAuditFK.ToLower() != "-1" && !int.TryParse(taxAuditFK, out number))
                throw new Exception("The tax audit must be a number.");
            if (exceptionTypeFK.ToLower() != "-1" && !int.TryParse(exceptionTypeFK, out number))
                throw new Exception("The exception type must be a number.");
            if (dateRaised.ToLower() != "-1")
            {
                if (!DateTime.TryParse(dateRaised, out date))
                    throw new Exception("The date raised must be a date.");
                // A parsed date is rewritten in invariant ISO form, so the text sent does not
                // depend on the input's format; a date-only input becomes that day at T00:00:00.
                dateRaised = date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }
            // The two keys are sent unquoted and the date quoted, so a -1 date goes as '-1'.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("EXECUTE TaxAuditProcessingException_Search @TaxAuditFK=" + taxAuditFK + ", @ExceptionTypeFK=" + exceptionTypeFK + ", @DateRaised='" + dateRaised + "'");
            return DTO.TaxAuditProcessingException(dr);
        }
        /// <summary>
        /// filter, pageNumber and pageSize go to ALL unchanged.
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string filter, int pageNumber, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditProcessingException.ALL(filter, pageNumber, pageSize));
            return DTO.TaxAuditProcessingException(dr);
        }
        /// <summary>
        /// Appends an equality test on column after the ALL query. The name must be letters, digits
        /// or underscores, and this is checked only when it isn't empty.
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string filter, string column, int value, int pageNumber, int pageSize)
        {
            if (!string.IsNullOrEmpty(column) && !System.Text.RegularExpressions.Regex.IsMatch(column, "^[A-Za-z0-9_]+$"))
                throw new ArgumentException("Invalid column name.", nameof(column));
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditProcessingException.ALL(filter, pageNumber, pageSize) + " AND " + column + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingException(dr);
        }
    }
}
