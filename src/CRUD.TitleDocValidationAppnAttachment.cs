/*
 * Reads TitleDocValidationAppnAttachment rows by key text or by page, and creates, updates and
 * deletes TitleDocValidationAppnAttachmentType rows. Reads turn string arguments into WHERE terms,
 * with the word null in any letter case becoming IS NULL. The text goes to Utils.V and DTO maps
 * the reader. Writes await BusinessLogic.ValidateBeforePost, and update and delete then load the
 * stored row through ReadTitleDocValidationAppnAttachmentType. Their fragments start with
 * separators that Substring removes before Utils.I, Utils.K or Utils.M is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments must be non-null, since ToLower is called on them. entryId must be the
        /// text null or text that int.TryParse accepts, and the original text, not the parsed
        /// number, goes into the SQL. A createdBy over 250 characters throws. For example, entryId
        /// 42 and createdBy NULL give p.EntryID = 42 AND p.CreatedBy IS NULL.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachment>> GetTitleDocValidationAppnAttachment(string entryId, string createdBy)
        {
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out int entryIdValue))
            {
                throw new Exception("EntryID is invalid");
            }
            if (createdBy.ToLower() != "null" && createdBy.Length > 250)
            {
                throw new Exception("CreatedBy is too long (250 chars max)");
            }
            SqlDataReader reader;
            reader = await Utils.V("SELECT * FROM tbTitleDocValidationAppnAttachment p WHERE (1=1) AND p.EntryID" + (entryId.ToLower() == "null" ? " IS NULL" : " = " + entryId) + " AND p.CreatedBy" + (createdBy.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(createdBy)));
            List<TitleDocValidationAppnAttachment> list;
            list = DTO.TitleDocValidationAppnAttachment(reader);
            return list;
        }

        /// <summary>
        /// Pages through ALL with filter, pageNumber and pageSize, adding no terms of its own.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachment>> GetAllTitleDocValidationAppnAttachment(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader;
            reader = await Utils.V(Models.TitleDocValidationAppnAttachment.ALL(filter, pageNumber, pageSize));
            List<TitleDocValidationAppnAttachment> list;
            list = DTO.TitleDocValidationAppnAttachment(reader);
            return list;
        }

        /// <summary>
        /// Appends AND EntryID and AND CreatedBy lines to the ALL text, with entryId held to the
        /// same null-or-integer rule as above. For example, entryId null and createdBy 3 add AND
        /// EntryID IS NULL and AND CreatedBy=3.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachment>> GetTitleDocValidationAppnAttachment(string filter, string entryId, int createdBy, int pageNumber, int pageSize)
        {
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out int entryIdValue))
            {
                throw new Exception("EntryID is invalid");
            }
            SqlDataReader reader;
            reader = await Utils.V(Models.TitleDocValidationAppnAttachment.ALL(filter, pageNumber, pageSize) + @"
AND EntryID" + (entryId.ToLower() == "null" ? " IS NULL" : "=" + entryId) + @"
AND CreatedBy=" + createdBy.ToString(CultureInfo.InvariantCulture));
            List<TitleDocValidationAppnAttachment> list;
            list = DTO.TitleDocValidationAppnAttachment(reader);
            return list;
        }

        /// <summary>
        /// condition must pass IsFilterCondition before it is appended; otherwise Invalid filter is
        /// thrown.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachment>> GetAllTitleDocValidationAppnAttachment(string filter, int pageNumber, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            reader = await Utils.V(Models.TitleDocValidationAppnAttachment.ALL(filter, pageNumber, pageSize) + condition);
            List<TitleDocValidationAppnAttachment> list;
            list = DTO.TitleDocValidationAppnAttachment(reader);
            return list;
        }

        /// <summary>
        /// The key clause passed to Utils.I holds only the type name. UpdatedBy and UpdatedOn are
        /// written as null and IsDeleted as 0, whatever item holds.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> CreateTitleDocValidationAppnAttachmentType(TitleDocValidationAppnAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string parameters = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(item.TitleDocValidationAppnAttachmentTypeName);
            parameters = parameters + " AND TitleDocValidationAppnAttachmentTypeName = " + value;
            values = values + "," + value;
            columns += ",[TitleDocValidationAppnAttachmentTypeName]";
            assignments = assignments + ",[TitleDocValidationAppnAttachmentTypeName]=" + value;
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns += ",[IsRequired]";
            assignments = assignments + ",[IsRequired]=" + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",[CreatedBy]";
            assignments = assignments + ",[CreatedBy]=" + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + "," + value;
            columns += ",[CreatedOn]";
            assignments = assignments + ",[CreatedOn]=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",[UpdatedBy]";
            assignments = assignments + ",[UpdatedBy]=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",[UpdatedOn]";
            assignments = assignments + ",[UpdatedOn]=" + value;
            value = "0";
            values = values + "," + value;
            columns += ",[IsDeleted]";
            assignments = assignments + ",[IsDeleted]=" + value;
            SqlDataReader reader;
            // The lists start with "," so Substring(1) drops one character, while the key starts
            // with " AND " so Substring(5) drops five. In the key, ".@" is then replaced by ".".
            reader = await Utils.I("TitleDocValidationAppnAttachmentType", columns.Substring(1), values.Substring(1), assignments.Substring(1), parameters.Substring(5).Replace(".@", "."));
            List<TitleDocValidationAppnAttachmentType> list;
            list = DTO.TitleDocValidationAppnAttachmentType(reader);
            return list;
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<TitleDocValidationAppnAttachmentType> ReadTitleDocValidationAppnAttachmentType(TitleDocValidationAppnAttachmentType item)
        {
            // Unlike the other reads, EntryID is passed as a SqlParameter. Returns the first
            // mapped row, or null when none exists.
            System.Collections.Generic.List<TitleDocValidationAppnAttachmentType> rows = DTO.TitleDocValidationAppnAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM TitleDocValidationAppnAttachmentType WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Sends only the columns whose valNull text differs from the stored row, keyed on EntryID,
        /// and returns null when none differ. CreatedBy and CreatedOn are not compared and stay as
        /// stored. A row with item.EntryID must exist, since existing is dereferenced below.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> UpdateTitleDocValidationAppnAttachmentType(TitleDocValidationAppnAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string assignments = "";
            string keys = "";
            string newValue = "";
            string oldValue = "";
            TitleDocValidationAppnAttachmentType existing;
            TitleDocValidationAppnAttachmentType read;
            read = await ReadTitleDocValidationAppnAttachmentType(item);
            existing = read;
            read = null;
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // keys holds a single term after a leading ",", so Substring(1) leaves EntryID=n.
            keys = keys + ",EntryID=" + newValue;
            newValue = Utils.valNull(item.TitleDocValidationAppnAttachmentTypeName);
            oldValue = Utils.valNull(existing.TitleDocValidationAppnAttachmentTypeName);
            // For example, a stored name A and a new name B add
            // ",[TitleDocValidationAppnAttachmentTypeName]=" followed by the valNull text of B;
            // equal values add nothing.
            if (newValue != oldValue)
            {
                assignments = assignments + ",[TitleDocValidationAppnAttachmentTypeName]=" + newValue;
            }
            newValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                assignments = assignments + ",[IsRequired]=" + newValue;
            }
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                assignments = assignments + ",[UpdatedBy]=" + newValue;
            }
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue)
            {
                assignments = assignments + ",[UpdatedOn]=" + newValue;
            }
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                assignments = assignments + ",[IsDeleted]=" + newValue;
            }
            if (assignments == "")
            {
                return null;
            }
            SqlDataReader reader;
            reader = await Utils.K("TitleDocValidationAppnAttachmentType", assignments.Substring(1), keys.Substring(1).Replace(".@", "."));
            List<TitleDocValidationAppnAttachmentType> list;
            list = DTO.TitleDocValidationAppnAttachmentType(reader);
            return list;
        }

        /// <summary>
        /// Reads the stored row first, then deletes by EntryID and returns the integer from
        /// Utils.M.
        /// </summary>
        public static async Task<int> DeleteTitleDocValidationAppnAttachmentType(TitleDocValidationAppnAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string keys = "";
            string entryId = "";
            TitleDocValidationAppnAttachmentType existing;
            TitleDocValidationAppnAttachmentType read;
            read = await ReadTitleDocValidationAppnAttachmentType(item);
            existing = read;
            read = null;
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "null";
            keys = keys + ",EntryID=" + entryId;
            int deleted;
            deleted = await Utils.M("TitleDocValidationAppnAttachmentType", keys.Substring(1).Replace(".@", "."));
            int result;
            result = deleted;
            return result;
        }

    }
}
