/*
 * Serves NfcCollection reads and NfcCollector create, update and delete. Their SQL text is put
 * together from fragments returned by OTWB.B and from formatted values. The reads either check an
 * id and append it, or take the NfcCollection.ALL query and append a filter or ordering once
 * IsFilterCondition accepts it. Post and Put follow the same build-then-trim pattern as the
 * attachment-type writes in this class. Put and Delete load the current row through
 * GetOriginalObj, which uses a parameterized query. Put sends only the columns whose formatted
 * values changed and returns null when there are none.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NfcCollection>> NfcCollection(string id)
        {
            // id must either equal, in lower case, the text from OTWB.B(1525) or parse as an int.
            // Otherwise this throws before any query.
            if (id.ToLower() != OTWB.B(1525) && !int.TryParse(id, out var result))
            {
                throw new Exception(OTWB.B(1993116));
            }
            // The id text is appended to the query exactly as the caller gave it.
            var dr = await Utils.V(OTWB.B(1993205) + id);
            return DTO.NfcCollection(dr);
        }

        public static async Task<List<NfcCollection>> NfcCollection(string entryId, int cardId, int collectionTypeId)
        {
            var dr = await Utils.V(Models.NfcCollection.ALL(entryId, cardId, collectionTypeId));
            return DTO.NfcCollection(dr);
        }

        public static async Task<List<NfcCollection>> GetAll(string entryId, int cardId, int collectionTypeId, string where, string orderby, int offset, int nextrow)
        {
            // The filter must pass IsFilterCondition. It is then placed between two fragments, and
            // the invariant-formatted offset is appended last.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.NfcCollection.ALL(entryId, cardId, collectionTypeId) + OTWB.B(1493668) + where + OTWB.B(1493675) + offset.ToString(CultureInfo.InvariantCulture));
            return DTO.NfcCollection(dr);
        }

        public static async Task<List<NfcCollection>> GetAll(string entryId, int cardId, int collectionTypeId, string orderby, int offset, int nextrow)
        {
            // orderby is checked with IsFilterCondition and appended directly after the ALL query.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.NfcCollection.ALL(entryId, cardId, collectionTypeId) + orderby);
            return DTO.NfcCollection(dr);
        }

        //CREATE/POST : Create New NfcCollector 
        public static async Task<List<NfcCollector>> Post(NfcCollector obj)
        {
            // Validation happens first, so a rejected object builds no SQL.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // columnValues collects the match condition, built from NfcCardFK and
            // CollectionTypeFK. columns collects the column list, columnOriginalValues the values
            // (each after an OTWB.B(2226) separator) and values the assignments. The final
            // Substring(2) or Substring(5) assumes each accumulator's first fragment starts with a
            // separator of that length.
            string columns = "";
            string columnValues = "";
            string columnOriginalValues = "";
            string values = "";
            string val;
            val = Utils.valNull(obj.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            columnValues = columnValues + OTWB.B(1991749) + val;
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1991784);
            values = values + OTWB.B(1991807) + val;
            val = Utils.valNull(obj.CollectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            columnValues = columnValues + OTWB.B(1993332) + val;
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1993381);
            values = values + OTWB.B(1993418) + val;
            val = Utils.valNull(Utils.ToDateString(obj.DateApproved));
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1993461);
            values = values + OTWB.B(1993490) + val;
            val = Utils.valNull(obj.ApprovedBy.ToString(), true);
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1556826);
            values = values + OTWB.B(1556851) + val;
            val = Utils.valNull(obj.CreatedBy.ToString(), true);
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1492285);
            values = values + OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1492337);
            values = values + OTWB.B(1492360) + val;
            // The last three columns get fixed texts from OTWB.B(1525), OTWB.B(1525) and
            // OTWB.B(1534) rather than values from obj.
            val = OTWB.B(1525);
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1492389);
            values = values + OTWB.B(1492412) + val;
            val = OTWB.B(1525);
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1492441);
            values = values + OTWB.B(1492464) + val;
            val = OTWB.B(1534);
            columnOriginalValues = columnOriginalValues + OTWB.B(2226) + val;
            columns = columns + OTWB.B(1492493);
            values = values + OTWB.B(1492516) + val;

            // The arguments are the table, the columns, the values, the assignments and the match
            // condition, in the same order the attachment-type Create uses.
            var dr = await Utils.I(OTWB.B(1993525), columns.Substring(2), columnOriginalValues.Substring(2), values.Substring(2), columnValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.NfcCollector(dr);

        }

        //UPDATE/PUT : Update NfcCollector 
        // The record as stored now
        private static async System.Threading.Tasks.Task<NfcCollector> GetOriginalObj(NfcCollector item)
        {
            // EntryID is passed as a parameter. When no row matches, null is returned instead of
            // throwing.
            System.Collections.Generic.List<NfcCollector> rows = DTO.NfcCollector(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNfcCollector] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        public static async Task<List<NfcCollector>> Put(NfcCollector obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string columnValues = "";
            string newValues = "";
            string val;

            NfcCollector source;
            // The row must exist. If GetOriginalObj returns null, the first comparison that reads
            // source throws NullReferenceException.
            source = await GetOriginalObj(obj);
            val = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is addressed by EntryID only, and the leading separator is removed by the
            // Substring(5) below.
            columnValues = columnValues + OTWB.B(1492638) + val;
            val = Utils.valNull(obj.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            string val2 = Utils.valNull(source.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides use the same valNull formatting, so only differing SQL text adds an
            // assignment. CreatedBy and CreatedOn are not compared here, so Put never changes
            // them.
            if (val != val2) newValues = newValues + OTWB.B(1991807) + val;
            val = Utils.valNull(obj.CollectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(source.CollectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) newValues = newValues + OTWB.B(1993418) + val;
            val = Utils.valNull(Utils.ToDateString(obj.DateApproved));
            val2 = Utils.valNull(Utils.ToDateString(source.DateApproved));
            if (val != val2) newValues = newValues + OTWB.B(1993490) + val;
            val = Utils.valNull(obj.ApprovedBy.ToString(), true);
            val2 = Utils.valNull(source.ApprovedBy.ToString(), true);
            if (val != val2) newValues = newValues + OTWB.B(1556851) + val;
            val = Utils.valNull(obj.UpdatedBy.ToString(), true);
            val2 = Utils.valNull(source.UpdatedBy.ToString(), true);
            if (val != val2) newValues = newValues + OTWB.B(1492412) + val;
            val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            val2 = Utils.valNull(Utils.ToDateString(source.UpdatedOn));
            if (val != val2) newValues = newValues + OTWB.B(1492464) + val;
            val = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(source.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) newValues = newValues + OTWB.B(1492516) + val;
            // Nothing changed, so this returns null and no update is issued.
            if (newValues == "") return null;

            var dr = await Utils.K(OTWB.B(1993525), newValues.Substring(2), columnValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.NfcCollector(dr);

        }


        //DELETE/DELETE : Delete NfcCollector 
        public static async Task<int> Delete(NfcCollector obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string columnValues = "";
            string columnOriginalValues = "";
            NfcCollector source;
            source = await GetOriginalObj(obj);
            // EntryID is an int, so this text holds its invariant digits.
            columnOriginalValues = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(columnOriginalValues))
                columnOriginalValues = OTWB.B(1525);

            columnValues = columnValues + OTWB.B(1492638) + columnOriginalValues;

            // The int from Utils.M is returned as is.
            var dr = await Utils.M(OTWB.B(1993525), columnValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return dr;
        }

    }
}
