/*
 * Reads VehicleAccidentReportInvolving rows by page: plain, with appended search text, or
 * restricted by a checked foreign key column. It also reads, creates, edits and deletes
 * VehicleAccidentReportVictims rows. Writes to a victim row follow a fixed order.
 * BusinessLogic.ValidateBeforePost comes first, then, for edit and delete,
 * VehicleAccidentReportVictimsB4Edit, and only then Utils.I, K or M. B4Edit throws on a missing
 * row, a stale SysRowVersion or a refused cross-user change, so nothing is written in those cases.
 * Create and edit format every value through Utils.valNull; edit sends only fields that differ
 * from the stored copy.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving(string entryIds, int skipRows, int takeRows)
        {
            // entryIds and the skip and take counts go to ALL unchanged.
            SqlDataReader drData = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportInvolving.ALL(entryIds, skipRows, takeRows));

            var lst = DTO.VehicleAccidentReportInvolving(drData);

            return lst;
        }

        public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingSearch(string entryIds, int skipRows, int takeRows, string search)
        {
            // search is appended verbatim and must be valid SQL that continues ALL's text.
            SqlDataReader drData = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportInvolving.ALL(entryIds, skipRows, takeRows)
                + search);

            var lst = DTO.VehicleAccidentReportInvolving(drData);

            return lst;
        }

        public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingForVAR(string entryIds, string fkColumn, int fkValue, int skipRows, int takeRows)
        {
            // fkColumn must pass IsColumnName, from the static Utils import, before it is placed
            // into the SQL text.
            if (!IsColumnName(fkColumn)) throw new ArgumentException("Invalid column name.", nameof(fkColumn));
            // fkValue is an int formatted with the invariant culture. Example: fkColumn
            // "VehicleAccidentReportFK" and 42 append " AND VehicleAccidentReportFK = 42".
            SqlDataReader drData = await Utils.V(ErpWeb.Services.Models.VehicleAccidentReportInvolving.ALL(entryIds, skipRows, takeRows) + " AND " + fkColumn + " = " + fkValue.ToString(CultureInfo.InvariantCulture));

            var lst = DTO.VehicleAccidentReportInvolving(drData);

            return lst;
        }

        /// <summary>
        /// Read VehicleAccidentReportVictims
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns></returns>
        public static async Task<List<VehicleAccidentReportVictims>> VehicleAccidentReportVictims(int entryID)
        {
            // The id is interpolated into the where text for the view.
            // VehicleAccidentReportVictimsB4Edit uses this overload to reload the stored row.
            SqlDataReader drData = await Utils.K(QueryCode.VehicleAccidentReportVictimsCC, _fromTable: "VVEHACCIDENTREPORTVICTIMS", _where: $" Where EntryID = {entryID}");

            var lst = DTO.VehicleAccidentReportVictims(drData);

            return lst;
        }

        /// <summary>
        /// Create VehicleAccidentReportVictims        
        /// </summary>
        /// <param name="oVehicleAccidentReportVictims"></param>
        /// <returns></returns>
        public static async Task<List<VehicleAccidentReportVictims>> VehicleAccidentReportVictims(VehicleAccidentReportVictims oVehicleAccidentReportVictims)
        {
            // Validation runs before any text is built, so a failure here sends nothing.
            await BusinessLogic.ValidateBeforePost(oVehicleAccidentReportVictims, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            #region Prepare Dynamic Insert Statement

            // cols, vals and msg pieces each start with ", ", removed by Substring(2). errMsg
            // pieces start with " and ", removed by Substring(5).
            string cols = "";
            string vals = "";
            string val = "";
            string msg = "";
            string errMsg = "";

            // Only the two foreign keys go into errMsg. The last argument to Utils.I therefore
            // names VehicleAccidentReportFK and NoncorporateFK together, joined by "and".
            val = Utils.valNull(oVehicleAccidentReportVictims.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
            errMsg += $" and VehicleAccidentReportFK = {val}";
            vals += $", {val}";
            cols += ", VehicleAccidentReportFK";
            msg += $", VehicleAccidentReportFK = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            errMsg += $" and NoncorporateFK = {val}";
            vals += $", {val}";
            cols += ", NoncorporateFK";
            msg += $", NoncorporateFK = {val}";

            // Notes is text and is passed to valNull without the true flag, unlike the numeric
            // keys.
            val = Utils.valNull(oVehicleAccidentReportVictims.Notes);
            vals += $", {val}";
            cols += ", Notes";
            msg += $", Notes = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.CreatedBy.ToString(), true);
            vals += $", {val}";
            cols += ", CreatedBy";
            msg += $", CreatedBy = {val}";

            val = Utils.valNull(Utils.ToDateString(oVehicleAccidentReportVictims.CreatedOn));
            vals += $", {val}";
            cols += ", CreatedOn";
            msg += $", CreatedOn = {val}";

            // UpdatedBy and UpdatedOn are always NULL and IsDeleted always 0 on create, whatever
            // the input object holds.
            val = "NULL";
            vals += $", {val}";
            cols += ", UpdatedBy";
            msg += $", UpdatedBy = {val}";

            val = "NULL";
            vals += $", {val}";
            cols += ", UpdatedOn";
            msg += $", UpdatedOn = {val}";

            val = "0";
            vals += $", {val}";
            cols += ", IsDeleted";
            msg += $", IsDeleted = {val}";

            #endregion Prepare Dynamic Insert Statement

            // Argument order is table, column list, value list, message, then condition. The
            // Replace leaves the condition text unchanged.
            SqlDataReader drData = await Utils.I("VehicleAccidentReportVictims", cols.Substring(2), vals.Substring(2), msg.Substring(2), errMsg.Substring(5).Replace(" and ", " and "));

            var dtoB4Updated = DTO.VehicleAccidentReportVictims(drData);

            return dtoB4Updated;
        }

        /// <summary>
        /// Edit VehicleAccidentReportVictims
        /// </summary>
        /// <param name="oVehicleAccidentReportVictims"></param>
        /// <returns></returns>
        public static async Task<List<VehicleAccidentReportVictims>> VehicleAccidentReportVictimsEdit(VehicleAccidentReportVictims oVehicleAccidentReportVictims)
        {
            await BusinessLogic.ValidateBeforePost(oVehicleAccidentReportVictims, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            var upd = "";
            var crit = "";
            var val = "";
            // Runs before any fragment is built; if the record is gone, stale or not permitted, it
            // throws and no update is sent.
            var oVehicleAccidentReportVictimsB4EditCtl = await VehicleAccidentReportVictimsB4Edit(oVehicleAccidentReportVictims);

            // crit holds only EntryID, so the update targets that single key.
            val = Utils.valNull(oVehicleAccidentReportVictims.EntryID.ToString(CultureInfo.InvariantCulture), true);
            crit += $" and EntryID = {val}";
            // Unchanged fields are left out of the SET text, so their stored values stay.
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            val = Utils.valNull(oVehicleAccidentReportVictims.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
            var valB4Edit = Utils.valNull(oVehicleAccidentReportVictimsB4EditCtl.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valB4Edit) upd += $", VehicleAccidentReportFK = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valB4Edit = Utils.valNull(oVehicleAccidentReportVictimsB4EditCtl.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valB4Edit) upd += $", NoncorporateFK = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.Notes);
            valB4Edit = Utils.valNull(oVehicleAccidentReportVictimsB4EditCtl.Notes);
            if (val != valB4Edit) upd += $", Notes = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.UpdatedBy.ToString(), true);
            valB4Edit = Utils.valNull(oVehicleAccidentReportVictimsB4EditCtl.UpdatedBy.ToString(), true);
            if (val != valB4Edit) upd += $", UpdatedBy = {val}";

            val = Utils.valNull(Utils.ToDateString(oVehicleAccidentReportVictims.UpdatedOn));
            valB4Edit = Utils.valNull(Utils.ToDateString(oVehicleAccidentReportVictimsB4EditCtl.UpdatedOn));
            if (val != valB4Edit) upd += $", UpdatedOn = {val}";

            val = Utils.valNull(oVehicleAccidentReportVictims.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valB4Edit = Utils.valNull(oVehicleAccidentReportVictimsB4EditCtl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valB4Edit) upd += $", IsDeleted = {val}";

            // Returns null, not an empty list, when nothing differs, and sends no update.
            if (upd == "")
                return null;

            // upd loses its leading ", " and crit its leading " and " before Utils.K receives
            // them.
            SqlDataReader drData = await Utils.K("VehicleAccidentReportVictims", upd.Substring(2), crit.Substring(5).Replace(" and ", " and "));

            var dto = DTO.VehicleAccidentReportVictims(drData);

            return dto;
        }

        /// <summary>
        /// Delete VehicleAccidentReportVictims
        /// </summary>
        /// <param name="oVehicleAccidentReportVictims"></param>
        /// <returns></returns>
        public static async Task<int> VehicleAccidentReportVictimsDelete(VehicleAccidentReportVictims oVehicleAccidentReportVictims)
        {
            // Validation with the Delete action comes before the stored-row checks and the delete.
            await BusinessLogic.ValidateBeforePost(oVehicleAccidentReportVictims, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string crit = "";
            string val = "";
            // Called for its checks: a missing row, a stale version or a refused cross-user change
            // throws before Utils.M runs.
            var oVehicleAccidentReportVictimsB4EditCtl = await VehicleAccidentReportVictimsB4Edit(oVehicleAccidentReportVictims);

            int _EntryID = oVehicleAccidentReportVictims.EntryID;
            val = _EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "0";
            crit += $" and EntryID = {val}";

            // Returns the integer that Utils.M gives back for the table and the EntryID condition.
            int recordsAffected = await Utils.M("VehicleAccidentReportVictims", crit.Substring(5).Replace(" and ", " and "));

            return recordsAffected;
        }

        /// <summary>
        /// Reads the stored VehicleAccidentReportVictims, checks its row version and
        /// whether the current user may change a record created by another user
        /// </summary>
        /// <param name="oVehicleAccidentReportVictims"></param>
        /// <returns></returns>
        private static async Task<VehicleAccidentReportVictims> VehicleAccidentReportVictimsB4Edit(VehicleAccidentReportVictims oVehicleAccidentReportVictims)
        {
            // Reloads through the int overload; exactly one row must come back.
            var lstB4Edit = await VehicleAccidentReportVictims(oVehicleAccidentReportVictims.EntryID);

            if (lstB4Edit == null || lstB4Edit.Count != 1)
                throw new Exception("The record could not be found.");

            var oB4Edit = lstB4Edit[0];

            // The stored and incoming SysRowVersion must match, otherwise the edit or delete stops
            // here.
            if (!(oB4Edit.SysRowVersion == oVehicleAccidentReportVictims.SysRowVersion))
                throw new Exception("The record has been changed by another user.");

            // The permission queries run only when both ids are set and differ.
            if (oVehicleAccidentReportVictims.UpdatedBy.HasValue && oB4Edit.CreatedBy.HasValue && oB4Edit.CreatedBy.Value != oVehicleAccidentReportVictims.UpdatedBy.Value)
            {
                // An EditOthersRecords config row for the updater grants the change at once.
                var lstConfig = await DTO.Config(" Where UserFK = " + oVehicleAccidentReportVictims.UpdatedBy.Value.ToString() + " And ConfigKey = 'EditOthersRecords'");

                if (lstConfig != null && lstConfig.Count > 0)
                    return oB4Edit;

                // Builds named-parameter text with the session values, which default to "0" when
                // missing, and the creator id, with skip and take both 1.
                var lstUserData = await DTO.UserData(" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                    + ", @EntryIDs = " + oB4Edit.CreatedBy.Value.ToString()
                    + ", @SkipRows = " + 1.ToString()
                    + ", @TakeRows = " + 1.ToString());

                // Only an active, non-deleted first user row leads to the supervisor check;
                // otherwise the stored row is returned without refusal.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    // dbo.IsSupervisorOf is called with the updater first and the creator second.
                    // No row, or a first value of "0", refuses the change.
                    DataTable dt = await Utils.GetDTAsync("Select dbo.IsSupervisorOf(" + oVehicleAccidentReportVictims.UpdatedBy.Value.ToString() + ", " + oB4Edit.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            // Edit compares field by field against this stored row.
            return oB4Edit;
        }
    }
}
