/*
 * Creates, updates, deletes and reads TreatmentStopReason rows by building SQL fragments as
 * strings and handing them to the Utils helpers, whose readers DTO.TreatmentStopReason turns into
 * lists. Insert, Update and Delete each call BusinessLogic.ValidateBeforePost first. Update and
 * Delete then call GetOriginalRecord, which reloads the row by EntryID and throws if the row is
 * missing, if its SysRowVersion differs from the caller's copy, or if a user check fails. Update
 * writes only the fields whose formatted value changed. The select overloads differ only in how
 * the query text is made: a fixed page, an EntryID, a raw filter, the model's ALL builder, or ALL
 * plus a session condition.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.Net.Mail;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD Operations

        /// <summary>
        /// Builds four parallel strings: a column list, a value list, an assignment list and a
        /// filter. The filter holds only ReasonName, so it is the one condition passed along with
        /// the insert. All five strings go to Utils.I, and the rows it returns are mapped back into
        /// a list.
        /// </summary>
        public async static Task<List<TreatmentStopReason>> Insert(TreatmentStopReason TreatmentStopReason)
        {
            // Validation is awaited before anything is built, so a failing rule throws and nothing
            // reaches the database.
            await BusinessLogic.ValidateBeforePost(TreatmentStopReason, Utils.CrudAction.Create);

            string sqlFields = "";
            string sqlValues = "";
            string sqlFilter = "";
            string ParameterizedValues = "";
            string sFldVal = "";

            // ReasonName is the only value added to all four accumulators, including the filter.
            sFldVal = Utils.valNull(TreatmentStopReason.ReasonName);
            sqlFilter += global::A.OTWB.B(1690283) + sFldVal;
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1690320);
            ParameterizedValues += global::A.OTWB.B(1690345) + sFldVal;
            // CreatedBy is nullable, so a null value prints as an empty string before
            // Utils.valNull handles it.
            sFldVal = Utils.valNull(TreatmentStopReason.CreatedBy.ToString(), true);
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1492285);
            ParameterizedValues += global::A.OTWB.B(1492308) + sFldVal;
            sFldVal = Utils.valNull(Utils.ToDateString(TreatmentStopReason.CreatedOn));
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1492337);
            ParameterizedValues += global::A.OTWB.B(1492360) + sFldVal;
            // The last three columns take fixed values rather than values from the object, so
            // anything the caller put there is ignored on create.
            sFldVal = global::A.OTWB.B(1525);
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1492389);
            ParameterizedValues += global::A.OTWB.B(1492412) + sFldVal;
            sFldVal = global::A.OTWB.B(1525);
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1492441);
            ParameterizedValues += global::A.OTWB.B(1492464) + sFldVal;
            sFldVal = global::A.OTWB.B(1534);
            sqlValues += global::A.OTWB.B(2226) + sFldVal;
            sqlFields += global::A.OTWB.B(1492493);
            ParameterizedValues += global::A.OTWB.B(1492516) + sFldVal;

            // Each piece was added with a leading separator, so Substring(2) drops the first two
            // characters of each list and Substring(5) the first five of the filter. Every
            // accumulator is appended to unconditionally above, so none is empty when Substring
            // runs.
            SqlDataReader sqlReader =await Utils.I(global::A.OTWB.B(1690376), sqlFields.Substring(2), sqlValues.Substring(2), ParameterizedValues.Substring(2), sqlFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TreatmentStopReason(sqlReader);
        }

        /// <summary>
        /// Only ReasonName, UpdatedBy, UpdatedOn and IsDeleted are compared; CreatedBy and
        /// CreatedOn are never rewritten. For example, if only ReasonName differs from the stored
        /// row, the assignment list holds that one entry.
        /// </summary>
        public async static Task<List<TreatmentStopReason>> Update(TreatmentStopReason TreatmentStopReason)
        {
            await BusinessLogic.ValidateBeforePost(TreatmentStopReason, Utils.CrudAction.Edit);

            string ParameterizedValues = "";
            string ParameterizedValuesforKeys = "";
            string sFldVal = "";

			// This throws before any comparison if the row is gone, its row version is stale, or
			// the user check fails. The stored row is the baseline each field is compared against.
			var origRecord =await GetOriginalRecord(TreatmentStopReason);
			TreatmentStopReason origTreatmentStopReason = origRecord;
			origRecord = null;
			// EntryID is formatted with the invariant culture, so the key text does not depend on
			// the server locale.
			sFldVal = TreatmentStopReason.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			sFldVal = Utils.valNull(sFldVal, true);
			ParameterizedValuesforKeys += global::A.OTWB.B(1492638) + sFldVal;

			sFldVal = Utils.valNull(TreatmentStopReason.ReasonName);
			var sFldVal1 = Utils.valNull(origTreatmentStopReason.ReasonName);
			// Both sides go through the same formatting, so only a change in the formatted text
			// counts as a change.
			if (sFldVal != sFldVal1)
				ParameterizedValues += global::A.OTWB.B(1690345) + sFldVal;
			sFldVal = Utils.valNull(TreatmentStopReason.UpdatedBy.ToString(), true);
			sFldVal1 = Utils.valNull(origTreatmentStopReason.UpdatedBy.ToString(), true);
			if (sFldVal != sFldVal1)
				ParameterizedValues += global::A.OTWB.B(1492412) + sFldVal;
			sFldVal = Utils.valNull(Utils.ToDateString(TreatmentStopReason.UpdatedOn));
			sFldVal1 = Utils.valNull(Utils.ToDateString(origTreatmentStopReason.UpdatedOn));
			if (sFldVal != sFldVal1)
				ParameterizedValues += global::A.OTWB.B(1492464) + sFldVal;
			sFldVal = Utils.valNull(TreatmentStopReason.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			sFldVal1 = Utils.valNull(origTreatmentStopReason.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (sFldVal != sFldVal1)
				ParameterizedValues += global::A.OTWB.B(1492516) + sFldVal;

			// Returning null when nothing changed also keeps the Substring(2) call below from
			// failing on an empty string. Callers must handle a null list.
			if (ParameterizedValues == "")
				return null;

			SqlDataReader sqlReader =await Utils.K(global::A.OTWB.B(1690376), ParameterizedValues.Substring(2), ParameterizedValuesforKeys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TreatmentStopReason(sqlReader);
        }

        /// <summary>
        /// Returns the integer Utils.M yields for the filter built on EntryID.
        /// </summary>
        public async static Task<int> Delete(TreatmentStopReason TreatmentStopReason)
        {
            await BusinessLogic.ValidateBeforePost(TreatmentStopReason, Utils.CrudAction.Delete);

            string sqlFilter = "";
            string fldValue = "";

			// Awaited only for its checks, so a missing, stale or disallowed record throws before
			// the delete runs.
			var origRecord =await GetOriginalRecord(TreatmentStopReason);
			TreatmentStopReason origTreatmentStopReason = origRecord;
			origRecord = null;
			fldValue = TreatmentStopReason.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(fldValue)) fldValue = global::A.OTWB.B(1525);
			sqlFilter += global::A.OTWB.B(1492638) + fldValue;

			int result =await Utils.M(global::A.OTWB.B(1690376), sqlFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
        /// <summary>
        /// Loads the stored row by EntryID and accepts exactly one match; zero rows or duplicate
        /// rows both throw.
        /// </summary>
        private async static Task<TreatmentStopReason> GetOriginalRecord(TreatmentStopReason TreatmentStopReason)
        {
            var list =await CRUD.TreatmentStopReason(TreatmentStopReason.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var TreatmentStopReason1 = list[0];

            //compare Row Version
            if (TreatmentStopReason1.SysRowVersion != TreatmentStopReason.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // The extra check runs only when both UpdatedBy and the stored CreatedBy have values
            // and differ. If the creator is 7 and the updater is 7, it is skipped.
            if (TreatmentStopReason.UpdatedBy.HasValue && TreatmentStopReason1.CreatedBy.HasValue && TreatmentStopReason1.CreatedBy.Value != TreatmentStopReason.UpdatedBy.Value)
            {
                // The user lookup combines the session's user entry ID and session ID, using the
                // fallback string when a value is absent, with the stored creator.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + TreatmentStopReason1.CreatedBy + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                List<UserData> users1 = users;
                users = null;
                // Only the first returned user is inspected. The second query runs only if that
                // user is active and not deleted.
                if (users1 != null && users1.Count > 0 && users1[0].IsActive && !users1[0].IsDeleted)
                {
                    DataTable result = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + TreatmentStopReason.UpdatedBy + global::A.OTWB.B(2226) + TreatmentStopReason1.CreatedBy + global::A.OTWB.B(1492969), false, "", "");
                    DataTable dt = result;
                    result = null;
                    // The update is refused when the query returns no table, no rows, or a first
                    // cell equal to the compared string.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dt = null;
                }
                users1 = null;
            }

            return TreatmentStopReason1;
        }

        #endregion
        #region Select Operations
        /// <summary>
        /// Returns the first page of 25 rows with an empty filter.
        /// </summary>
        public async static Task<List<TreatmentStopReason>> TreatmentStopReason()
        {
            return await TreatmentStopReason("", 1, 25);
        }

        public async static Task<List<TreatmentStopReason>> TreatmentStopReason(int EntryID)
        {
            // The ID is formatted invariantly and appended directly to the query text.
            SqlDataReader sqlReader =await Utils.V(global::A.OTWB.B(1690427) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TreatmentStopReason(sqlReader);
        }
        public async static Task<List<TreatmentStopReason>> TreatmentStopReason(string sqlFilter)
        {
            // sqlFilter is appended verbatim to the fixed query prefix.
            SqlDataReader sqlReader =await Utils.V(global::A.OTWB.B(1690552) + sqlFilter);
            return DTO.TreatmentStopReason(sqlReader);
        }
        public async static Task<List<TreatmentStopReason>> TreatmentStopReason(string sqlFilter, int pageNumber, int rowsPerPage)
        {
            SqlDataReader sqlReader =await Utils.V(ErpWeb.Services.Models.TreatmentStopReason.ALL(sqlFilter, pageNumber, rowsPerPage));
            return DTO.TreatmentStopReason(sqlReader);
        }
        public async static Task<List<TreatmentStopReason>> TreatmentStopReason(string sqlFilter, string sessionID, int createdBy, int pageNumber, int rowsPerPage)
        {
            // The session value must pass IsFilterCondition before it and createdBy are appended
            // after the paged query.
            if (!IsFilterCondition(sessionID)) throw new Exception("Invalid filter");
            SqlDataReader sqlReader =await Utils.V(ErpWeb.Services.Models.TreatmentStopReason.ALL(sqlFilter, pageNumber, rowsPerPage) + global::A.OTWB.B(1493668) + sessionID + global::A.OTWB.B(1493675) + createdBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TreatmentStopReason(sqlReader);
        }

        #endregion
    }
}
