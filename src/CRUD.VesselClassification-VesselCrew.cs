/*
 * Verifies VesselClassification rows before they are edited, reads them in several ways, and
 * creates VesselCrew rows. VesselClassificationEditCheckSafe reloads the stored row, enforces its
 * version, and runs config, user and lookup checks when the updater is not the creator. The read
 * overloads append text to the ALL query or to OTWB.B fragments and map rows through
 * DTO.VesselClassification. VesselCrewCreateSafe builds the same parallel column, value,
 * assignment and condition strings as the other create methods and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the posted one, so callers compare against database
        /// values. It throws when zero or several rows match, or when SysRowVersion differs.
        /// </summary>
        public static async Task<VesselClassification> VesselClassificationEditCheckSafe(VesselClassification vesselclassification)
        {
            var list = await VesselClassification(vesselclassification.EntryID);
            if (list == null || list.Count != 1) { throw new Exception(A.OTWB.B(1492669)); }
            var VesselClassificationInDb = list[0];
            if (VesselClassificationInDb.SysRowVersion != vesselclassification.SysRowVersion) { throw new Exception(A.OTWB.B(1492740)); }
            // The nullable comparisons mean a missing UpdatedBy or CreatedBy skips the whole
            // approval branch.
            if (vesselclassification.UpdatedBy != null && VesselClassificationInDb.CreatedBy != null && VesselClassificationInDb.CreatedBy != vesselclassification.UpdatedBy)
            {
                var configList = await DTO.Config(A.OTWB.B(14533) + vesselclassification.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any config row for the updater ends the checks, and only an empty or null list
                // leads on to the user lookup.
                if (configList == null || configList.Count == 0)
                {
                    var userList = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + VesselClassificationInDb.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // A missing, inactive or deleted creator raises nothing, and the stored row is
                    // returned.
                    if (userList != null && userList.Count > 0 && userList[0].IsActive == true && userList[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + vesselclassification.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + VesselClassificationInDb.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // The lookup must return at least one row whose first cell differs from
                        // OTWB.B(1534), otherwise the update or delete is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                        {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                        dt = null;
                    }
                }
            }
            return VesselClassificationInDb;
        }

        /// <summary>
        /// Default page number and size with an empty first argument to ALL.
        /// </summary>
        public static async Task<List<VesselClassification>> VesselClassification()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.VesselClassification.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselClassification(reader);
        }

        /// <summary>
        /// Used by VesselClassificationEditCheckSafe, which requires exactly one row back.
        /// </summary>
        public static async Task<List<VesselClassification>> VesselClassification(int entryID)
        {
            var reader = await Utils.V(A.OTWB.B(1893425) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselClassification(reader);
        }

        /// <summary>
        /// entryID is forwarded unchanged as the first argument of ALL, with page and rows as
        /// paging.
        /// </summary>
        public static async Task<List<VesselClassification>> VesselClassification(string entryID, int page, int rows)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.VesselClassification.ALL(entryID, page, rows));
            return DTO.VesselClassification(reader);
        }
        public static async Task<List<VesselClassification>> VesselClassification(string entryID, int page, int rows, string whereClause)
        {
            // whereClause is appended directly after the ALL query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.VesselClassification.ALL(entryID, page, rows) + whereClause);
            return DTO.VesselClassification(reader);
        }

        public static async Task<List<VesselClassification>> VesselClassification(string entryID, string whereClause, int parentId, int page, int rows)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            // whereClause, after passing IsFilterCondition, is placed between OTWB.B(1493668) and
            // OTWB.B(1493675), followed by parentId in invariant culture.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselClassification.ALL(entryID, page, rows) + A.OTWB.B(1493668) + whereClause + A.OTWB.B(1493675) + parentId.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselClassification(reader);
        }

        public static async Task<List<VesselClassification>> VesselClassification(string field, string value, string reportingMode)
        {
            // Each argument either equals OTWB.B(1525) after lowering or must parse: field and
            // value as int, reportingMode as a DateTime in the current culture. The first failure
            // throws, and the strings are then concatenated as given.
            if (field.ToLower() != A.OTWB.B(1525) && !int.TryParse(field, out _)) { throw new Exception(A.OTWB.B(1891929)); }
            if (value.ToLower() != A.OTWB.B(1525) && !int.TryParse(value, out _)) { throw new Exception(A.OTWB.B(1893552)); }
            if (reportingMode.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(reportingMode, out _)) { throw new Exception(A.OTWB.B(1495405)); }
            var reader = await Utils.V(A.OTWB.B(1893639) + field + A.OTWB.B(1893261) + value + A.OTWB.B(1494544) + reportingMode);
            return DTO.VesselClassification(reader);
        }

        /// <summary>
        /// Validates for Create, then puts VesselFK, NoncorporateFK, VesselCrewRoleFK and
        /// DateStarted into the condition string, with later fields only in columns, values and
        /// assignments. The last three columns take OTWB constants regardless of vesselcrew. The
        /// table name is OTWB.B(1893898).
        /// </summary>
        public static async Task<List<VesselCrew>> VesselCrewCreateSafe(VesselCrew vesselcrew)
        {
            await BusinessLogic.ValidateBeforePost(vesselcrew, Utils.CrudAction.Create);
            string SqlColumns = string.Empty; string SqlValuesAll = string.Empty; string SqlValues = string.Empty; string SqlValues2 = string.Empty;
            string val = Utils.valNull(vesselcrew.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            SqlValuesAll += A.OTWB.B(1891684) + val;
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1891717);
            SqlValues2 += A.OTWB.B(1891738) + val;
            val = Utils.valNull(vesselcrew.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            SqlValuesAll += A.OTWB.B(1538540) + val;
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1538585);
            SqlValues2 += A.OTWB.B(1538618) + val;
            val = Utils.valNull(vesselcrew.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true);
            SqlValuesAll += A.OTWB.B(1893769) + val;
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1893818);
            SqlValues2 += A.OTWB.B(1893855) + val;
            val = Utils.valNull(Utils.ToDateString(vesselcrew.DateStarted));
            SqlValuesAll += A.OTWB.B(1494544) + val;
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1494583);
            SqlValues2 += A.OTWB.B(1494610) + val;
            val = Utils.valNull(Utils.ToDateString(vesselcrew.DateStopped));
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1494682);
            SqlValues2 += A.OTWB.B(1494709) + val;
            val = Utils.valNull(vesselcrew.CreatedBy.ToString(), true);
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1492285);
            SqlValues2 += A.OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(vesselcrew.CreatedOn));
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1492337);
            SqlValues2 += A.OTWB.B(1492360) + val;
            val = A.OTWB.B(1525);
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1492389);
            SqlValues2 += A.OTWB.B(1492412) + val;
            val = A.OTWB.B(1525);
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1492441);
            SqlValues2 += A.OTWB.B(1492464) + val;
            val = A.OTWB.B(1534);
            SqlValues += A.OTWB.B(2226) + val;
            SqlColumns += A.OTWB.B(1492493);
            SqlValues2 += A.OTWB.B(1492516) + val;
            var reader = await Utils.I(A.OTWB.B(1893898), SqlColumns.Substring(2), SqlValues.Substring(2), SqlValues2.Substring(2), SqlValuesAll.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.VesselCrew(reader);
        }
    }
}
