/*
 * Edits, deletes and queries SparepartAttachment rows through SQL text built from A.OTWB.B
 * fragments. Edit and Delete first run BusinessLogic.ValidateBeforePost and then GetVerified,
 * which reloads the row by EntryID, checks SysRowVersion and, when the updater is not the creator,
 * consults config, owner and permission lookups. Edit sends only changed columns through Utils.K
 * and returns null when none changed. Delete passes an EntryID condition to Utils.M and returns
 * its int. The query overloads hand their text to Utils.V and map the reader with
 * DTO.SparepartAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// errMessage collects the column=value list for the update and sSQL the EntryID condition.
        /// Each field is formatted for both the new object and the stored row, and it is appended
        /// only if the two texts differ.
        /// </summary>
        public async static Task<List<SparepartAttachment>> Edit(SparepartAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string errMessage = "", sSQL = "", S = "", B = "";

            // GetVerified throws when the row is missing, its version has changed or permission is
            // refused, so nothing below runs in those cases.
            SparepartAttachment prevFile = await GetVerified(m);

            B = ErpWeb.Services.MyCode.Utils.valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sSQL = sSQL + global::A.OTWB.B(1492638) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            // A stored SparepartFK of 8 and a sent value of 9 append the A.OTWB.B(2264188) text
            // followed by 9; equal values append nothing.
            if (B != S)
                errMessage += global::A.OTWB.B(2264188) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.Filename);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.Filename);
            if (B != S)
                errMessage += global::A.OTWB.B(1510240) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.FileSize.ToString(), true);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.FileSize.ToString(), true);
            if (B != S)
                errMessage += global::A.OTWB.B(1510288) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.MimeType);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.MimeType);
            if (B != S)
                errMessage += global::A.OTWB.B(1510336) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.Notes);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.Notes);
            if (B != S)
                errMessage += global::A.OTWB.B(1493964) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.AttachmentType.ToString(), true);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.AttachmentType.ToString(), true);
            if (B != S)
                errMessage += global::A.OTWB.B(1510396) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.UpdatedBy.ToString(), true);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.UpdatedBy.ToString(), true);
            if (B != S)
                errMessage += global::A.OTWB.B(1492412) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m.UpdatedOn));
            S = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(prevFile.UpdatedOn));
            if (B != S)
                errMessage += global::A.OTWB.B(1492464) + B;

            B = ErpWeb.Services.MyCode.Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S = ErpWeb.Services.MyCode.Utils.valNull(prevFile.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (B != S)
                errMessage += global::A.OTWB.B(1492516) + B;

            // When nothing differs, no update is sent and the method returns null rather than an
            // empty list.
            if (errMessage == "") return null;

            // errMessage loses its first two characters and sSQL its first five before both go to
            // Utils.K with the table text.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2268797), errMessage.Substring(2), sSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SparepartAttachment(rdr);
        }

        /// <summary>
        /// Returns the int from Utils.M. GetVerified must pass first, so a stale SysRowVersion or a
        /// refused permission throws before anything is sent.
        /// </summary>
        public async static Task<int> Delete(SparepartAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string errMessage = "", B = "";

            SparepartAttachment prevFile = await GetVerified(m);
            // The condition holds only EntryID, written in the invariant culture.
            B = m.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(B))
                B = global::A.OTWB.B(1525);

            errMessage = errMessage + global::A.OTWB.B(1492638) + B;

            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2268797), errMessage.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored attachment when the caller may change it. It throws on a missing row,
        /// a different SysRowVersion or a refused permission, and Edit and Delete both rely on it.
        /// </summary>
        private static async Task<SparepartAttachment> GetVerified(SparepartAttachment m)
        {
            List<SparepartAttachment> list = await SparepartAttachment(m.EntryID);
            // The ID overload returns a list, so zero rows and several rows both count as not
            // found.
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            SparepartAttachment current = list[0];
            if (current.SysRowVersion != m.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The lookups below run only when both UpdatedBy and the stored CreatedBy have values
            // and differ.
            if (m.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row for the updater grants access without checking the owner.
                if (config != null && config.Count > 0)
                    return current;

                // The owner query embeds the session's user ID and session ID, with the
                // A.OTWB.B(1525) text as GetSessionValue's fallback, and asks for page 1 with size
                // 1.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // A missing, inactive or deleted owner skips the permission query, and the stored
                // row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // An empty table, or a first cell equal to the A.OTWB.B(1534) text, refuses
                    // access.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }

        public static async Task<List<SparepartAttachment>> SparepartAttachment()
        {
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.SparepartAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartAttachment(rdr);
        }

        /// <summary>
        /// GetVerified uses this overload; EntryID is appended in the invariant culture after a
        /// fixed query fragment.
        /// </summary>
        public static async Task<List<SparepartAttachment>> SparepartAttachment(Int32 EntryID)
        {
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2268848) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartAttachment(rdr);
        }
        public static async Task<List<SparepartAttachment>> SparepartAttachment(String entries, String whereClause)
        {
            // entries must either equal the A.OTWB.B(1525) text after lowercasing or parse as an
            // int. whereClause may be that text or at most 250 characters, and it passes through
            // Utils.SingleQuotesExceptNull.
            if (entries.ToLower() != global::A.OTWB.B(1525) )
            {
                int nbr;                
                if (!int.TryParse(entries, out nbr))
                    throw new Exception(global::A.OTWB.B(2264553));
            }

            if (whereClause.ToLower() != global::A.OTWB.B(1525) && whereClause.Length > 250)
                throw new Exception(global::A.OTWB.B(1510688));

            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(
                global::A.OTWB.B(2268973) + entries + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(whereClause));
            return DTO.SparepartAttachment(rdr);
        }

        public static async Task<List<SparepartAttachment>> SparepartAttachment(String whereClause, Int32 pageNbr, Int32 pageSize)
        {
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.SparepartAttachment.ALL(whereClause, pageNbr, pageSize));
            return DTO.SparepartAttachment(rdr);
        }
        public static async Task<List<SparepartAttachment>> SparepartAttachment(String whereClause, String orderBy, Int32 orderOption, Int32 pageNbr, Int32 pageSize)
        {
            // orderBy must pass IsFilterCondition, and orderOption is appended after it in the
            // invariant culture.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.SparepartAttachment.ALL(whereClause, pageNbr, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + orderOption.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartAttachment(rdr);
        }
        public static async Task<List<SparepartAttachment>> SparepartAttachment(String whereClause, Int32 pageNbr, Int32 pageSize, String orderBy)
        {
            // pageNbr is used twice: once for ALL and again, in the invariant culture, after
            // orderBy.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.SparepartAttachment.ALL(whereClause, pageNbr, pageSize) + global::A.OTWB.B(1510763) + orderBy + global::A.OTWB.B(1510770) + pageNbr.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartAttachment(rdr);
        }
    }
}
