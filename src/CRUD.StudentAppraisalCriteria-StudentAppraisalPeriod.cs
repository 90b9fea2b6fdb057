/*
 * Writes and reads StudentAppraisalCriteria rows, and inserts StudentAppraisalPeriod rows, by
 * building SQL text for the Utils helpers M, V and I; DTO then maps the returned readers into
 * typed lists. Save first runs BusinessLogic.ValidateBeforePost and then ValidateBeforeSave.
 * ValidateBeforeSave reloads the stored row through the EntryID overload and rejects a stale
 * SysRowVersion or a cross-user edit that fails the config, user and team checks. The list
 * overloads differ only in how the query is built: default paging, by key, by a filter value, or
 * ALL output with extra text appended once IsFilterCondition approves it.
 * SaveStudentAppraisalPeriod builds four parallel separator-prefixed strings field by field and
 * hands them to Utils.I in one call.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the int produced by Utils.M for the row keyed by obj.EntryID; an exception from
        /// either validation step stops the method before Utils.M runs.
        /// </summary>
        public static async Task<int> Save(StudentAppraisalCriteria obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            int TransactionID = 0;
            string sSql = "";
            string sCols = "";
            // This must run before the SQL is built, because it throws on a missing row, a
            // SysRowVersion mismatch or a failed permission check, so nothing is written for a
            // stale or refused edit.
            await ValidateBeforeSave(obj);
            sCols = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sCols))
                sCols = global::A.OTWB.B(1525);
            // Substring(5) below drops the first five characters of this prefixed text, so the
            // prefix must be at least five characters long or Substring throws
            // ArgumentOutOfRangeException.
            sSql += global::A.OTWB.B(1492638) + sCols;

            TransactionID = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2204640), sSql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return TransactionID;

        }

        /// <summary>
        /// Returns the stored row so callers can compare against it; exactly one row must come back
        /// for obj.EntryID, and zero or duplicate rows throw.
        /// </summary>
        public static async Task<StudentAppraisalCriteria> ValidateBeforeSave(StudentAppraisalCriteria obj)
        {
            List<StudentAppraisalCriteria> dataListExisting = await CRUD.StudentAppraisalCriteria(obj.EntryID);
            StudentAppraisalCriteria dataExisting;
            if (dataListExisting == null || dataListExisting.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            dataExisting = dataListExisting[0];

            // Optimistic concurrency check: if another write changed the stored SysRowVersion
            // after obj was read, the two values differ and the save is refused.
            if (dataExisting.SysRowVersion!=obj.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Permission checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and name different users; editing your own row, or a row missing either value, goes
            // straight to the return.
            if (obj.UpdatedBy.HasValue && dataExisting.CreatedBy.HasValue && dataExisting.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> configDataList = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A config entry found for the updater exempts them from the user and team checks
                // below.
                if (configDataList == null || configDataList.Count == 0)
                {
                    List<UserData> userDataList = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + dataExisting.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The team check runs only when the creator's user record is found, active and
                    // not deleted; otherwise the edit is allowed.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        DataTable dtUserTeams = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + dataExisting.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the team query returns no rows or its first cell equals a
                        // fixed value, so the edit passes only when a row exists with a different
                        // first cell.
                        if (dtUserTeams == null || dtUserTeams.Rows.Count==0 || dtUserTeams.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { throw new Exception(global::A.OTWB.B(1492988)); }
                        dtUserTeams = null;
                    }

                    userDataList = null;

                }
                configDataList = null;
            }

            return dataExisting;
        }

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria()
        {

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StudentAppraisalCriteria.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));


            return DTO.StudentAppraisalCriteria(rdr);
        }

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(int EntryID)
        {

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2204701) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.StudentAppraisalCriteria(rdr);
        }

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string sWhere)
        {
            // Input longer than 150 characters is rejected unless its lowercased form equals a
            // fixed value; a null sWhere throws NullReferenceException at ToLower.
            if (sWhere.ToLower() != global::A.OTWB.B(1525) && sWhere.Length > 150)
                throw new Exception(global::A.OTWB.B(2204837));

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2204956) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sWhere));


            return DTO.StudentAppraisalCriteria(rdr);
        }

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string sWhere, int iStartRowIndex, int iMaximumRows)
        {

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StudentAppraisalCriteria.ALL(sWhere, iStartRowIndex, iMaximumRows));

            return DTO.StudentAppraisalCriteria(rdr);
        }

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string sWhere, string sOrderBy, int iOffset, int iStartRowIndex, int iMaximumRows)
        {
            // sOrderBy is spliced into the SQL after the ALL output, so it must pass
            // IsFilterCondition first; iOffset is formatted with the invariant culture.
            if (!IsFilterCondition(sOrderBy)) throw new Exception("Invalid filter");

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StudentAppraisalCriteria.ALL(sWhere, iStartRowIndex, iMaximumRows) + global::A.OTWB.B(1493668) + sOrderBy + global::A.OTWB.B(1493675) + iOffset.ToString(CultureInfo.InvariantCulture));

            return DTO.StudentAppraisalCriteria(rdr);
        }
        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string sWhere, int iStartRowIndex, int iMaximumRows, string IDs)
        {

            // IDs is appended verbatim to the ALL query, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(IDs)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StudentAppraisalCriteria.ALL(sWhere, iStartRowIndex, iMaximumRows) + IDs);

            return DTO.StudentAppraisalCriteria(rdr);
        }
        /// <summary>
        /// Returns the rows that Utils.I reads back after the insert, mapped by DTO.
        /// </summary>
        public static async Task<List<StudentAppraisalPeriod>> SaveStudentAppraisalPeriod(StudentAppraisalPeriod objStudentAppraisalPeriod)
        {
            await BusinessLogic.ValidateBeforePost(objStudentAppraisalPeriod, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // sSql collects column names, sColsVal column-value pairs and sPKValues the bare
            // values, while sCols holds only the name and date values used as the match condition;
            // each piece starts with a separator that Substring trims before the call.
            string sSql = "", sCols = "", sColsVal = "", sPKValues = "", sSetVal = "";
            string sValue = "";
            sValue = ErpWeb.Services.MyCode.Utils.valNull(objStudentAppraisalPeriod.AppraisalPeriodName);
            sCols = sCols + global::A.OTWB.B(2205102) + sValue;
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(2205157);
            sColsVal = sColsVal + global::A.OTWB.B(2205200) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objStudentAppraisalPeriod.AppraisalDate));
            sCols = sCols + global::A.OTWB.B(2205249) + sValue;
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(2205292);
            sColsVal = sColsVal + global::A.OTWB.B(2205323) + sValue;
            // The true flag is passed to valNull for numeric values, as in Absenteeism_Insert.
            sValue = ErpWeb.Services.MyCode.Utils.valNull(objStudentAppraisalPeriod.CreatedBy.ToString(), true);
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(1492285);
            sColsVal = sColsVal + global::A.OTWB.B(1492308) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objStudentAppraisalPeriod.CreatedOn));
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(1492337);
            sColsVal = sColsVal + global::A.OTWB.B(1492360) + sValue;
            // The last three columns get fixed literals instead of object properties, so callers
            // cannot set them on insert.
            sValue = global::A.OTWB.B(1525);
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(1492389);
            sColsVal = sColsVal + global::A.OTWB.B(1492412) + sValue;
            sValue = global::A.OTWB.B(1525);
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(1492441);
            sColsVal = sColsVal + global::A.OTWB.B(1492464) + sValue;
            sValue = global::A.OTWB.B(1534);
            sPKValues = sPKValues + global::A.OTWB.B(2226) + sValue;
            sSql += global::A.OTWB.B(1492493);
            sColsVal = sColsVal + global::A.OTWB.B(1492516) + sValue;
           

            // Substring(2) trims a two-character leading separator from three of the lists; sCols
            // gets Substring(5) plus the Replace, so its first prefix must be at least five
            // characters long.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2205360), sSql.Substring(2), sPKValues.Substring(2), sColsVal.Substring(2), sCols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.StudentAppraisalPeriod(rdr);
        }
    }
}
