/*
 * Reads and writes ComplianceResponseTeam rows. The reads build SQL from
 * ComplianceResponseTeam.__sqlSelect or from ALL(Where, PgNum, PgLmt), pass it to V, and map the
 * reader through DTO.ComplianceResponseTeam. Update and Delete first await
 * BusinessLogic.ValidateBeforePost and then GetOriginal. GetOriginal reloads the row and throws on
 * a missing row, a SysRowVersion mismatch, or a refusing rights lookup. Only after these steps are
 * K or M called with the table name from DTO._ComplianceResponseTeam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored row for m.EntryID and throws unless exactly one row comes back. When
        /// a different user updates, a tConfig row for that user returns at once. Otherwise, if the
        /// session lookup finds an active, non-deleted row, the vw_4 query must return a first cell
        /// other than '1' or it throws. If the session lookup finds nothing, the row is returned
        /// without that check.
        /// </summary>
        private async static Task<ComplianceResponseTeam> GetOriginal(ComplianceResponseTeam m)
        {
            List<ComplianceResponseTeam> ComplianceResponseTeams = await ComplianceResponseTeam(m.EntryID);
            if (ComplianceResponseTeams == null || ComplianceResponseTeams.Count != 1)
                throw new Exception(AppMsg.ErrUnexp);

            ComplianceResponseTeam c = ComplianceResponseTeams[0];

            //Validation
            if (c.SysRowVersion != m.SysRowVersion)
                throw new Exception("Error AGPO186: Record already updated! Please check record before updating");
            // The rights checks are skipped when the updater is the creator or either id is
            // missing.
            if (m.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM tConfig WHERE EntryID = " + m.UpdatedBy.Value.ToString());
                if(configs != null && configs.Count > 0)
                    return c;

                // Single quotes in the session SessionID are doubled before it goes inside the
                // quoted literal.
                List<UserData> UserDatas = await DTO.UserData("SELECT * FROM vw_4 WHERE UserEntryID = " + Sessions.UserEntryID.GetSessionValue("") + " AND SessionID = '" + Sessions.SessionID.GetSessionValue("").Replace("'", "''") + "' AND CreatedBy = " + c.CreatedBy.Value.ToString() + " AND CanRead = " + 1.ToString() + " AND IsActive = " + 1.ToString());
                if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT * FROM vw_4 WHERE UserEntryID = " + m.UpdatedBy.Value.ToString() + " AND ParentKey = " + c.CreatedBy.Value.ToString() + " AND IsDeleted != 1 AND CanRead = 1");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        throw new Exception("Error AGPO514:3 Cannot open record");
                    dt = null;
                }
                configs = null;
                UserDatas = null;
            }
            return c;
        }

        /// <summary>
        /// Uses __sqlSelect with its own WHERE and no paging; EntryID 5 appends ' WHERE m.EntryID =
        /// 5'.
        /// </summary>
        public async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeam(int EntryID)
        {
            #region P
            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.__sqlSelect + " WHERE m.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            #endregion
        }

        //Filter

        private async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeamFilter(string Where, int PgNum, int PgLmt)
        {
            #region P
            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.ALL(Where, PgNum, PgLmt)));
            #endregion
        }

        /// <summary>
        /// FKName 'EmployeeFK' with FKValue 3 appends ' m.EmployeeFK = 3' right after the text from
        /// ALL.
        /// </summary>
        private async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeamByFK(string Where, string FKName, int FKValue, int PgNum, int PgLmt)
        {
            #region P

            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.ALL(Where, PgNum, PgLmt) + " m." + FKName + " = " + FKValue.ToString(CultureInfo.InvariantCulture)));
            #endregion

        }

        /// <summary>
        /// Deletes by EntryID only. GetOriginal runs first, so its version and rights checks can
        /// throw before M is called.
        /// </summary>
        public async static Task<int> Delete(ComplianceResponseTeam m)
        {
            #region delete
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Delete);

            string UnionBy = "", StrFilter = "";

            //Get old values
            ComplianceResponseTeam old = await GetOriginal(m);
            StrFilter = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(StrFilter))
                StrFilter = "1=2";

            //Build a paraments
            UnionBy += " AND " + DTO._ComplianceResponseTeam.EntryID + " = " + StrFilter;

            // Only one condition is built, so after Substring(5) drops the leading ' AND ' the
            // AND-to-OR replace has nothing to change; EntryID 9 ends as '<EntryID column> = 9'.
            return await M(DTO._ComplianceResponseTeam.__Table, UnionBy.Substring(5).Replace(" AND ", " OR "));
            #endregion
        }

        /// <summary>
        /// Compares each editable field of m with the stored row and puts only the changed ones
        /// into SetBy; CreatedBy and CreatedOn are never compared, so Update never changes them.
        /// </summary>
        public async static Task<List<ComplianceResponseTeam>> Update(ComplianceResponseTeam m)
        {
            #region update
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Edit);

            string SetBy = "", UnionBy = "", NewVal = "", OldVal = "";

            //Get old values
            ComplianceResponseTeam old = await GetOriginal(m);

            //Build a paraments
            NewVal = valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key column name comes from DTO._ComplianceResponseTeam.EntryID, while the SET
            // pairs below use literal column names.
            UnionBy += " AND " + DTO._ComplianceResponseTeam.EntryID + " = " + NewVal;

            NewVal = valNull(m.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = valNull(old.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SetBy += ", ComplianceVisitFK = " + NewVal;

            NewVal = valNull(m.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = valNull(old.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SetBy += ", NoncorporateFK = " + NewVal;

            NewVal = valNull(m.EmployeeFK.ToString(), true);
            OldVal = valNull(old.EmployeeFK.ToString(), true);
            if (NewVal != OldVal) SetBy += ", EmployeeFK = " + NewVal;

            NewVal = valNull(m.IsTeamLead.ToString(CultureInfo.InvariantCulture), true);
            OldVal = valNull(old.IsTeamLead.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SetBy += ", IsTeamLead = " + NewVal;

            NewVal = valNull(m.UpdatedBy.ToString(), true);
            OldVal = valNull(old.UpdatedBy.ToString(), true);
            if (NewVal != OldVal) SetBy += ", UpdatedBy = " + NewVal;

            NewVal = valNull(ToDateString(m.UpdatedOn));
            OldVal = valNull(ToDateString(old.UpdatedOn));
            if (NewVal != OldVal) SetBy += ", UpdatedOn = " + NewVal;

            NewVal = valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SetBy += ", IsDeleted = " + NewVal;

            // No changed field means no SQL runs and null is returned instead of a list.
            if (SetBy == "")
                return null;

            // SetBy loses its leading ', ' and UnionBy its leading ' AND ' before both go to K
            // with the table name.
            return DTO.ComplianceResponseTeam(await K(DTO._ComplianceResponseTeam.__Table, SetBy.Substring(2), UnionBy.Substring(5).Replace(" AND ", " OR ")));
            #endregion
        }

        //All

        private async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeamFirstPage()
        {
            #region P
            // Uses an empty Where with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            #endregion
        }

        private async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeamByKeys(string ComplianceVisitFK, string EmployeeFK)
        {
            #region P
            // Each key must be empty or parse as an int, because it is pasted into the query
            // unquoted; 'abc' throws here.
            if (ComplianceVisitFK.ToLower() != "" && !int.TryParse(ComplianceVisitFK, out int value))
                throw new Exception("Error: ComplianceVisitFK is not a valid number");

            if (EmployeeFK.ToLower() != "" && !int.TryParse(EmployeeFK, out value))
                throw new Exception("Error: EmployeeFK is not a valid number");

            // Both keys must match; ComplianceVisitFK 4 and EmployeeFK 11 append ' WHERE
            // m.ComplianceVisitFK = 4 AND m.EmployeeFK = 11'.
            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.__sqlSelect + " WHERE m.ComplianceVisitFK = " + ComplianceVisitFK + " AND m.EmployeeFK = " + EmployeeFK));
            #endregion
        }

        private async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeamFilter(string Where, int PgNum, int PgLmt, string SqlSuffix)
        {
            // SqlSuffix is appended raw, so IsFilterCondition must accept it before any query is
            // built.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            #region P
            return DTO.ComplianceResponseTeam(await V(ErpWeb.Services.Models.ComplianceResponseTeam.ALL(Where, PgNum, PgLmt) + SqlSuffix));
            #endregion
        }

    }
}
