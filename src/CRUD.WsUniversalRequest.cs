/*
 * Reads WsUniversalRequest rows and creates, edits and deletes WsUniversalRequestPin rows, taking
 * query fragments from global::A.OTWB.B and running them through Utils.V, I, K and M. Each write
 * starts with BusinessLogic.ValidateBeforePost for its action. Update and Delete then call
 * WsUniversalRequestPin_Update with the entry, and Update uses its result as the stored copy to
 * compare against. Insert assembles columns, values and assignments in one pass, Update sends only
 * the changed fields, and Delete sends only a key condition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsUniversalRequest>> WsUniversalRequest(int id)
        {
            return DTO.WsUniversalRequest((await Utils.V(global::A.OTWB.B(2244293) + id.ToString(CultureInfo.InvariantCulture))));
        }
        /// <summary>
        /// uniqueRefType must parse as int and uniqueRef may hold at most 150 characters, unless
        /// either one equals a fixed marker in lower case; null arguments throw at ToLower. The
        /// type is placed as raw text and the reference is quoted by SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WsUniversalRequest>> GetByUniqueRef(string uniqueRefType, string uniqueRef)
        {
            int parsedType;
            if (uniqueRefType.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(uniqueRefType, out parsedType))
            {
                throw new Exception(global::A.OTWB.B(2244416));
            }
            if (uniqueRef.ToLower() != global::A.OTWB.B(1525) && uniqueRef.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2126487));
            }
            return DTO.WsUniversalRequest(await Utils.V(global::A.OTWB.B(2244509) + uniqueRefType + global::A.OTWB.B(2126116) + Utils.SingleQuotesExceptNull(uniqueRef)));
        }
        public static async Task<List<WsUniversalRequest>> WsUniversalRequest(string filter, int topN, int lastN)
        {
            return DTO.WsUniversalRequest((await Utils.V(Models.WsUniversalRequest.ALL(filter, topN, lastN))));
        }
        /// <summary>
        /// columnName is inserted as raw text, so IsColumnName checks it before the query is built.
        /// </summary>
        public static async Task<List<WsUniversalRequest>> WsUniversalRequest(string filter, string columnName, int columnValue, int topN, int lastN)
        {
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            return DTO.WsUniversalRequest((await Utils.V(Models.WsUniversalRequest.ALL(filter, topN, lastN) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + columnValue.ToString(CultureInfo.InvariantCulture))));
        }
        /// <summary>
        /// condition is appended verbatim after the ALL query and must pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<WsUniversalRequest>> GetAllWithCondition(string filter, int topN, int lastN, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.WsUniversalRequest((await Utils.V(Models.WsUniversalRequest.ALL(filter, topN, lastN) + condition)));
        }
        /// <summary>
        /// Builds four strings in parallel, one segment per field. columns gets the column
        /// fragment, values a separator plus the value, assignments an assignment fragment plus the
        /// value, and condition only the UniqueRef part. Each string begins with a separator that
        /// the Substring calls at the end remove, so every line must append in the same way.
        /// </summary>
        public static async Task<List<WsUniversalRequestPin>> Insert(WsUniversalRequestPin entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(entry.WsUniversalRequestFK.ToString(CultureInfo.InvariantCulture), true); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(2244651); assignments = assignments + global::A.OTWB.B(2244696) + value;
            value = Utils.valNull(entry.UniqueRef); condition = condition + global::A.OTWB.B(2244747) + value; values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(2244782); assignments = assignments + global::A.OTWB.B(2244805) + value;
            value = Utils.valNull(entry.Amount.ToString(CultureInfo.InvariantCulture), true); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1501457); assignments = assignments + global::A.OTWB.B(1501474) + value;
            value = Utils.valNull(entry.PIN); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(2244834); assignments = assignments + global::A.OTWB.B(2244845) + value;
            value = Utils.valNull(entry.CreatedBy.ToString(), true); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1492285); assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(entry.CreatedOn)); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1492337); assignments = assignments + global::A.OTWB.B(1492360) + value;
            // These three rows use the fragments that Update pairs with UpdatedBy, UpdatedOn and
            // IsDeleted, but they take fixed values rather than anything from entry, so a caller
            // cannot set them on insert.
            value = global::A.OTWB.B(1525); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1492389); assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1492441); assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534); values = values + global::A.OTWB.B(2226) + value; columns += global::A.OTWB.B(1492493); assignments = assignments + global::A.OTWB.B(1492516) + value;
            // Substring(2) drops the leading separator of columns, values and assignments, and
            // Substring(5) drops the start of the UniqueRef condition. The reader that Utils.I
            // returns is mapped to a list.
            return DTO.WsUniversalRequestPin((await Utils.I(global::A.OTWB.B(2244862), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))));
        }

        /// <summary>
        /// Returns null without a write when no field differs. EntryID only forms the condition and
        /// is never compared.
        /// </summary>
        public static async Task<List<WsUniversalRequestPin>> Update(WsUniversalRequestPin entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            string changes = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";

            // Must run before the comparisons because its result supplies the old values; any
            // exception it throws stops the update.
            WsUniversalRequestPin existing = await WsUniversalRequestPin_Update(entry);

            newValue = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + newValue;

            // Each field is normalized with valNull on both sides and compared as text, and only a
            // difference appends its fragment and the new value to changes. If only PIN changed,
            // for example, changes holds one fragment, and Substring(2) below strips its leading
            // separator.
            newValue = Utils.valNull(entry.WsUniversalRequestFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.WsUniversalRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(2244696) + newValue;
            newValue = Utils.valNull(entry.UniqueRef);
            oldValue = Utils.valNull(existing.UniqueRef);
            if (newValue != oldValue) changes += global::A.OTWB.B(2244805) + newValue;
            newValue = Utils.valNull(entry.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1501474) + newValue;
            newValue = Utils.valNull(entry.PIN);
            oldValue = Utils.valNull(existing.PIN);
            if (newValue != oldValue) changes += global::A.OTWB.B(2244845) + newValue;
            newValue = Utils.valNull(entry.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes += global::A.OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1492516) + newValue;

            if (changes == "") return null;
            return DTO.WsUniversalRequestPin((await Utils.K(global::A.OTWB.B(2244862), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))));
        }

        public static async Task<int> Delete(WsUniversalRequestPin entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
            string condition = "";
            string entryId = "";
            // Called for its checks before the delete; any exception it throws stops the delete.
            WsUniversalRequestPin existing = await WsUniversalRequestPin_Update(entry);

            entryId = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            condition = condition + global::A.OTWB.B(1492638) + entryId;

            // The condition built from EntryID loses its first five characters before it goes to
            // Utils.M, whose int result is returned.
            return await Utils.M(global::A.OTWB.B(2244862), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
