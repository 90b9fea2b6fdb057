/*
 * Reads LicenseApplicationOfficers rows through several filters, and builds create, update and
 * delete calls for LicenseApplicationProcessing. The officer readers validate their text arguments
 * and hand the assembled command to Utils.V, then map the reader with
 * DTO.LicenseApplicationOfficers. Create, Update and Delete each await
 * BusinessLogic.ValidateBeforePost first. Update and Delete then await
 * CRUD.LicenseApplicationProcessing(entity), and Update uses that result as the stored values.
 * Update sends only changed columns and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LicenseApplicationOfficers>> GetLicenseApplicationOfficers(int Id)
        {
            // The id is formatted invariantly and appended to the LicenseApplicationOfficersByID
            // command name.
            var reader = await ErpWeb.Services.MyCode.Utils.V(Constants.Procedures.ProcedureNames.LicenseApplicationOfficersByID + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.LicenseApplicationOfficers(reader);
        }

        /// <summary>
        /// Each argument may equal Constants.NULL after lower-casing, which bypasses its check.
        /// Otherwise Id and OrderNo must parse as int and Date as a DateTime. For example, Id "12"
        /// passes, while Id "x" throws Constants.ErrorInvalidParameter.
        /// </summary>
        public static async Task<List<LicenseApplicationOfficers>> GetLicenseApplicationOfficers(string Id, string OrderNo, string Date)
        {
            int number;
            if (Id.ToLower() != Constants.NULL && !int.TryParse(Id, out number))
                throw new Exception(Constants.ErrorInvalidParameter);
            if (OrderNo.ToLower() != Constants.NULL && !int.TryParse(OrderNo, out number))
                throw new Exception(Constants.InvalidOrderNo);
            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's culture settings.
            if (Date.ToLower() != Constants.NULL && !DateTime.TryParse(Date, out _))
                throw new Exception("Invalid date.");

            // Id and OrderNo are inserted unquoted, since each is either an int or the null
            // marker; only Date goes through SingleQuotesExceptNull.
            var reader = await ErpWeb.Services.MyCode.Utils.V(Constants.Procedures.ProcedureNames.LicenseApplicationOfficersByFilter + Id + " , " + OrderNo + " , " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Date));
            return DTO.LicenseApplicationOfficers(reader);
        }

        public static async Task<List<LicenseApplicationOfficers>> GetLicenseApplicationOfficers(string LicenseApplicationFK, int ExOfficioFK, int EboStatus)
        {
            // The three filters are passed straight to LicenseApplicationOfficers.ALL, and the
            // resulting text is sent unchanged.
            var reader = await ErpWeb.Services.MyCode.Utils.V(LicenseApplicationOfficers.ALL(LicenseApplicationFK, ExOfficioFK, EboStatus));
            return DTO.LicenseApplicationOfficers(reader);
        }

        /// <summary>
        /// OrderBy must pass IsFilterCondition. The rows are then sorted by it, and OFFSET 0 ROWS
        /// FETCH NEXT keeps the first Top rows, so Top 5 yields at most five rows.
        /// </summary>
        public static async Task<List<LicenseApplicationOfficers>> GetLicenseApplicationOfficers(string LicenseApplicationFK, string OrderBy, int Top, int ExOfficioFK, int EboStatus)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(LicenseApplicationOfficers.ALL(LicenseApplicationFK, ExOfficioFK, EboStatus)
              + " ORDER BY " + OrderBy + " OFFSET 0 ROWS FETCH NEXT " + Top.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");

            return DTO.LicenseApplicationOfficers(reader);
        }

        /// <summary>
        /// Unlike the Top overload, OrderBy is appended with no ORDER BY keyword added, so the text
        /// must carry its own clause.
        /// </summary>
        public static async Task<List<LicenseApplicationOfficers>> GetLicenseApplicationOfficers(string LicenseApplicationFK, int ExOfficioFK, int EboStatus, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(LicenseApplicationOfficers.ALL(LicenseApplicationFK, ExOfficioFK, EboStatus) + OrderBy);
            return DTO.LicenseApplicationOfficers(reader);
        }

        /// <summary>
        /// Builds a column list, a value list and column=value pairs for every column. It also
        /// builds an AND-joined condition from LicenseApplicationFK,
        /// LicenseApplicationProcessingActionFK, ActionBy and DateStarted, then passes all of these
        /// with the procedure name to Utils.I.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> Create(LicenseApplicationProcessing entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns, condition, value, values, pairs;
            columns = ""; condition = ""; value = ""; values = ""; pairs = "";

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the first four columns feed condition; DateCompleted, Notes and the audit
            // columns do not.
            condition += " AND " + Constants.Column.LicenseApplicationFK + "=" + value;
            values += ", " + value;
            columns += ", " + Constants.Column.LicenseApplicationFK;
            pairs += ", " + Constants.Column.LicenseApplicationFK + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.LicenseApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            condition += " AND " + Constants.Column.LicenseApplicationProcessingActionFK + "=" + value;
            values += ", " + value;
            columns += ", " + Constants.Column.LicenseApplicationProcessingActionFK;
            pairs += ", " + Constants.Column.LicenseApplicationProcessingActionFK + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            condition += " AND " + Constants.Column.ActionBy + "=" + value;
            values += ", " + value;
            columns += ", " + Constants.Column.ActionBy;
            pairs += ", " + Constants.Column.ActionBy + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.DateStarted));
            condition += " AND " + Constants.Column.DateStarted + "=" + value;
            values += ", " + value;
            columns += ", " + Constants.Column.DateStarted;
            pairs += ", " + Constants.Column.DateStarted + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.DateCompleted));
            values += ", " + value;
            columns += ", " + Constants.Column.DateCompleted;
            pairs += ", " + Constants.Column.DateCompleted + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.Notes);
            values += ", " + value;
            columns += ", " + Constants.Column.Notes;
            pairs += ", " + Constants.Column.Notes + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", " + Constants.Column.CreatedBy;
            pairs += ", " + Constants.Column.CreatedBy + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            values += ", " + value;
            columns += ", " + Constants.Column.CreatedOn;
            pairs += ", " + Constants.Column.CreatedOn + "=" + value;

            // UpdatedBy, UpdatedOn and IsDeleted come from Constants rather than the entity, so a
            // new row never takes them from the caller.
            value = Constants.NULL;
            values += ", " + value;
            columns += ", " + Constants.Column.UpdatedBy;
            pairs += ", " + Constants.Column.UpdatedBy + "=" + value;

            value = Constants.NULL;
            values += ", " + value;
            columns += ", " + Constants.Column.UpdatedOn;
            pairs += ", " + Constants.Column.UpdatedOn + "=" + value;

            value = Constants.FALSE;
            values += ", " + value;
            columns += ", " + Constants.Column.IsDeleted;
            pairs += ", " + Constants.Column.IsDeleted + "=" + value;

            // Substring(2) strips the leading ", " from each list, and Substring(5) strips the
            // leading " AND " from the condition; for example " AND X=3 AND Y=4" becomes "X=3 AND
            // Y=4". The Replace turns any ", ''" in the condition into ", NULL".
            var reader = await ErpWeb.Services.MyCode.Utils.I(Constants.Procedures.ProcedureNames.LicenseApplicationProcessing, columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(", ''", ", NULL"));
            return DTO.LicenseApplicationProcessing(reader);
        }

        /// <summary>
        /// Compares each column of entity against the stored row, using the same valNull formatting
        /// on both sides, and collects only the differing pairs. The condition is the EntryID pair.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> Update(LicenseApplicationProcessing entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string pairs, condition, value, oldValue;
            pairs = ""; condition = "";
            value = ""; oldValue = "";
            // The stored row is the baseline for comparison. CreatedBy and CreatedOn are never
            // compared, so an update cannot change them.
            var existing = await CRUD.LicenseApplicationProcessing(entity);

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += Constants.Column.EntryID + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: stored ActionBy 4 and new ActionBy 4 give equal text and add no pair, while
            // a new value of 9 adds the ActionBy pair.
            if (value != oldValue) pairs += ", " + Constants.Column.LicenseApplicationFK + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.LicenseApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.LicenseApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) pairs += ", " + Constants.Column.LicenseApplicationProcessingActionFK + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) pairs += ", " + Constants.Column.ActionBy + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.DateStarted));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.DateStarted));
            if (value != oldValue) pairs += ", " + Constants.Column.DateStarted + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.DateCompleted));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.DateCompleted));
            if (value != oldValue) pairs += ", " + Constants.Column.DateCompleted + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.Notes);
            if (value != oldValue) pairs += ", " + Constants.Column.Notes + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) pairs += ", " + Constants.Column.UpdatedBy + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) pairs += ", " + Constants.Column.UpdatedOn + "=" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) pairs += ", " + Constants.Column.IsDeleted + "=" + value;

            // Null rather than an empty list signals that nothing changed, and no call to Utils.K
            // is made.
            if (pairs == "")
                return null;

            var reader = await ErpWeb.Services.MyCode.Utils.K(Constants.Procedures.ProcedureNames.LicenseApplicationProcessing, pairs.Substring(2), condition.Substring(5).Replace(", ''", ", NULL"));
            return DTO.LicenseApplicationProcessing(reader);
        }

        /// <summary>
        /// Validates the delete and awaits CRUD.LicenseApplicationProcessing(entity) before
        /// building the condition. It then passes the EntryID condition and the procedure name to
        /// Utils.M, and returns the int that call yields.
        /// </summary>
        public static async Task<int> Delete(LicenseApplicationProcessing entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string condition, value;
            condition = "";
            value = "";
            var existing = await CRUD.LicenseApplicationProcessing(entity);

            value = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = Constants.NULL;
            condition += Constants.Column.EntryID + "=" + value;

            var result = await ErpWeb.Services.MyCode.Utils.M(Constants.Procedures.ProcedureNames.LicenseApplicationProcessing, condition.Substring(5).Replace(", ''", ", NULL"));
            return result;
        }
    }
}
