/*
 * Reads, searches, edits, deletes and creates Job records by building query text for Utils
 * helpers, with DTO.Job mapping each reader to a list. U and JobDelete both start with
 * ReadCurrent, which loads the stored row, checks SysRowVersion and applies the creator and rights
 * checks. Because of that, no write begins on a missing or stale row. U writes only the fields
 * whose formatted value differs from the stored one. C builds parallel column, value, column-value
 * and key strings for Utils.I. Job(int) is the single-row lookup that ReadCurrent relies on.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        #region QvData
        /// <summary>
        /// Reads the first default-sized page with an empty search string.
        /// </summary>
        public static async Task<List<Job>> Q() {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.Job.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));  //****COMMON
            return DTO.Job(rdr);
        }
        #endregion
        #region SearchCriteria
        /// <summary>
        /// searchId must parse as an Int32 unless its lowercase form equals the OTWB.B(1525)
        /// string. searchText may not exceed 250 characters unless it equals that same string. A
        /// null argument throws at ToLower. After the check, searchId is appended as given, while
        /// searchText first goes through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<Job>> S(string searchId, string searchText) {
            if (searchId.ToLower() != OTWB.B(1525) && !Int32.TryParse(searchId, out _))
                throw new Exception(//****COMMON
                    OTWB.B(1516294));
            if (searchText.ToLower() != OTWB.B(1525) && searchText.Length > 250)
                throw new Exception(//****COMMON
                    OTWB.B(2714545));
            SqlDataReader rdr = await Utils.V(//****COMMON
                OTWB.B(2714654) + searchId + OTWB.B(2714786) + Utils.SingleQuotesExceptNull(searchText));
            return DTO.Job(rdr);
            }
        #endregion
        #region commonEditDelCreate
        /// <summary>
        /// Returns the stored row q, which U compares field by field against r. Throws when the
        /// lookup does not yield exactly one row, when SysRowVersion differs, or when the rights
        /// query rejects the updater. The creator branch runs only when both ids have a value and
        /// differ. A config row for the updater returns early. Only an active, non-deleted first
        /// user row triggers the rights query.
        /// </summary>
        private static async Task<Job> ReadCurrent(Job r) {
            List<Job> rows = await Job(r.EntryID);  //****COMMON
            if (rows == null || rows.Count != 1)
                throw new Exception(//****COMMON
                    OTWB.B(1492669));
            Job q = rows[0];
            if (q.SysRowVersion != r.SysRowVersion)
                throw new Exception(//****COMMON
                    OTWB.B(1492740));
            if (r.UpdatedBy.HasValue && q.CreatedBy.HasValue && q.CreatedBy.Value != r.UpdatedBy.Value) {
                List<Config> cfg = await DTO.Config(//****COMMON
                    OTWB.B(14533) + r.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (cfg != null && cfg.Count > 0) return q;
                List<UserData> users = await DTO.UserData(//****COMMON
                    OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                    + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                    + OTWB.B(393186) + q.CreatedBy.Value.ToString()
                    + OTWB.B(16452) + "1" + OTWB.B(16477) + "1");
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync(//****COMMON
                        OTWB.B(1492892) + r.UpdatedBy.Value.ToString() + OTWB.B(2226) + q.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A missing table, no rows, or a first cell equal to the OTWB.B(1534) string
                    // all mean the updater may not change another user's row.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(//****COMMON
                            OTWB.B(1492988));
                }
            }
            return q;
        }
        #endregion
        #region Edit
        /// <summary>
        /// Returns null when no field changed, without calling Utils.K, so callers must read null
        /// as "nothing written".
        /// </summary>
        public static async Task<List<Job>> U(Job r) {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);  //****COMMON
            string sqlPre = "";
            string sqlWhere = "";
            string tmp0 = "";
            string tmp1 = "";
            // Runs after validation. Its returned row is the baseline for every comparison below.
            Job q = await ReadCurrent(r);
            // EntryID goes only into the where text, never into the set list.
            tmp0 = Utils.valNull(r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);//****COMMON
            sqlWhere = sqlWhere + OTWB.B(1492638) + tmp0;      //****COMMON
            // Each field is formatted the same way on both sides (stored into tmp1, incoming into
            // tmp0), so equal values give equal strings. For example, a ParentFK of 5 on both
            // sides adds nothing, while 5 stored and 7 incoming appends the new value with a
            // leading separator.
            tmp1 = Utils.valNull(q.ParentFK.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.ParentFK.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1515456) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.JobName);  //****COMMON
            tmp0 = Utils.valNull(r.JobName);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(2714344) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.EmployeeFK.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.EmployeeFK.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1521642) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.DepartmentFK.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.DepartmentFK.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1596493) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.CustomerFK.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.CustomerFK.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1498208) + tmp0;    //****COMMON
            }                                               //****COMMON
            // UpdatedBy and UpdatedOn follow the same rule. They are written only when the
            // caller's values differ from the stored ones.
            tmp1 = Utils.valNull(q.UpdatedBy.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.UpdatedBy.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1492412) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(Utils.ToDateString(q.UpdatedOn));  //****COMMON
            tmp0 = Utils.valNull(Utils.ToDateString(r.UpdatedOn));  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1492464) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);  //****COMMON
            tmp0 = Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(1492516) + tmp0;    //****COMMON
            }                                               //****COMMON
            // A null PostedAmount becomes an empty string before valNull, so null on both sides
            // compares equal and is not written.
            tmp1 = Utils.valNull(q.PostedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);  //****COMMON
            tmp0 = Utils.valNull(r.PostedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(2714398) + tmp0;    //****COMMON
            }                                               //****COMMON
            tmp1 = Utils.valNull(q.ContractAwardFK.ToString(), true);  //****COMMON
            tmp0 = Utils.valNull(r.ContractAwardFK.ToString(), true);  //****COMMON
            if (tmp1 != tmp0) {
                sqlPre = sqlPre + OTWB.B(2166666) + tmp0;    //****COMMON //**CAREFUL WITH (,) AND EVALUATION ORDER
            }                                               //****COMMON
            // Returning here keeps Utils.K from ever receiving an empty set list, which
            // Substring(2) could not handle.
            if (sqlPre == "") return null;
            // Substring(2) drops the separator in front of the first set entry, and Substring(5)
            // drops the lead of the where text. Replace then swaps one OTWB.B string for another
            // in that where text.
            SqlDataReader rdr = await Utils.K(//****COMMON
                OTWB.B(2714433), sqlPre.Substring(2), sqlWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));  //**CAREFUL WITH write sql
            return DTO.Job(rdr);
        }
        #endregion
        #region Delete
        /// <summary>
        /// Returns the count that Utils.M reports. ReadCurrent runs here only for its checks: it
        /// throws before Utils.M is reached when the row is missing, stale or blocked by the rights
        /// query.
        /// </summary>
        public static async Task<int> JobDelete(Job r) {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete);  //****COMMON
            string sqlWhere = "";
            string  wStr0 = "";
            Job q = await ReadCurrent(r);
            wStr0 = r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);   //***COMMON
            if (string.IsNullOrEmpty(wStr0)) wStr0 = OTWB.B(1525);   //***COMMON
            sqlWhere = sqlWhere + OTWB.B(1492638) + wStr0;              //***COMMON
            int num = await Utils.M(//****COMMON
                OTWB.B(2714433), sqlWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));               //**CAREFUL WITH write sql
            return num;
        }
        #endregion
        #region Create
        /// <summary>
        /// Builds four strings in step: sqlPre holds column names, sqlWhere holds values (despite
        /// its name), wStr0 holds column-value pairs, and sqlKey holds key text. Every field
        /// appends to the first three in the same order, so position n in each refers to the same
        /// column.
        /// </summary>
        public static async Task<List<Job>> C(Job r) {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);  //****COMMON
            string sqlPre = "";
            string sqlWhere = "";
            string sqlKey = "";
            string tmp0 = "";
            string wStr0 = "";
            // Only ParentFK and JobName are added to sqlKey, so together they form the key text.
            // Its five-character lead is removed at the end, as in U.
            sqlPre = sqlPre + OTWB.B(1515435);  //***COMMON
            tmp0 = Utils.valNull(r.ParentFK.ToString(), true);  //***COMMON
            sqlKey = sqlKey + OTWB.B(1515402) + tmp0;           //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            wStr0 = wStr0 + OTWB.B(1515456) + tmp0;     //***COMMON
            sqlPre = sqlPre + OTWB.B(2714325);  //***COMMON
            tmp0 = Utils.valNull(r.JobName);//***COMMON
            sqlKey = sqlKey + OTWB.B(2714294) + tmp0;           //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            wStr0 = wStr0 + OTWB.B(2714344) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.EmployeeFK.ToString(), true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1521617);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1521642) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.DepartmentFK.ToString(), true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1596464);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1596493) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.CustomerFK.ToString(), true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1498183);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1498208) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.CreatedBy.ToString(), true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1492285);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1492308) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(Utils.ToDateString(r.CreatedOn));  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1492337);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1492360) + tmp0;     //***COMMON
            // The next three fields take fixed OTWB.B values, using the same pair keys U uses for
            // UpdatedBy, UpdatedOn and IsDeleted. The caller's values for those fields are ignored
            // on create.
            tmp0 = OTWB.B(1525);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1492389);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1492412) + tmp0;     //***COMMON
            tmp0 = OTWB.B(1525);             //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1492441);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1492464) + tmp0;     //***COMMON
            tmp0 = OTWB.B(1534);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(1492493);  //***COMMON
            wStr0 = wStr0 + OTWB.B(1492516) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.PostedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(2714369);  //***COMMON
            wStr0 = wStr0 + OTWB.B(2714398) + tmp0;     //***COMMON
            tmp0 = Utils.valNull(r.ContractAwardFK.ToString(), true);  //***COMMON
            sqlWhere = sqlWhere + OTWB.B(2226) + tmp0;           //***COMMON
            sqlPre = sqlPre + OTWB.B(2166631);  //***COMMON
            wStr0 = wStr0 + OTWB.B(2166666) + tmp0;     //***COMMON
            // sqlPre, sqlWhere and wStr0 lose their two-character leading separator, and sqlKey
            // loses its five-character lead before the Replace.
            SqlDataReader rdr = await Utils.I(//****COMMON
                OTWB.B(2714433), sqlPre.Substring(2), sqlWhere.Substring(2), wStr0.Substring(2), sqlKey.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));  //**CAREFUL WITH write sql
            return DTO.Job(rdr);
        }
        #endregion
        #region DependentDataRequest
        /// <summary>
        /// Looks a row up by the number appended as invariant-culture text. ReadCurrent passes
        /// EntryID here and expects exactly one row back.
        /// </summary>
        public static async Task<List<Job>> Job(int FK) {
            SqlDataReader rdr = await Utils.V(OTWB.B(2714452) + FK.ToString(
                System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Job(rdr);
        }
        #endregion
    }
}
