/*
 * Reads CacSharesTransfer rows, and creates, edits and deletes LienType rows. It assembles SQL
 * text from OTWB.B fragments and caller values, hands the text to Utils.V, I, K or M, and maps
 * each reader through DTO. Create fills four accumulators in one pass. Edit and Delete first await
 * UpdateRecordLienType, and Edit then appends only the columns that differ from the record it
 * returns. Each writing method awaits BusinessLogic.ValidateBeforePost before building any text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region READ
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CacSharesTransfer>> ReadCacSharesTransfer(int id)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(global::A.OTWB.B(2089359) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacSharesTransfer(reader);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<CacSharesTransfer>> ReadCacSharesTransfer(string firstId, string secondId, string thirdId, string betweenStart)
        {
            int parsed;
            // Each id must either lowercase-equal the string from OTWB.B(1525) or parse as an int.
            // betweenStart must match that string or parse as a DateTime. Each failing argument
            // throws with its own message.
            if(firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out parsed))
                throw new System.Exception(global::A.OTWB.B(2076384));
            if(secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out parsed))
                throw new System.Exception(global::A.OTWB.B(2089434));
            if(thirdId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdId, out parsed))
                throw new System.Exception(global::A.OTWB.B(2089539));
            if(betweenStart.ToLower() != global::A.OTWB.B(1525) && !System.DateTime.TryParse(betweenStart, out System.DateTime BetweenStart))
                throw new System.Exception(global::A.OTWB.B(2089644));
            // The checked strings are inserted as typed, not in parsed form.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(global::A.OTWB.B(2089741) + firstId + global::A.OTWB.B(2088849) + secondId + global::A.OTWB.B(2089014) + thirdId + global::A.OTWB.B(2089271) + betweenStart);
            return DTO.CacSharesTransfer(reader);
        }
        public static async Task<System.Collections.Generic.List<CacSharesTransfer>> ReadCacSharesTransfer(string filter, int pageNumber, int pageSize)
        {
            var reader = await Utils.V(CacSharesTransfer.ALL(filter, pageNumber, pageSize));
            return DTO.CacSharesTransfer(reader);
        }
        public static async Task<System.Collections.Generic.List<CacSharesTransfer>> ReadCacSharesTransfer(string filter, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // A name that IsColumnName rejects throws an ArgumentException naming fieldName.
            // fieldValue is written in invariant form.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(CacSharesTransfer.ALL(filter, pageNumber, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CacSharesTransfer(reader);
        }
        public static async Task<System.Collections.Generic.List<CacSharesTransfer>> ReadCacSharesTransfer(string filter, int pageNumber, int pageSize, string condition)
        {
            // The trailing condition must pass IsFilterCondition, or no query runs.
            if (!IsFilterCondition(condition)) throw new System.Exception("Invalid filter");
            var reader =  await Utils.V(CacSharesTransfer.ALL(filter, pageNumber, pageSize) + condition);
            return DTO.CacSharesTransfer(reader);
        }
        #endregion READ

        #region CREATE
        /// <summary>
        /// Builds four accumulators side by side. fields, insert and columnsValues get a piece for
        /// each of the six entries, while Columns gets only the LienTypeName piece.
        /// </summary>
        public static async Task<List<LienType>> Create(LienType LienType)
        {
            await BusinessLogic.ValidateBeforePost(LienType, Utils.CrudAction.Create);

            var fields = string.Empty;
            var Columns = string.Empty;
            var columnsValues = string.Empty;
            var insert = string.Empty;

            
            
            // valNull's text for LienTypeName is computed once and reused in three accumulators.
            var L3 = Utils.valNull(LienType.LienTypeName);
            Columns += global::A.OTWB.B(2089873) + L3;
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(2089914);
            columnsValues += global::A.OTWB.B(2089943) + L3;
            L3 = Utils.valNull(LienType.CreatedBy.ToString(), true);
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(1492285);
            columnsValues += global::A.OTWB.B(1492308) + L3;
            L3 = Utils.valNull(Utils.ToDateString(LienType.CreatedOn));
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(1492337);
            columnsValues += global::A.OTWB.B(1492360) + L3;
            // The last three entries use fixed strings from OTWB.B(1525) and OTWB.B(1534) instead
            // of LienType's values, so only LienTypeName, CreatedBy and CreatedOn come from the
            // caller.
            L3 = global::A.OTWB.B(1525);
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(1492389);
            columnsValues += global::A.OTWB.B(1492412) + L3;
            L3 = global::A.OTWB.B(1525);
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(1492441);
            columnsValues += global::A.OTWB.B(1492464) + L3;
            L3 = global::A.OTWB.B(1534);
            insert += global::A.OTWB.B(2226) + L3;
            fields += global::A.OTWB.B(1492493);
            columnsValues += global::A.OTWB.B(1492516) + L3;
            // Substring(2) and Substring(5) drop the first two or five characters of each
            // accumulator. Every append above runs unconditionally, so none is empty when cut.
            var reader = await Utils.I(global::A.OTWB.B(2089978), fields.Substring(2), insert.Substring(2), columnsValues.Substring(2), Columns.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LienType(reader);

        }
        #endregion CREATE

        #region UPDATE
        public static async Task<List<LienType>> Edit(LienType LienType)
        {
            await BusinessLogic.ValidateBeforePost(LienType, Utils.CrudAction.Edit);
            var Columns = string.Empty;
            var secondaryTerms = string.Empty;
            var L3 = string.Empty;
            var L4 = string.Empty;

            // current is the baseline. Each valNull text of LienType is compared with the same
            // text from current, and only differing ones are appended. CreatedBy and CreatedOn are
            // not compared, so Edit never writes them.
            var current = await CRUD.UpdateRecordLienType(LienType);
            // secondaryTerms carries the EntryID filter and is cut with Substring(5) before use.
            L4 = Utils.valNull(LienType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            secondaryTerms += global::A.OTWB.B(1492638) + L4;
            L4 = Utils.valNull(LienType.LienTypeName);
            L3 = Utils.valNull(current.LienTypeName);
            if(L4 != L3)
                Columns += global::A.OTWB.B(2089943) + L4;
            L4 = Utils.valNull(LienType.UpdatedBy.ToString(), true);
            L3 = Utils.valNull(current.UpdatedBy.ToString(), true);
            if(L4 != L3)
                Columns += global::A.OTWB.B(1492412) + L4;
            L4 = Utils.valNull(Utils.ToDateString(LienType.UpdatedOn));
            L3 = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if(L4 != L3)
                Columns += global::A.OTWB.B(1492464) + L4;
            L4 = Utils.valNull(LienType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            L3 = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(L4 != L3)
                Columns += global::A.OTWB.B(1492516) + L4;
            // An empty Columns means nothing changed. Returning null here also keeps Substring(2)
            // away from an empty string.
            if(Columns == string.Empty)
                return null;
            var reader = await Utils.K(global::A.OTWB.B(2089978), Columns.Substring(2), secondaryTerms.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LienType(reader);

        }
        #endregion UPDATE

        #region DELETE
        public static async Task<int> Delete(LienType LienType)
        {
            await BusinessLogic.ValidateBeforePost(LienType, Utils.CrudAction.Delete);
            var primaryTerm = string.Empty;
            var secondaryTerms = string.Empty;
            
            // UpdateRecordLienType is awaited first, so anything it throws stops the delete.
            var current = await CRUD.UpdateRecordLienType(LienType);
            secondaryTerms = LienType.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text becomes the OTWB.B(1525) string before it is appended.
            if(string.IsNullOrEmpty(secondaryTerms))
                secondaryTerms = global::A.OTWB.B(1525);
            primaryTerm += global::A.OTWB.B(1492638) + secondaryTerms;
            return await Utils.M(global::A.OTWB.B(2089978), primaryTerm.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion DELETE
    }
}
