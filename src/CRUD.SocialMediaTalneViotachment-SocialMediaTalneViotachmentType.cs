/*
 * Provides query overloads for SocialMediaTalneViotachment and create, update and delete commands
 * for SocialMediaTalneViotachmentType. Literal text in these statements comes from calls to
 * A.OTWB.B with numeric keys. The same key is reused wherever the same text is needed, such as
 * 2360130 as the first argument to I, K and M. Create builds column, value, set and condition
 * lists in step. Update compares the incoming item with the record from
 * UpdateSocialMediaTalneViotachmentType and keeps only changed columns. Delete builds a condition
 * from EntryID. Each command first awaits BusinessLogic.ValidateBeforePost with its CrudAction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Queries
        public static async Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment(string id, string value)
        {
            // id must equal the text from A.OTWB.B(1525), compared after lower-casing id, or it
            // must parse as an integer.
            if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out int parsedId))
            {
                throw new Exception(global::A.OTWB.B(2359610));
            }
            // value has the same exemption; otherwise it is limited to 250 characters.
            if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }
            // value passes through SingleQuotesExceptNull before it is joined. id is joined as
            // given.
            var reader = await Utils.V(global::A.OTWB.B(2359711) + id + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(value));
            return DTO.SocialMediaTalneViotachment(reader);
        }
        public static async Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment(string id, int pageIndex, int pageSize)
        {
            // The page comes straight from SocialMediaTalneViotachment.ALL, with id as its first
            // argument.
            var reader = await Utils.V(Models.SocialMediaTalneViotachment.ALL(id, pageIndex, pageSize));
            return DTO.SocialMediaTalneViotachment(reader);
        }
        public static async Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment(string id, string column, int value, int pageIndex, int pageSize)
        {
            // Only column needs checking, because value is an int formatted with InvariantCulture.
            // A bad column raises ArgumentException naming the parameter, unlike the plain
            // Exception used elsewhere.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var reader = await Utils.V(Models.SocialMediaTalneViotachment.ALL(id, pageIndex, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.SocialMediaTalneViotachment(reader);
        }
        public static async Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment(string id, int pageIndex, int pageSize, string filter)
        {
            // filter is joined directly after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.SocialMediaTalneViotachment.ALL(id, pageIndex, pageSize) + filter);
            return DTO.SocialMediaTalneViotachment(reader);
        }
        #endregion

        #region Commands
        public static async Task<List<SocialMediaTalneViotachmentType>> Create(SocialMediaTalneViotachmentType item)
        {
            // Validation runs before any text is built, so a failing check stops the insert.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            var columns = "";
            var condition = "";
            var value = "";
            var values = "";
            var sets = "";
            value = Utils.valNull(item.SocialMediaTalneViotachmentTypeName);
            // Only the type name goes into condition, the last argument to I. The other columns
            // are added only to values, columns and sets.
            condition += global::A.OTWB.B(2359881) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2359970);
            sets += global::A.OTWB.B(2360047) + value;
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            sets += global::A.OTWB.B(1511143) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            sets += global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            sets += global::A.OTWB.B(1492360) + value;
            // The last three columns get fixed values whatever the item holds: A.OTWB.B(1525)
            // twice and A.OTWB.B(1534) once.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            sets += global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            sets += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            sets += global::A.OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) drop the leading characters of the first piece
            // appended to each list, so those prefix texts must keep those lengths. condition also
            // goes through the Replace with keys 1492606 and 1492621.
            var reader = await Utils.I(global::A.OTWB.B(2360130), columns.Substring(2), values.Substring(2), sets.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SocialMediaTalneViotachmentType(reader);
        }
        public static async Task<List<SocialMediaTalneViotachmentType>> Update(SocialMediaTalneViotachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            var sets = "";
            var condition = "";
            var value = "";
            var oldValue = "";
            // The item is compared against existing. Each column is converted to text the same way
            // on both sides and added to sets only when the two texts differ.
            var existing = await UpdateSocialMediaTalneViotachmentType(item);
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // condition holds only the EntryID term. The type name is not part of it here, unlike
            // in Create.
            condition += global::A.OTWB.B(1492638) + value;
            value = Utils.valNull(item.SocialMediaTalneViotachmentTypeName);
            oldValue = Utils.valNull(existing.SocialMediaTalneViotachmentTypeName);
            if (value != oldValue) sets += global::A.OTWB.B(2360047) + value;
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += global::A.OTWB.B(1511143) + value;
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) sets += global::A.OTWB.B(1492412) + value;
            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) sets += global::A.OTWB.B(1492464) + value;
            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += global::A.OTWB.B(1492516) + value;
            // If no compared column changed, K is never called and the result is null rather than
            // an empty list.
            if (sets == "") return null;
            var reader = await Utils.K(global::A.OTWB.B(2360130), sets.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SocialMediaTalneViotachmentType(reader);
        }
        #endregion

        #region Commands
        public static async Task<int> Delete(SocialMediaTalneViotachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            var condition = "";
            var id = "";
            // UpdateSocialMediaTalneViotachmentType is awaited before the condition is built, so
            // any exception it raises stops the delete before M is reached.
            var existing = await UpdateSocialMediaTalneViotachmentType(item);
            id = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = global::A.OTWB.B(1525);
            }
            // condition gets the same EntryID term as in Update, and the Substring(5) and Replace
            // below mirror Update's handling.
            condition = condition + global::A.OTWB.B(1492638) + id;
            // The integer from M is returned unchanged.
            return await Utils.M(global::A.OTWB.B(2360130), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion
    }
}
