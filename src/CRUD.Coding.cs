/*
 * Provides the data operations for noncorporate groups: reading one by ID or a default page,
 * creating, modifying and removing, plus a paged judicial-case query. Reads pass encoded text to
 * Utils.V, and DTO.NoncorporateGroup maps the result to a list. Create, modify and remove each run
 * BusinessLogic.ValidateBeforePost first. Modify and remove then load the stored row through
 * CurrentNoncorporateGroup, which enforces a row-version match and a check that applies when the
 * updater differs from the creator. Create builds parallel text lists for Utils.I, modify builds
 * only the changed pieces for Utils.K, and remove builds a key condition for Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The ID is formatted with the invariant culture and appended to an encoded prefix.
        /// CurrentNoncorporateGroup relies on this lookup returning exactly one item.
        /// </summary>
        public static async Task<List<NoncorporateGroup>> NoncorporateGroup(int noncorporateGroupID)
        {
            var rdr = await Utils.V(global::A.OTWB.B(1677336) + noncorporateGroupID.ToString(CultureInfo.InvariantCulture));

            return DTO.NoncorporateGroup(rdr);
        }
        /// <summary>
        /// Uses an empty search with the Utils page number and page size defaults, so the result is
        /// one page rather than every row.
        /// </summary>
        public static async Task<List<NoncorporateGroup>> NoncorporateGroup()
        {
            var rdr = await Utils.V(Models.NoncorporateGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.NoncorporateGroup(rdr);
        }

        public static async Task<List<NoncorporateGroup>> NewNoncorporateGroup(NoncorporateGroup data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            string sql = "", Sql = "", e = "", v = "", b = "";
            // The single variable e is reused for each field; after valNull formats it, the same
            // text goes into v and b, and into Sql for three of the fields.
            e = Utils.valNull(data.ParentFK.ToString(), true);
            Sql += global::A.OTWB.B(1515402) + e;
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1515435);
            b += global::A.OTWB.B(1515456) + e;
            e = Utils.valNull(data.NoncorporateGroupName);
            Sql += global::A.OTWB.B(1677042) + e;
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1677101);
            b += global::A.OTWB.B(1677148) + e;
            e = Utils.valNull(data.Notes);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1493949);
            b += global::A.OTWB.B(1493964) + e;
            e = Utils.valNull(data.CreatedBy.ToString(), true);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1492285);
            b += global::A.OTWB.B(1492308) + e;
            e = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1492337);
            b += global::A.OTWB.B(1492360) + e;
            // Three of these columns get fixed encoded values rather than values from data, so
            // anything the caller sets for them is not used on create.
            e = global::A.OTWB.B(1525);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1492389);
            b += global::A.OTWB.B(1492412) + e;
            e = global::A.OTWB.B(1525);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1492441);
            b += global::A.OTWB.B(1492464) + e;
            e = global::A.OTWB.B(1534);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1492493);
            b += global::A.OTWB.B(1492516) + e;
            // Notes, DepartmentFK, MemberSql and Email add nothing to Sql, so they do not take
            // part in that part of the call.
            e = Utils.valNull(data.DepartmentFK.ToString(), true);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1596464);
            b += global::A.OTWB.B(1596493) + e;
            e = Utils.valNull(data.MemberSql);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1677201);
            b += global::A.OTWB.B(1677224) + e;
            e = Utils.valNull(data.Email);
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1677253);
            b += global::A.OTWB.B(1677268) + e;
            e = Utils.valNull(data.BelongsTo.ToString(), true);
            Sql += global::A.OTWB.B(1524608) + e;
            v += global::A.OTWB.B(2226) + e;
            sql += global::A.OTWB.B(1524643);
            b += global::A.OTWB.B(1524666) + e;
            // The name argument is the same encoded value that Modify and Remove pass, and the
            // same replacement is applied to the condition text in all three methods.
            var rdr = await Utils.I(global::A.OTWB.B(1677289), sql.Substring(2), v.Substring(2), b.Substring(2), Sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.NoncorporateGroup(rdr);
        }
        /// <summary>
        /// Before anything is built, the stored row is loaded through CurrentNoncorporateGroup,
        /// which throws on a missing row or a version mismatch. Each field is then compared in its
        /// valNull form, and only differing fields are appended. For example, if only Email
        /// changed, sql holds a single piece.
        /// </summary>
        public static async Task<List<NoncorporateGroup>> ModifyNoncorporateGroup(NoncorporateGroup data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string sql = "";
            string Sql = "";
            NoncorporateGroup dd = await CurrentNoncorporateGroup(data);
            // Only od is read after this point; dd is cleared once its value has been copied.
            var od = dd;
            dd = default;
            string v = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the condition text Sql, never into the changed-field list.
            Sql += global::A.OTWB.B(1492638) + v;
            v = Utils.valNull(data.ParentFK.ToString(), true);
            var vv = Utils.valNull(od.ParentFK.ToString(), true);
            if (v != vv) sql += global::A.OTWB.B(1515456) + v;
            v = Utils.valNull(data.NoncorporateGroupName);
            vv = Utils.valNull(od.NoncorporateGroupName);
            if (v != vv) sql += global::A.OTWB.B(1677148) + v;
            v = Utils.valNull(data.Notes);
            vv = Utils.valNull(od.Notes);
            if (v != vv) sql += global::A.OTWB.B(1493964) + v;
            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when they differ from the stored values.
            v = Utils.valNull(data.UpdatedBy.ToString(), true);
            vv = Utils.valNull(od.UpdatedBy.ToString(), true);
            if (v != vv) sql += global::A.OTWB.B(1492412) + v;
            v = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            vv = Utils.valNull(Utils.ToDateString(od.UpdatedOn));
            if (v != vv) sql += global::A.OTWB.B(1492464) + v;
            v = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vv = Utils.valNull(od.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != vv) sql += global::A.OTWB.B(1492516) + v;
            v = Utils.valNull(data.DepartmentFK.ToString(), true);
            vv = Utils.valNull(od.DepartmentFK.ToString(), true);
            if (v != vv) sql += global::A.OTWB.B(1596493) + v;
            v = Utils.valNull(data.MemberSql);
            vv = Utils.valNull(od.MemberSql);
            if (v != vv) sql += global::A.OTWB.B(1677224) + v;
            v = Utils.valNull(data.Email);
            vv = Utils.valNull(od.Email);
            if (v != vv) sql += global::A.OTWB.B(1677268) + v;
            v = Utils.valNull(data.BelongsTo.ToString(), true);
            vv = Utils.valNull(od.BelongsTo.ToString(), true);
            if (v != vv) sql += global::A.OTWB.B(1524666) + v;
            // When no field differs, the method returns null and Utils.K is never called, so
            // callers must handle a null list.
            if (sql == @"") return default;
            var rdr = await Utils.K(global::A.OTWB.B(1677289), sql.Substring(2), Sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.NoncorporateGroup(rdr);
        }
        /// <summary>
        /// The current-row load runs the version and ownership checks in CurrentNoncorporateGroup,
        /// and those checks throw before Utils.M is reached. The returned int is whatever Utils.M
        /// yields.
        /// </summary>
        public static async Task<int> RemoveNoncorporateGroup(NoncorporateGroup data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string sql = "", v = "";
            var dd = await CurrentNoncorporateGroup(data);
            var od = dd;
            dd = default;
            v = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v)) v = global::A.OTWB.B(1525);
            sql += global::A.OTWB.B(1492638) + v;
            var rdr = await Utils.M(global::A.OTWB.B(1677289), sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rdr;
        }

        private static async Task<NoncorporateGroup> CurrentNoncorporateGroup(NoncorporateGroup data)
        {
            var list = await CRUD.NoncorporateGroup(data.EntryID);
            // The method throws unless exactly one row comes back, so both a missing ID and
            // duplicate rows are rejected.
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var current = list[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it, so the operation stops here.
            if (current.SysRowVersion != data.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both UpdatedBy and CreatedBy have values and those
            // values differ; edits by the creator skip them.
            if (data.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != data.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row found for the updater returns immediately, bypassing the user
                // lookup and the query below.
                if (config != null && config.Count > 0) return current;
                // Looks up the creator's user record, passing the session user ID and session ID,
                // each with an encoded default, along with two trailing values of 1.
                var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The method throws when the query result is null, has no rows, or has a first
                    // cell equal to the encoded value at 1534.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// IDs is appended directly after the ALL text, which is why it must pass IsFilterCondition
        /// first. A failing value throws before anything reaches Utils.V.
        /// </summary>
        public static async Task<List<JudicialCase>> JudicialCasesGroup(string search, int pageNo, int take, string IDs = "")
        {
            if (!IsFilterCondition(IDs)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.JudicialCase.ALL(search, pageNo, take) + IDs);
            return DTO.JudicialCase(rdr);
        }
    }
}
