/*
 * Reads meeting attachments through several query shapes and creates, edits and deletes meeting
 * attachment types. The readers pass query text to Utils.V and map the reader with
 * DTO.MeetingAttachment; the sort and filter variants validate the caller's text first. The three
 * writers await BusinessLogic.ValidateBeforePost, and edit and delete then call
 * CheckMeetingAttachmentType, which throws on a missing row, a stale SysRowVersion or a denied
 * cross-user check. Create sends field, value, assignment and key lists to Utils.I, edit sends
 * changed assignments to Utils.K, and delete sends an EntryID condition to Utils.M.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the default page with an empty search.
        /// </summary>
        public async static Task<List<MeetingAttachment>> D()
        {
            return DTO.MeetingAttachment(await Utils.V(Models.MeetingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<MeetingAttachment>> E(int id)
        {
            // The id, formatted with the invariant culture, is appended to a fixed query prefix.
            return DTO.MeetingAttachment(await Utils.V(global::A.OTWB.B(2157236) + id.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<MeetingAttachment>> F(string id, string name)
        {
            // id must be the fixed sentinel or an integer, and name must be the sentinel or at
            // most 250 characters. Only name is passed through SingleQuotesExceptNull.
            if (id.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(id, out _)) throw new Exception(global::A.OTWB.B(1575598));
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 250) throw new Exception(global::A.OTWB.B(1510688));
            return DTO.MeetingAttachment(await Utils.V(global::A.OTWB.B(2157357) + id + global::A.OTWB.B(1510186) + SingleQuotesExceptNull(name)));
        }

        public async static Task<List<MeetingAttachment>> MeetingAttachment(string search, int page, int pageSize)
        {
            return DTO.MeetingAttachment(await Utils.V(Models.MeetingAttachment.ALL(search, page, pageSize)));
        }

        public async static Task<List<MeetingAttachment>> H(string search, string sortColumn, int sortOrder, int page, int pageSize)
        {
            // sortColumn must satisfy IsColumnName; sortOrder is appended after it as an invariant
            // integer.
            if (!IsColumnName(sortColumn)) throw new ArgumentException("Invalid column name.", nameof(sortColumn));
            return DTO.MeetingAttachment(await Utils.V(Models.MeetingAttachment.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + sortColumn + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<MeetingAttachment>> MeetingAttachment(string search, int page, int pageSize, string condition)
        {
            // condition is appended directly after the paged query, so IsFilterCondition must
            // accept it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.MeetingAttachment(await Utils.V(Models.MeetingAttachment.ALL(search, page, pageSize) + condition));
        }

        public async static Task<List<MeetingAttachmentType>> J(MeetingAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            // update collects field names, f the values, o the assignments and filter the key
            // condition; only the type name enters filter.
            string update = "", filter = "", v = "", f = "", o = "";
            v = valNull(entity.MeetingAttachmentTypeName);
            filter = filter + global::A.OTWB.B(2157482) + v;
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(2157549);
            o = o + global::A.OTWB.B(2157604) + v;
            v = valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1511118);
            o = o + global::A.OTWB.B(1511143) + v;
            v = valNull(entity.CreatedBy.ToString(), true);
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1492285);
            o = o + global::A.OTWB.B(1492308) + v;
            v = valNull(ToDateString(entity.CreatedOn));
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1492337);
            o = o + global::A.OTWB.B(1492360) + v;
            // The last three fields take fixed values, not values from entity.
            v = global::A.OTWB.B(1525);
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1492389);
            o = o + global::A.OTWB.B(1492412) + v;
            v = global::A.OTWB.B(1525);
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1492441);
            o = o + global::A.OTWB.B(1492464) + v;
            v = global::A.OTWB.B(1534);
            f = f + global::A.OTWB.B(2226) + v;
            update += global::A.OTWB.B(1492493);
            o = o + global::A.OTWB.B(1492516) + v;
            // Two characters are cut from update, f and o, and five from filter, before the call;
            // one fixed substring in filter is also replaced.
            return DTO.MeetingAttachmentType(await Utils.I(global::A.OTWB.B(2157665), update.Substring(2), f.Substring(2), o.Substring(2), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public async static Task<List<MeetingAttachmentType>> MeetingAttachmentTypeUpdate(MeetingAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);
            string u = "", f = "", v = "", v1 = "";
            // The reloaded row is the baseline for comparison; the check throws before any update
            // when the row is missing, stale, or access is denied.
            MeetingAttachmentType current = await CheckMeetingAttachmentType(entity);
            var org = current;
            current = null;
            v = valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            f = f + global::A.OTWB.B(1492638) + v;
            v = valNull(entity.MeetingAttachmentTypeName);
            v1 = valNull(org.MeetingAttachmentTypeName);
            // Each field is added to u only when its valNull text differs from the stored row's;
            // CreatedBy and CreatedOn are never sent.
            if (v != v1) u = u + global::A.OTWB.B(2157604) + v;
            v = valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            v1 = valNull(org.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (v != v1) u = u + global::A.OTWB.B(1511143) + v;
            v = valNull(entity.UpdatedBy.ToString(), true);
            v1 = valNull(org.UpdatedBy.ToString(), true);
            if (v != v1) u = u + global::A.OTWB.B(1492412) + v;
            v = valNull(ToDateString(entity.UpdatedOn));
            v1 = valNull(ToDateString(org.UpdatedOn));
            if (v != v1) u = u + global::A.OTWB.B(1492464) + v;
            v = valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v1 = valNull(org.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v1) u = u + global::A.OTWB.B(1492516) + v;
            // When nothing differs, the result is null, not an empty list.
            if (u == "") return null;
            return DTO.MeetingAttachmentType(await Utils.K(global::A.OTWB.B(2157665), u.Substring(2), f.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public async static Task<Int32> L(MeetingAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string filter = "", f = "";
            // The check must pass before the delete condition is built and sent.
            MeetingAttachmentType current = await CheckMeetingAttachmentType(entity);
            var org = current;
            current = null;
            f = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(f)) f = global::A.OTWB.B(1525);
            filter = filter + global::A.OTWB.B(1492638) + f;
            return await Utils.M(global::A.OTWB.B(2157665), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
