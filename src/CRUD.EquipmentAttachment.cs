/*
 * Reads and checks equipment attachments, and inserts and updates equipment attachment types.
 * Query fragments come from OTWB.B lookups and model helpers and are sent through Utils.V, Utils.I
 * or Utils.K; each reader is disposed by a using block after DTO has turned it into a list.
 * EquipmentAttachmentPUT reloads the stored row by EntryID and returns it only after the count,
 * row-version and creator checks pass; it writes nothing. POST builds parallel field, value, pair
 * and where strings, while PUT takes the old record from U and sends only the changed fields.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using System.Data.Common;
using ErpWeb.Services.MyCode;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws when zero or several rows match EntryID, and throws when SysRowVersion differs
        /// from the stored one, so a stale copy is rejected before the ownership check.
        /// </summary>
        public static async Task<EquipmentAttachment> EquipmentAttachmentPUT(EquipmentAttachment fields)
        {
            var found = await EquipmentAttachment(fields.EntryID);
            if (found == null || found.Count != 1) throw new Exception("لم يتم العثور على الصنف.");
            var old = found[0];
            if (old.SysRowVersion != fields.SysRowVersion) throw new Exception("البيانات التي لديك قديمة. قم بإعادة تحميل الصفحة.");

            // start validate update access

            if (fields.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != fields.UpdatedBy.Value)
            {
                // A non-empty Config result for the updating user ends the check; the user and
                // creator lookups run only when it is empty.
                var config = await DTO.Config(OTWB.B(14533) + fields.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config == null || config.Count == 0)
                {
                    var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + old.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The last query runs only for an active, non-deleted first user row; any
                    // other result lets the method return the stored row.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(OTWB.B(1492892) + fields.UpdatedBy.Value.ToString() + OTWB.B(2226) + old.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // Refuses the update when the query gives no table, no rows, or a first
                        // cell equal to the OTWB.B(1534) fragment.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception("عفواً لم يتم العثور على سجل الموظف المرتبط بهذا الحساب.");
                    }
                }
            }

            // end validate update access

            return old;
        }

        /// <summary>
        /// Each read overload wraps its reader in using, so the reader is disposed once
        /// DTO.EquipmentAttachment has built the list.
        /// </summary>
        public static async Task<List<EquipmentAttachment>> EquipmentAttachment()
        {

            using (SqlDataReader sdr = await Utils.V(Models.EquipmentAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(int EntryID)
        {

            using (SqlDataReader sdr = await Utils.V(OTWB.B(2324382) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string TableAlias, string WhereClause)
        {
            // TableAlias must parse as an int unless it is the text null in any case, and
            // WhereClause may hold at most 250 characters unless it is null. For example, a
            // 300-character clause throws before any query runs.
            if (TableAlias.ToLower() != "null" && !Int32.TryParse(TableAlias, out int _TableAliasID)) throw new Exception(OTWB.B(2129788));
            if (WhereClause.ToLower() != "null" && WhereClause.Length > 250) throw new Exception(OTWB.B(1510688));

            using (SqlDataReader sdr = await Utils.V(OTWB.B(2324507) + TableAlias + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(WhereClause)))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string WhereClause, int RowIndex, int PageSize)
        {

            using (SqlDataReader sdr = await Utils.V(Models.EquipmentAttachment.ALL(WhereClause, RowIndex, PageSize)))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string WhereClause, string ColumnName, int ColumnValue, int RowIndex, int PageSize)
        {
            // ColumnName is joined into the query text, so it must pass IsColumnName; otherwise an
            // ArgumentException naming the parameter is thrown.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));

            using (SqlDataReader sdr = await Utils.V(Models.EquipmentAttachment.ALL(WhereClause, RowIndex, PageSize) + OTWB.B(1493668) + ColumnName + OTWB.B(1493675) + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string WhereClause, int RowIndex, int PageSize, string OrderByClause)
        {

            // OrderByClause is appended after the ALL query only if IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            using (SqlDataReader sdr = await Utils.V(Models.EquipmentAttachment.ALL(WhereClause, RowIndex, PageSize) + OrderByClause))
            {
                return DTO.EquipmentAttachment(sdr);
            }

        }

        /// <summary>
        /// Validates for Create, then for each field appends ", value" to compiledValues and ",
        /// [Column]" to compiledFields so the two lists stay aligned. Only the type name enters the
        /// where text w. UpdatedBy, UpdatedOn and IsDeleted take fixed fragments instead of the
        /// caller's values.
        /// </summary>
        public static async Task<List<EquipmentAttachmentType>> POST(EquipmentAttachmentType fields)
        {
            await BusinessLogic.ValidateBeforePost(fields, Utils.CrudAction.Create);

            string compiledFields = "";
            string compiledValues = "";
            string sqlPair = "";
            string w = "";
            string val = "";
            // valNull is called as an extension here; the bool and CreatedBy pass true, while the
            // name and the date pass no flag.
            val = fields.EquipmentAttachmentTypeName.valNull(); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [EquipmentAttachmentTypeName]"; w = w + OTWB.B(2324641) + val; sqlPair += OTWB.B(2324771) + val;
            val = fields.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [IsRequired]"; sqlPair += OTWB.B(1511143) + val;
            val = fields.CreatedBy.ToString().valNull(true); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [CreatedBy]"; sqlPair += OTWB.B(1492308) + val;
            val = Utils.ToDateString(fields.CreatedOn).valNull(); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [CreatedOn]"; sqlPair += OTWB.B(1492360) + val;
            val = OTWB.B(1525); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [UpdatedBy]"; sqlPair += OTWB.B(1492412) + val;
            val = OTWB.B(1525); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [UpdatedOn]"; sqlPair += OTWB.B(1492464) + val;
            val = OTWB.B(1534); compiledValues = compiledValues + ", " + val; compiledFields = compiledFields + ", [IsDeleted]"; sqlPair += OTWB.B(1492516) + val;

            // Substring(2) removes the leading ", " from the field and value lists; the pair list
            // and w are trimmed by fixed widths of 2 and 5, and then the Replace is applied to w.
            using (SqlDataReader sdr = await Utils.I(OTWB.B(2324836), compiledFields.Substring(2), compiledValues.Substring(2), sqlPair.Substring(2), w.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))))
            {
                return DTO.EquipmentAttachmentType(sdr);
            }
        }

        public static async Task<List<EquipmentAttachmentType>> PUT(EquipmentAttachmentType fields)
        {

            await BusinessLogic.ValidateBeforePost(fields, Utils.CrudAction.Edit);

            string sqlWhere = "";
            string newVal = "";
            string sqlPair = "";

            string val = "";

            // The result of U is read below as the old record that each field is compared against.
            var old = await U(fields);

            val = fields.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); sqlWhere += OTWB.B(1492638) + val;
            // val holds the formatted incoming value and newVal the formatted stored one; a pair
            // is added only when the two strings differ.
            val = fields.EquipmentAttachmentTypeName.valNull(); newVal = old.EquipmentAttachmentTypeName.valNull(); if(val != newVal) sqlPair += OTWB.B(2324771) + val;

            val = fields.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = old.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); if(val != newVal) sqlPair += OTWB.B(1511143) + val;
            val = fields.UpdatedBy.ToString().valNull(true);
            newVal = old.UpdatedBy.ToString().valNull(true); if(val != newVal) sqlPair += OTWB.B(1492412) + val;
            val = Utils.ToDateString(fields.UpdatedOn).valNull();
            newVal = Utils.ToDateString(old.UpdatedOn).valNull(); if(val != newVal) sqlPair += OTWB.B(1492464) + val;
            val = fields.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true); if(val != newVal) sqlPair += OTWB.B(1492516) + val;

            // With no changed field the method returns null and skips K, so callers receive null
            // rather than an empty list.
            if (sqlPair == "") return null;
            // The pair list loses its first two characters and the where text its first five, and
            // K is called with the same table fragment that POST uses.
            using (SqlDataReader sdr = await Utils.K(OTWB.B(2324836), sqlPair.Substring(2), sqlWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))))
            {
                return DTO.EquipmentAttachmentType(sdr);
            }
        }
    }
}
