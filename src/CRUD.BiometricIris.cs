/*
 * Reads BiometricIris records and creates, updates and deletes BiometricIrisAttachment rows. It
 * builds SQL text by concatenating input values with A.OTWB.B results and sends it to Utils
 * helpers, whose output DTO.BiometricIris or DTO.BiometricIrisAttachment maps into lists. Writes
 * first go through BusinessLogic.ValidateBeforePost. Update and Delete then call the
 * CheckBeforeUpdate overload for attachments, and Update compares the input field by field against
 * the stored record it returns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Read and write functions for Biometric_Iris and its attachments
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Return a list with all Biometric_Iris of the given status
        /// </summary>
        public static async Task<List<BiometricIris>> GetList(int status)
        {
            // The status is appended as an invariant-culture integer after the fixed query text.
            return DTO.BiometricIris(await Utils.V(A.OTWB.B(1624275) + status.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BiometricIris>> BiometricIris(string id)
        {
            // id is appended to the SQL without quotes, so it must parse as an int or, lowercased,
            // equal A.OTWB.B(1525); anything else throws. A null id fails at ToLower.
            if (id.ToLower() != A.OTWB.B(1525) && !int.TryParse(id, out _))
            {
                throw new Exception(A.OTWB.B(1617408));
            }
            return DTO.BiometricIris(await Utils.V(A.OTWB.B(1624342) + id));
        }
        public static async Task<List<BiometricIris>> BiometricIris(string select, int pageNumber, int pageSize)
        {
            return DTO.BiometricIris(await Utils.V(Models.BiometricIris.ALL(select, pageNumber, pageSize)));
        }
        public static async Task<List<BiometricIris>> BiometricIris(string select, string where, int status, int pageNumber, int pageSize)
        {
            // where must pass IsFilterCondition before it is joined with the paged query, fixed
            // text and the status number.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.BiometricIris(await Utils.V(Models.BiometricIris.ALL(select, pageNumber, pageSize) + A.OTWB.B(1493668) + where + A.OTWB.B(1493675) + status.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BiometricIris>> BiometricIris(string select, int pageNumber, int pageSize, string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            // Same check as above, with where appended directly after the paged query.
            return DTO.BiometricIris(await Utils.V(Models.BiometricIris.ALL(select, pageNumber, pageSize) + where));
        }
        /// <summary>
        /// Create a new Attachment
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> Create(BiometricIrisAttachment q)
        {
            // Validation for Create runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Create);

            string fields = ""; string fields1 = ""; string fields2 = ""; string values = ""; 
            // Four accumulators grow together: fields2 gets column names, values gets values,
            // fields gets assignments and fields1 gets filter conditions. Only BiometricIrisFK and
            // Filename feed fields1.
            string aux = Utils.valNull(q.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true); fields1 = fields1 + A.OTWB.B(1624469) + aux; values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1624551) + aux; fields2 = fields2 + A.OTWB.B(1624516);
            aux = Utils.valNull(q.Filename); fields1 = fields1 + A.OTWB.B(1510186) + aux; values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1510240) + aux; fields2 = fields2 + A.OTWB.B(1510219);
            aux = Utils.valNull(q.FileSize.ToString(), true); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1510288) + aux; fields2 = fields2 + A.OTWB.B(1510267);
            aux = Utils.valNull(q.MimeType); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1510336) + aux; fields2 = fields2 + A.OTWB.B(1510315);
            aux = Utils.valNull(q.Notes); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1493964) + aux; fields2 = fields2 + A.OTWB.B(1493949);
            aux = Utils.valNull(q.AttachmentType.ToString(), true); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1510396) + aux; fields2 = fields2 + A.OTWB.B(1510363);
            aux = Utils.valNull(q.CreatedBy.ToString(), true); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1492308) + aux; fields2 = fields2 + A.OTWB.B(1492285);
            aux = Utils.valNull(q.CreatedOn.ToDateString()); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1492360) + aux; fields2 = fields2 + A.OTWB.B(1492337);
            // The last three columns take fixed values from A.OTWB.B instead of the input object.
            aux = A.OTWB.B(1525); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1492412) + aux; fields2 = fields2 + A.OTWB.B(1492389);
            aux = A.OTWB.B(1525); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1492464) + aux; fields2 = fields2 + A.OTWB.B(1492441);
            aux = A.OTWB.B(1534); values = values + A.OTWB.B(2226) + aux; fields = fields + A.OTWB.B(1492516) + aux; fields2 = fields2 + A.OTWB.B(1492493);
            // Substring(2) trims the leading separator from the three lists and Substring(5) trims
            // it from the filter, before a replacement in the filter text and the call to Utils.I.
            return DTO.BiometricIrisAttachment(await Utils.I(A.OTWB.B(1624592), fields2.Substring(2), values.Substring(2), fields.Substring(2), fields1.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Update an existing Attachment
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> Update(BiometricIrisAttachment q)
        {
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Edit);

            string fields = "";
            string where = "";
            // qNew ends up holding the stored record returned by CheckBeforeUpdate; qOld only
            // passes it along.
            BiometricIrisAttachment qOld = await CheckBeforeUpdate(q);
            BiometricIrisAttachment qNew = qOld;
            qOld = null;

            // The EntryID goes into where only, so the key itself is never assigned.
            string aux = Utils.valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true); where = where + A.OTWB.B(1492638) + aux;
            aux = Utils.valNull(q.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when the input value differs from the stored one after
            // Utils.valNull, so unchanged columns are left out of the update.
            string aux1 = Utils.valNull(qNew.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true); if (aux != aux1) fields = fields + A.OTWB.B(1624551) + aux;
            aux = Utils.valNull(q.Filename);
            aux1 = Utils.valNull(qNew.Filename); if (aux != aux1) fields = fields + A.OTWB.B(1510240) + aux;
            aux = Utils.valNull(q.FileSize.ToString(), true);
            aux1 = Utils.valNull(qNew.FileSize.ToString(), true); if (aux != aux1) fields = fields + A.OTWB.B(1510288) + aux;
            aux = Utils.valNull(q.MimeType);
            aux1 = Utils.valNull(qNew.MimeType); if (aux != aux1) fields = fields + A.OTWB.B(1510336) + aux;
            aux = Utils.valNull(q.Notes);
            aux1 = Utils.valNull(qNew.Notes); if (aux != aux1) fields = fields + A.OTWB.B(1493964) + aux;
            aux = Utils.valNull(q.AttachmentType.ToString(), true);
            aux1 = Utils.valNull(qNew.AttachmentType.ToString(), true); if (aux != aux1) fields = fields + A.OTWB.B(1510396) + aux;
            aux = Utils.valNull(q.UpdatedBy.ToString(), true);
            aux1 = Utils.valNull(qNew.UpdatedBy.ToString(), true); if (aux != aux1) fields = fields + A.OTWB.B(1492412) + aux;
            // Dates are compared as the text produced by ToDateString rather than as DateTime
            // values.
            aux = Utils.valNull(q.UpdatedOn.ToDateString());
            aux1 = Utils.valNull(qNew.UpdatedOn.ToDateString()); if (aux != aux1) fields = fields + A.OTWB.B(1492464) + aux;
            aux = Utils.valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            aux1 = Utils.valNull(qNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (aux != aux1) fields = fields + A.OTWB.B(1492516) + aux;
            // If nothing differs, no update is sent and the method returns null instead of a list.
            if (fields == "") return null;
            // where.Substring(5) drops the leading separator before the replacement and the call
            // to Utils.K.
            return DTO.BiometricIrisAttachment(await Utils.K(A.OTWB.B(1624592), fields.Substring(2), where.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Delete an Attachment
        /// </summary>
        public static async Task<int> Delete(BiometricIrisAttachment q)
        {
            // Validation for Delete and then CheckBeforeUpdate both run before anything is
            // removed; either one throwing stops the delete.
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Delete);

            string where = "";
            BiometricIrisAttachment qOld = await CheckBeforeUpdate(q);
            BiometricIrisAttachment qNew = qOld;
            qOld = null;

            string ID = q.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(ID)) ID = A.OTWB.B(1525);
            where = where + A.OTWB.B(1492638) + ID;
            // The WHERE text holds only the EntryID condition, trimmed by Substring(5) and passed
            // to Utils.M together with the table argument.
            return await Utils.M(A.OTWB.B(1624592), where.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }
    }
}
