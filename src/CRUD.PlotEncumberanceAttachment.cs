/*
 * Data access for attachments of plot encumbrances: several read overloads, a pre-change check,
 * Delete and Edit. Each read builds SQL text, runs it through Utils.V and maps the reader with
 * DTO.PlotEncumberanceAttachment. Delete and Edit first run BusinessLogic.ValidateBeforePost, then
 * the overload that takes an attachment, which reloads the row by EntryID and compares
 * SysRowVersion before any change is sent. Edit builds its SET list only from fields whose
 * formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using Newtonsoft.Json;
using Static = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: the model's ALL query with the page number and size defaults from
        /// Utils.
        /// </summary>
        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(int id)
        {
            // Reads one row by id through the PlotEncumberanceAttachment procedure with @Action=5.
            // The concurrency check below relies on this returning exactly one row.
            SqlDataReader dr = await Utils.V("exec PlotEncumberanceAttachment @Action=5,@EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(string fields, string search)
        {
            int id;
            // fields names the column to match and must pass IsColumnName, since it goes into the
            // SQL text. search may be at most 250 characters unless it is "null", and a null
            // search throws from ToLower.
            if (!IsColumnName(fields)) throw new Exception("Invalid Fields");
            if (search.ToLower() != "null" && search.Length > 250) throw new Exception("Invalid Search");
            // The "where 1=1" prefix lets the column condition be joined with "and".
            SqlDataReader dr = await Utils.V("select * from PlotEncumberanceAttachment where 1=1 and " + fields + " like " + Utils.SingleQuotesExceptNull(search));
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(string search, int page, int rows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachment.ALL(search, page, rows));
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(string search, int page, int rows, string orderby)
        {
            // orderby is appended right after the ALL query with nothing in between, so it is
            // checked with IsFilterCondition like any other filter text.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachment.ALL(search, page, rows) + orderby);
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        internal static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(string search, string orderby, int direction, int page, int rows)
        {
            // The column is wrapped in brackets with every ] doubled, so a]b becomes [a]]b], and a
            // null name yields []. direction is written after it as a number.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachment.ALL(search, page, rows) + " order by [" + (orderby ?? "").Replace("]", "]]") + "] " + direction.ToString(CultureInfo.InvariantCulture));
            List<PlotEncumberanceAttachment> list = DTO.PlotEncumberanceAttachment(dr);
            return list;
        }

        /// <summary>
        /// Throws unless exactly one stored row exists and its SysRowVersion equals the caller's,
        /// then returns that stored row.
        /// </summary>
        internal static async Task<PlotEncumberanceAttachment> PlotEncumberanceAttachment(PlotEncumberanceAttachment P)
        {
            List<PlotEncumberanceAttachment> list = await PlotEncumberanceAttachment(P.EntryID);
            if (list == null || list.Count != 1) throw new Exception("");
            PlotEncumberanceAttachment prev = list[0];
            if (prev.SysRowVersion != P.SysRowVersion) throw new Exception("");
            // Extra checks run only when the editor and the stored creator are both set and
            // differ. A non-empty Config result returns the stored row at once.
            if (P.UpdatedBy.HasValue && prev.CreatedBy.HasValue && prev.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + P.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return prev;
                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + prev.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                // The GetDTAsync lookup runs only when the creator's user record is active and not
                // deleted. A null or row-less result throws.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + P.UpdatedBy.Value.ToString() + "" + prev.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return prev;
        }

        public static async Task<int> Delete(PlotEncumberanceAttachment P)
        {
            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string set = "";
            string columns = "";
            // The result is not used. The call aborts the delete when the row is gone or its
            // SysRowVersion is stale.
            PlotEncumberanceAttachment pPrev = await PlotEncumberanceAttachment(P);
            columns = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(columns)) columns = "null";
            // Once Substring(1) drops the leading comma, the filter is "EntryID=<id>", and the
            // integer from Utils.M is returned.
            set = set + ",EntryID=" + columns;
            int entryID = await Utils.M("PlotEncumberanceAttachment", set.Substring(1).Replace(",@", ", @"));
            return entryID;
        }

        public static async Task<List<PlotEncumberanceAttachment>> Edit(PlotEncumberanceAttachment P)
        {
            string set = "";
            string set2 = "";
            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string columns = "";
            string columns2 = "";
            // The stored row is kept as PrevFromServer for the field-by-field comparison that
            // follows.
            PlotEncumberanceAttachment P2 = await PlotEncumberanceAttachment(P);
            PlotEncumberanceAttachment PrevFromServer = P2;
            P2 = null;
            // EntryID only identifies the row. It goes into set, which becomes Utils.K's third
            // argument, and is never compared.
            columns = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            set = set + ",EntryID=" + columns;
            columns = Utils.valNull(P.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            columns2 = Utils.valNull(PrevFromServer.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is formatted the same way for the incoming and stored items, and is added
            // to set2 only when the texts differ. Unchanged fields stay out of the update, and
            // CreatedBy and CreatedOn are never compared.
            if (columns != columns2) set2 = set2 + ",PlotEncumberanceFK=N'" + columns;
            columns = Utils.valNull(P.Filename);
            columns2 = Utils.valNull(PrevFromServer.Filename);
            if (columns != columns2) set2 = set2 + ",Filename=" + columns;
            columns = Utils.valNull(P.FileSize.ToString(), true);
            columns2 = Utils.valNull(PrevFromServer.FileSize.ToString(), true);
            if (columns != columns2) set2 = set2 + ",FileSize=N'" + columns;
            columns = Utils.valNull(P.MimeType);
            columns2 = Utils.valNull(PrevFromServer.MimeType);
            if (columns != columns2) set2 = set2 + ",MimeType=" + columns;
            columns = Utils.valNull(P.Notes);
            columns2 = Utils.valNull(PrevFromServer.Notes);
            if (columns != columns2) set2 = set2 + ",Notes=" + columns;
            columns = Utils.valNull(P.AttachmentType.ToString(), true);
            columns2 = Utils.valNull(PrevFromServer.AttachmentType.ToString(), true);
            if (columns != columns2) set2 = set2 + ",AttachmentType=N'" + columns;
            columns = Utils.valNull(P.UpdatedBy.ToString(), true);
            columns2 = Utils.valNull(PrevFromServer.UpdatedBy.ToString(), true);
            if (columns != columns2) set2 = set2 + ",UpdatedBy=N'" + columns;
            columns = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            columns2 = Utils.valNull(Utils.ToDateString(PrevFromServer.UpdatedOn));
            if (columns != columns2) set2 = set2 + ",UpdatedOn=" + columns;
            columns = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            columns2 = Utils.valNull(PrevFromServer.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (columns != columns2) set2 = set2 + ",IsDeleted=N'" + columns;
            // When nothing differs, no SQL is sent and null is returned rather than a list, so
            // callers must expect null.
            if (set2 == "") return null;
            SqlDataReader dr = await Utils.K("PlotEncumberanceAttachment", set2.Substring(1), set.Substring(1).Replace(",@", ", @"));
            List<PlotEncumberanceAttachment> result = DTO.PlotEncumberanceAttachment(dr);
            return result;
        }
    }
}
