/*
 * Loads street-adjoin rows and adds street-list rows, building each query from A.OTWB.B calls
 * joined with caller values and passing it to Utils helpers. The read methods all end by
 * converting the returned SqlDataReader with DTO.AddressStreetAdjoin. AddressStreetAdjoinEdit
 * loads one record through the parameterized AddressStreetAdjoin(int) lookup and runs the same
 * order of checks as Update for valuations before returning the stored record; it writes nothing
 * itself. AddressStreetAdd assembles its column, value, assignment and condition lists field by
 * field, in the same way as Create.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws when the lookup does not give exactly one record, or when that record's
        /// SysRowVersion differs from the caller's. The further checks run only when UpdatedBy and
        /// the stored CreatedBy both have values and differ.
        /// </summary>
        public async static Task<AddressStreetAdjoin> AddressStreetAdjoinEdit(AddressStreetAdjoin d) {
            var l = await CRUD.AddressStreetAdjoin(d.EntryID);
            if (l == null || l.Count != 1) throw new Exception(A.OTWB.B(1492669));
            AddressStreetAdjoin i = l[0];
            if (i.SysRowVersion != d.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            if (d.UpdatedBy.HasValue && i.CreatedBy.HasValue && i.CreatedBy.Value != d.UpdatedBy.Value) {
                var li = await DTO.Config(A.OTWB.B(14533) + d.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // A non-empty config result ends the checks and returns the stored record.
                if (li != null && li.Count > 0) return i;
                var lu = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + i.CreatedBy.Value.ToString() + A.OTWB.B(16452) + (1).ToString() + A.OTWB.B(16477) + (1).ToString());
                if (lu != null && lu.Count > 0 && lu[0].IsActive && !lu[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + d.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + i.CreatedBy.Value.ToString() + A.OTWB.B(1492969));
                    // No DataTable, no rows, or a first cell equal to A.OTWB.B(1534) throws. When
                    // the user lookup finds no active, non-deleted row, this step is skipped and
                    // the record is returned.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                }
            }
            return i;
        }
        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALLByTownFK(int AddressTownFK)
        {
            // The town key is an int in invariant form, appended to the A.OTWB.B(2434772) text.
            SqlDataReader dr = await Utils.V(A.OTWB.B(2434772) + AddressTownFK.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressStreetAdjoin(dr);
        }
        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALL()
        {
            SqlDataReader dr = await Utils.V(Models.AddressStreetAdjoin.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressStreetAdjoin(dr);
        }

        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALLByIdByParent(string entryId)
        {
            // The id must equal A.OTWB.B(1525) after lowering, or parse as an int; otherwise it
            // throws. The original string, not the parsed number, is appended.
            if (entryId.ToLower() != A.OTWB.B(1525) && !int.TryParse(entryId, out int li)) throw new Exception(A.OTWB.B(2434851));
            SqlDataReader dr = await Utils.V(A.OTWB.B(2434926) + entryId);
            return DTO.AddressStreetAdjoin(dr);
        }

        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALL(string sqlwhere, int pageindex, int pagesize)
        {
            SqlDataReader dr = await Utils.V(Models.AddressStreetAdjoin.ALL(sqlwhere, pageindex, pagesize));
            return DTO.AddressStreetAdjoin(dr);
        }

        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALL(string sqlwhere, string sqlorderby, int orderindex, int pageindex, int pagesize)
        {
            // Only sqlorderby goes through IsFilterCondition; the order index is an int appended
            // after it.
            if (!IsFilterCondition(sqlorderby)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.AddressStreetAdjoin.ALL(sqlwhere, pageindex, pagesize) + A.OTWB.B(1493668) + sqlorderby + A.OTWB.B(1493675) + orderindex.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressStreetAdjoin(dr);
        }

        public async static Task<List<AddressStreetAdjoin>> AddressStreetAdjoinALL(string sqlwhere, int pageindex, int pagesize, string sqlAppendingFilter, string sqlOutSideWhere)
        {
            // sqlAppendingFilter must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(sqlAppendingFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.AddressStreetAdjoin.ALL(sqlwhere, pageindex, pagesize) + sqlAppendingFilter);
            return DTO.AddressStreetAdjoin(dr);
        }

        /// <summary>
        /// Each field adds to four lists: lc the column text, lp the values, hv the column-value
        /// assignments and, for AddressTownFK and StreetAreaName only, ln the condition. The three
        /// columns after CreatedOn get fixed values from A.OTWB.B rather than from the object.
        /// </summary>
        public async static Task<List<AddressStreetList>> AddressStreetAdd(AddressStreetList o)
        {
            string lc, ln, lv, lp, hv;
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
            hv = lc = ln = lv = lp = hv = "";
            lv = Utils.valNull(o.AddressTownFK.ToString(CultureInfo.InvariantCulture), true); ln = ln + A.OTWB.B(1527773) + lv; lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1527816); hv = hv + A.OTWB.B(1527847) + lv;
            lv = Utils.valNull(o.StreetAreaName); ln = ln + A.OTWB.B(1527884) + lv; lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1527929); hv = hv + A.OTWB.B(1527962) + lv;
            lv = Utils.valNull(o.Lat.ToString(CultureInfo.InvariantCulture), true); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1498684); hv = hv + A.OTWB.B(1498695) + lv;
            lv = Utils.valNull(o.Lng.ToString(CultureInfo.InvariantCulture), true); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1498712); hv = hv + A.OTWB.B(1498723) + lv;
            lv = Utils.valNull(o.CreatedBy.ToString(), true); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1492285); hv = hv + A.OTWB.B(1492308) + lv;
            lv = Utils.valNull(Utils.ToDateString(o.CreatedOn)); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1492337); hv = hv + A.OTWB.B(1492360) + lv;
            lv = A.OTWB.B(1525); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1492389); hv = hv + A.OTWB.B(1492412) + lv;
            lv = A.OTWB.B(1525); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1492441); hv = hv + A.OTWB.B(1492464) + lv;
            lv = A.OTWB.B(1534); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1492493); hv = hv + A.OTWB.B(1492516) + lv;
            lv = Utils.valNull(o.GoogleStreetName); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1530009); hv = hv + A.OTWB.B(1530046) + lv;
            lv = Utils.valNull(o.AddressStreetFK.ToString(), true); lp = lp + A.OTWB.B(2226) + lv; lc += A.OTWB.B(1763429); hv = hv + A.OTWB.B(1763464) + lv;
            // The first two characters of lc, lp and hv and the first five of ln are dropped. Each
            // list must therefore have had at least one field added, which every list here does.
            SqlDataReader dr = await Utils.I(A.OTWB.B(2435051), lc.Substring(2), lp.Substring(2), hv.Substring(2), ln.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.AddressStreetList(dr);
        }

        public static async Task<List<AddressStreetAdjoin>> AddressStreetAdjoin(int EntryID)
        {
            // Unlike the other reads, the key is passed as a SqlParameter. AddressStreetAdjoinEdit
            // relies on this lookup to find the record it checks.
            return DTO.AddressStreetAdjoin(await Utils.V("SELECT * FROM [dbo].[tbAddressStreetAdjoin] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
