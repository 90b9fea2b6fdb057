/*
 * Reads CustomerPaymentGatewayCredentials and creates, updates and deletes PaymentGatewayApi rows,
 * as members of the partial CRUD class. Reads build SQL text from the credentials type's ALL
 * method or a stored procedure call, hand it to Utils.V and map the reader through DTO. Each
 * PaymentGatewayApi write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and delete then await ALLToEdit, and update compares the stored row with the
 * incoming one so that only changed fields are sent to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerPaymentGatewayCredentials>> GetCustomerPaymentGatewayCredentialsByIds(string first, string second, string third)
        {
            // Each of the three arguments must be the text all (any case) or an int, otherwise
            // "Invalid URL" is thrown; number only receives parse results and is not read.
            if (first.ToLower() != "all" && !int.TryParse(first, out int number))
            {
                throw new Exception("Invalid URL");
            }
            if (second.ToLower() != "all" && !int.TryParse(second, out number))
            {
                throw new Exception("Invalid URL");
            }
            if (third.ToLower() != "all" && !int.TryParse(third, out number))
            {
                throw new Exception("Invalid URL");
            }
            // The strings go in as given around a fixed 6: first 3, second all and third 7 give
            // "CustomerPaymentGatewayCredentials_G1 3,6,all,7".
            SqlDataReader reader = await Utils.V("CustomerPaymentGatewayCredentials_G1 " + first + ",6," + second + "," + third);
            return DTO.CustomerPaymentGatewayCredentials(reader);
        }
        public static async Task<List<CustomerPaymentGatewayCredentials>> GetCustomerPaymentGatewayCredentials(string criteria, int firstOption, int secondOption)
        {
            SqlDataReader reader = await Utils.V(CustomerPaymentGatewayCredentials.ALL(criteria, firstOption, secondOption));
            return DTO.CustomerPaymentGatewayCredentials(reader);
        }
        public static async Task<List<CustomerPaymentGatewayCredentials>> GetCustomerPaymentGatewayCredentials(string criteria, string column, int value, int firstOption, int secondOption)
        {
            // column and value are joined with no separator, so column must carry its own
            // connector and operator; " AND X = " with value 5 yields " AND X = 5".
            SqlDataReader reader = await Utils.V(CustomerPaymentGatewayCredentials.ALL(criteria, firstOption, secondOption) + column + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerPaymentGatewayCredentials(reader);
        }
        public static async Task<List<CustomerPaymentGatewayCredentials>> GetCustomerPaymentGatewayCredentials(string criteria, int firstOption, int secondOption, string suffix)
        {
            // The suffix is appended unchanged, and only after IsFilterCondition accepts it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(CustomerPaymentGatewayCredentials.ALL(criteria, firstOption, secondOption) + suffix);
            return DTO.CustomerPaymentGatewayCredentials(reader);
        }
        public static async Task<List<PaymentGatewayApi>> CreatePaymentGatewayApi(PaymentGatewayApi entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            // keys gathers the PaymentGatewayFK and ApiName pair that identifies the row. The
            // other strings grow one " , " entry per field in the same order, so columns and
            // values stay aligned.
            string columns = "", keys = "", value = "", values = "", updates = "";
            value = Utils.valNull(entity.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND PaymentGatewayFK = " + value;
            values = values + " , " + value;
            columns = columns + " , PaymentGatewayFK";
            updates = updates + " , PaymentGatewayFK = " + value;
            value = Utils.valNull(entity.ApiName);
            keys = keys + " AND ApiName = " + value;
            values = values + " , " + value;
            columns = columns + " , ApiName";
            updates = updates + " , ApiName = " + value;
            value = Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + " , " + value;
            columns = columns + " , CreatedBy";
            updates = updates + " , CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            values = values + " , " + value;
            columns = columns + " , CreatedOn";
            updates = updates + " , CreatedOn = " + value;
            // A new row always starts with NULL UpdatedBy and UpdatedOn and with IsDeleted 0.
            value = "NULL";
            values = values + " , " + value;
            columns = columns + " , UpdatedBy";
            updates = updates + " , UpdatedBy = " + value;
            value = "NULL";
            values = values + " , " + value;
            columns = columns + " , UpdatedOn";
            updates = updates + " , UpdatedOn = " + value;
            value = "0";
            values = values + " , " + value;
            columns = columns + " , IsDeleted";
            updates = updates + " , IsDeleted = " + value;
            // Substring(2) cuts " ," and keeps one leading space, while Substring(5) removes the
            // first " AND ". For a foreign key of 4, keys then reads "PaymentGatewayFK = 4 AND
            // ApiName = ...".
            SqlDataReader reader = await Utils.I("PaymentGatewayApi_C", columns.Substring(2), values.Substring(2), updates.Substring(2), keys.Substring(5).Replace("\\", "\\"));
            return DTO.PaymentGatewayApi(reader);
        }
        public static async Task<List<PaymentGatewayApi>> UpdatePaymentGatewayApi(PaymentGatewayApi entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);
            string updates = "", keys = "", newValue = "", oldValue = "";
            // The stored row is the baseline. Both sides of each comparison pass through valNull
            // the same way, so the strings compared are the SQL text forms.
            PaymentGatewayApi existing = await ALLToEdit(entity);
            newValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " , EntryID" + newValue;
            newValue = Utils.valNull(entity.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                updates = updates + " , PaymentGatewayFK = " + newValue;
            newValue = Utils.valNull(entity.ApiName);
            oldValue = Utils.valNull(existing.ApiName);
            if (newValue != oldValue)
                updates = updates + " , ApiName = " + newValue;
            // CreatedBy and CreatedOn are never compared or added to updates, so an update leaves
            // them as stored.
            newValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                updates = updates + " , UpdatedBy = " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue)
                updates = updates + " , UpdatedOn = " + newValue;
            newValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                updates = updates + " , IsDeleted = " + newValue;
            // With no changed field nothing is sent, and the caller gets null rather than an empty
            // list.
            if (updates == "")
                return null;
            // Only changed assignments reach Utils.K; if only ApiName differs, updates holds just
            // " ApiName = " plus the new value after Substring(2).
            SqlDataReader reader = await Utils.K("PaymentGatewayApi_U", updates.Substring(2), keys.Substring(3).Replace("\\", "\\"));
            return DTO.PaymentGatewayApi(reader);
        }
        public static async Task<int> DeletePaymentGatewayApi(PaymentGatewayApi entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string keys = "", entryId = "";
            // The row returned by ALLToEdit is discarded; any exception it raises stops the method
            // before Utils.M is called.
            await ALLToEdit(entity);
            entryId = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "NULL";
            keys = keys + " , EntryID=" + entryId;
            // The int from Utils.M is returned unchanged.
            int result = await Utils.M("PaymentGatewayApi_D", keys.Substring(3).Replace("\\", "\\"));
            return result;
        }
    }
}
