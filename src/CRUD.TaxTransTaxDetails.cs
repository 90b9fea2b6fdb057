/*
 * Reads and writes dbo.taxtranstaxdetails rows for the CRUD partial class. The read overloads
 * build SQL text, pass it to Utils.V and map the reader with DTO.TaxTransTaxDetails. Edit and
 * Delete first run BusinessLogic.ValidateBeforePost and then CheckBeforePost, which reloads the
 * stored row through the int overload and rejects input that is stale or matches no row. Edit
 * compares each editable column of the incoming item with that stored row and sends only the
 * differences to Utils.K, while Delete sends an entryid condition to Utils.M.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Globalization;
 
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The int id is rendered with the invariant culture, so only an optional minus sign and
        /// digits reach the SQL text. CheckBeforePost uses this overload to find the stored row.
        /// </summary>
        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(int id)
        {
            return DTO.TaxTransTaxDetails(await Utils.V("SELECT * FROM dbo.taxtranstaxdetails p where p.entryid = " + id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Same as the paged overload, with an empty query and the Utils page defaults. A call with
        /// no arguments binds here rather than to the overload below, because C# prefers the
        /// candidate that needs no defaulted parameters.
        /// </summary>
        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails()
        {
            return DTO.TaxTransTaxDetails(await Utils.V(Models.TaxTransTaxDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// q, page and pagesize go to Models.TaxTransTaxDetails.ALL unchanged; the defaults give
        /// page 1 of 50 rows.
        /// </summary>
        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(string q = null, int page = 1, int pagesize = 50)
        {
            return DTO.TaxTransTaxDetails(await Utils.V(Models.TaxTransTaxDetails.ALL(q, page, pagesize)));
        }


        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(string orderby, string wherecolumn, int wherevalue, int page, int pagesize)
        {
            // wherecolumn is spliced into the SQL as an identifier, so it may hold only letters,
            // digits, '_' and '.'. For example, 'p.entryid' passes and 'entryid;x' throws. A null
            // or empty name skips this test.
            if (!string.IsNullOrEmpty(wherecolumn) && wherecolumn.Any(ch => !char.IsLetterOrDigit(ch) && ch != '_' && ch != '.')) throw new Exception("Invalid column name");

            // The text is ALL(...) followed by ' and <column> = <value>', where wherevalue is an
            // int rendered with the invariant culture.
            return DTO.TaxTransTaxDetails(await Utils.V(Models.TaxTransTaxDetails.ALL(orderby, page, pagesize) + " and " + wherecolumn + " = " + wherevalue.ToString(CultureInfo.InvariantCulture)));

        }

        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(string orderby, int page, int pagesize, string whereclause)
        {
            // whereclause is appended verbatim after the ALL(...) text, so it must pass
            // IsFilterCondition before any query runs.
            if (!IsFilterCondition(whereclause)) throw new Exception("Invalid filter");
            return DTO.TaxTransTaxDetails(await Utils.V(Models.TaxTransTaxDetails.ALL(orderby, page, pagesize) + whereclause));
        }

        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(string key1, string key2)
        {
            // Each key must be the word null in any letter case, or it must parse as an int: '12'
            // and 'NULL' pass, '1.5' throws. A null key throws on ToLower before this test.
            if (key1.ToLower() != "null" && !int.TryParse(key1, out _)) throw new Exception("Please Enter Numbers In Integer Fields");

            if (key2.ToLower() != "null" && !int.TryParse(key2, out _)) throw new Exception("Please Enter Numbers In Integer Fields");

            return DTO.TaxTransTaxDetails(await Utils.V("" + key1 + "" + key2));

        }

        /// <summary>
        /// Returns the stored copy of item. It throws when EntryID does not match exactly one row,
        /// or when SysRowVersion differs, which means the row was saved again after item was read.
        /// </summary>
        private static async Task<TaxTransTaxDetails> CheckBeforePost(TaxTransTaxDetails item)
        {
            List<TaxTransTaxDetails> found = await CRUD.TaxTransTaxDetails(item.EntryID);
            if (found == null || found.Count != 1) throw new Exception("");
            TaxTransTaxDetails current = found[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("");

            // This runs only when both UpdatedBy and the stored CreatedBy are set and differ. A
            // non-empty DTO.Config result ends the check early. Otherwise, if the creator's
            // UserData row is active and not deleted, a DataTable is fetched, and a null or empty
            // table or an empty first cell throws. An inactive or missing creator falls through to
            // the return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + item.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return current;

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + current.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + item.UpdatedBy.Value.ToString() + "" + current.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return current;
        }

        public static async Task<List<TaxTransTaxDetails>> Edit(TaxTransTaxDetails item)
        {
            // Validation comes first, so a rejected item never reaches CheckBeforePost.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string L = "", T1 = "", T2 = "", q = "";
            TaxTransTaxDetails BeforeEdit = await CheckBeforePost(item);
            // q becomes ' and entryid = <id>'. Its leading ' and ' is five characters, which
            // Substring(5) removes at the call below.
            T1 = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true); q = q + " and entryid = " + T1;
            // Each column is formatted the same way for the incoming and the stored value, so the
            // strings compare like for like. Only differing columns are added to L as ', column =
            // value'. CreatedBy and CreatedOn are not compared, so Edit never changes them.
            T1 = Utils.valNull(item.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(BeforeEdit.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) L = L + ", taxtranspayeefk = " + T1;
            T1 = Utils.valNull(item.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(BeforeEdit.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) L = L + ", taxtranstaxtypefk = " + T1;
            T1 = Utils.valNull(item.IsPayerLiable.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(BeforeEdit.IsPayerLiable.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) L = L + ", ispayerliable = " + T1;
            T1 = Utils.valNull(item.UpdatedBy.ToString(), true);
            T2 = Utils.valNull(BeforeEdit.UpdatedBy.ToString(), true);
            if (T1 != T2) L = L + ", updatedby = " + T1;
            T1 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            T2 = Utils.valNull(Utils.ToDateString(BeforeEdit.UpdatedOn));
            if (T1 != T2) L = L + ", updatedon = " + T1;
            T1 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(BeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) L = L + ", isdeleted = " + T1;

            // If no column changed, no update call is made and the result is null, not an empty
            // list.
            if (L == "") return null;
            // Example: if only ispayerliable differs, L is ', ispayerliable = ' plus its value,
            // and Substring(2) drops the leading comma and space.
            return DTO.TaxTransTaxDetails(await Utils.K("taxtranstaxdetails", L.Substring(2), q.Substring(5).Replace(" and ", " and ")));
        }


        public static async Task<int> Delete(TaxTransTaxDetails item)
        {
            // Delete runs the same validation and CheckBeforePost, so a missing or stale row
            // throws before Utils.M is called.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string L = "", T1 = "";
            TaxTransTaxDetails BeforeEdit = await CheckBeforePost(item);
            T1 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(T1)) { T1 = "null"; }
            L = L + " and entryid = " + T1;
            // L.Substring(5) strips the leading ' and ', leaving 'entryid = <id>'. The int from
            // Utils.M is returned unchanged.
            return await Utils.M("taxtranstaxdetails", L.Substring(5).Replace(" and ", " and "));
        }

    }


}
