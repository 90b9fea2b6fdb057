/*
 * Offers edit, delete and lookup operations for ChatUserAttachmentType rows. Nearly every SQL
 * fragment and message comes from A.OTWB.B calls with numeric arguments, left as they stand.
 * ChatUserAttachmentValidate acts as the gate for edit and delete: it loads the stored row,
 * enforces the row version and runs a permission chain when the updater is not the creator. The
 * list overloads pass paging and filter text to ChatUserAttachmentType.ALL and convert the result
 * through DTO.ChatUserAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// It validates, loads the stored row through ChatUserAttachmentValidate, then builds where
        /// from the entry id and updates from only the fields whose new value differs from the
        /// stored one.
        /// </summary>
        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentTypeEdit(ChatUserAttachmentType ChatUserAttachmentNew)
        {
            await BusinessLogic.ValidateBeforePost(ChatUserAttachmentNew, CrudAction.Edit);
            string updates = "";
            string where = "";
            string newValue = "";
            string oldValue = "";
            ChatUserAttachmentType ChatUserAttachmentOld = await CRUD.ChatUserAttachmentValidate(ChatUserAttachmentNew);

            // The id always goes into where, so the write targets exactly the validated row.
            newValue = valNull(ChatUserAttachmentNew.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = valNull(ChatUserAttachmentNew.ChatUserAttachmentTypeName);
            oldValue = valNull(ChatUserAttachmentOld.ChatUserAttachmentTypeName);
            // For each field, a prefix and the new value are appended to updates only when the
            // valNull forms differ. An unchanged name adds nothing.
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2374364) + newValue;

            newValue = valNull(ChatUserAttachmentNew.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = valNull(ChatUserAttachmentOld.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1511143) + newValue;

            newValue = valNull(ChatUserAttachmentNew.UpdatedBy.ToString(), true);
            oldValue = valNull(ChatUserAttachmentOld.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;

            newValue = valNull(ToDateString(ChatUserAttachmentNew.UpdatedOn));
            oldValue = valNull(ToDateString(ChatUserAttachmentOld.UpdatedOn));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;

            newValue = valNull(ChatUserAttachmentNew.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = valNull(ChatUserAttachmentOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;

            // When nothing changed, no write happens and null is returned, so callers must handle
            // a null list.
            if (updates == "") return null;

            // Substring(2) and Substring(5) drop the leading separator pieces of updates and where
            // before both reach K.
            SqlDataReader dr = await K(global::A.OTWB.B(2374427), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ChatUserAttachmentType(dr);
        }

        /// <summary>
        /// The validation result is discarded. It runs only so that a missing row, a stale version
        /// or a failed permission check throws before M is called.
        /// </summary>
        public static async Task<int> ChatUserAttachmentTypeDelete(ChatUserAttachmentType ChatUserAttachmentDel)
        {
            await BusinessLogic.ValidateBeforePost(ChatUserAttachmentDel, CrudAction.Delete);
            string where = "";
            string value = "";
            await CRUD.ChatUserAttachmentValidate(ChatUserAttachmentDel);

            value = ChatUserAttachmentDel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            where = where + global::A.OTWB.B(1492638) + value;

            return await M(global::A.OTWB.B(2374427), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        internal static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(int EntryID)
        {
            SqlDataReader dr = await V(global::A.OTWB.B(2374484) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChatUserAttachmentType(dr);
        }

        /// <summary>
        /// The lookup must return exactly one row, and the caller's SysRowVersion must match the
        /// stored one, or the call throws. The stored record is returned so edits can diff against
        /// it.
        /// </summary>
        internal static async Task<ChatUserAttachmentType> ChatUserAttachmentValidate(ChatUserAttachmentType ChatUserAttachmentNew)
        {
            List<ChatUserAttachmentType> c = await CRUD.ChatUserAttachmentType(ChatUserAttachmentNew.EntryID);
            if (c == null || c.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            ChatUserAttachmentType ChatUserAttachment = c[0];
            if (ChatUserAttachment.SysRowVersion != ChatUserAttachmentNew.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));//validate sys row version before post

            // The checks below run only when both ids are set and the updater differs from the
            // creator.
            if (ChatUserAttachmentNew.UpdatedBy.HasValue && ChatUserAttachment.CreatedBy.HasValue && ChatUserAttachment.CreatedBy.Value != ChatUserAttachmentNew.UpdatedBy.Value)
            {
                // Any Config row returned for the updater ends the checks.
                List<Config> d = await DTO.Config(global::A.OTWB.B(14533) + ChatUserAttachmentNew.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (d == null || d.Count == 0)
                {
                    List<UserData> e = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + ChatUserAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (e != null && (e.Count > 0 && (e[0].IsActive && !e[0].IsDeleted)))
                    {
                        DataTable dtChatUserAttachments = await GetDTAsync(global::A.OTWB.B(1492892) + ChatUserAttachmentNew.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + ChatUserAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // For an active, non-deleted creator, the call throws when the follow-up
                        // table is empty or its first value matches the A.OTWB.B(1534) text.
                        if (dtChatUserAttachments == null || dtChatUserAttachments.Rows.Count == 0 || dtChatUserAttachments.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dtChatUserAttachments = null;
                    }
                }
                d = null;
            }
            return ChatUserAttachment;
        }

        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(string ids)
        {
            // ids is lowercased and compared with the A.OTWB.B(1525) value. Anything else longer
            // than 150 characters is rejected before it is quoted into the query.
            if (ids.ToLower() != global::A.OTWB.B(1525) && ids.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2374569));
            }
            SqlDataReader dr = await V(global::A.OTWB.B(2374717) + SingleQuotesExceptNull(ids));
            return DTO.ChatUserAttachmentType(dr);
        }

        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.ChatUserAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatUserAttachmentType(dr);
        }

        /// <summary>
        /// WhereCondition is passed as the first ALL argument, the position the other overloads use
        /// for a search string. Page and RowsPerPage follow.
        /// </summary>
        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(int Page, int RowsPerPage, string WhereCondition)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.ChatUserAttachmentType.ALL(WhereCondition, Page, RowsPerPage));
            return DTO.ChatUserAttachmentType(dr);
        }

        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(int Page, int RowsPerPage, string WhereCondition, string OrderBy)
        {
            // IsFilterCondition must accept OrderBy before it is appended right after the ALL
            // text.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.ChatUserAttachmentType.ALL(WhereCondition, Page, RowsPerPage) + OrderBy);
            return DTO.ChatUserAttachmentType(dr);
        }

        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(int Page, int RowsPerPage, string WhereCondition, string OrderBy, int RequestingUserEntryID)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Between fixed A.OTWB.B pieces, OrderBy and then the requesting user's id, in
            // invariant-culture digits, are appended.
            SqlDataReader dr = await V(ErpWeb.Services.Models.ChatUserAttachmentType.ALL(WhereCondition, Page, RowsPerPage) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + RequestingUserEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChatUserAttachmentType(dr);
        }
    }
}
