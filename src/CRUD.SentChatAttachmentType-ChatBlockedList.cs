/*
 * Reads SentChatAttachmentType rows by id, by name, by page, by one column's integer value or by
 * an appended filter, and inserts, updates and deletes ChatBlockedList rows. Query fragments,
 * column names and the table name are the results of global::A.OTWB.B calls with numeric
 * arguments. The writes follow the same steps each time: validate through
 * BusinessLogic.ValidateBeforePost, build separator-prefixed lists, strip the prefixes with
 * Substring, call Utils.I, Utils.K or Utils.M, and map the reader with DTO.ChatBlockedList. Update
 * and Delete first pass the item through ChatBlockedList_UpdateValidation.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType_SelectById(int id)
        {
            // The id is formatted with the invariant culture and appended directly to the
            // B(2363354) text.
            return DTO.SentChatAttachmentType(await Utils.V(global::A.OTWB.B(2363354) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType_SelectByName(string name)
        {
            // The 150-character limit is skipped only when the lower-cased name equals the B(1525)
            // value. A longer name throws with the B(2363439) message, and a null name fails at
            // ToLower.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150) throw new Exception(global::A.OTWB.B(2363439));
            // The name passes through Utils.SingleQuotesExceptNull before it is appended to the
            // B(2363587) text.
            return DTO.SentChatAttachmentType(await Utils.V(global::A.OTWB.B(2363587) + Utils.SingleQuotesExceptNull(name)));
        }

        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType_SelectAll(string search, int pageIndex, int pageSize)
        {
            return DTO.SentChatAttachmentType(await Utils.V(Models.SentChatAttachmentType.ALL(search, pageIndex, pageSize)));
        }

        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType_SelectByField(string search, string column, int value, int pageIndex, int pageSize)
        {
            // The column name is concatenated into the SQL, so it must pass IsColumnName; the
            // value is an int formatted with the invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            return DTO.SentChatAttachmentType(await Utils.V(Models.SentChatAttachmentType.ALL(search, pageIndex, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType_SelectWhere(string search, int pageIndex, int pageSize, string condition)
        {
            // The condition is appended raw after the ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.SentChatAttachmentType(await Utils.V(Models.SentChatAttachmentType.ALL(search, pageIndex, pageSize) + condition));
        }

        public static async Task<List<ChatBlockedList>> ChatBlockedList_Insert(ChatBlockedList item)
        {
            // Validation with the Create action runs before any column text is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // columns, values and assignments are later cut with Substring(2), and keyFilter with
            // Substring(5), so each loses that many leading characters.
            string columns = "";
            string keyFilter = "";
            string value = "";
            string values = "";
            string assignments = "";

            // SenderFK and BlockedBy both feed keyFilter, so that pair forms the match condition
            // handed to Utils.I.
            value = Utils.valNull(item.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + global::A.OTWB.B(1506321) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1506354);
            assignments = assignments + global::A.OTWB.B(1506375) + value;

            value = Utils.valNull(item.BlockedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + global::A.OTWB.B(2363757) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2363792);
            assignments = assignments + global::A.OTWB.B(2363815) + value;

            // IsUnBlocked, CreatedBy and CreatedOn go into the column, value and assignment lists
            // but not into keyFilter.
            value = Utils.valNull(item.IsUnBlocked.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2363844);
            assignments = assignments + global::A.OTWB.B(2363871) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed B(1525) and B(1534) values rather than anything
            // from item.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            // The assembled pieces and the B(2363904) table name go to Utils.I. Inside keyFilter,
            // the B(1492606) text is replaced by the B(1492621) text.
            return DTO.ChatBlockedList(await Utils.I(global::A.OTWB.B(2363904), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<ChatBlockedList>> ChatBlockedList_Update(ChatBlockedList item)
        {
            // Validation with the Edit action runs before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string assignments = "";
            string keyFilter = "";
            string newValue = "";
            string oldValue = "";

            // ChatBlockedList_UpdateValidation returns the stored row; it is held in existing for
            // the comparisons below.
            ChatBlockedList loaded = await ChatBlockedList_UpdateValidation(item);
            ChatBlockedList existing = loaded;
            loaded = null;

            // EntryID only feeds keyFilter and is never assigned.
            newValue = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + global::A.OTWB.B(1492638) + newValue;

            // Each column is compared as a formatted literal against the stored value, and only
            // differing ones are assigned. CreatedBy and CreatedOn are not compared, so an update
            // never changes them.
            newValue = Utils.valNull(item.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1506375) + newValue;

            newValue = Utils.valNull(item.BlockedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.BlockedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(2363815) + newValue;

            newValue = Utils.valNull(item.IsUnBlocked.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsUnBlocked.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(2363871) + newValue;

            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + newValue;

            // With no differences, null is returned and Utils.K is never called.
            if (assignments == "") return null;
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2363904), assignments.Substring(2), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ChatBlockedList(reader);
        }

        public static async Task<int> ChatBlockedList_Delete(ChatBlockedList item)
        {
            // Validation with the Delete action runs first, then ChatBlockedList_UpdateValidation,
            // and either can throw to stop the delete.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string keyFilter = "";
            string id = "";

            ChatBlockedList loaded = await ChatBlockedList_UpdateValidation(item);
            ChatBlockedList existing = loaded;
            loaded = null;

            // The invariant-culture id is appended to keyFilter after the B(1492638) prefix, which
            // Substring(5) later trims.
            id = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = global::A.OTWB.B(1525);
            keyFilter = keyFilter + global::A.OTWB.B(1492638) + id;

            // Returns the count awaited from Utils.M for the B(2363904) table and the trimmed key
            // filter.
            return await Utils.M(global::A.OTWB.B(2363904), keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
