/*
 * Reads biometric face records and creates, edits and deletes their attachments, mapping every
 * reader through DTO. Each operation assembles SQL fragments for Utils.V, I, K or M. The face
 * reads start from the model's paged ALL query and add a link id, an owner column test or a
 * checked filter. Attachment writes each begin with BusinessLogic.ValidateBeforePost. Edit and
 * Delete then call CheckConcurrency, and Edit uses the row it returns to send only changed
 * columns.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// id must be the word null in any case or an integer; it is appended directly to the Links
        /// query text.
        /// </summary>
        public static async Task<List<BiometricFace>> Links(string id)
        {
            if (id.ToLower() != "null" && !int.TryParse(id, out int n))
            {
                throw new Exception("invalid id");
            }
            var readerLinks = await V(Models.BiometricFace.Links + id);
            var result = DTO.BiometricFace(readerLinks);
            return result;
        }

        public static async Task<List<BiometricFace>> BiometricFace(string qry, int page, int pageSize)
        {
            var reader = await V(Models.BiometricFace.ALL(qry, page, pageSize));
            var result = DTO.BiometricFace(reader);
            return result;
        }

        public static async Task<List<BiometricFace>> BiometricFace(string qry, string ownerField, int ownerId, int page, int pageSize)
        {
            // The owner field is wrapped in square brackets with any ']' doubled, so a]b becomes
            // [a]]b] and null becomes [].
            var column = "[" + (ownerField ?? "").Replace("]", "]]") + "]";
            // The test is added as ' where a.<column> = <ownerId>' after the ALL query text, with
            // ownerId in the invariant culture.
            var reader = await V(Models.BiometricFace.ALL(qry, page, pageSize) + " where a." + column + " = " + ownerId.ToString(CultureInfo.InvariantCulture));
            var result = DTO.BiometricFace(reader);
            return result;
        }

        public static async Task<List<BiometricFace>> BiometricFace(string qry, int page, int pageSize, string filter)
        {
            // The filter must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var reader = await V(Models.BiometricFace.ALL(qry, page, pageSize) + filter);
            var result = DTO.BiometricFace(reader);
            return result;
        }

        /// <summary>
        /// Builds the column list, value list and update assignments together for every field. It
        /// also builds a key of BiometricFaceFK and Filename only, joined with ' AND '.
        /// </summary>
        public static async Task<List<BiometricFaceAttachment>> Create(BiometricFaceAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, CrudAction.Create);
            string query = "", key = "", F = "", val = "", update = "";

            F = valNull(T.BiometricFaceFK.ToString(CultureInfo.InvariantCulture), true);
            key = key + " AND BiometricFaceFK = " + F;
            val = val + ", " + F;
            query += ", BiometricFaceFK";
            update = update + ", BiometricFaceFK = " + F;

            F = valNull(T.Filename);
            key = key + " AND Filename = " + F;
            val = val + ", " + F;
            query += ", Filename";
            update = update + ", Filename = " + F;

            F = valNull(T.FileSize.ToString(), true);
            val = val + ", " + F;
            query += ", FileSize";
            update = update + ", FileSize = " + F;

            F = valNull(T.MimeType);
            val = val + ", " + F;
            query += ", MimeType";
            update = update + ", MimeType = " + F;

            F = valNull(T.Notes);
            val = val + ", " + F;
            query += ", Notes";
            update = update + ", Notes = " + F;

            F = valNull(T.AttachmentType.ToString(), true);
            val = val + ", " + F;
            query += ", AttachmentType";
            update = update + ", AttachmentType = " + F;

            F = valNull(T.CreatedBy.ToString(), true);
            val = val + ", " + F;
            query += ", CreatedBy";
            update = update + ", CreatedBy = " + F;

            F = valNull(ToDateString(T.CreatedOn));
            val = val + ", " + F;
            query += ", CreatedOn";
            update = update + ", CreatedOn = " + F;

            // UpdatedBy and UpdatedOn are inserted as NULL and IsDeleted as 0, whatever the model
            // holds.
            F = "NULL";
            val = val + ", " + F;
            query += ", UpdatedBy";
            update = update + ", UpdatedBy = " + F;

            F = "NULL";
            val = val + ", " + F;
            query += ", UpdatedOn";
            update = update + ", UpdatedOn = " + F;

            F = "0";
            val = val + ", " + F;
            query += ", IsDeleted";
            update = update + ", IsDeleted = " + F;

            // Substring(2) drops the leading ', ' of each list and Substring(5) the leading ' AND
            // ' of the key. Any ', ' left in the key is then turned into ' and '.
            var reader = await I(Models.BiometricFaceAttachment.TableName, query.Substring(2), val.Substring(2), update.Substring(2), key.Substring(5).Replace(", ", " and "));
            return DTO.BiometricFaceAttachment(reader);
        }

        /// <summary>
        /// Sends only columns whose valNull text differs from the row returned by CheckConcurrency,
        /// and returns null without calling K when none differ.
        /// </summary>
        public static async Task<List<BiometricFaceAttachment>> Edit(BiometricFaceAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, CrudAction.Edit);
            string query = "", val = "", F = "";
            // CheckConcurrency runs before any text is built, so its exceptions stop the edit; the
            // row it returns stays in temp for the comparisons.
            var prev = await CheckConcurrency(T);
            var temp = prev;
            prev = null;
            F = valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key becomes 'EntryID =<id>' once Substring(2) removes the leading ', '.
            val = val + ", EntryID =" + F;
            F = valNull(T.BiometricFaceFK.ToString(CultureInfo.InvariantCulture), true);
            var previousF = valNull(temp.BiometricFaceFK.ToString(CultureInfo.InvariantCulture), true);
            if (F != previousF)
            {
                query = query + ", BiometricFaceFK = " + F;
            }
            F = valNull(T.Filename);
            previousF = valNull(temp.Filename);
            if (F != previousF) query = query + ", Filename = " + F;
            F = valNull(T.FileSize.ToString(), true);
            previousF = valNull(temp.FileSize.ToString(), true);
            if (F != previousF) query = query + ", FileSize = " + F;
            F = valNull(T.MimeType);
            previousF = valNull(temp.MimeType);
            if (F != previousF) query = query + ", MimeType = " + F;
            F = valNull(T.Notes);
            previousF = valNull(temp.Notes);
            if (F != previousF) query = query + ", Notes = " + F;
            F = valNull(T.AttachmentType.ToString(), true);
            previousF = valNull(temp.AttachmentType.ToString(), true);
            if (F != previousF) query = query + ", AttachmentType = " + F;
            // UpdatedBy and UpdatedOn take part in the comparison, so a changed editor or time
            // alone yields an update.
            F = valNull(T.UpdatedBy.ToString(), true);
            previousF = valNull(temp.UpdatedBy.ToString(), true);
            if (F != previousF) query = query + ", UpdatedBy = " + F;
            F = valNull(ToDateString(T.UpdatedOn));
            previousF = valNull(ToDateString(temp.UpdatedOn));
            if (F != previousF) query = query + ", UpdatedOn = " + F;
            F = valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previousF = valNull(temp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != previousF) query = query + ", IsDeleted = " + F;
            if (query == "")
            {
                return null;
            }
            // The changed columns lose their leading ', ' before being passed to K with the table
            // name and key.
            var reader = await K(Models.BiometricFaceAttachment.TableName, query.Substring(2), val.Substring(2).Replace(", ", " and "));
            var result = DTO.BiometricFaceAttachment(reader);
            return result;
        }

        /// <summary>
        /// Runs CheckConcurrency for its checks, then passes 'EntryID =&lt;id&gt;' and the table
        /// name to M and returns M's integer.
        /// </summary>
        public static async Task<int> Delete(BiometricFaceAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, CrudAction.Delete);
            string sql = "", val = "";
            var prev = await CheckConcurrency(T);
            prev = null;
            val = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
            {
                val = "NULL";
            }
            sql = sql + ", EntryID =" + val;
            var result = await M(Models.BiometricFaceAttachment.TableName, sql.Substring(2).Replace(", ", " and "));
            return result;
        }
    }
}
