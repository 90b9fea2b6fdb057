/*
 * Provides TaxTransPayeeNuban retrieval overloads and create, update and delete for
 * TaxTransPayeeUrl, as further members of the partial CRUD class. Most query and message text
 * comes from A.OTWB.B and is joined with caller values before it is passed to Utils.V, Utils.I,
 * Utils.K or Utils.M. The TaxTransPayeeUrl writes follow the same shape as the TaxTransPayeeNuban
 * ones. Validation runs first, then comma-prefixed pieces are built and trimmed. Update and delete
 * first await UpdateBE, which reloads the stored row and applies the version and ownership checks
 * before any change is sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page, using PageNumberDefault and PageSizeDefault with an empty
        /// filter.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransPayeeNuban.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }
        /// <summary>
        /// Appends the id as an invariant-culture integer to fixed text;
        /// TaxTransPayeeNubanCheckChange reloads rows through this overload.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(int entryId)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1871725) + entryId.ToString(CultureInfo.InvariantCulture));
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(string keyValue, string condition)
        {
            int entryId = 0;
            // keyValue must either equal the B(1525) text when lower-cased or parse as an int,
            // otherwise the method throws; a null keyValue throws at ToLower.
            if (keyValue.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(keyValue, out entryId))
            {
                throw new Exception(global::A.OTWB.B(1871848));
            }
            // The keyValue string itself, not the parsed entryId, is what gets joined into the
            // query text.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1871939) + keyValue + global::A.OTWB.B(1871613) + condition);
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(string where, int page, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransPayeeNuban.ALL(where, page, pageSize));
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }
        /// <summary>
        /// columnName must pass IsColumnName or an ArgumentException names the parameter;
        /// columnValue is written as an invariant-culture integer.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(string where, string columnName, int columnValue, int page, int pageSize)
        {
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransPayeeNuban.ALL(where, page, pageSize) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + columnValue.ToString(CultureInfo.InvariantCulture));
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }
        /// <summary>
        /// orderBy is appended as given only after IsFilterCondition accepts it.
        /// </summary>
        public async static Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(string where, int page, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransPayeeNuban.ALL(where, page, pageSize) + orderBy);
            List<TaxTransPayeeNuban> result = DTO.TaxTransPayeeNuban(reader);
            return result;
        }

        /// <summary>
        /// Inserts a TaxTransPayeeUrl; TaxTransPayeeFK, NotifyUrlBefore and NotifyUrlAfter also
        /// form the table-qualified match condition passed last.
        /// </summary>
        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrlCreate(TaxTransPayeeUrl taxTransPayeeUrl)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayeeUrl, MyCode.Utils.CrudAction.Create);
            string sqlColumnsToInsert = "";
            string sqlInsertValues = "";
            string val;
            string sqlUpdateColumnValues = "";
            string sqlWhereClause = "";
            {

                // Each field is formatted once by valNull and the same text is reused in the
                // column, condition, value and assignment pieces.
                val = valNull(taxTransPayeeUrl.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
                sqlColumnsToInsert += ", TaxTransPayeeFK ";
                sqlWhereClause += " and TaxTransPayeeUrl.TaxTransPayeeFK = " + val;
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", TaxTransPayeeFK = " + val;


                val = valNull(taxTransPayeeUrl.NotifyUrlBefore);
                sqlColumnsToInsert += ", NotifyUrlBefore ";
                sqlWhereClause += " and TaxTransPayeeUrl.NotifyUrlBefore = " + val;
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", NotifyUrlBefore = " + val;


                val = valNull(taxTransPayeeUrl.NotifyUrlAfter);
                sqlColumnsToInsert += ", NotifyUrlAfter ";
                sqlWhereClause += " and TaxTransPayeeUrl.NotifyUrlAfter = " + val;
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", NotifyUrlAfter = " + val;


                // Notes and the audit columns are left out of the match condition.
                val = valNull(taxTransPayeeUrl.Notes);
                sqlColumnsToInsert += ", Notes ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", Notes = " + val;


                val = valNull(taxTransPayeeUrl.CreatedBy.ToString(), true);
                sqlColumnsToInsert += ", CreatedBy ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", CreatedBy = " + val;


                val = valNull(taxTransPayeeUrl.CreatedOn.ToDateString());
                sqlColumnsToInsert += ", CreatedOn ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", CreatedOn = " + val;


                // UpdatedBy and UpdatedOn take the B(1525) text and IsDeleted takes "0", whatever
                // the incoming object holds.
                val = global::A.OTWB.B(1525);
                sqlColumnsToInsert += ", UpdatedBy ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", UpdatedBy = " + val;


                val = global::A.OTWB.B(1525);
                sqlColumnsToInsert += ", UpdatedOn ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", UpdatedOn = " + val;


                val = "0";
                sqlColumnsToInsert += ", IsDeleted ";
                sqlInsertValues += ", " + val;
                sqlUpdateColumnValues += ", IsDeleted = " + val;

            }

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " and ";
            // any quoted 'NULL' left in the condition then becomes a bare NULL.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1872319)
                        , sqlColumnsToInsert.Substring(2)
                        , sqlInsertValues.Substring(2)
                        , sqlUpdateColumnValues.Substring(2)
                        , sqlWhereClause.Substring(5).Replace("'NULL'", "NULL"));
            List<TaxTransPayeeUrl> rows = DTO.TaxTransPayeeUrl(reader);
            return rows;
        }

        /// <summary>
        /// Updates the row named by EntryID, sending only columns that differ from the stored row,
        /// and returns null when none differ.
        /// </summary>
        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrlUpdate(TaxTransPayeeUrl taxTransPayeeUrl)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayeeUrl, MyCode.Utils.CrudAction.Edit);
            string sqlColumnValues = "";
            string sqlWhereKeys = "";
            string val;
            string val2;
            // UpdateBE throws on a missing row, version mismatch or disallowed cross-user change,
            // and otherwise supplies the stored values compared below.
            TaxTransPayeeUrl recordBeforeChange = await UpdateBE(taxTransPayeeUrl);

            // EntryID goes only into the WHERE text.
            val = valNull(taxTransPayeeUrl.EntryID.ToString(CultureInfo.InvariantCulture), true);

            sqlWhereKeys += " and TaxTransPayeeUrl.EntryID = " + val;

            val = valNull(taxTransPayeeUrl.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = valNull(recordBeforeChange.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) sqlColumnValues += ", TaxTransPayeeFK = " + val;

            val = valNull(taxTransPayeeUrl.NotifyUrlBefore);
            val2 = valNull(recordBeforeChange.NotifyUrlBefore);
            if (val != val2) sqlColumnValues += ", NotifyUrlBefore = " + val;

            val = valNull(taxTransPayeeUrl.NotifyUrlAfter);
            val2 = valNull(recordBeforeChange.NotifyUrlAfter);
            if (val != val2) sqlColumnValues += ", NotifyUrlAfter = " + val;

            val = valNull(taxTransPayeeUrl.Notes);
            val2 = valNull(recordBeforeChange.Notes);
            if (val != val2) sqlColumnValues += ", Notes = " + val;

            // UpdatedBy and UpdatedOn are compared like the data columns, and CreatedBy and
            // CreatedOn are never updated here.
            val = valNull(taxTransPayeeUrl.UpdatedBy.ToString(), true);
            val2 = valNull(recordBeforeChange.UpdatedBy.ToString(), true);
            if (val != val2) sqlColumnValues += ", UpdatedBy = " + val;

            val = valNull(taxTransPayeeUrl.UpdatedOn.ToDateString());
            val2 = valNull(recordBeforeChange.UpdatedOn.ToDateString());
            if (val != val2) sqlColumnValues += ", UpdatedOn = " + val;

            val = valNull(taxTransPayeeUrl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = valNull(recordBeforeChange.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) sqlColumnValues += ", IsDeleted = " + val;
            // Nothing differs, so no statement is sent and null is returned.
            if (sqlColumnValues == "")
                return null;
            // For EntryID 9 the WHERE text is "TaxTransPayeeUrl.EntryID = 9" after the leading "
            // and " is removed.
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(1872319)
                            , sqlColumnValues.Substring(2)
                            , sqlWhereKeys.Substring(5).Replace("'NULL'", "NULL"));
            List<TaxTransPayeeUrl> rows = DTO.TaxTransPayeeUrl(reader);
            return rows;
        }

        /// <summary>
        /// Deletes by EntryID after the same stored-row checks as update, returning the integer
        /// from Utils.M.
        /// </summary>
        public async static Task<int> TaxTransPayeeUrlDelete(TaxTransPayeeUrl taxTransPayeeUrl)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayeeUrl, MyCode.Utils.CrudAction.Delete);
            string sqlWhereKeys = "";
            string entryId;
            // Awaited for its checks; the returned row is not needed to build the delete
            // condition.
            TaxTransPayeeUrl recordBeforeChange = await UpdateBE(taxTransPayeeUrl);
            
            entryId = taxTransPayeeUrl.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = global::A.OTWB.B(1525);
            sqlWhereKeys += " and TaxTransPayeeUrl.EntryID = " + entryId;
            // EntryID 9 yields " and TaxTransPayeeUrl.EntryID = 9", which Substring(5) trims to
            // "TaxTransPayeeUrl.EntryID = 9".
            int rowsEffected = await Utils.M(global::A.OTWB.B(1872319), sqlWhereKeys.Substring(5).Replace("'NULL'", "NULL"));
            return rowsEffected;
        }

    }
}
