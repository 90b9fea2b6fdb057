/*
 * Reads, edits and deletes compliance visiting team rows. The reads pass query text to Utils.V and
 * map the reader with DTO.ComplianceVisitingTeam, covering the default page, a single id, a visit
 * pair, or a range with optional search text and entry id. UPDATE is the shared guard: it reloads
 * the stored row, rejects a stale row version and checks the updater's access to the creator's
 * record. ADD and DELETE both call UPDATE first. ADD compares the submitted entity with the
 * returned row and sends only changed columns to Utils.K, while DELETE sends the EntryID condition
 * to Utils.M.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page with no filter, using PageNumberDefault and PageSizeDefault.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> ComplianceVisitingTeam()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitingTeam.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ComplianceVisitingTeam(dr);
        }

        public static async  System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> ComplianceVisitingTeam(int entryId)
        {
            // Looks up a single entry, with the id written in invariant-culture digits.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1645282) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ComplianceVisitingTeam(dr);
        }

        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> COMPLAINCE_VISIT(string complianceVisitEntryId, string complianceVisitFK)
        {
            // Each id string must be integer text unless, ignoring case, it equals the value
            // returned by B(1525). A null argument throws at ToLower.
            if (complianceVisitEntryId.ToLower() != global::A.OTWB.B(1525))
            {
                int i;
                if (!int.TryParse(complianceVisitEntryId, out i)) throw new Exception(global::A.OTWB.B(1639936));
            }
            if (complianceVisitFK.ToLower() != global::A.OTWB.B(1525))
            {
                int i;
                if (!int.TryParse(complianceVisitFK, out i)) throw new Exception(global::A.OTWB.B(1617408));
            }
            // After validation both strings are concatenated as given, so integer text keeps any
            // sign or leading zeros it had.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                    global::A.OTWB.B(1645414)
                    + complianceVisitEntryId + global::A.OTWB.B(1538540) + complianceVisitFK
                );
            return DTO.ComplianceVisitingTeam(dr);
        }

        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> COMPLAINCE_VISIT(
            string complianceVisitEntryId,
            int lowerRange,
            int higherRange)
        {
            // The visit id and the range bounds go straight into the model's ALL paging text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitingTeam.ALL(complianceVisitEntryId, lowerRange, higherRange));
            return DTO.ComplianceVisitingTeam(dr);
        }

        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> COMPLAINCE_VISIT(
            string complianceVisitEntryId,
            int lowerRange,
            int higherRange,
            string searchText)
        {
            // The bounds are appended using default int formatting and searchText as given, with
            // no check on either string.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1645564) + complianceVisitEntryId + global::A.OTWB.B(1480142) + lowerRange + global::A.OTWB.B(1480154) + higherRange + global::A.OTWB.B(1493668) + searchText);
            return DTO.ComplianceVisitingTeam(dr);
        }

        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> COMPLAINCE_VISIT(
            string complianceVisitEntryId,
            string searchText,
            int entryId,
            int lowerRange,
            int higherRange)
        {
            // Extends the ALL range text with the search text and the entry id, the id in
            // invariant digits.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                    ErpWeb.Services.Models.ComplianceVisitingTeam.ALL(complianceVisitEntryId, lowerRange, higherRange)
                    + global::A.OTWB.B(1493668) + searchText
                    + global::A.OTWB.B(1493675) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );
            return DTO.ComplianceVisitingTeam(dr);
        }

        /// <summary>
        /// Validates as an Edit and sends only the columns whose formatted value differs from the
        /// stored row. It returns null when nothing differs.
        /// </summary>
        public static async  System.Threading.Tasks.Task<List<ErpWeb.Services.Models.ComplianceVisitingTeam>> ADD(ComplianceVisitingTeam o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            string SysCols = "";
            string SysVals = "";
            string sqlValue = "";
            string sqlValue2 = "";
            // UPDATE throws for a missing row, a stale version or denied access, so no change text
            // is built in those cases. eo is the stored row used for comparison.
            ComplianceVisitingTeam eo = await ErpWeb.Services.Models.CRUD.UPDATE(o);
            // EntryID goes only into SysVals, the key condition, and is never compared or changed.
            sqlValue = Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SysVals += global::A.OTWB.B(1492638) + sqlValue;
            sqlValue = Utils.valNull(o.ComplianceVisitFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValue2 = Utils.valNull(eo.ComplianceVisitFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column pair is appended only when the new and stored formatted values differ. If
            // only IsTeamLead changed, SysCols holds that one pair.
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1639317) + sqlValue;
            sqlValue = Utils.valNull(o.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValue2 = Utils.valNull(eo.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1538618) + sqlValue;
            sqlValue = Utils.valNull(o.EmailAddress);
            sqlValue2 = Utils.valNull(eo.EmailAddress);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1498088) + sqlValue;
            sqlValue = Utils.valNull(o.PhoneCountryCodeFK.ToString(), true);
            sqlValue2 = Utils.valNull(eo.PhoneCountryCodeFK.ToString(), true);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1629881) + sqlValue;
            sqlValue = Utils.valNull(o.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sqlValue2 = Utils.valNull(eo.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1498150) + sqlValue;
            sqlValue = Utils.valNull(o.IsTeamLead.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValue2 = Utils.valNull(eo.IsTeamLead.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1642093) + sqlValue;
            sqlValue = Utils.valNull(o.UpdatedBy.ToString(), true);
            sqlValue2 = Utils.valNull(eo.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like other columns. If the caller leaves them
            // equal to the stored values, they are not written.
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1492412) + sqlValue;
            sqlValue = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            sqlValue2 = Utils.valNull(Utils.ToDateString(eo.UpdatedOn));
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1492464) + sqlValue;
            sqlValue = Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlValue2 = Utils.valNull(eo.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlValue2) SysCols += global::A.OTWB.B(1492516) + sqlValue;
            // With no differences the database is not touched and null is returned, so callers
            // must handle a null list.
            if (SysCols == "") return null;
            // Substring(2) strips the leading separator of the change list and Substring(5) the
            // lead-in of the key text. Replace swaps one separator text for another before the key
            // reaches Utils.K.
            SqlDataReader dr = await Utils.K(
                    global::A.OTWB.B(1645225),
                    SysCols.Substring(2),
                    SysVals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                );
            return DTO.ComplianceVisitingTeam(dr);
        }

        /// <summary>
        /// Validates as a Delete and runs UPDATE only for its exceptions, so a stale or
        /// unauthorised delete never reaches Utils.M.
        /// </summary>
        public static async  System.Threading.Tasks.Task<int> DELETE(ComplianceVisitingTeam o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
            string wc = "";
            string sqlValue = "";
            await ErpWeb.Services.Models.CRUD.UPDATE(o);
            sqlValue = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqlValue))
            {
                sqlValue = global::A.OTWB.B(1525);
            }
            // The key text is built exactly as in ADD, then trimmed and rewritten the same way
            // before Utils.M.
            wc += global::A.OTWB.B(1492638) + sqlValue;
            int i = await Utils.M(
                    global::A.OTWB.B(1645225),
                    wc.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                );
            // Returns the count reported by Utils.M.
            return i;
        }
        /// <summary>
        /// Returns the stored row for o.EntryID after the concurrency and access checks. ADD uses
        /// that row as the baseline for its change comparison.
        /// </summary>
        public static async System.Threading.Tasks.Task<ErpWeb.Services.Models.ComplianceVisitingTeam> UPDATE(ComplianceVisitingTeam o)
        {
            List<ComplianceVisitingTeam> oldList = await CRUD.ComplianceVisitingTeam(o.EntryID);
            // Zero rows or more than one row both throw, so EntryID must match exactly one record.
            if (oldList == null || oldList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            ComplianceVisitingTeam oldEntity = oldList[0];
            if (oldEntity.SysRowVersion != o.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // The check applies only when both ids are set and differ, so a user editing their own
            // record skips it.
            if (o.UpdatedBy != null && oldEntity.CreatedBy != null && oldEntity.CreatedBy != o.UpdatedBy)
            {
                List<Config> config = await ErpWeb.Services.Models.DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Any config row for the updater grants access immediately and skips the user-data
                // lookup.
                if ((config != null && config.Count > 0))
                {
                    return oldEntity;
                }

                // Fetches the creator's user record as page 1 of size 1, using the session user
                // and session id or the B(1525) value when absent.
                List<UserData> u = await ErpWeb.Services.Models.DTO.UserData(
                    global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) 
                    + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldEntity.CreatedBy.Value +
                    global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                // An inactive, deleted or missing creator skips the access query and falls through
                // to return the stored row.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync(
                        global::A.OTWB.B(1492892) + o.UpdatedBy.Value + global::A.OTWB.B(2226) + oldEntity.CreatedBy.Value + global::A.OTWB.B(1492969), false,
                        "", "");
                    // This throws when the access query returns no table, no rows, or a first cell
                    // equal to B(1534). Any other first-cell value grants access.
                    if ((dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return oldEntity;
        }
    }
}
