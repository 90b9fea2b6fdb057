/*
 * Reads and writes CpDriverFromDestination records for the partial CRUD class. Each read builds a
 * query text, passes it to Utils.V and maps the returned SqlDataReader into a list through
 * DTO.CpDriverFromDestination. Insert, Update and Delete each await
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call
 * CpDriverFromDestinationCheck, which loads the stored row, compares SysRowVersion and applies the
 * rule for rows created by another user. Insert grows several strings in step, one piece per
 * field; Update appends only the fields whose formatted value differs from the stored row; Delete
 * builds a condition on EntryID alone.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {

    public partial class CRUD {
        /// <summary>
        /// get all
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestinationAll() {
            // Passes an empty filter and the Utils default page number and size to the model's ALL
            // text, so the result is whatever that single default page of ALL selects.
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.CpDriverFromDestination.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CpDriverFromDestination(result);
        }

        /// <summary>
        /// get by EntryID
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestination(int EntryID) {
            // EntryID is formatted with the invariant culture, so the number appended after the
            // fixed prefix is never affected by the server's culture settings.
            SqlDataReader result = await Utils.V(global::A.OTWB.B(1837571) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CpDriverFromDestination(result);
        }

        /// <summary>
        /// get by IDs and/or Date for find Duplication
        /// </summary>
        /// <param name="DestinationScheduleFK"></param>
        /// <param name="VehicleFK"></param>
        /// <param name="ScheduledDate"></param>
        /// <returns></returns>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestinationDuplicate(string DestinationScheduleFK, string VehicleFK, string ScheduledDate) {
            // Each argument must either equal the text from B(1525), compared after lowercasing,
            // or parse as its expected type. Otherwise an exception is thrown before Utils.V is
            // reached; for example "12" passes and "abc" throws.
            if (DestinationScheduleFK.ToLower() != global::A.OTWB.B(1525) && int.TryParse(DestinationScheduleFK, out var parsedId) == false) {
                throw new Exception(global::A.OTWB.B(1837705));
            }
            // parsedId is reused here. Only the success flag of each parse matters, because the
            // query later takes the original strings, not the parsed numbers.
            if (VehicleFK.ToLower() != global::A.OTWB.B(1525) && int.TryParse(VehicleFK, out parsedId) == false) {
                throw new Exception(global::A.OTWB.B(1577362));
            }
            // DateTime.TryParse uses the current culture, so whether a given date string is
            // accepted depends on the server culture. The string itself, not d, is what goes into
            // the query.
            if (ScheduledDate.ToLower() != global::A.OTWB.B(1525) && DateTime.TryParse(ScheduledDate, out var d) == false) {
                throw new Exception(global::A.OTWB.B(1837808));
            }
            // The three arguments are joined into the query exactly as passed, including their
            // original casing, between fixed connecting texts.
            SqlDataReader result = await Utils.V(global::A.OTWB.B(1837899) + DestinationScheduleFK + global::A.OTWB.B(1577094) + VehicleFK + global::A.OTWB.B(1837401) + ScheduledDate);
            return DTO.CpDriverFromDestination(result);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestinationInsert(CpDriverFromDestination row) {
            // Validation must complete before any text is built; an exception from it stops the
            // insert.
            var task = BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);
            await task;
            // All five accumulators start from the same text, B(1525), and each field below adds
            // its piece with a leading separator.
            string OnlyAllow = global::A.OTWB.B(1525), WhereClause = global::A.OTWB.B(1525), DB = global::A.OTWB.B(1525), DBFields = global::A.OTWB.B(1525), DBStr = global::A.OTWB.B(1525);

            // Each field's formatted value is appended to DBFields, OnlyAllow and DBStr. Only the
            // two keys and ScheduledDate also go into WhereClause, so those three fields form the
            // condition handed to Utils.I.
            DB = Utils.valNull(row.DestinationScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += global::A.OTWB.B(1837242) + DB;
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1837301);
            DBStr += global::A.OTWB.B(1837348) + DB;

            DB = Utils.valNull(row.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += global::A.OTWB.B(1577094) + DB;
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1529957);
            DBStr += global::A.OTWB.B(1529980) + DB;

            DB = Utils.valNull(Utils.ToDateString(row.ScheduledDate));
            WhereClause += global::A.OTWB.B(1837401) + DB;
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1837444);
            DBStr += global::A.OTWB.B(1837475) + DB;

            // CreatedBy and CreatedOn feed the field strings but stay out of WhereClause, so they
            // never take part in the condition.
            DB = Utils.valNull(row.CreatedBy.ToString(), true);
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1492285);
            DBStr += global::A.OTWB.B(1492308) + DB;

            DB = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1492337);
            DBStr += global::A.OTWB.B(1492360) + DB;

            // The last three fields use fixed texts instead of values from row. They are the same
            // DBStr texts that Update pairs with UpdatedBy, UpdatedOn and IsDeleted, so any values
            // the caller set there are ignored on insert.
            DB = global::A.OTWB.B(1525);
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1492389);
            DBStr += global::A.OTWB.B(1492412) + DB;

            DB = global::A.OTWB.B(1525);
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1492441);
            DBStr += global::A.OTWB.B(1492464) + DB;

            DB = global::A.OTWB.B(1534);
            DBFields += global::A.OTWB.B(2226) + DB;
            OnlyAllow += global::A.OTWB.B(1492493);
            DBStr += global::A.OTWB.B(1492516) + DB;

            // Substring(2) strips the separator before the first field and Substring(5) strips the
            // leading connector of WhereClause. The first field added to each string must keep a
            // prefix of exactly that length, or real text would be cut off.
            SqlDataReader result = await Utils.I(global::A.OTWB.B(1837512), OnlyAllow.Substring(2), DBFields.Substring(2), DBStr.Substring(2), WhereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CpDriverFromDestination(result);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestinationUpdate(CpDriverFromDestination row) {
            // Validation runs before the stored row is read, so an invalid row never reaches the
            // version check.
            var task = BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Edit);
            await task;
            string DBFields = global::A.OTWB.B(1525), WhereClause = global::A.OTWB.B(1525), UF = global::A.OTWB.B(1525), UFS = global::A.OTWB.B(1525);

            // The check throws if the stored row is missing, its SysRowVersion differs, or the
            // editor lacks permission. from_tbl is the stored copy every field is compared
            // against.
            var task9 = CRUD.CpDriverFromDestinationCheck(row);
            await task9;
            CpDriverFromDestination from_tbl = task9.Result;

            // EntryID only forms the condition and is never part of the changed-field list.
            UF = Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += global::A.OTWB.B(1492638) + UF;

            // Both rows are formatted the same way and a field is appended only when the two texts
            // differ. For example, a VehicleFK of 7 against a stored 7 adds nothing, while 8
            // against a stored 7 adds that field.
            UF = Utils.valNull(row.DestinationScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            UFS = Utils.valNull(from_tbl.DestinationScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            if (UF != UFS) { DBFields += global::A.OTWB.B(1837348) + UF; }

            UF = Utils.valNull(row.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            UFS = Utils.valNull(from_tbl.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (UF != UFS) { DBFields += global::A.OTWB.B(1529980) + UF; }

            UF = Utils.valNull(Utils.ToDateString(row.ScheduledDate));
            UFS = Utils.valNull(Utils.ToDateString(from_tbl.ScheduledDate));
            if (UF != UFS) { DBFields += global::A.OTWB.B(1837475) + UF; }

            // CreatedBy and CreatedOn are not compared at all, so this method never changes them.
            UF = Utils.valNull(row.UpdatedBy.ToString(), true);
            UFS = Utils.valNull(from_tbl.UpdatedBy.ToString(), true);
            if (UF != UFS) { DBFields += global::A.OTWB.B(1492412) + UF; }

            UF = Utils.valNull(Utils.ToDateString(row.UpdatedOn));
            UFS = Utils.valNull(Utils.ToDateString(from_tbl.UpdatedOn));
            if (UF != UFS) { DBFields += global::A.OTWB.B(1492464) + UF; }

            UF = Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            UFS = Utils.valNull(from_tbl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (UF != UFS) { DBFields += global::A.OTWB.B(1492516) + UF; }

            // When no field differs, the method returns null without calling Utils.K, so callers
            // must handle a null list.
            if (DBFields == global::A.OTWB.B(1525)) { return null; } // No Change

            SqlDataReader result = await Utils.K(global::A.OTWB.B(1837512), DBFields.Substring(2), WhereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CpDriverFromDestination(result);
        }

        /// <summary>
        /// Check for certain Conditions before performing update.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static async Task<CpDriverFromDestination> CpDriverFromDestinationCheck(CpDriverFromDestination row) {
            // Loads the stored row by EntryID; anything other than exactly one result throws.
            var task = CRUD.CpDriverFromDestination(row.EntryID);
            await task;
            List<CpDriverFromDestination> ActualCol = task.Result;
            if (ActualCol == null || ActualCol.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }

            CpDriverFromDestination FromDB = ActualCol[0];
            // A row changed since the caller read it carries a different SysRowVersion and is
            // rejected before any permission lookup.
            if (FromDB.SysRowVersion != row.SysRowVersion) { throw new Exception(global::A.OTWB.B(1492740)); }

            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A null UpdatedBy, or an editor who is also the creator, returns FromDB
            // directly.
            if (row.UpdatedBy.HasValue && FromDB.CreatedBy.HasValue && FromDB.CreatedBy.Value != row.UpdatedBy.Value) {
                var task2 = DTO.Config(global::A.OTWB.B(14533) + row.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                await task2;
                List<Config> ManagerLevelCol = task2.Result;
                // Any config row found for the updater ends the check with success, skipping the
                // user lookup.
                if (ManagerLevelCol != null && ManagerLevelCol.Count > 0) {
                    return FromDB;
                } else {

                    var task7 = DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + FromDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    await task7;
                    List<UserData> SessionCol = task7.Result;
                    // Only when the user lookup returns a first row that is active and not deleted
                    // is the table query run, and only that query can reject the change.
                    if (SessionCol != null && SessionCol.Count > 0 && SessionCol[0].IsActive && !SessionCol[0].IsDeleted) {

                        var task10 = Utils.GetDTAsync(global::A.OTWB.B(1492892) + row.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + FromDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        await task10;
                        DataTable dr = task10.Result;

                        // A null or empty table, or a first cell whose text equals B(1534), throws
                        // and blocks the update or delete.
                        if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == global::A.OTWB.B(1534)) {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }

                }

            }

            // Reaching here means every applicable check passed, and the stored row is returned as
            // the comparison baseline.
            return FromDB;

        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static async Task<int> CpDriverFromDestinationDelete(CpDriverFromDestination row) {
            // Validation and then CpDriverFromDestinationCheck must both finish without throwing
            // before Utils.M is reached.
            var task = BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);
            await task; string UF = global::A.OTWB.B(1525), EntryID = global::A.OTWB.B(1525);
            var task9 = CRUD.CpDriverFromDestinationCheck(row);
            await task9;
            CpDriverFromDestination from_tbl = task9.Result;
            EntryID = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = global::A.OTWB.B(1525); }
            UF += global::A.OTWB.B(1492638) + EntryID;

            // The condition is built only from EntryID, and the integer result of Utils.M is
            // returned unchanged.
            var task2 = Utils.M(global::A.OTWB.B(1837512), UF.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            await task2;

            return task2.Result;
        }


    }
}
