/*
 * Creates, edits and deletes CaseRuling rows and lists them through default, by-id and
 * stored-procedure queries. Create builds the value list, column list, 'Column=value' list and
 * filter in step and passes them to I. Edit and Delete first call GetVerifiedRecord, which reloads
 * the row by id and requires the same SysRowVersion. For a user other than the creator, it also
 * checks config, user data and dbo.UserCanEdit. Edit sends only fields whose formatted value
 * changed, and CaseRulingDS accepts only the word null or integers for its three arguments before
 * building the EXEC statement.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// ------------------------------------------------------------------------
        internal static async Task<List<CaseRuling>> Create(CaseRuling q)
        {
            await BusinessLogic.ValidateBeforePost(q, CrudAction.Create);

            string s0, s1, v, cols, vals;

            // s0 collects values, cols column names and vals 'Column=value' pairs. s1 collects the
            // ' AND Column=value' filter for JudicialCaseFK, CaseFilingFK and RulingBy only. Each
            // piece starts with a separator that is trimmed later.
            s1 = s0 = v = cols = vals = "";

            v = valNull(q.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            s0 += "," + v; s1 += " AND JudicialCaseFK=" + v + "";
            cols += ",[JudicialCaseFK]";
            vals += ",JudicialCaseFK=" + v + "";

            v = valNull(q.CaseFilingFK.ToString(), true);
            s0 += "," + v; s1 += " AND CaseFilingFK=" + v + "";
            cols += ",[CaseFilingFK]";
            vals += ",CaseFilingFK=" + v + "";

            v = valNull(q.RulingBy.ToString(CultureInfo.InvariantCulture), true);
            s0 += "," + v; s1 += " AND RulingBy=" + v + "";
            cols += ",[RulingBy]";
            vals += ",RulingBy=" + v + "";

            // IsMajorityRuling is written to the row but left out of the s1 filter.
            v = valNull(q.IsMajorityRuling.ToString(CultureInfo.InvariantCulture), true);
            s0 += "," + v;
            cols += ",[IsMajorityRuling]";
            vals += ",IsMajorityRuling=" + v + "";

            // -------------------------------------------------------------------
            // Hidden inputs
            // -------------------------------------------------------------------

            v = valNull(q.CreatedBy.ToString(), true);
            s0 += "," + v;
            cols += ",CreatedBy";
            vals += ",CreatedBy=" + v;
            v = valNull(ToDateString(q.CreatedOn));
            s0 += "," + v;
            cols += ",CreatedOn";
            vals += ",CreatedOn=" + v;
            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted is 0, whatever q
            // holds.
            v = "NULL";
            s0 += "," + v;
            cols += ",UpdatedBy";
            vals += ",UpdatedBy=" + v;
            v = "NULL";
            s0 += "," + v;
            cols += ",UpdatedOn";
            vals += ",UpdatedOn=" + v;
            v = "0";
            s0 += "," + v;
            cols += ",IsDeleted";
            vals += ",IsDeleted=" + v;

            // cols and vals start with , and need trimming
            s0 = s0.Substring(1);
            cols = cols.Substring(1);
            vals = vals.Substring(1);

            var s = await I("CaseRuling", cols, s0, vals, s1.Substring(5).Replace(" WHERE ", ""));

            return DTO.CaseRuling(s);
        }

        /// ------------------------------------------------------------------------
        internal static async Task<List<CaseRuling>> Edit(CaseRuling q)
        {
            string s0, s1, q0, q1;

            await BusinessLogic.ValidateBeforePost(q, CrudAction.Edit);
            s0 = s1 = "";

            // GetVerifiedRecord returns the stored row p and throws when the row is missing,
            // stale, or the user may not change it.
            var p = await GetVerifiedRecord(q);

            q0 = valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // s0 holds the EntryID filter; s1 collects ',Column=value' for each field whose
            // incoming string q0 differs from the stored string q1.
            s0 += " AND EntryID=" + q0 + "";

            q0 = valNull(q.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            q1 = valNull(p.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            if (q0 != q1) s1 += ",JudicialCaseFK=" + q0 + "";

            q0 = valNull(q.CaseFilingFK.ToString(), true);
            q1 = valNull(p.CaseFilingFK.ToString(), true);
            if (q0 != q1) s1 += ",CaseFilingFK=" + q0 + "";

            q0 = valNull(q.RulingBy.ToString(CultureInfo.InvariantCulture), true);
            q1 = valNull(p.RulingBy.ToString(CultureInfo.InvariantCulture), true);
            if (q0 != q1) s1 += ",RulingBy=" + q0 + "";

            q0 = valNull(q.IsMajorityRuling.ToString(CultureInfo.InvariantCulture), true);
            q1 = valNull(p.IsMajorityRuling.ToString(CultureInfo.InvariantCulture), true);
            if (q0 != q1) s1 += ",IsMajorityRuling=" + q0 + "";

            // -------------------------------------------------------------------
            // System fields
            // -------------------------------------------------------------------

            q0 = valNull(q.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so Edit never changes them.
            q1 = valNull(p.UpdatedBy.ToString(), true);
            if (q0 != q1) s1 += ",UpdatedBy=" + q0 + "";

            q0 = valNull(ToDateString(q.UpdatedOn));
            q1 = valNull(ToDateString(p.UpdatedOn));
            if (q0 != q1) s1 += ",UpdatedOn=" + q0 + "";

            q0 = valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            q1 = valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (q0 != q1) s1 += ",IsDeleted=" + q0 + "";

            // -------------------------------------------------------------------
            // Has anything changed?
            // -------------------------------------------------------------------

            if (s1 == "") return null;
            // s1.Substring(1) drops the single leading comma and s0.Substring(5) drops ' AND ',
            // leaving 'EntryID=n' before the Replace.
            var s = await K("CaseRuling", s1.Substring(1), s0.Substring(5).Replace(" WHERE ", ""));

            return DTO.CaseRuling(s);
        }

        /// ------------------------------------------------------------------------
        internal static async Task<int> Delete(CaseRuling q)
        {
            string s0, s1;

            await BusinessLogic.ValidateBeforePost(q, CrudAction.Delete);
            s0 = s1 = "";

            // Called only for its checks; the returned row is not used, and a throw stops the
            // delete.
            await GetVerifiedRecord(q);

            s1 = q.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s1)) s1 = "NULL";
            s0 += " AND EntryID=" + s1 + "";

            // M receives the table name and the 'EntryID=n' filter, and its int result is
            // returned.
            return await M("CaseRuling", s0.Substring(5).Replace(" WHERE ", ""));
        }

        /// ------------------------------------------------------------------------
        private static async Task<CaseRuling> GetVerifiedRecord(CaseRuling q)
        {
            // The id lookup must return exactly one row, otherwise this throws.
            var list = await CaseRuling(q.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The record could not be found.");

            var p = list[0];
            // Concurrency guard: a row changed since q was loaded carries a different
            // SysRowVersion and is refused.
            if (p.SysRowVersion != q.SysRowVersion) throw new Exception("The record has been changed since it was loaded.");

            // Ownership checks run only when both ids exist and differ; a change by the creator
            // returns p directly.
            if (q.UpdatedBy.HasValue && p.CreatedBy.HasValue && p.CreatedBy.Value != q.UpdatedBy.Value)
            {
                var config = await DTO.Config("WHERE UserEntryID=" + q.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                // Any undeleted config row for the updater lets the change through without further
                // checks.
                if (config != null && config.Count > 0) return p;

                // The session values fall back to 'NULL' when missing; the filter is passed to
                // DTO.UserData as an ampersand-joined list.
                var users = await DTO.UserData("UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "&SessionID=" + GetSessionValue(Sessions.SessionID, "NULL")
                    + "&EntryID=" + p.CreatedBy.Value.ToString()
                    + "&page=" + 1.ToString()
                    + "&rows=" + 1.ToString());

                // The UserCanEdit check runs only when the returned user is active and not
                // deleted; otherwise p is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await GetDTAsync("SELECT dbo.UserCanEdit(" + q.UpdatedBy.Value.ToString() + "," + p.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of '0' refuse the change; any other
                    // value allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return p;
        }

        #region Datasets

        /// ------------------------------------------------------------------------
        public static async Task<List<CaseRuling>> CaseRuling()
        {
            // Default listing through ALL with an empty first argument and the Utils default page
            // number and size.
            return DTO.CaseRuling(await V(ErpWeb.Services.Models.CaseRuling.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// ------------------------------------------------------------------------
        public static async Task<List<CaseRuling>> CaseRuling(int x)
        {
            // The id is written with the invariant culture, so only digits and possibly a minus
            // sign reach the SQL.
            return DTO.CaseRuling(await V("SELECT * FROM [CaseRuling] WHERE EntryID=" + x.ToString(CultureInfo.InvariantCulture)));
        }

        /// ------------------------------------------------------------------------
        public static async Task<List<CaseRuling>> CaseRulingDS(string page, string rows, string sortname)
        {
            // Each argument must be the word 'null' in any letter case or parse as an int; the
            // original text is then spliced in unchanged.
            if (
                page.ToLower() != "null" && !int.TryParse(page, out _)
            )
            {
                throw new Exception("page has an invalid format: " + page);
            }

            if (
                rows.ToLower() != "null" && !int.TryParse(rows, out _)
            )
            {
                throw new Exception("rows has an invalid format: " + rows);
            }

            if (
                sortname.ToLower() != "null" && !int.TryParse(sortname, out _)
            )
            {
                throw new Exception("sortname has an invalid format: " + sortname);
            }

            // Example: page '2', rows 'NULL' and sortname '3' give 'EXEC [CaseRuling_DS] @page=2,
            // @rows=NULL, @sortname=3'.
            return DTO.CaseRuling(await V("EXEC [CaseRuling_DS] @page=" + page + ", @rows=" + rows + ", @sortname=" + sortname));
        }
        #endregion
    }
}
