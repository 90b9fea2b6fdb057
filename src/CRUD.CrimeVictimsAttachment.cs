/*
 * Reads CrimeVictimsAttachment rows and checks them before edits, and inserts and updates
 * CrimeVictimsAttachmentType rows. ValidateForEdit loads the stored attachment and throws on a
 * missing row or a SysRowVersion mismatch. When the updater differs from the creator, it runs the
 * same config, user-data and access-query sequence as UCrimeReportingAttachment.
 * InsertCrimeVictimsAttachmentType sends columns, values, updates and a condition on the type name
 * to Utils.I. UpdateCrimeVictimsAttachmentType loads the stored type through
 * CrimeVictimsAttachmentTypeCheck and sends only the changed columns to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Globalization;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row so callers can compare against it. A non-empty Config result for
        /// the updater returns at once. A missing or stale row, or a denying access query, throws
        /// instead.
        /// </summary>
        public static async Task<CrimeVictimsAttachment> ValidateForEdit(CrimeVictimsAttachment item)
        {
            List<CrimeVictimsAttachment> records = await CrimeVictimsAttachment(item.EntryID);
            if (records == null || records.Count != 1) throw new Exception(OTWB.B(1492669));
            CrimeVictimsAttachment existing = records[0];
            if (existing.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config != null && config.Count > 0) return existing;

                var users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // An empty user list, or a first user who is inactive or deleted, ends the check
                // without a denial.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                }
            }
            return existing;
        }
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CrimeVictimsAttachment(reader);
        }
        /// <summary>
        /// Single-row lookup; ValidateForEdit requires exactly one result from it.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(int entryId)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2622366) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.CrimeVictimsAttachment(reader);
        }
        /// <summary>
        /// id must parse as an int, and name may be at most 250 characters, each unless it lowers
        /// to the OTWB.B(1525) value. A null argument throws at ToLower. name is passed through
        /// SingleQuotesExceptNull, while id is appended as given.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(string id, string name)
        {
            if (id.ToLower() != OTWB.B(1525))
            {
                int parsedId;
                if (!int.TryParse(id, out parsedId)) throw new Exception(OTWB.B(2622498));
            }

            if (name.ToLower() != OTWB.B(1525) && name.Length > 250) throw new Exception(OTWB.B(1510688));

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2622587) + id + OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(name));
            return DTO.CrimeVictimsAttachment(reader);
        }
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachment.ALL(filter, page, pageSize));
            return DTO.CrimeVictimsAttachment(reader);
        }
        /// <summary>
        /// field becomes an identifier in the SQL, so IsColumnName must accept it. value is an int
        /// in invariant format.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(string filter, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachment.ALL(filter, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CrimeVictimsAttachment(reader);
        }
        /// <summary>
        /// extra is appended verbatim after the ALL query, which is why it must pass
        /// IsFilterCondition.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(string filter, int page, int pageSize, string extra)
        {
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachment.ALL(filter, page, pageSize) + extra);
            return DTO.CrimeVictimsAttachment(reader);
        }
        /// <summary>
        /// Every column is appended unconditionally, and only the type name contributes to the
        /// condition. UpdatedBy and UpdatedOn always take the OTWB.B(1525) value, and IsDeleted the
        /// OTWB.B(1534) value, whatever the input holds.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachmentType>> InsertCrimeVictimsAttachmentType(CrimeVictimsAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string columns = "", condition = "", value = "", values = "", updates = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CrimeVictimsAttachmentTypeName);
            condition = condition + OTWB.B(2622733) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(2622810);
            updates = updates + OTWB.B(2622875) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1511118);
            updates = updates + OTWB.B(1511143) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            updates = updates + OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            updates = updates + OTWB.B(1492360) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492389);
            updates = updates + OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492441);
            updates = updates + OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492493);
            updates = updates + OTWB.B(1492516) + value;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2622946), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CrimeVictimsAttachmentType(reader);
        }
        /// <summary>
        /// Puts the key into condition and, for each field whose incoming text differs from the
        /// stored type, the incoming value into changes. CreatedBy and CreatedOn are not compared.
        /// Returns null when nothing differs, before Utils.K is called.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachmentType>> UpdateCrimeVictimsAttachmentType(CrimeVictimsAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string changes = "", condition = "", newValue = "", oldValue = "";

            var stored = await CRUD.CrimeVictimsAttachmentTypeCheck(item);
            CrimeVictimsAttachmentType existing = stored;
            // newValue holds the incoming value and oldValue the stored one; newValue is the one
            // written.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.CrimeVictimsAttachmentTypeName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.CrimeVictimsAttachmentTypeName);
            if (newValue != oldValue)                changes = changes + OTWB.B(2622875) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)                changes = changes + OTWB.B(1511143) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue)                changes = changes + OTWB.B(1492412) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue)                changes = changes + OTWB.B(1492464) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)                changes = changes + OTWB.B(1492516) + newValue;

            if (changes == "") return null;

            // changes.Substring(2) drops the first two characters, the separator before the first
            // changed column. The condition is trimmed and rewritten as in the other edit methods.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2622946), changes.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CrimeVictimsAttachmentType(reader);
        }
    }
}
