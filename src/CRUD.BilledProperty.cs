/*
 * Queries BilledProperty rows and creates, updates and deletes BilledPropertyClass rows from SQL
 * fragments kept as constants in Strings. Each read concatenates a Strings prefix with its
 * arguments, sends the result to Utils.V and maps the reader through DTO.BilledProperty. The class
 * writes first call ValidateBeforePost with the matching CrudAction. Update and delete then call
 * BilledPropertyCheckBeforePut, which loads the stored row and can throw. Finally the SQL pieces
 * are assembled with leading delimiters, which Substring cuts off.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<BilledProperty>> financial_year(int id)
        {
            // The id is appended to Strings.SQL_fy in invariant format.
            SqlDataReader reader = await Utils.V(Strings.SQL_fy + id.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledProperty(reader);
        }
        public static async Task<List<BilledProperty>> billing(string financialYear, string clientID, string csv, string billingDate)
        {
            // Each argument must equal Strings.NULL after lowercasing, or parse: the first three
            // as int and billingDate as a DateTime in the current culture. ret and dt are
            // discarded.
            if (financialYear.ToLower() != Strings.NULL && !int.TryParse(financialYear, out int ret)) throw new Exception(Strings.MSG_FINANCIAL_YEAR_INCORRECT);
            if (clientID.ToLower() != Strings.NULL && !int.TryParse(clientID, out ret)) throw new Exception(Strings.MSG_CLIENT_ID_INCORRECT);
            if (csv.ToLower() != Strings.NULL && !int.TryParse(csv, out ret)) throw new Exception(Strings.MSG_PROPERTY_ID_INCORRECT);
            if (billingDate.ToLower() != Strings.NULL && !DateTime.TryParse(billingDate, out DateTime dt)) throw new Exception(Strings.MSG_BILLING_DATE_INCORRECT);
            // Validated values are inserted as given, not lowercased, between Strings delimiters.
            // There is no rewrite to IS NULL here.
            SqlDataReader reader = await Utils.V(Strings.SQL_DTO_BilledProperty_GetByFilters + financialYear + Strings.DELIM_BILLING_PARAM + clientID + Strings.DELIM_CSV + csv + Strings.DELIM_FN + billingDate);
            return DTO.BilledProperty(reader);

        }

        public static async Task<List<BilledProperty>> BilledProperty(string financialYear, int clientID, int accountID)
        {
            // ALL receives clientID before accountID here, while the two bp_ALL methods below pass
            // accountID first.
            SqlDataReader reader = await Utils.V(Models.BilledProperty.ALL(financialYear, clientID, accountID));
            return DTO.BilledProperty(reader);
        }

        public static async Task<List<BilledProperty>> bp_ALL_AccountID_ClientID(string financialYear, int accountID, int clientID, string orderBy)
        {
            // orderBy must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.BilledProperty.ALL(financialYear, accountID, clientID) + orderBy);
            return DTO.BilledProperty(reader);
        }

        public static async Task<List<BilledProperty>> bp_ALL_AccountID_ClientID_PaidOn_Amount(string financialYear, string paidOn, int amount, int accountID, int clientID)
        {
            // paidOn is inserted as given between DELIM_AND and DELIM_AMOUNT, and amount in
            // invariant format.
            SqlDataReader reader = await Utils.V(Models.BilledProperty.ALL(financialYear, accountID, clientID) + Strings.DELIM_AND + paidOn + Strings.DELIM_AMOUNT + amount.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledProperty(reader);
        }

        /// <summary>
        /// Creates a class row. k collects values, t collects columns, f collects SET pieces and l
        /// collects the WHERE key, which is the class name only. The order is name, rate, creator,
        /// creation date, then fixed UpdatedBy, UpdatedOn and IsDeleted.
        /// </summary>
        public static async Task<List<BilledPropertyClass>> BilledPropertyClass(BilledPropertyClass me)
        {
            await BusinessLogic.ValidateBeforePost(me, Utils.CrudAction.Create);
            string f = string.Empty;
            string k = Strings.EMPTY_STRING, e = string.Empty, t = Strings.EMPTY_STRING, l = string.Empty;

            e = Utils.valNull(me.BilledPropertyClassName);
            k += Strings.DELIM_PARAM + e; t += Strings.COLUMN_BPC_NAME;
            f += Strings.PARAM_VALUES_BPC_NAME + e;
            l += Strings.PARAM_WHERE_BPC_NAME + e;

            // A null PropertyClassRate turns into an empty string before valNull.
            e = Utils.valNull(me.PropertyClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            k += Strings.DELIM_PARAM + e; t = t + Strings.COLUMN_BPC_RATE;
            f += Strings.PARAM_VALUES_BPC_RATE + e;

            e = Utils.valNull(me.CreatedBy.ToString(), true);
            k += Strings.DELIM_PARAM + e; t += Strings.COLUMN_BPC_CREATEDBY;
            f += Strings.PARAM_VALUES_BPC_CREATEDBY + e;

            e = Utils.valNull(Utils.ToDateString(me.CreatedOn));
            k += Strings.DELIM_PARAM + e;
            t += Strings.COLUMN_BPC_CREATEDON;
            f += Strings.PARAM_VALUES_BPC_CREATEDON + e;

            // A new row always starts with UpdatedBy and UpdatedOn as Strings.NULL and IsDeleted
            // as Strings.ZERO.
            e = Strings.NULL;
            k += Strings.DELIM_PARAM + e; t += Strings.COLUMN_BPC_UPDATEDBY;
            f += Strings.PARAM_VALUES_BPC_UPDATEDBY + e;

            e = Strings.NULL;
            k += Strings.DELIM_PARAM + e; t += Strings.COLUMN_BPC_UPDATEDON;
            f += Strings.PARAM_VALUES_BPC_UPDATEDON + e;

            e = Strings.ZERO;
            k += Strings.DELIM_PARAM + e; t += Strings.COLUMN_BPC_ISDELETED;
            f += Strings.PARAM_SET_BPC_ISDELETED + e;

            // Substring(2) and Substring(5) assume that DELIM_PARAM, every column prefix and the
            // WHERE prefix begin with separators of two and five characters. The Replace acts on
            // l, which holds only the name condition.
            SqlDataReader reader = await Utils.I(Strings.TABLE_BPC, t.Substring(2), k.Substring(2), f.Substring(2), l.Substring(5).Replace(Strings.PARAM_VALUES_BPC_ISDELETED, Strings.PARAM_BPC_ISDELETED));
            return DTO.BilledPropertyClass(reader);
        }

        /// <summary>
        /// Writes only the columns whose formatted new value differs from the stored row. The key
        /// is EntryID in f. When nothing differs, it returns null and nothing is written, so
        /// callers must handle null as well as a list.
        /// </summary>
        public static async Task<List<BilledPropertyClass>> BilledPropertyClass_Update(BilledPropertyClass me)
        {

            await BusinessLogic.ValidateBeforePost(me, Utils.CrudAction.Edit);

            string f = Strings.EMPTY_STRING;
            string k = Strings.EMPTY_STRING, e = Strings.EMPTY_STRING, t = Strings.EMPTY_STRING, l = Strings.EMPTY_STRING;
            e = Strings.EMPTY_STRING;
            // BilledPropertyCheckBeforePut throws on a missing row, a stale version or missing
            // rights, before any SQL is built. o1 keeps the stored row after o is cleared.
            BilledPropertyClass o = await CRUD.BilledPropertyCheckBeforePut(me), o1 = o;
            o = null;
            e = Utils.valNull(me.EntryID.ToString(CultureInfo.InvariantCulture), true);


            f = f + Strings.PARAM_ENTRYID + e;
            // t and l are reused here as the new value and the stored value for each comparison.
            t = Utils.valNull(me.BilledPropertyClassName);
            l = Utils.valNull(o1.BilledPropertyClassName);
            if (t != l)
            {
                k += Strings.PARAM_VALUES_BPC_NAME + t;
            }

            t = Utils.valNull(me.PropertyClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            l = Utils.valNull(o1.PropertyClassRate.ToString(), true);
            if (t != l) k += Strings.PARAM_VALUES_BPC_RATE + t;

            t = Utils.valNull(me.UpdatedBy.ToString(), true);
            l = Utils.valNull(o1.UpdatedBy.ToString(), true);
            if (t != l) k += Strings.PARAM_VALUES_BPC_UPDATEDBY + t;

            t = Utils.valNull(Utils.ToDateString(me.UpdatedOn));
            l = Utils.valNull(Utils.ToDateString(o1.UpdatedOn));
            if (t != l) k += Strings.PARAM_VALUES_BPC_UPDATEDON + t;

            t = Utils.valNull(me.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            l = Utils.valNull(o1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (t != l) k += Strings.PARAM_SET_BPC_ISDELETED + t;

            // An empty k means every compared field matched the stored row.
            if (k == Strings.EMPTY_STRING)
            {
                return null;
            }
            else
            {
                // f holds only PARAM_ENTRYID plus the ID, so Substring(5) assumes that constant
                // starts with a five-character separator.
                SqlDataReader reader = await Utils.K(Strings.TABLE_BPC, k.Substring(2), f.Substring(5).Replace(Strings.PARAM_VALUES_BPC_ISDELETED, Strings.PARAM_BPC_ISDELETED));
                return DTO.BilledPropertyClass(reader);
            }
        }
        /// <summary>
        /// Validates with CrudAction.Delete and runs the same stored-row check as an update, so a
        /// stale SysRowVersion or missing rights stop the delete. Returns the integer from Utils.M
        /// unchanged.
        /// </summary>
        public static async Task<int> BilledPropertyClass_Delete(BilledPropertyClass me)
        {

            await BusinessLogic.ValidateBeforePost(me, Utils.CrudAction.Delete);
            string f = Strings.EMPTY_STRING;
            string e = string.Empty;

            BilledPropertyClass o = await CRUD.BilledPropertyCheckBeforePut(me);
            BilledPropertyClass o1 = o;
            o = null;
            e = me.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(e))
            {
                e = Strings.NULL;
            }
            f += Strings.PARAM_ENTRYID + e;

            int ret = await Utils.M(Strings.TABLE_BPC, f.Substring(5).Replace(Strings.PARAM_VALUES_BPC_ISDELETED, Strings.PARAM_BPC_ISDELETED));

            return ret;
        }
    }
}
