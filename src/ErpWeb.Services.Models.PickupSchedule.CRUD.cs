/*
 * Builds SQL command text for pickup schedule records and passes it to the Utils helpers, turning
 * results into lists through DTO.PickupSchedule. Reads come by record id, by a paged search, or by
 * a paged search with one extra named parameter or filter text. Save and delete share one order:
 * business validation, then PickupScheduleCheck, then the write. PickupScheduleCheck reloads the
 * stored record, rejects stale row versions, and applies permission rules when the editor is not
 * the creator. Save sends only the columns whose formatted value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PickupSchedule>> PickupSchedule()
        {
            // The default listing uses an empty search name, start row 1 and 25 rows.
            return DTO.PickupSchedule (await Utils.V (ErpWeb.Services.Models.PickupSchedule.ALL ("", 1, 25)));
        }

        public static async Task<List<PickupSchedule>> PickupSchedule(int PickupScheduleID)
        {
            // The id is formatted with the invariant culture, so the command text holds plain
            // ASCII digits whatever the server locale.
            return DTO.PickupSchedule (await Utils.V ("exec [dbo].PickupSchedule_SEL @PickupScheduleID = " + PickupScheduleID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PickupSchedule>> PickupSchedule(string searchUserName, int startRowIndex, int maximumRows)
        {
            return DTO.PickupSchedule (await Utils.V (ErpWeb.Services.Models.PickupSchedule.ALL (searchUserName, startRowIndex, maximumRows)));
        }

        public static async Task<List<PickupSchedule>> PickupScheduleEdit(string EntryID, string SessionUserEntryID, string SessionID)
        {
            int parsedValue;
            // Each id must be the word null in any letter case, or parse as an int: "NULL" and
            // "12" pass, "12a" throws.
            if (EntryID.ToLower () != "null" && !int.TryParse (EntryID, out parsedValue)) {
                throw new Exception ("Invalid EntryID.");
            }
            if (SessionUserEntryID.ToLower () != "null" && !int.TryParse (SessionUserEntryID, out parsedValue)) {
                throw new Exception ("Invalid SessionUserEntryID.");
            }
            if (SessionID.ToLower () != "null" && !int.TryParse (SessionID, out parsedValue)) {
                throw new Exception ("Invalid SessionID.");
            }
            // The values are joined unquoted, so an accepted "null" reaches the procedure as the
            // SQL keyword null.
            return DTO.PickupSchedule (await Utils.V ("exec [dbo].PickupSchedule_EDIT @EntryID = " + EntryID + ", @SessionUserEntryID = " + SessionUserEntryID + ", @SessionID = " + SessionID));
        }

        public static async Task<List<PickupSchedule>> PickupSchedule(string searchUserName, string parameterName, int parameterValue, int startRowIndex, int maximumRows)
        {
            // The name is checked before it is appended after "@": parameterName "RouteID" with
            // value 7 adds ", @RouteID = 7" to the search command.
            if (!IsParameterName (parameterName)) {
                throw new Exception ("Invalid parameterName.");
            }
            return DTO.PickupSchedule (await Utils.V (ErpWeb.Services.Models.PickupSchedule.ALL (searchUserName, startRowIndex, maximumRows) + ", @" + parameterName + " = " + parameterValue.ToString (CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns true only for non-empty names made of letters, digits and underscores, so
        /// "Start_1" passes and "a-b" fails; char.IsLetterOrDigit also accepts non-ASCII letters.
        /// </summary>
        private static bool IsParameterName(string name)
        {
            if (string.IsNullOrEmpty (name)) {
                return false;
            }
            foreach (char c in name) {
                if (!char.IsLetterOrDigit (c) && c != '_') {
                    return false;
                }
            }
            return true;
        }

        static async Task<List<PickupSchedule>> PickupSchedule(string searchUserName, int startRowIndex, int maximumRows, string rawSearchValue)
        {
            // The filter text is appended directly after the search command, but only if
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(rawSearchValue)) throw new Exception("Invalid filter");
            return DTO.PickupSchedule(await Utils.V(ErpWeb.Services.Models.PickupSchedule.ALL(searchUserName, startRowIndex, maximumRows) + rawSearchValue));
        }

        static async Task<PickupSchedule> PickupScheduleCheck(PickupSchedule PickupSchedule)
        {
            // Reloads the stored row through the id overload.
            List<PickupSchedule> existing = await CRUD.PickupSchedule (PickupSchedule.EntryID);
            // No row and more than one row are both treated as not found.
            if (existing == null || existing.Count != 1) {
                throw new Exception ("Record not found.");
            }
            PickupSchedule current = existing[0];
            // Optimistic concurrency: the row version the caller read must still match the stored
            // one.
            if (current.SysRowVersion != PickupSchedule.SysRowVersion) {
                throw new Exception ("Record has been modified by another user.");
            }
            // Permission checks run only when both UpdatedBy and CreatedBy are set and differ, so
            // people editing their own records skip them.
            if (PickupSchedule.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != PickupSchedule.UpdatedBy.Value) {
                List<Config> config = await DTO.Config ("exec [dbo].Config_SEL @UserEntryID = " + PickupSchedule.UpdatedBy.Value.ToString () + ", @ConfigName = 'AllowEditOthers'");
                // Any returned AllowEditOthers row grants the edit; the row's contents are not
                // inspected.
                if (config != null && config.Count > 0) {
                    return current;
                }
                List<UserData> users = await DTO.UserData ("exec [dbo].UserData_SEL @SessionUserEntryID = " + Utils.GetSessionValue (Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.GetSessionValue (Sessions.SessionID, "null") + ", @UserEntryID = " + current.CreatedBy.Value.ToString () + ", @StartRowIndex = " + 1.ToString () + ", @MaximumRows = " + 1.ToString ());
                // The supervisor test applies only when the creator is found, active and not
                // deleted; otherwise the edit goes ahead without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable table = await Utils.GetDTAsync ("select dbo.IsSupervisorOf(" + PickupSchedule.UpdatedBy.Value.ToString () + ", " + current.CreatedBy.Value.ToString () + ")", false, "", "");
                    // An empty result or a scalar of "0" denies the edit.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString () == "0") {
                        throw new Exception ("You do not have permission to modify this record.");
                    }
                }
            }
            // The stored copy is returned, and Save uses it as the old values to compare against.
            return current;
        }

        public static async Task<List<PickupSchedule>> PickupScheduleSave(PickupSchedule PickupSchedule)
        {
            // Validation runs before the concurrency and permission check, so its errors come
            // first.
            await BusinessLogic.ValidateBeforePost (PickupSchedule, Utils.CrudAction.Edit);
            // fieldValues gathers ", Column = value" pairs for changed columns only; entryId is
            // reused as scratch space for each new value.
            string fieldValues = "";
            string keyValues = "";
            string entryId = "";
            string oldValue = "";
            PickupSchedule PickupScheduleOld = await CRUD.PickupScheduleCheck(PickupSchedule);

            entryId = Utils.valNull (PickupSchedule.EntryID.ToString (CultureInfo.InvariantCulture), true);
            keyValues = keyValues + ", " + entryId;

            entryId = Utils.valNull (PickupSchedule.ScheduleName);
            oldValue = Utils.valNull (PickupScheduleOld.ScheduleName);
            // Values are compared by their formatted text, so a column is written only when that
            // text differs.
            if (entryId != oldValue) fieldValues = fieldValues + ", ScheduleName = " + entryId;

            entryId = Utils.valNull (PickupSchedule.StartTime.ToString (CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull (PickupScheduleOld.StartTime.ToString (CultureInfo.InvariantCulture), true);
            if (entryId != oldValue) fieldValues = fieldValues + ", StartTime = " + entryId;

            entryId = Utils.valNull (PickupSchedule.EndTime.ToString (CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull (PickupScheduleOld.EndTime.ToString (CultureInfo.InvariantCulture), true);
            if (entryId != oldValue) fieldValues = fieldValues + ", EndTime = " + entryId;

            entryId = Utils.valNull (PickupSchedule.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull (PickupScheduleOld.UpdatedBy.ToString (), true);
            if (entryId != oldValue) fieldValues = fieldValues + ", UpdatedBy = " + entryId;

            entryId = Utils.valNull (Utils.ToDateString (PickupSchedule.UpdatedOn));
            oldValue = Utils.valNull (Utils.ToDateString (PickupScheduleOld.UpdatedOn));
            if (entryId != oldValue) fieldValues = fieldValues + ", UpdatedOn = " + entryId;

            entryId = Utils.valNull (PickupSchedule.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull (PickupScheduleOld.IsDeleted.ToString (CultureInfo.InvariantCulture), true);
            if (entryId != oldValue) fieldValues = fieldValues + ", IsDeleted = " + entryId;

            entryId = Utils.valNull (PickupSchedule.StartMinute.ToString (), true);
            oldValue = Utils.valNull (PickupScheduleOld.StartMinute.ToString (), true);
            if (entryId != oldValue) fieldValues = fieldValues + ", StartMinute = " + entryId;

            // With nothing changed, no write happens and the caller gets null instead of a list.
            if (fieldValues == "") {
                return null;
            }
            // Substring(2) removes the leading ", ": with ScheduleName and EndTime changed, ",
            // ScheduleName = x, EndTime = y" becomes "ScheduleName = x, EndTime = y".
            List<PickupSchedule> pickupSchedule = DTO.PickupSchedule (await Utils.K ("[dbo].[PickupSchedule_INU]", fieldValues.Substring (2), keyValues.Substring (5).Replace("''", "null")));

            return pickupSchedule;
        }

        public static async Task<int> PickupScheduleDelete(PickupSchedule PickupSchedule)
        {
            // Validation uses the Delete action, then the same check as Save runs.
            await BusinessLogic.ValidateBeforePost (PickupSchedule, Utils.CrudAction.Delete);
            string fieldValues = "";
            string oldValue;
            // The check matters for its exceptions: a missing record, a version mismatch or a
            // denied permission stops the delete.
            PickupSchedule PickupScheduleOld = await CRUD.PickupScheduleCheck(PickupSchedule);
            oldValue = PickupSchedule.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldValue)) {
                oldValue = "null";
            }
            fieldValues = fieldValues + ", " + oldValue;

            // fieldValues is ", " plus the id, and Substring(2) leaves just the id for the call,
            // whose int result is returned.
            int EntryID = await Utils.M ("[dbo].[PickupSchedule_INU]", fieldValues.Substring(2).Replace("''","null"));

            return EntryID;
        }
    }
}
