/*
 * Reads, updates and deletes ProbateAssetsVehicles rows, with a shared Read helper guarding every
 * write. The read overloads build SQL text, pass it to MyCode.Utils.V, and map the awaited result
 * with DTO.ProbateAssetsVehicles. Update and Delete call BusinessLogic.ValidateBeforePost with
 * their action, then Read. Read reloads the row by EntryID, rejects a stale SysRowVersion, and may
 * reject an updater who is not the creator. Only after that is the change handed to Utils.K or
 * Utils.M. Update sends only columns whose text form differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region R

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles()
        {
            // Returns the first page, using empty sort text and the default page number and size.
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsVehicles.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(string order, int skip, int numberofrows)
        {
            // order, skip and numberofrows are passed unchanged to the model's ALL builder.
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsVehicles.ALL(order, skip, numberofrows)));
        }

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(int entryId)
        {
            // Read uses this lookup. The list may be empty or hold several rows, and callers
            // decide what counts as valid.
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(@"SELECT * FROM ProbateAssetsVehicles alt WHERE alt.EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(string order, string where, int userEntryID, int skip, int numberofrows)
        {
            // where must pass IsFilterCondition. It is then ANDed with a match of the row's
            // EntryID against userEntryID, so at most that one row can be returned.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsVehicles.ALL(order, skip, numberofrows) + @" WHERE " + where + @" AND alt.EntryID = " + userEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(string order, int skip, int numberofrows, string where)
        {
            // where is appended directly after ALL's output, so it must include its own keyword
            // and spacing.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsVehicles.ALL(order, skip, numberofrows) + where));
        }

        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(string order, string where)
        {
            // order becomes a column name after "alt." and where becomes the compared value. Both
            // are spliced in as text, so each must be "null" in any letter case or parse as an
            // int; otherwise "Bad input!" is thrown. The variable n is reused for the second
            // parse.
            if (order.ToLower() != "null" && !int.TryParse(order, out int n)) throw new Exception("Bad input!");
            if (where.ToLower() != "null" && !int.TryParse(where, out n)) throw new Exception("Bad input!");
            return DTO.ProbateAssetsVehicles(await MyCode.Utils.V(@"SELECT * FROM ProbateAssetsVehicles alt WHERE alt." + order + " = " + where));
        }

        #endregion

        #region C

        #endregion

        #region U

        public static async Task<List<ProbateAssetsVehicles>> Update(ProbateAssetsVehicles alt)
        {
            // The Edit validation runs before any database read, and an exception here stops the
            // update.
            await BusinessLogic.ValidateBeforePost(alt, MyCode.Utils.CrudAction.Edit);

            string set = "";
            string condition = "", valueT = "", valueA = "";

            // Read must run before the diff. It throws on a missing row, a version mismatch or a
            // failed ownership check, and it supplies the stored values compared below.
            var dbAlt = await Read(alt);

            valueA = MyCode.Utils.valNull(alt.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + ",EntryID = " + valueA;
            valueA = MyCode.Utils.valNull(alt.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            valueT = MyCode.Utils.valNull(dbAlt.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared by its valNull text, and only differing fields are added to
            // set. For example, a stored VehicleFK of 3 and an incoming 4 append ",VehicleFK = "
            // plus valNull's text for 4, while equal values add nothing.
            if (valueA != valueT)
            {
                set = set + ",ProbateFK = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            valueT = MyCode.Utils.valNull(dbAlt.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (valueA != valueT)
            {
                set = set + ",VehicleFK = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            valueT = MyCode.Utils.valNull(dbAlt.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            if (valueA != valueT)
            {
                set = set + ",CurrentValuation = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.Notes);
            valueT = MyCode.Utils.valNull(dbAlt.Notes);
            if (valueA != valueT)
            {
                set = set + ",Notes = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.ProbateAttachmentFK.ToString(), true);
            valueT = MyCode.Utils.valNull(dbAlt.ProbateAttachmentFK.ToString(), true);
            if (valueA != valueT)
            {
                set = set + ",ProbateAttachmentFK = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.UpdatedBy.ToString(), true);
            valueT = MyCode.Utils.valNull(dbAlt.UpdatedBy.ToString(), true);
            if (valueA != valueT)
            {
                set = set + ",UpdatedBy = " + valueA;
            }
            // Dates are compared as the text from ToDateString, so only a difference visible in
            // that text produces a SET entry.
            valueA = MyCode.Utils.valNull(MyCode.Utils.ToDateString(alt.UpdatedOn));
            valueT = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbAlt.UpdatedOn));
            if (valueA != valueT)
            {
                set = set + ",UpdatedOn = " + valueA;
            }
            valueA = MyCode.Utils.valNull(alt.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueT = MyCode.Utils.valNull(dbAlt.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valueA != valueT)
            {
                // CreatedBy and CreatedOn are never compared, so an update never rewrites them.
                set = set + ",IsDeleted = " + valueA;
            }

            // With no changed field, null is returned and nothing is sent. Callers must therefore
            // handle null as well as a list.
            if (set == "") return null;

            // "= NULL" becomes "IS NULL" because an SQL equality test against NULL never matches a
            // row.
            SqlDataReader but = await MyCode.Utils.K("ProbateAssetsVehicles", set.Substring(1), condition.Substring(1).Replace("= NULL", "IS NULL"));

            return DTO.ProbateAssetsVehicles(but);
        }
        #endregion

        #region D
        public static async Task<int> Delete(ProbateAssetsVehicles alt)
        {
            // Delete runs the Delete-action validation before loading the row.
            await BusinessLogic.ValidateBeforePost(alt, MyCode.Utils.CrudAction.Delete);

            var set = "";
            var id = "";

            // Read is awaited for its checks. A stale version or a failed ownership test throws
            // and stops the delete.
            var dbAlt = await Read(alt);
            id = alt.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(id)) { id = @"NULL"; }
            set = set + ",EntryID = " + id;

            // The EntryID condition, with its leading comma stripped, is the only text passed to
            // Utils.M. Its int result is returned unchanged.
            int but = await MyCode.Utils.M("ProbateAssetsVehicles", set.Substring(1).Replace("= NULL", "IS NULL"));

            return but;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// This is the shared guard for Update and Delete. It returns the stored row or throws.
        /// </summary>
        public static async Task<ProbateAssetsVehicles> Read(ProbateAssetsVehicles alt)
        {
            var dbAlts = await ProbateAssetsVehicles(alt.EntryID);
            // Exactly one row must come back for the caller's EntryID.
            if (
                dbAlts == null
                || dbAlts.Count != 1
               ) throw new Exception("There was an error with retrieving the latest row!");
            var dbAlt = dbAlts[0];
            // A SysRowVersion mismatch means the row was written after the caller loaded it.
            if (dbAlt.SysRowVersion != alt.SysRowVersion)
                throw new Exception(@"This row has already been updated by another user! Cannot overwrite data!");

            // The ternary is true only when both ids are present and differ. In every other case
            // the checks below are skipped.
            if (alt.UpdatedBy.HasValue && dbAlt.CreatedBy.HasValue ? (dbAlt.CreatedBy.Value != alt.UpdatedBy.Value) : false)
            {
                // If the updater's id is stored as the SuperAdminID KeyValue in Config, no further
                // checks run.
                var adminSetting = await DTO.Config(@"SELECT * FROM Config WHERE KeyName = 'SuperAdminID' AND KeyValue = '" + alt.UpdatedBy.Value.ToString() + @"'");

                if (adminSetting == null || adminSetting.Count == 0)
                {
                    // This looks up the creator's user record through the current session's
                    // UserEntryID and SessionID. Missing session values fall back to the text
                    // NULL.
                    var user = await DTO.UserData(@"SELECT *
                             FROM UserData
                                      INNER JOIN UserNames
                                                 ON UserData.EntryID = UserNames.UserCredFK
                                      INNER JOIN UserSession ON UserSession.UserCredFK = UserData.EntryID
                             WHERE UserSession.EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @"
                               AND UserSession.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @"'
                               AND UserData.CreatedBy = " + dbAlt.CreatedBy.Value.ToString() + @"
                               AND UserData.SecureLevel <= " + 1.ToString() + @"
                               AND UserData.SecureLevel > " + 1.ToString());
                    // Only an active, non-deleted first match leads to the next query. Otherwise
                    // the stored row is returned.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // This query looks for a row whose EntryID is the creator's id and whose
                        // CreatedBy is among rows created by the row whose EntryID equals the
                        // updater's id.
                        var isGrandChild = await MyCode.Utils.GetDTAsync(@"SELECT EntryID From ProbateAssetsVehicles WHERE CreatedBy IN (
                                             SELECT EntryID From ProbateAssetsVehicles WHERE CreatedBy IN (SELECT EntryId From ProbateAssetsVehicles WHERE EntryID = " + alt.UpdatedBy.Value.ToString() + @"))
                                       AND EntryID = " + dbAlt.CreatedBy.Value.ToString());
                        // The update is refused when that query yields nothing, or when its first
                        // cell reads "1".
                        if (isGrandChild == null || isGrandChild.Rows.Count == 0 || isGrandChild.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Cannot update a row you did not create!");
                        }
                    }
                }
            }

            // The stored row is returned so Update can diff against it.
            return dbAlt;
        }
        #endregion
    }
}
