/*
 * Provides static CRUD members for PrepaidParkingVehicle rows: lookups by id, by a checked filter
 * string, or by a paged filter with optional ordering, plus Delete and Update after business-rule
 * validation. Delete and Update both call SD first. SD reloads the stored row by EntryID and
 * throws unless exactly one row comes back with the same SysRowVersion. When the editing user
 * differs from the creator, SD can also run a hierarchy check that throws. Update compares every
 * editable field with the stored row and passes only the changed ones, with an EntryID key string,
 * to Utils.K. Delete passes just the key string to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Runs three steps in order: ValidateBeforePost with CrudAction.Delete, then SD, then
        /// Utils.M. A failure in either of the first two throws before any delete statement is
        /// built or sent.
        /// </summary>
        internal static async Task<int> Delete(PrepaidParkingVehicle undereditrow)
        {
            //
            // Validate business rules
            //
            await BusinessLogic.ValidateBeforePost(undereditrow, Utils.CrudAction.Delete);

            //
            // Validate State : if not deleted, then go and read from DB the current values of row
            // which are required for audit
            //
            string column1 = "";

            // SD is awaited here for its checks. It throws when the row is missing or duplicated,
            // when SysRowVersion differs, or when the hierarchy check fails.
            PrepaidParkingVehicle existingrow = await CRUD.SD(undereditrow);

            // The invariant culture keeps the id as plain digits whatever the server locale, so an
            // EntryID of 1234 becomes "1234".
            string currentvalue = undereditrow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(currentvalue)) currentvalue = "[null]";
            // column1 starts empty and gets exactly one fragment. The Substring(5) applied when it
            // is sent strips that fragment's first five characters, and single quotes are then
            // doubled.
            column1 = column1 + global::A.OTWB.B(1492638) + currentvalue;

            //
            // Execute DELETE query
            //
            return await Utils.M("[spQueryController]", column1.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Returns null when no field differs from the stored row; no statement is sent in that
        /// case. Otherwise it returns the list that DTO.PrepaidParkingVehicle builds from Utils.K's
        /// result.
        /// </summary>
        public static async Task<List<PrepaidParkingVehicle>> Update(PrepaidParkingVehicle undereditrow)
        {
            //
            // Validate business rules
            //
            await BusinessLogic.ValidateBeforePost(undereditrow, Utils.CrudAction.Edit);

            //
            // Validate State : if not deleted, then go and read from DB the current values of row
            // which are required for audit
            //
            PrepaidParkingVehicle existingrow = null;
            // column1 holds the key condition built from EntryID. value1 collects one fragment per
            // changed field and stays empty when nothing changed.
            string column1 = "";
            string value1 = "";

            // The stored row from SD is the baseline for every comparison below. It is also read
            // only after SD has confirmed the version matches.
            existingrow  = await SD(undereditrow);

            //
            // Generate Column and Value pair
            //
            string tempThisValue;
            // Each field goes through the same pattern: the edited and stored values are turned
            // into text by Utils.valNull, and a fragment is appended only when the two strings
            // differ.
            string tempThatValue;

            // EntryID goes only into the key. It is never compared or added to value1, so Update
            // cannot change a row's id.
            tempThisValue = Utils.valNull(undereditrow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            column1 = column1 + global::A.OTWB.B(1492638) + tempThisValue;

            // Example: a stored VehicleFK of 10 and an edited VehicleFK of 12 give "10" and "12".
            // They differ, so a fragment ending in 12 is appended. Equal values append nothing.
            tempThisValue = Utils.valNull(undereditrow.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            tempThatValue = Utils.valNull(existingrow.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1529980) + tempThisValue;

            tempThisValue = Utils.valNull(undereditrow.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
            tempThatValue = Utils.valNull(existingrow.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1797296) + tempThisValue;

            // Dates are compared as the strings from Utils.ToDateString, not as DateTime values.
            // Two times that format to the same string count as unchanged.
            tempThisValue = Utils.valNull(Utils.ToDateString(undereditrow.DateRegistered));
            tempThatValue = Utils.valNull(Utils.ToDateString(existingrow.DateRegistered));
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1685105) + tempThisValue;

            // A null CreditBalance becomes "" before Utils.valNull. A null on both sides therefore
            // compares equal, and null against a number counts as a change.
            tempThisValue = Utils.valNull(undereditrow.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            tempThatValue = Utils.valNull(existingrow.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1779194) + tempThisValue;

            // UpdatedBy is nullable and uses the parameterless ToString, which gives "" for null.
            tempThisValue = Utils.valNull(undereditrow.UpdatedBy.ToString(), true);
            tempThatValue = Utils.valNull(existingrow.UpdatedBy.ToString(), true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1492412) + tempThisValue;

            tempThisValue = Utils.valNull(Utils.ToDateString(undereditrow.UpdatedOn));
            tempThatValue = Utils.valNull(Utils.ToDateString(existingrow.UpdatedOn));
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1492464) + tempThisValue;

            // IsDeleted and IsInactive go through the same comparison. Update can therefore change
            // the deleted flag like any other field.
            tempThisValue = Utils.valNull(undereditrow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tempThatValue = Utils.valNull(existingrow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1492516) + tempThisValue;

            tempThisValue = Utils.valNull(undereditrow.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            tempThatValue = Utils.valNull(existingrow.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            if (tempThisValue != tempThatValue) value1 = value1 + global::A.OTWB.B(1812186) + tempThisValue;

            // When nothing changed, the method returns early. Otherwise the first two characters
            // of value1 and the first five of column1 are stripped, quotes in the key are doubled,
            // and both strings go to Utils.K.
            if (value1 == "") return null;

            //
            // Execute UPDATE query and send data back to client
            //
            return DTO.PrepaidParkingVehicle(await Utils.K("[spQueryController]", value1.Substring(2), column1.Substring(5).Replace("'", "''")));
        }


        /// <summary>
        /// Reloads the row named by undereditrow.EntryID. It throws on a missing row, a duplicate,
        /// a version conflict, or a failed hierarchy check; otherwise it returns the stored row.
        /// </summary>
        private static async Task<PrepaidParkingVehicle> SD(PrepaidParkingVehicle undereditrow)
        {
            //
            // Validate State : if not deleted, then go and read from DB the current values of row
            // which are required for audit
            //
            List<PrepaidParkingVehicle> lst = await CRUD.PrepaidParkingVehicle(undereditrow.EntryID);
            // Exactly one row must come back. Zero or several rows throw the same fixed message.
            if (lst == null || lst.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            PrepaidParkingVehicle deserialized = lst[0];

            // This is the optimistic concurrency check. If the stored SysRowVersion differs from
            // the one the client loaded, someone saved in between and the edit is rejected.
            if (!(deserialized.SysRowVersion == undereditrow.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            // The hierarchy checks run only when both UpdatedBy and CreatedBy have values and they
            // differ. If either is null, or the creator is the editor, the stored row is returned
            // directly.
            if (undereditrow.UpdatedBy.HasValue && deserialized.CreatedBy.HasValue && deserialized.CreatedBy.Value != undereditrow.UpdatedBy.Value)
            {
                // If a Config row exists for the editor's id with No = 7, the stored row is
                // returned at once and the later checks are skipped.
                var lstuserconfigs = await DTO.Config(@"SELECT ValueText FROM Config WHERE EntryID = " + undereditrow.UpdatedBy.Value.ToString() + @" AND No = 7 AND IsDeleted = 0");
                if (lstuserconfigs != null && lstuserconfigs.Count > 0)
                    return deserialized;
                // The query includes the current session's user id and session id, read through
                // Utils.GetSessionValue, alongside the creator's id.
                var lstflagUserConfigForCollusionCheck = await DTO.UserData(@"SELECT IsNull(ValueBit, cast(0 as bit)) ValueBit FROM Config WHERE ConfigType = 0 AND " + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + "=" + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + " AND No = " + deserialized.CreatedBy.Value.ToString() + " AND [Type] = " + 1.ToString() + " AND RequestStatus = " + 1.ToString());
                // The udf check runs only when the first returned row is active and not deleted.
                // No rows, or an inactive or deleted row, skips it.
                if (lstflagUserConfigForCollusionCheck != null && lstflagUserConfigForCollusionCheck.Count > 0 && lstflagUserConfigForCollusionCheck[0].IsActive && !lstflagUserConfigForCollusionCheck[0].IsDeleted)
                {
                    //
                    // Check if current userLevel is higher in reporting hierarchy than the user who entered the row (data being edited)
                    //
                    System.Data.DataTable dt = await Utils.GetDTAsync(@"SELECT dbo.udfIfUserCanAuthenticateUserID(" + undereditrow.UpdatedBy.Value.ToString() + ", " + deserialized.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Throws when the function returns no row, or when its first cell's text
                    // equals the fixed string from A.OTWB.B(1534). Any other value lets the edit
                    // continue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(@"There is colluion. This record has been recorded by someone lower in reporting hierarchy.");
                    else
                        dt = null;
                }
                lstuserconfigs = null;
            }
            // This is reached when the user checks are skipped or passed. The caller gets the
            // freshly read row, not the edited one.
            return deserialized;
        }


        /// <summary>
        /// Builds the lookup by appending the invariant-culture id to a fixed query prefix, so the
        /// id text is always plain digits.
        /// </summary>
        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(int id)
        {
            //
            // Execute find query
            //
            return DTO.PrepaidParkingVehicle(await Utils.V(global::A.OTWB.B(1812272) + id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// WHERE is appended directly to a fixed prefix. It is accepted only if its lowercase form
        /// equals the fixed A.OTWB.B(1525) string or it parses as an int.
        /// </summary>
        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string WHERE)
        {
            //
            // Execute find query
            //
            int parsedid;
            // ToLower is called on WHERE, so a null argument throws NullReferenceException before
            // the check. A value like "12" parses and passes; "abc" throws.
            if (WHERE.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(WHERE, out parsedid))
                throw new Exception(global::A.OTWB.B(1797536));
            return DTO.PrepaidParkingVehicle(await Utils.V(global::A.OTWB.B(1812402) + WHERE));
        }

        /// <summary>
        /// Paging and filtering are delegated to PrepaidParkingVehicle.ALL. Its result is sent
        /// unchanged.
        /// </summary>
        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string WHERE, int pageindex, int pagesize)
        {
            //
            // Execute find query
            //
            return DTO.PrepaidParkingVehicle(await Utils.V(ErpWeb.Services.Models.PrepaidParkingVehicle.ALL(WHERE, pageindex, pagesize)));
        }

        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string WHERE, int pageindex, int pagesize, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition. It is then appended as-is right after ALL's
            // output, with no separating text added.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            //
            // Execute find query
            //
            return DTO.PrepaidParkingVehicle(await Utils.V(ErpWeb.Services.Models.PrepaidParkingVehicle.ALL(WHERE, pageindex, pagesize) + OrderBy));
        }

        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string WHERE, string OrderBy, int orderDirection, int pageindex, int pagesize)
        {
            // Example: OrderBy "DateRegistered" with orderDirection 1 appends " ORDER BY
            // DateRegistered 1". The direction is written as its integer value.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            //
            // Execute find query
            //
            return DTO.PrepaidParkingVehicle(await Utils.V(ErpWeb.Services.Models.PrepaidParkingVehicle.ALL(WHERE, pageindex, pagesize) + " ORDER BY " + OrderBy +" "+ orderDirection.ToString(CultureInfo.InvariantCulture)));
        }

        internal static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle()
        {
            // Uses an empty filter and the default page number and size from Utils.
            return DTO.PrepaidParkingVehicle(await Utils.V(ErpWeb.Services.Models.PrepaidParkingVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

    }
}
