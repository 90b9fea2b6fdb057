/*
 * Inserts, edits and deletes rows of tb_taxfilingpaymentsdetails by assembling SQL fragments as
 * strings, and reads SupportActions rows through several filtered queries. Every write first
 * awaits BusinessLogic.ValidateBeforePost with its CrudAction. Update and Delete then call
 * CRUD.CSV, which reloads the stored row and throws on a missing row, a SysRowVersion mismatch or
 * a failed cross-user check, so an outdated record never reaches the write. Read methods build
 * query text, await Utils.V and map the reader through DTO.SupportActions. Caller-supplied filter
 * text goes through IsFilterCondition before it is appended.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fills four comma-prefixed accumulators field by field in one fixed order, so the n-th
        /// entries of columns, values and sets describe the same field. Only the two foreign keys
        /// also feed the where string. UpdatedBy and UpdatedOn are inserted as the literal null, so
        /// a new row carries no editor.
        /// </summary>
        public static async Task<System.Collections.Generic.List<TaxFilingPaymentsDetails>> Create(TaxFilingPaymentsDetails record)
        {
            // validate custom business rules before the save
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // create do insert sql and insert
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            value = ErpWeb.Services.MyCode.Utils.valNull(record.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(2492211) + value;
            values = values + "," + value;
            columns += ",TaxFilingPaymentsFK";
            sets = sets + ",`TaxFilingPaymentsFK`=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(record.TaxFilingDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(2492358) + value;
            values = values + "," + value;
            columns += ",TaxFilingDetailsFK";
            sets = sets + ",`TaxFilingDetailsFK`=" + value;
            // Values are formatted with the invariant culture so the text does not depend on the
            // server locale; a ReconciledAmount of 12.5 becomes "12.5", never "12,5".
            value = ErpWeb.Services.MyCode.Utils.valNull(record.ReconciledAmount.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns += ",ReconciledAmount";
            sets = sets + ",`ReconciledAmount`=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",CreatedBy";
            sets = sets + ",`CreatedBy`=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.CreatedOn));
            values = values + "," + value;
            columns += ",CreatedOn";
            sets = sets + ",`CreatedOn`=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedBy";
            sets = sets + ",`UpdatedBy`=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedOn";
            sets = sets + ",`UpdatedOn`=" + value;
            value = global::A.OTWB.B(1534);
            values = values + "," + value;
            columns += ",IsDeleted";
            sets = sets + ",`IsDeleted`=" + value;

            // Substring(1) drops the comma that starts each accumulator. The condition loses its
            // first five characters, and any quoted 'NULL' in it becomes the bare SQL NULL
            // keyword, so the test is not made against the text NULL.
            var reader = await ErpWeb.Services.MyCode.Utils.I("tb_taxfilingpaymentsdetails", columns.Substring(1), values.Substring(1), sets.Substring(1), where.Substring(5).Replace("'NULL'", "NULL"));

            // The reader returned by the insert is mapped to a list through
            // DTO.TaxFilingPaymentsDetails.
            var result = DTO.TaxFilingPaymentsDetails(reader);
            return result;
        }

        /// <summary>
        /// Sends only the columns whose formatted value differs from the stored row, so unchanged
        /// fields are never rewritten. Old and new values pass through the same valNull and
        /// ToDateString calls, which keeps the string comparison like for like. CreatedBy and
        /// CreatedOn are not compared, so this path cannot change them.
        /// </summary>
        public static async Task<System.Collections.Generic.List<TaxFilingPaymentsDetails>> Update(TaxFilingPaymentsDetails record)
        {
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            // get to compare
            string sets = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // CSV throws if the row is missing or duplicated, if it changed since it was read
            // (SysRowVersion), or if the editor fails the reassignment check, so the comparison
            // below always runs against the current stored row.
            TaxFilingPaymentsDetails fetched = await CRUD.CSV(record);
            TaxFilingPaymentsDetails existing = fetched;
            fetched = null;

            // EntryID identifies the row and goes only into the condition, as " AND entryid="
            // followed by the value; its leading " AND " is the five characters Substring(5)
            // removes later.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND entryid=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ",`TaxFilingPaymentsFK`=" + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.TaxFilingDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.TaxFilingDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ",`TaxFilingDetailsFK`=" + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.ReconciledAmount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ReconciledAmount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ",`ReconciledAmount`=" + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sets = sets + ",`UpdatedBy`=" + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) sets = sets + ",`UpdatedOn`=" + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ",`IsDeleted`=" + newValue;

            // When nothing changed, the method returns null rather than an empty list, so callers
            // must test for null before using the result.
            if (sets == "")
            {
                // no changes if empty
                return null;
            }
            // update
            var reader = await ErpWeb.Services.MyCode.Utils.K("tb_taxfilingpaymentsdetails", sets.Substring(1), where.Substring(5).Replace("'NULL'", "NULL"));

            var result = DTO.TaxFilingPaymentsDetails(reader);
            return result;
        }

        /// <summary>
        /// Calls CSV before deleting, so a stale SysRowVersion or a failed ownership check throws
        /// and nothing is removed. The row is addressed by EntryID alone, and the int from Utils.M
        /// is returned as is.
        /// </summary>
        public static async Task<int> Delete(TaxFilingPaymentsDetails record)
        {
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            // get to compare
            string where = "";
            string id = "";

            TaxFilingPaymentsDetails fetched = await CRUD.CSV(record);
            TaxFilingPaymentsDetails existing = fetched;
            fetched = null;

            id = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "null";
            where = where + " AND entryid=" + id;

            var deleteTask = ErpWeb.Services.MyCode.Utils.M("tb_taxfilingpaymentsdetails", where.Substring(5).Replace("'NULL'", "NULL"));
            var deleted = await deleteTask;
            return deleted;
        }

        /// <summary>
        /// The id is formatted with the invariant culture and appended to the text from
        /// OTWB.B(2491781).
        /// </summary>
        public static async Task<System.Collections.Generic.List<SupportActions>> GetSupportActions(int id)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2491781) + id.ToString(CultureInfo.InvariantCulture));
            var result = DTO.SupportActions(reader);
            return result;
        }

        /// <summary>
        /// Both arguments arrive as text. active must be "null" (any case) or parse as an int, and
        /// filterCol must be "null" or at most 800 characters long. A null argument throws
        /// NullReferenceException from ToLower before either check runs.
        /// </summary>
        public static async Task<List<SupportActions>> CustomerListing(string active, string filterCol)
        {
            if (active.ToLower() != "null" && !int.TryParse(active, out int ac))
            {
                throw new System.Exception("active parameter is not valid");
            }

            if (filterCol.ToLower() != "null" && filterCol.Length > 800)
            {
                throw new System.Exception("Only the ALL filter is allowed for this support action");
            }

            // active is inserted exactly as typed, so "null" becomes the SQL NULL argument, while
            // filterCol goes through SingleQuotesExceptNull. For example, active "1" gives SELECT
            // * FROM gfn_CustomersSupport(1, ...) with the processed filter as the second
            // argument.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM gfn_CustomersSupport(" + active + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(filterCol) + ")");
            var result = DTO.SupportActions(reader);

            return result;
        }

        /// <summary>
        /// In this overload the query is exactly the text SupportActions.ALL builds from the
        /// column, the value and the include-deleted flag.
        /// </summary>
        public static async Task<System.Collections.Generic.List<SupportActions>> GetSupportActions(string filterCol, int filterVal, int includeDeleted)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SupportActions.ALL(filterCol, filterVal, includeDeleted));
            var result = DTO.SupportActions(reader);
            return result;
        }

        public static async Task<System.Collections.Generic.List<SupportActions>> GetSupportActions(string filterCol, string extraCol, int extraVal, int filterVal, int includeDeleted)
        {
            // extraCol is checked before use because it is spliced in as raw SQL text after " AND
            // ", ahead of the invariant-formatted extraVal.
            if (!IsFilterCondition(extraCol)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SupportActions.ALL(filterCol, filterVal, includeDeleted) + " AND " + extraCol + global::A.OTWB.B(1493675) + extraVal.ToString(CultureInfo.InvariantCulture));
            var result = DTO.SupportActions(reader);
            return result;
        }

        public static async Task<System.Collections.Generic.List<SupportActions>> GetSupportActions(string filterCol, int filterVal, int includeDeleted, string customFilter)
        {
            // customFilter is appended with no separator, so it must carry its own leading space
            // and keyword to follow the ALL query.
            if (!IsFilterCondition(customFilter)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SupportActions.ALL(filterCol, filterVal, includeDeleted) + customFilter);
            var result = DTO.SupportActions(reader);
            return result;
        }
    }
}
