/*
 * Reads allotment call-up rows by filters, and creates, edits and deletes capital change discount
 * rows by building SQL text from strings. Read methods compose a query, hand it to Utils.V and
 * turn the reader into a list through DTO.CacCapitalAllotmentCallUp. Each write first awaits
 * BusinessLogic.ValidateBeforePost. It then builds comma-joined column, value and assignment lists
 * plus an and-joined key condition, strips the leading separators and passes them to Utils.I,
 * Utils.K or Utils.M. Edit and delete also await OnValidateBeforePost_CacCapitalChangeDiscount
 * before the SQL is sent, and edit sends only the columns whose formatted text changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The word null in any letter case stands for an IS NULL test on that column. Any other
        /// text must parse as an integer or a date, but the parsed values are not used: the
        /// original strings go into the query, and a null argument throws NullReferenceException at
        /// ToLower.
        /// </summary>
        public static async Task<List<CacCapitalAllotmentCallUp>> GetCacCapitalAllotmentCallUpByChangeAndDate(string capitalChangeId, string valuationDate)
        {
            if (capitalChangeId.ToLower() != "null" && !int.TryParse(capitalChangeId, out int Id)) { throw new Exception("قیمت سهم باید عدد صحیح باشد"); }
            if (valuationDate.ToLower() != "null" && !DateTime.TryParse(valuationDate, out DateTime Date))
                { throw new Exception("تاریخ تعلق باید تاریخ باشد"); }

            // Example: capitalChangeId "12" and valuationDate "NULL" give where IsDeleted=0 and
            // CacCapitalChangeFK=12 and ValuationDate IS NULL; a date is wrapped in single quotes
            // instead.
            SqlDataReader sqlDataReader = await Utils.V("select * from CacCapitalAllotmentCallUp where IsDeleted=0 and CacCapitalChangeFK"+ (capitalChangeId.ToLower() == "null" ? " IS NULL" : "=" + capitalChangeId) + " and ValuationDate" + (valuationDate.ToLower() == "null" ? " IS NULL" : "='" + valuationDate + "'"));
            var result = DTO.CacCapitalAllotmentCallUp(sqlDataReader);

            return result;
        }

        public static async Task<List<CacCapitalAllotmentCallUp>> GetCacCapitalAllotmentCallUpList(string key, int firstFilter, int secondFilter)
        { 
            // Search text and both filter numbers go to Models.CacCapitalAllotmentCallUp.ALL, and
            // this method only runs its text and maps the rows.
            SqlDataReader sqlDataReader = await Utils.V(Models.CacCapitalAllotmentCallUp.ALL(key, firstFilter, secondFilter));
            var result = DTO.CacCapitalAllotmentCallUp(sqlDataReader);

            return result;
        }

        public static async Task<List<CacCapitalAllotmentCallUp>> GetCacCapitalAllotmentCallUpByPlaceAndShareType(string key, string placeType, int shareType, int firstFilter, int secondFilter)
        { 
            // Stays as the literal word null when placeType is null in any case, so the condition
            // reads CacPlaceTypeFK=null.
            string placeTypeValue = "null";
            if (!string.Equals(placeType, "null", StringComparison.OrdinalIgnoreCase))
            {
                // Reparsing and reformatting with the invariant culture means only the integer's
                // own digits reach the SQL; for example "007" becomes 7, while "7a" throws.
                if (!int.TryParse(placeType, NumberStyles.Integer, CultureInfo.InvariantCulture, out int placeTypeId)) { throw new Exception("نوع محل باید عدد صحیح باشد"); }
                placeTypeValue = placeTypeId.ToString(CultureInfo.InvariantCulture);
            }

            // Both conditions are appended straight after the ALL text with a leading and, so they
            // narrow whatever query ALL produces.
            SqlDataReader sqlDataReader = await Utils.V(Models.CacCapitalAllotmentCallUp.ALL(key, firstFilter, secondFilter) +
                                            " and CacCapitalAllotmentCallUp.CacPlaceTypeFK=" + placeTypeValue + " and CacShareTypeFK=" + shareType.ToString(CultureInfo.InvariantCulture));
            var result = DTO.CacCapitalAllotmentCallUp(sqlDataReader);

            return result;
        }

        public static async Task<List<CacCapitalAllotmentCallUp>> GetCacCapitalAllotmentCallUpWhere(string key, int firstFilter, int secondFilter, string condition)
        { 
            // The caller's condition is appended verbatim after the ALL text, so it is used only
            // when IsFilterCondition returns true; otherwise the call throws before any query
            // runs.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.CacCapitalAllotmentCallUp.ALL(key, firstFilter, secondFilter) + condition);
            var result = DTO.CacCapitalAllotmentCallUp(sqlDataReader);

            return result;
        }

        public static async Task<List<CacCapitalChangeDiscount>> CreateCacCapitalChangeDiscount(CacCapitalChangeDiscount record)
        {
            // Validation runs before any text is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);
            // fields collects column names, keys the matching values, values the Column=value
            // pairs and id the and-joined condition; each piece is added with its leading
            // separator, so position n in fields, keys and values refers to the same column.
            string fields = "", keys = "",  temp = "", values = "", id = "";

            // Numeric columns pass true as the second argument of Utils.valNull, while text and
            // date columns do not. Only CacCapitalChangeFK feeds id, so it is the lone column in
            // the key condition.
            temp = Utils.valNull(record.CacCapitalChangeFK.ToString(CultureInfo.InvariantCulture), true);
                id += " and CacCapitalChangeFK=" + temp;
                keys += ", " + temp;
                fields += ", CacCapitalChangeFK";
                values += ", CacCapitalChangeFK=" + temp;
            temp = Utils.valNull(record.ValuationDate.ToDateString());
                keys += ", " + temp;
                fields += ", ValuationDate";
                values += ", ValuationDate=" + temp;
            temp = Utils.valNull(record.DiscountPerShare.ToString(CultureInfo.InvariantCulture), true);
                keys += ", " + temp;
                fields += ", DiscountPerShare";
                values += ", DiscountPerShare=" + temp;
            temp = Utils.valNull(record.Notes);
                keys += ", " + temp;
                fields += ", Notes";
                values += ", Notes=" + temp;
            temp = Utils.valNull(record.CreatedBy.ToString(), true);
                keys += ", " + temp;
                fields += ", CreatedBy";
                values += ", CreatedBy=" + temp;
            temp = Utils.valNull(record.CreatedOn.ToDateString());
                keys += ", " + temp;
                fields += ", CreatedOn";
                values += ", CreatedOn=" + temp;
            // On create the update audit columns are always written as null and IsDeleted as 0,
            // whatever the record holds.
            temp = "null";
                keys += ", " + temp;
                fields += ", UpdatedBy";
                values += ", UpdatedBy=" + temp;
            temp = "null";
                keys += ", " + temp;
                fields += ", UpdatedOn";
                values += ", UpdatedOn=" + temp;
            temp = "0";
                keys += ", " + temp;
                fields += ", IsDeleted";
                values += ", IsDeleted=" + temp;

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " and ", so with temp T the key condition passed is CacCapitalChangeFK=T.
            SqlDataReader sqlDataReader = await Utils.I(
                "CacCapitalChangeDiscount", fields.Substring(2), keys.Substring(2), values.Substring(2),
                id.Substring(5).Replace("(EntryID)", "EntryID"));
            var result = DTO.CacCapitalChangeDiscount(sqlDataReader);

            return result;
        }
        public static async Task<List<CacCapitalChangeDiscount>> EditCacCapitalChangeDiscount(CacCapitalChangeDiscount record) 
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);
            string fields = "", id = "", temp = "", oldValue = "";

            // The returned record is the stored copy that each new value is compared against.
            CacCapitalChangeDiscount oldRecord = await OnValidateBeforePost_CacCapitalChangeDiscount(record);

            // EntryID only forms the key condition; it is never part of the change list.
            temp = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true); id += " and EntryID=" + temp;
            // Each column is formatted the same way for both records and is added to fields only
            // when the texts differ. CreatedBy and CreatedOn are not compared, so an edit never
            // sends them.
            temp = Utils.valNull(record.CacCapitalChangeFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oldRecord.CacCapitalChangeFK.ToString(CultureInfo.InvariantCulture), true); if (temp != oldValue) fields += ", CacCapitalChangeFK=" + temp;
            temp = Utils.valNull(record.ValuationDate.ToDateString()); oldValue = Utils.valNull(oldRecord.ValuationDate.ToDateString()); if (temp != oldValue) fields += ", ValuationDate=" + temp;
            temp = Utils.valNull(record.DiscountPerShare.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oldRecord.DiscountPerShare.ToString(CultureInfo.InvariantCulture), true); if (temp != oldValue) fields += ", DiscountPerShare=" + temp;
            temp = Utils.valNull(record.Notes); oldValue = Utils.valNull(oldRecord.Notes); if (temp != oldValue) fields += ", Notes=" + temp;
            temp = Utils.valNull(record.UpdatedBy.ToString(), true); oldValue = Utils.valNull(oldRecord.UpdatedBy.ToString(), true); if (temp != oldValue) fields += ", UpdatedBy=" + temp;
            temp = Utils.valNull(record.UpdatedOn.ToDateString()); oldValue = Utils.valNull(oldRecord.UpdatedOn.ToDateString()); if (temp != oldValue) fields += ", UpdatedOn=" + temp;
            temp = Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (temp != oldValue) fields += ", IsDeleted=" + temp;

            // When no column changed, Utils.K is not called and the caller receives null instead
            // of a list.
            if (fields == "") { return null; }

            SqlDataReader sqlDataReader = await Utils.K("CacCapitalChangeDiscount", fields.Substring(2), id.Substring(5).Replace("(EntryID)", "EntryID"));
            var result = DTO.CacCapitalChangeDiscount(sqlDataReader);

            return result;
        }

        public static async Task<int> DeleteCacCapitalChangeDiscount(CacCapitalChangeDiscount record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);
            string fields = "", keys = "";

            // The result is not kept, but awaiting it before the key is built means anything it
            // throws stops the delete.
            await OnValidateBeforePost_CacCapitalChangeDiscount(record);

            keys = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keys)) { keys = "null"; }
            fields += " and EntryID=" + keys;

            // Substring(5) removes the leading " and ", leaving EntryID=n as the only condition;
            // the integer from Utils.M is returned as is.
            var deleted = await Utils.M("CacCapitalChangeDiscount", fields.Substring(5).Replace("(EntryID)", "EntryID"));

            return deleted;
        }

    }
}
