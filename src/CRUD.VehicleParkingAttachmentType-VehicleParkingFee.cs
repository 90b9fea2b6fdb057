/*
 * Reads VehicleParkingAttachmentType rows through paged queries and writes VehicleParkingFee rows
 * by building SQL text fragments that are handed to Utils helpers, with each reader turned into a
 * list by the DTO mappers. Work on an existing fee row goes through UpdateAsync first. UpdateAsync
 * reloads the row by EntryID, compares SysRowVersion and, when someone other than the creator is
 * updating, checks a LocationTransfer flag; any exception it throws stops GetCountAsync and
 * DeleteAsync before their own SQL is sent. AddAsync sends column, value, SET and WHERE lists
 * together, while DeleteAsync sends only the fields whose formatted text differs from the stored
 * row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
      
        /// <summary>
        /// Plain paged read: the filter, page number and page size go straight into the ALL query
        /// text, and the reader is mapped by DTO.VehicleParkingAttachmentType.
        /// </summary>
        public static async Task<List<VehicleParkingAttachmentType>> GetVehicleParkingAttachmentTypeAsync(string searchFilter, int pageNumberRequested, int pageSizeRequested)
        {
            SqlDataReader sqlDr = await Utils.V(Models.VehicleParkingAttachmentType.ALL(searchFilter, pageNumberRequested, pageSizeRequested));
            
            return DTO.VehicleParkingAttachmentType(sqlDr);
        }

        public static async Task<List<VehicleParkingAttachmentType>> GetVehicleParkingAttachmentTypeAsync(string searchFilter, int pageNumberRequested, int pageSizeRequested,string chkstatus)
        {
            // chkstatus is appended verbatim after the paged query text, so it is screened by
            // IsFilterCondition first, and a false result throws before any query runs.
            if (!IsFilterCondition(chkstatus)) throw new Exception("Invalid filter");
            SqlDataReader sqlDr = await Utils.V(Models.VehicleParkingAttachmentType.ALL(searchFilter, pageNumberRequested, pageSizeRequested) + chkstatus);
            
            return DTO.VehicleParkingAttachmentType(sqlDr);
        }

        public static async Task<List<VehicleParkingAttachmentType>> GetVehicleParkingAttachmentTypeAsync(string searchFilter, string scndlookup, int chkstatus, int pageNumberRequested, int pageSizeRequested)
        {
            // scndlookup must be an integer string, or long.Parse throws FormatException or
            // OverflowException; for example "42" gives 42, while "abc" or "1,000" stops the call
            // because NumberStyles.Integer allows no group separators.
            long createdBy = long.Parse(scndlookup, NumberStyles.Integer, CultureInfo.InvariantCulture);
            // Both numbers are rendered with invariant culture; for example, scndlookup "42" and
            // chkstatus 1 append "and CreatedBy=42 and Status=1" to the paged query.
            SqlDataReader sqlDr = await Utils.V(Models.VehicleParkingAttachmentType.ALL(searchFilter, pageNumberRequested, pageSizeRequested) + "and CreatedBy=" + createdBy.ToString(CultureInfo.InvariantCulture) + " and Status=" + chkstatus.ToString(CultureInfo.InvariantCulture));
            
            return DTO.VehicleParkingAttachmentType(sqlDr);
        }
        public static async Task<List<VehicleParkingFee>> VehicleParkingFee()
        {
            // The filter is empty and the page arguments are the defaults, so every call asks for
            // the same first window of fee rows.
            SqlDataReader sqlDr = await Utils.V(ErpWeb.Services.Models.VehicleParkingFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleParkingFee(sqlDr);
        }

        public static async Task<int> GetCountAsync(VehicleParkingFee model)
        {
            string sql = "";
            string sqlWHERE = "";
            // The UpdateAsync checks run before anything else, so a missing row, a changed
            // SysRowVersion or a denied cross-user update throws and Utils.M is never reached.
            await UpdateAsync(model);
            sql = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sql)) sql = "NULL";
            // The clause is built with a leading " and " that Substring(5) strips; for example,
            // EntryID 17 gives " and EntryID=17" and then "EntryID=17".
            sqlWHERE = sqlWHERE + " and EntryID=" + sql;
            return await Utils.M(@"VehicleParkingFee", sqlWHERE.Substring(5).Replace("'", "''"));

        }

        /// <summary>
        /// Builds four parallel lists in one pass per field: column names, values, a SET list and a
        /// WHERE list. Only VehicleClassFK, ParkingLocationFK and EffectiveDate also join the WHERE
        /// list, so those three form the match condition passed with the insert.
        /// </summary>
        public static async Task<List<VehicleParkingFee>> AddAsync(VehicleParkingFee model)
        {
            string sqlColumns = "";
            string sqlWHERE = "";
            string value = "";
            string sqlValues = "";
            string sqlSET = "";

            // Each step formats the field once into value and appends it with a leading ", " (or "
            // and " for WHERE). Those leading separators are removed once at the end by
            // Substring(2) and Substring(5).
            value = Utils.valNull(model.VehicleClassFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWHERE = sqlWHERE + " and VehicleClassFK=" + value;
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", VehicleClassFK";
            sqlSET = sqlSET + ", VehicleClassFK=" + value;

            value = Utils.valNull(model.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWHERE = sqlWHERE + " and ParkingLocationFK=" + value;
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", ParkingLocationFK";
            sqlSET = sqlSET + ", ParkingLocationFK=" + value;

            value = Utils.valNull(model.ParkingFee.ToString(CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", ParkingFee";
            sqlSET = sqlSET + ", ParkingFee=" + value;

            value = Utils.valNull(model.CurrencyFK.ToString(), true);
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", CurrencyFK";
            sqlSET = sqlSET + ", CurrencyFK=" + value;

            value = Utils.valNull(model.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", FeeFrequencyFK";
            sqlSET = sqlSET + ", FeeFrequencyFK=" + value;

            value = Utils.valNull(Utils.ToDateString(model.EffectiveDate));
            sqlWHERE = sqlWHERE + " and EffectiveDate=" + value;
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", EffectiveDate";
            sqlSET = sqlSET + ", EffectiveDate=" + value;

            value = Utils.valNull(model.CreatedBy.ToString(), true);
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", CreatedBy";
            sqlSET = sqlSET + ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", CreatedOn";
            sqlSET = sqlSET + ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn are written as the literal NULL and IsDeleted as 0, whatever
            // the model holds, so a new row starts with no update stamp and not deleted.
            value = "NULL";
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", UpdatedBy";
            sqlSET = sqlSET + ", UpdatedBy=" + value;

            value = "NULL";
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", UpdatedOn";
            sqlSET = sqlSET + ", UpdatedOn=" + value;

            value = "0";
            sqlValues = sqlValues + ", " + value;
            sqlColumns += ", IsDeleted";
            sqlSET = sqlSET + ", IsDeleted=" + value;

            // Example: sqlColumns begins ", VehicleClassFK, ParkingLocationFK" and Substring(2)
            // yields "VehicleClassFK, ParkingLocationFK, ...". sqlWHERE begins " and
            // VehicleClassFK=" and Substring(5) yields "VehicleClassFK=...".
            SqlDataReader sqlDr = await Utils.I(@"VehicleParkingFee",
                 sqlColumns.Substring(2),
                 sqlValues.Substring(2),
                 sqlSET.Substring(2),
                 sqlWHERE.Substring(5));
            return DTO.VehicleParkingFee(sqlDr);
        }

        /// <summary>
        /// Writes nothing. It reloads the row by EntryID and throws VALIDATE_NO_RECORD_FOUND unless
        /// exactly one row comes back, then throws VALIDATE_NO_ACTIVE_INACTIVE_RECORD when the
        /// posted SysRowVersion differs from the stored one.
        /// </summary>
        public static async Task<VehicleParkingFee> UpdateAsync(VehicleParkingFee model)
        {
            List<VehicleParkingFee> models = await CRUD.VehicleParkingFee(model.EntryID);
            if (models == null || !(models.Count == 1)) throw new Exception("VALIDATE_NO_RECORD_FOUND");
            VehicleParkingFee modelSaved = models[0];
            if (!(modelSaved.SysRowVersion == model.SysRowVersion))
                throw new Exception("VALIDATE_NO_ACTIVE_INACTIVE_RECORD");
            // The extra check runs only when the posted UpdatedBy and the stored CreatedBy are
            // both set and differ; a null on either side skips it and the stored record is
            // returned.
            if ((model.UpdatedBy.HasValue && modelSaved.CreatedBy.HasValue) && (modelSaved.CreatedBy.Value != model.UpdatedBy.Value))
            {
                // Looks up a user record by the session's UserEntryID and SessionID together with
                // the stored creator, requiring IsActive and EnableLogin.
                List<UserData> users = await DTO.UserData(" and UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " and UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + " and CreatedBy=" + modelSaved.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and EnableLogin=" + 1.ToString());
                // If no active, non-deleted user row comes back, LocationTransfer is never queried
                // and the update is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Only the first row's LocationTransfer is read, although the IN list names
                    // both users. No rows, or a first value of "0", throws VALIDATE_UPDATE_DENIED.
                    DataTable dt = await Utils.GetDTAsync(" Select LocationTransfer as Result From UserData where UserEntryID IN (" + model.UpdatedBy.Value + ", " + modelSaved.CreatedBy.Value + ")");
                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "0")) throw new Exception("VALIDATE_UPDATE_DENIED");
                    dt = null;
                }
                users = null;
            }
            return modelSaved;
        } 

        /// <summary>
        /// Reloads and verifies the stored row through UpdateAsync, then builds a SET list of only
        /// those fields whose formatted posted text differs from the stored text, keyed by EntryID.
        /// </summary>
        public static async Task<List<VehicleParkingFee>> DeleteAsync(VehicleParkingFee model)
        {
            string sqlSET = "";
            string sqlWHERE = "";
            string value = "";
            string savedValue = "";
            VehicleParkingFee modelSaved = await UpdateAsync(model);

            value = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWHERE = sqlWHERE + " and EntryID=" + value;

            // Posted and stored values go through the same formatting, so equal values give equal
            // strings and are left out; for example, VehicleClassFK 3 posted over a stored 3 adds
            // nothing, while 4 adds a VehicleClassFK assignment.
            value = Utils.valNull(model.VehicleClassFK.ToString(CultureInfo.InvariantCulture), true);
            savedValue = Utils.valNull(modelSaved.VehicleClassFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != savedValue) sqlSET = sqlSET + ", VehicleClassFK=" + value;

            value = Utils.valNull(model.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            savedValue = Utils.valNull(modelSaved.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != savedValue) sqlSET = sqlSET + ", ParkingLocationFK=" + value;

            value = Utils.valNull(model.ParkingFee.ToString(CultureInfo.InvariantCulture), true);
            savedValue = Utils.valNull(modelSaved.ParkingFee.ToString(CultureInfo.InvariantCulture), true);
            if (value != savedValue) sqlSET = sqlSET + ", ParkingFee=" + value;

            value = Utils.valNull(model.CurrencyFK.ToString(), true);
            savedValue = Utils.valNull(modelSaved.CurrencyFK.ToString(), true);
            if (value != savedValue) sqlSET = sqlSET + ", CurrencyFK=" + value;

            value = Utils.valNull(model.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            savedValue = Utils.valNull(modelSaved.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != savedValue) sqlSET = sqlSET + ", FeeFrequencyFK=" + value;

            value = Utils.valNull(Utils.ToDateString(model.EffectiveDate));
            savedValue = Utils.valNull(Utils.ToDateString(modelSaved.EffectiveDate));
            if (value != savedValue) sqlSET = sqlSET + ", EffectiveDate=" + value;

            value = Utils.valNull(model.UpdatedBy.ToString(), true);
            savedValue = Utils.valNull(modelSaved.UpdatedBy.ToString(), true);
            if (value != savedValue) sqlSET = sqlSET + ", UpdatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            savedValue = Utils.valNull(Utils.ToDateString(modelSaved.UpdatedOn));
            if (value != savedValue) sqlSET = sqlSET + ", UpdatedOn=" + value;

            value = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            savedValue = Utils.valNull(modelSaved.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != savedValue) sqlSET = sqlSET + ", IsDeleted=" + value;

            // When nothing differs, the method returns null without a database call, so callers
            // must treat null as nothing saved.
            if (sqlSET == "") return null;

            SqlDataReader sqlDr = await Utils.K(@"VehicleParkingFee", 
                 sqlSET.Substring(2),
                 sqlWHERE.Substring(5).Replace("'", "''"));
            return DTO.VehicleParkingFee(sqlDr);
        }


        public static async Task<List<VehicleParkingFee>> VehicleParkingFee(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than concatenated, and UpdateAsync relies
            // on this read to find the stored row.
            return DTO.VehicleParkingFee(await Utils.V("SELECT * FROM [dbo].[tbVehicleParkingFee] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
