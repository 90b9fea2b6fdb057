/*
 * Data access for prepaid parking zones and bill-detail penalties: a delete, a pre-change check,
 * several list queries and an insert-or-update. Reads build a query string and hand Utils.V's
 * result to DTO.PrepaidParkingZone to become a list. Delete calls BusinessLogic.ValidateBeforePost
 * first, then PUT, so any exception thrown by either stops the delete before Utils.M runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes the zone whose EntryID is in lookup and returns the int from Utils.M.
        /// </summary>
        public async static Task<int> Delete(PrepaidParkingZone lookup)
        {
            await BusinessLogic.ValidateBeforePost(lookup, Utils.CrudAction.Delete);

            string SQLstr = "", Additional = "";
            // PUT is called only for its checks; it throws on a missing row, a row-version
            // mismatch or a failed ownership check, which ends the delete.
            var dtad = await PUT(lookup);

            Additional = lookup.EntryID.ToString(CultureInfo.InvariantCulture);
            // EntryID text replaces an empty value with a fixed text so the condition is never
            // built around nothing.
            if (string.IsNullOrEmpty(Additional)) Additional = global::A.OTWB.B(1525);
            SQLstr = SQLstr + global::A.OTWB.B(1492638) + Additional;

            // Substring(5) drops the first five characters of the built condition, so the prefix
            // added above must be at least that long, or Substring throws.
            return await Utils.M(global::A.OTWB.B(1798665), SQLstr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Despite the name, nothing is written here: it loads the stored zone, checks it against
        /// lookup and returns the stored copy, not lookup.
        /// </summary>
        public async static Task<PrepaidParkingZone> PUT(PrepaidParkingZone lookup)
        {
            var list = await PrepaidParkingZone(lookup.EntryID);

            // Zero or several matches are both rejected, so an EntryID must identify exactly one
            // row.
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var objItem = list[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // stale request is refused.
            if (objItem.SysRowVersion != lookup.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Checks run only when both UpdatedBy and CreatedBy are set and differ; a missing
            // value on either side skips them.
            if (lookup.UpdatedBy.HasValue && objItem.CreatedBy.HasValue && objItem.CreatedBy.Value != lookup.UpdatedBy.Value)
            {
                var configs = await DTO.Config(global::A.OTWB.B(14533) + lookup.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Finding any config row for the updater ends the checks; only when none exists is
                // the creator's user record examined.
                if (configs == null || configs.Count == 0)
                {
                    bool IsSuperAdmin = false;
                    var opUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objItem.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    // Set true only when the first user row returned is active and not deleted; an
                    // empty or null result leaves it false.
                    IsSuperAdmin = (opUser != null) && opUser.Count > 0 && opUser[0].IsActive && !opUser[0].IsDeleted ? true : false;

                    if (IsSuperAdmin)
                    {
                        var SQLstr = global::A.OTWB.B(1492892)
                                    + lookup.UpdatedBy.Value + global::A.OTWB.B(2226) + objItem.CreatedBy.Value + global::A.OTWB.B(1492969);
                        var dtChk = await Utils.GetDTAsync(SQLstr);
                        // The change is refused when the query returns nothing or its first cell
                        // equals a fixed text.
                        if (dtChk == null || dtChk.Rows.Count == 0 || dtChk.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dtChk = null;
                    }
                }
                configs = null;
            }

            return objItem;
        }

        /// <summary>
        /// Paged list built from PrepaidParkingZone.ALL with the given filter, page number and
        /// size.
        /// </summary>
        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZone(string filter, int PageNo = 1, int PageSize = 25)
        {
            return DTO.PrepaidParkingZone(await Utils.V(ErpWeb.Services.Models.PrepaidParkingZone.ALL(filter, PageNo, PageSize)));
        }

        /// <summary>
        /// Returns a list, not one item; PUT relies on its count to detect a missing or duplicate
        /// EntryID.
        /// </summary>
        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZone(int id)
        {
            var SQLstr = global::A.OTWB.B(1798714) + id.ToString(CultureInfo.InvariantCulture);

            return DTO.PrepaidParkingZone(await Utils.V(SQLstr));
        }

        /// <summary>
        /// Unfiltered list using Utils.PageNumberDefault and Utils.PageSizeDefault for paging.
        /// </summary>
        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZone()
        {
            return DTO.PrepaidParkingZone(await Utils.V(ErpWeb.Services.Models.PrepaidParkingZone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZoneByCode(string code)
        {
            // A code longer than 50 characters throws unless its lower-case form equals a fixed
            // text; code must not be null, since ToLower runs first.
            if (code.ToLower() != global::A.OTWB.B(1525) && code.Length > 50)
                throw new Exception(global::A.OTWB.B(1798837));

            return DTO.PrepaidParkingZone(await Utils.V(global::A.OTWB.B(1798944) + Utils.SingleQuotesExceptNull(code)));
        }

        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZone(string filter, string entryID, int id, int PageNo, int PageSize)
        {
            // entryID is appended to the query as text, so it must pass IsFilterCondition or the
            // method throws before querying.
            if (!IsFilterCondition(entryID)) throw new Exception("Invalid filter");
            var SQLstr = ErpWeb.Services.Models.PrepaidParkingZone.ALL(filter, PageNo, PageSize) + global::A.OTWB.B(1493668) + entryID + global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture);

            return DTO.PrepaidParkingZone(await Utils.V(SQLstr));
        }

        public async static Task<List<PrepaidParkingZone>> PrepaidParkingZone(string filter, int PageNo, int PageSize, string suffix)
        {
            // suffix is appended after ALL's output only after passing IsFilterCondition.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.PrepaidParkingZone(await Utils.V(ErpWeb.Services.Models.PrepaidParkingZone.ALL(filter, PageNo, PageSize) + suffix));
        }

        /// <summary>
        /// Builds three parallel strings for one penalty, then calls Utils.I once and converts the
        /// returned reader with DTO.BillDetailsPenalty.
        /// </summary>
        public async static Task<List<BillDetailsPenalty>> POST_BULK(BillDetailsPenalty lookup)
        {
            await BusinessLogic.ValidateBeforePost(lookup, Utils.CrudAction.Create);

            string SQLstr = "", Fields = "", Values = "", Additional = "", Updates = "";

            // Passing true to valNull marks numeric fields; text and dates call it without that
            // flag.
            Additional = Utils.valNull(lookup.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            // Only BillDetailsFK and PenaltyDate go into SQLstr, so those two form the condition
            // passed last to Utils.I.
            SQLstr = SQLstr + global::A.OTWB.B(1799069) + Additional; Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1547161); Updates = Updates + global::A.OTWB.B(1547192) + Additional;

            Additional = Utils.valNull(Utils.ToDateString(lookup.PenaltyDate));
            SQLstr = SQLstr + global::A.OTWB.B(1799112) + Additional; Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1799151); Updates = Updates + global::A.OTWB.B(1799178) + Additional;

            Additional = Utils.valNull(lookup.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1799211); Updates = Updates + global::A.OTWB.B(1799242) + Additional;

            Additional = Utils.valNull(lookup.PostingChartFK.ToString(), true);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1547633); Updates = Updates + global::A.OTWB.B(1547666) + Additional;

            Additional = Utils.valNull(lookup.Notes);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1493949); Updates = Updates + global::A.OTWB.B(1493964) + Additional;

            Additional = Utils.valNull(lookup.CreatedBy.ToString(), true);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1492285); Updates = Updates + global::A.OTWB.B(1492308) + Additional;

            Additional = Utils.valNull(Utils.ToDateString(lookup.CreatedOn));
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1492337); Updates = Updates + global::A.OTWB.B(1492360) + Additional;

            // The last three fields take fixed texts instead of values from lookup.
            Additional = global::A.OTWB.B(1525);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1492389); Updates = Updates + global::A.OTWB.B(1492412) + Additional;

            Additional = global::A.OTWB.B(1525);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1492441); Updates = Updates + global::A.OTWB.B(1492464) + Additional;

            Additional = global::A.OTWB.B(1534);
            Fields = Fields + global::A.OTWB.B(2226) + Additional; Values += global::A.OTWB.B(1492493); Updates = Updates + global::A.OTWB.B(1492516) + Additional;

            // Substring(2) trims the first two characters from Values, Fields and Updates, and
            // Substring(5) trims the condition, matching the leading text each one starts with.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(1799279), Values.Substring(2), Fields.Substring(2), Updates.Substring(2),
                SQLstr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BillDetailsPenalty(dr);
        }
    }
}
