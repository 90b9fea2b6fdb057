/*
 * Reads CpTravelFromDestination rows, and creates, edits, deletes and reads CpTravelToDestination
 * rows. Reads build SQL from CpTravelFromDestination.ALL, may append one condition, and use the
 * string extension V brought in by the static import of Utils. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and delete then call CpTravelToDestinationCurrent, which
 * reloads the row through the parameterized CpTravelToDestination(int), checks SysRowVersion and
 * cross-user rights, and throws before any write. Create sends its lists to Utils.I, edit sends
 * changed fields to Utils.K, and delete sends the EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestination(string filter, int entryID = 0, int junctionID = 0)
        {
            // entryID and junctionID default to 0 and are passed to ALL together with the filter.
            SqlDataReader dr = await (Models.CpTravelFromDestination.ALL(filter, entryID, junctionID)).V();
            return DTO.CpTravelFromDestination(dr);
        }

        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestinationByField(string filter, string fieldName, int fieldValue, int entryID = 0, int junctionID = 0)
        {
            // fieldName is concatenated into the query text, so it must pass IsColumnName first.
            // The comparison is appended with " AND ", and fieldValue is formatted in the
            // invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await (Models.CpTravelFromDestination.ALL(filter, entryID, junctionID) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.CpTravelFromDestination(dr);
        }

        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestinationByConfig(string filter, int entryID = 0, int junctionID = 0, string whereStatement = "")
        {
            // whereStatement defaults to an empty string and is appended verbatim, but only after
            // IsFilterCondition accepts it; otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(whereStatement)) throw new Exception("Invalid filter");
            SqlDataReader dr = await (Models.CpTravelFromDestination.ALL(filter, entryID, junctionID) + whereStatement).V();
            return DTO.CpTravelFromDestination(dr);
        }

        /// <summary>
        /// Builds four lists in step: keys, values, key = value pairs and a condition. Only RiderFK
        /// and DriverToDestinationFK enter primaryKeysAndValues, so Utils.I receives those two as
        /// the condition. UpdatedBy and UpdatedOn are NULL and IsDeleted is 0, whatever obj holds.
        /// </summary>
        public static async Task<List<CpTravelToDestination>> CpTravelToDestination(CpTravelToDestination obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string primaryKeysAndValues = "";
            string keysOnly = "";
            string valuesOnly = "";
            string newValues = "";

            string d = "";

            d = obj.RiderFK.ToString(CultureInfo.InvariantCulture).valNull(true);

            primaryKeysAndValues += " AND RiderFK = " + d;
            keysOnly += ", RiderFK";
            valuesOnly += ", " + d;
            newValues += ", RiderFK = " + d;

            d = obj.DriverToDestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true);

            primaryKeysAndValues += " AND DriverToDestinationFK = " + d;
            keysOnly += ", DriverToDestinationFK";
            valuesOnly += ", " + d;
            newValues += ", DriverToDestinationFK = " + d;

            // Dates go through ToDateString before valNull, and valNull is called without true,
            // unlike the id fields.
            d = obj.Pickup.ToDateString().valNull();

            keysOnly += ", Pickup";
            valuesOnly += ", " + d;
            newValues += ", Pickup = " + d;

            d = obj.DropOff.ToDateString().valNull();

            keysOnly += ", DropOff";
            valuesOnly += ", " + d;
            newValues += ", DropOff = " + d;


            d = obj.CreatedBy.ToString().valNull(true);

            keysOnly += ", CreatedBy";
            valuesOnly += ", " + d;
            newValues += ", CreatedBy = " + d;

            d = obj.CreatedOn.ToDateString().valNull();

            keysOnly += ", CreatedOn";
            valuesOnly += ", " + d;
            newValues += ", CreatedOn = " + d;

            d = "NULL";

            keysOnly += ", UpdatedBy";
            valuesOnly += ", " + d;
            newValues += ", UpdatedBy = " + d;

            d = "NULL";

            keysOnly += ", UpdatedOn";
            valuesOnly += ", " + d;
            newValues += ", UpdatedOn = " + d;

            d = "0";

            keysOnly += ", IsDeleted";
            valuesOnly += ", " + d;
            newValues += ", IsDeleted = " + d;

            // Example: with formatted values v1 and v2, " AND RiderFK = v1 AND
            // DriverToDestinationFK = v2" loses its first five characters and becomes "RiderFK =
            // v1 AND DriverToDestinationFK = v2". Replace then removes any ", \n" sequence. The
            // other lists drop their leading ", " through Substring(2).
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I
                (
                    "CpTravelToDestination",
                    keysOnly.Substring(2),
                    valuesOnly.Substring(2),
                    newValues.Substring(2),
                    primaryKeysAndValues.Substring(5).Replace(", \n", "")
                );
            return DTO.CpTravelToDestination(dr);
        }

        /// <summary>
        /// CpTravelToDestinationCurrent supplies the stored row and throws if it is missing, stale
        /// or not editable by this user. Only the seven fields below are compared, so CreatedBy and
        /// CreatedOn never change through an edit.
        /// </summary>
        public static async Task<List<CpTravelToDestination>> CpTravelToDestinationEdit( CpTravelToDestination obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string fields = "";
            string where = "";
            string d = "";

            var old = await CpTravelToDestinationCurrent(obj);

            // The stored row is moved into oldone and old is cleared; every comparison below reads
            // oldone.
            CpTravelToDestination oldone = old;
            old = null;

            d = obj.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); where += " AND EntryID = " + d;


            // Both sides pass through the same formatting, so a write happens only when the
            // formatted text differs, not merely the raw value.
            d = obj.RiderFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            var o = oldone.RiderFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (d != o) { fields += ", RiderFK = " + d; };

                d = obj.DriverToDestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                o = oldone.DriverToDestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                if (d != o) { fields += ", DriverToDestinationFK = " + d; };

            d = obj.Pickup.ToDateString().valNull();
            o = oldone.Pickup.ToDateString().valNull();
            if (d != o) { fields += ", Pickup = " + d; };

            d = obj.DropOff.ToDateString().valNull();
            o = oldone.DropOff.ToDateString().valNull();
            if (d != o) { fields += ", DropOff = " + d; };

 
                d = obj.UpdatedBy.ToString().valNull(true);
                o = oldone.UpdatedBy.ToString().valNull(true);
                if (d != o) { fields += ", UpdatedBy = " + d; };

            d = obj.UpdatedOn.ToDateString().valNull();
            o = oldone.UpdatedOn.ToDateString().valNull();
            if (d != o) { fields += ", UpdatedOn = " + d; };


                d = obj.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
                o = oldone.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
                if (d != o) { fields += ", IsDeleted = " + d; };


            // The method returns null rather than an empty list here, and Utils.K is not called.
            if (fields == "") return null; // nothing to save

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("CpTravelToDestination",
                    fields.Substring(2), where.Substring(5).Replace(", \n", ""));
            return DTO.CpTravelToDestination(dr);
        }

        /// <summary>
        /// CpTravelToDestinationCurrent runs only for its checks, so a missing row, a stale
        /// SysRowVersion or a refused edit throws before Utils.M. The int from Utils.M is returned.
        /// </summary>
        public static async Task<int> CpTravelToDestinationDelete(CpTravelToDestination obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string fields = "";
            string d = "";

            var old = await CpTravelToDestinationCurrent(obj);

            CpTravelToDestination oldone = old;
            old = null; // free garbage

            d = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(d)) d = "NULL";

            fields += " AND EntryID = " + d;

            return await ErpWeb.Services.MyCode.Utils.M("CpTravelToDestination",
                    fields.Substring(5).Replace(", \n", ""));
        }

        /// <summary>
        /// Throws "Record not found." unless exactly one row matches, and throws the reload message
        /// when SysRowVersion differs. When UpdatedBy and the stored CreatedBy both exist and
        /// differ, a CanEditRecordsOfOthers config row for the editor returns the row at once.
        /// </summary>
        private static async Task<CpTravelToDestination> CpTravelToDestinationCurrent(CpTravelToDestination obj)
        {
            List<CpTravelToDestination> list = await CRUD.CpTravelToDestination(obj.EntryID);

            if (list == null || list.Count != 1) throw new Exception("Record not found.");

            CpTravelToDestination current = list[0];

            if (current.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            if (obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" AND UserFK = " + obj.UpdatedBy.Value.ToString() + " AND Name = 'CanEditRecordsOfOthers'");

                if (config != null && config.Count > 0) return current;

                // The user lookup text is built in key=value& form from the session user, the
                // session ID and the creator's id, with page number and page size set to 1.
                // Missing session values become NULL. If no active, undeleted user comes back, the
                // method returns without calling CanEditRecordsOf.
                List<UserData> users = await DTO.UserData("userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "&entryID=" + current.CreatedBy.Value.ToString()
                    + "&pageNumber=" + 1
                    + "&pageSize=" + 1);

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordsOf takes the editor first and the creator second; no row,
                    // or a first cell of "0", throws "You are not allowed to change this record."
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + obj.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return current;
        }


        public static async Task<List<CpTravelToDestination>> CpTravelToDestination(int EntryID)
        {
            return DTO.CpTravelToDestination(await Utils.V("SELECT * FROM [dbo].[tbCpTravelToDestination] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
