/*
 * Reads and writes vehicle test attachment rows through the shared Utils helpers: V runs a select
 * and returns a reader that DTO.VehicleTestAttachment turns into a list, K runs an update and M
 * runs a delete. Query text is built by joining pieces returned by OTWB.B with caller values, and
 * the paged readers start from VehicleTestAttachment.ALL. Update and delete first pass
 * BusinessLogic.ValidateBeforePost, then reload the stored row through
 * VehicleTestAttachmentByTablePKID, which checks the row version and edit permission before
 * anything is written. Update sends only the columns whose formatted value differs from the stored
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page at the default page number and size with an empty search, so it
        /// matches VehicleTestAttachmentsByPage("", PageNumberDefault, PageSizeDefault).
        /// </summary>
        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachments()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTestAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VehicleTestAttachment(dr);
        }

        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachment(int EntryID)
        {
            // The id is formatted with the invariant culture, so the query text carries plain
            // digits whatever the server culture is; the result is a list, and the change path
            // below treats anything other than exactly one row as not found.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2494968) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleTestAttachment(dr);
        }

        /// <summary>
        /// sort is passed as the first argument of ALL, the same slot the other readers use for
        /// search text.
        /// </summary>
        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachmentsByPage(string sort, int page, int pagesize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTestAttachment.ALL(sort, page, pagesize));
            return DTO.VehicleTestAttachment(dr);
        }

        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachmentsBySearch(string searchtype, string search)
        {
            // searchtype must be either the B(1525) text, compared case-insensitively, or a whole
            // number; anything else throws before any query runs.
            if (searchtype.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(searchtype, out int entryid)) throw new Exception(global::A.OTWB.B(2495098));
            // Search text other than the B(1525) text is capped at 250 characters, so a
            // 251-character term throws here.
            if (search.ToLower() != global::A.OTWB.B(1525) && search.Length > 250) throw new Exception(global::A.OTWB.B(1510688));

            // searchtype goes into the query as it is, while search is passed through
            // SingleQuotesExceptNull before being joined.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2495185) + searchtype + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(search));
            return DTO.VehicleTestAttachment(dr);
        }

        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachmentsBySearchByPage(string search, int page, int pagesize, string filter)
        {
            // The caller's filter is appended straight after the ALL query, so it must pass
            // IsFilterCondition first or the call throws "Invalid filter" without touching the
            // database.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTestAttachment.ALL(search, page, pagesize) + filter);
            return DTO.VehicleTestAttachment(dr);
        }

        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachmentsBySearchByPageByVehicleTestFK(string search, string searchtype, int VehicleTestFK, int page, int pagesize)
        {
            // Same searchtype rule as VehicleTestAttachmentsBySearch: the B(1525) text or an
            // integer, otherwise an exception.
            if (searchtype.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(searchtype, out int entryid)) throw new Exception(global::A.OTWB.B(2495098));

            // Adds a condition on the searchtype column and VehicleTestFK to the paged ALL query;
            // the key is formatted with the invariant culture.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTestAttachment.ALL(search, page, pagesize) + global::A.OTWB.B(1493668) + searchtype + global::A.OTWB.B(1493675) + VehicleTestFK.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleTestAttachment(dr);
        }

        public static async Task<int> DeleteVehicleTestAttachment(VehicleTestAttachment o)
        {
            // Validation runs before the stored row is read, so a rejected delete costs no
            // database round trip.
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string TablePkID = "";
            // The returned row is not used; the call is made for its checks, which throw on a
            // missing row, a stale row version or a refused permission.
            VehicleTestAttachment oo = await VehicleTestAttachmentByTablePKID(o);
            string FilterPK = o.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(FilterPK)) { FilterPK = global::A.OTWB.B(1525); }
            TablePkID += global::A.OTWB.B(1492638) + FilterPK;
            // Substring(5) removes the first five characters of the prefix added above, and the
            // Replace swaps B(1492606) text for B(1492621) text before M runs the delete for the
            // B(2494913) target; the int result is passed back unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2494913), TablePkID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<List<VehicleTestAttachment>> UpdateVehicleTestAttachment(VehicleTestAttachment o)
        {
            // Validation in Edit mode runs first, then the stored row is reloaded for comparison
            // and the concurrency check.
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string data = "";
            string TablePkID = "", FilterPK = "", tmpNV = "";

            VehicleTestAttachment oo = await VehicleTestAttachmentByTablePKID(o);
            // The key condition is built from EntryID; the following blocks reuse FilterPK for the
            // new value and tmpNV for the stored value of each column.
            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            TablePkID += global::A.OTWB.B(1492638) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.VehicleTestFK.ToString(CultureInfo.InvariantCulture), true);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.VehicleTestFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added to the update only when its formatted new value differs from the
            // stored one. For example, if only Notes changes from "y" to "x", data ends up holding
            // just the Notes piece followed by valNull("x").
            if (FilterPK != tmpNV) data += global::A.OTWB.B(2494876) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.Filename);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.Filename);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1510240) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.FileSize.ToString(), true);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.FileSize.ToString(), true);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1510288) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.MimeType);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.MimeType);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1510336) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.Notes);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.Notes);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1493964) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.AttachmentType.ToString(), true);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.AttachmentType.ToString(), true);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1510396) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.UpdatedBy.ToString(), true);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1492412) + FilterPK;

            // UpdatedOn is compared through ToDateString on both sides, so the dates are compared
            // as formatted text rather than as DateTime values.
            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.UpdatedOn));
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oo.UpdatedOn));
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1492464) + FilterPK;

            FilterPK = ErpWeb.Services.MyCode.Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmpNV = ErpWeb.Services.MyCode.Utils.valNull(oo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FilterPK != tmpNV) data += global::A.OTWB.B(1492516) + FilterPK;

            // When nothing differs, no update is sent and callers get null, not an empty list.
            if (data == "") return null;

            // data.Substring(2) drops the first two characters of the first appended piece, and
            // the key condition is trimmed and rewritten the same way as in
            // DeleteVehicleTestAttachment; K returns a reader that is mapped back to a list.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2494913), data.Substring(2), TablePkID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleTestAttachment(dr);
        }

        /// <summary>
        /// Loads the stored row for an update or delete and guards it: exactly one row must exist,
        /// its SysRowVersion must equal the caller's, and an editor other than the creator goes
        /// through the permission queries below.
        /// </summary>
        private static async Task<VehicleTestAttachment> VehicleTestAttachmentByTablePKID(VehicleTestAttachment o)
        {
            List<VehicleTestAttachment> right = await VehicleTestAttachment(o.EntryID);

            // A null result or a count other than one both throw, so duplicate ids fail the same
            // way as a missing row.
            if (right == null || right.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            VehicleTestAttachment oo = right[0];
            // Row-version mismatch means the row changed after the caller read it; the write is
            // refused with an exception.
            if (oo.SysRowVersion != o.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The permission branch runs only when both UpdatedBy and CreatedBy are set and they
            // differ; when either is null, or the editor is the creator, the row is returned
            // unchecked.
            if (o.UpdatedBy.HasValue
                && oo.CreatedBy.HasValue
                && oo.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // A matching Config row for the editor ends the check; only when none is found are
                // the user and status queries run.
                List<Config> right_conf = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (right_conf == null || right_conf.Count == 0)
                {
                    // Looks up the current session user by the session's user id and session id,
                    // falling back to the B(1525) text when a session value is missing, with the
                    // creator id and two literal 1 values in the query.
                    List<UserData> rights = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                        + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                        + global::A.OTWB.B(393186) + oo.CreatedBy.Value.ToString()
                        + global::A.OTWB.B(16452) + 1.ToString()
                        + global::A.OTWB.B(16477) + 1.ToString());
                    // The status query runs only for an active, not-deleted first user row; if the
                    // user query returns no such row, the row is returned without it.
                    if (rights != null && rights.Count > 0 && rights[0].IsActive && !rights[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString()
                            + global::A.OTWB.B(2226) + oo.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969)
                            , false, "", "");
                        // No rows, or a first cell equal to the B(1534) text, refuses the change
                        // with an exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                }
            }
            return oo;
        }
    }
}
