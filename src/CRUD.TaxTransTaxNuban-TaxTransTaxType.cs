/*
 * Reads TaxTransTaxNuban rows and creates, edits and deletes TaxTransTaxType rows, as instance
 * methods on the CRUD partial class. The ViewAll overloads filter by entry, tax and branch, either
 * through their own join with TaxTransTaxType for the type name or through
 * Models.TaxTransTaxNuban.ALL, and map the reader with DTO.TaxTransTaxNuban. Each write starts
 * with BusinessLogic.ValidateBeforePost. Edit and DeleteFromDB then call
 * CRUD.TaxTransTaxTypeCheck, which returns the stored row or throws, and Edit sends only changed
 * columns to Utils.K. Create builds matching column, value, log and condition lists for Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// View existing records
        /// </summary>
        /// <param name="strEntryID"></param>
        /// <param name="strTaxID"></param>
        /// <param name="BranchId"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxNuban>> ViewAll(string strEntryID, string strTaxID, string BranchId)
        {
            // Each string id must be the word null in any case or an int; for example, 'abc'
            // throws with that id named in the message. strEntryID and strTaxID must not be null
            // references, since ToLower is called on them directly.
            if (strEntryID.ToLower() != "null" && !int.TryParse(strEntryID, out int res))
            {
                throw new Exception("Invalid value in Entry ID");
            }

            if (strTaxID.ToLower() != "null" && !int.TryParse(strTaxID, out _))
            {
                throw new Exception("Invalid value in Tax ID");
            }

            // BranchId alone may be a null reference, and it is then treated the same as the word
            // null.
            if (BranchId != null && BranchId.ToLower() != "null" && !int.TryParse(BranchId, out _))
            {
                throw new Exception("Invalid value in Branch ID");
            }

            // Each 'null' id becomes IS NULL and each number becomes '= n'. Example: strEntryID
            // '5', strTaxID 'null' and BranchId null give WHERE t1.EntryID = 5 AND t1.TaxID IS
            // NULL AND t1.BranchId IS NULL. Only strings that int.TryParse accepted above are
            // inserted.
            SqlDataReader reader = await Utils.V("SELECT t2.TaxTypeName, t1.* FROM TaxTransTaxNuban t1 JOIN TaxTransTaxType t2 ON t2.TaxID = t1.TaxID WHERE t1.EntryID" + (strEntryID.ToLower() == "null" ? " IS NULL" : " = " + strEntryID) + " AND t1.TaxID" + (strTaxID.ToLower() == "null" ? " IS NULL" : " = " + strTaxID) + " AND t1.BranchId" + (BranchId == null || BranchId.ToLower() == "null" ? " IS NULL" : " = " + BranchId));
            return DTO.TaxTransTaxNuban(reader);
        }

        /// <summary>
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="TaxID"></param>
        /// <param name="BranchId"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxNuban>> ViewAll(string EntryID, int TaxID, int BranchId)
        {
            // Unlike the string overload, this one takes the whole filter text from
            // Models.TaxTransTaxNuban.ALL.
            SqlDataReader reader = await Utils.V(Models.TaxTransTaxNuban.ALL(EntryID, TaxID, BranchId));
            return DTO.TaxTransTaxNuban(reader);
        }

        /// <summary>
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="TaxID"></param>
        /// <param name="BranchId"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxNuban>> ViewAll(string EntryID, int TaxID, int BranchId, string sql)
        {
            // sql is appended verbatim after the ALL(...) text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(sql)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.TaxTransTaxNuban.ALL(EntryID, TaxID, BranchId) + sql);
            return DTO.TaxTransTaxNuban(reader);
        }

        /// <summary>
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="Field"></param>
        /// <param name="Value"></param>
        /// <param name="TaxID"></param>
        /// <param name="BranchId"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxNuban>> ViewAll(string EntryID, string Field, int Value, int TaxID, int BranchId)
        {
            // Field is used as a column identifier, so IsColumnName must accept it, or an
            // ArgumentException naming the Field parameter is thrown. The appended text is ' AND
            // <Field> = <Value>'.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader reader = await Utils.V(Models.TaxTransTaxNuban.ALL(EntryID, TaxID, BranchId) + " AND " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransTaxNuban(reader);
        }

        /// <summary>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxType>> Create(TaxTransTaxType obj)
        {
            // Validation comes first, so a rejected object never reaches the insert.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // The five strings grow in step. fields holds the column names and values holds the
            // formatted values in the same order. dblog_values holds 'column = value' pairs and
            // condition holds ' AND column = value' pairs. Every entry begins with a separator
            // that is trimmed at the call.
            string fields = "";
            string condition = "";
            string field = "";
            string values = "";
            string dblog_values = "";

            field = Utils.valNull(obj.TaxTypeName);
            // TaxTypeName is the only column that goes into condition.
            condition = condition + " AND TaxTypeName = " + field;
            values = values + ", " + field;
            fields += ", TaxTypeName";
            dblog_values = dblog_values + ", TaxTypeName = " + field;

            // TaxRate is nullable; a null rate becomes an empty string before Utils.valNull.
            field = Utils.valNull(obj.TaxRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + field;
            fields += ", TaxRate";
            dblog_values = dblog_values + ", TaxRate = " + field;

            field = Utils.valNull(obj.IsMonthlyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + field;
            fields += ", IsMonthlyInvoiced";
            dblog_values = dblog_values + ", IsMonthlyInvoiced = " + field;

            field = Utils.valNull(obj.IsAnnualyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + field;
            fields += ", IsAnnualyInvoiced";
            dblog_values = dblog_values + ", IsAnnualyInvoiced = " + field;

            field = Utils.valNull(obj.IsTransactionBased.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + field;
            fields += ", IsTransactionBased";
            dblog_values = dblog_values + ", IsTransactionBased = " + field;

            field = Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + ", " + field;
            fields += ", CreatedBy";
            dblog_values = dblog_values + ", CreatedBy = " + field;

            field = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values = values + ", " + field;
            fields += ", CreatedOn";
            dblog_values = dblog_values + ", CreatedOn = " + field;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the object holds.
            field = "null";
            values = values + ", " + field;
            fields += ", UpdatedBy";
            dblog_values = dblog_values + ", UpdatedBy = " + field;

            field = "null";
            values = values + ", " + field;
            fields += ", UpdatedOn";
            dblog_values = dblog_values + ", UpdatedOn = " + field;

            field = "0";
            values = values + ", " + field;
            fields += ", IsDeleted";
            dblog_values = dblog_values + ", IsDeleted = " + field;

            // Substring(2) removes each leading ', ' and Substring(5) removes the leading ' AND '.
            // If the formatted name is the literal null, ' = null' becomes ' IS NULL', because '=
            // null' matches no row under standard SQL null handling.
            SqlDataReader reader = await Utils.I("TaxTransTaxType", fields.Substring(2), values.Substring(2), dblog_values.Substring(2), condition.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.TaxTransTaxType(reader);
        }

        /// <summary>
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public async Task<List<TaxTransTaxType>> Edit(TaxTransTaxType obj1)
        {
            // Validation runs before TaxTransTaxTypeCheck, which throws when the row is missing or
            // its SysRowVersion differs, and otherwise returns the stored row as obj2.
            await BusinessLogic.ValidateBeforePost(obj1, Utils.CrudAction.Edit);

            string fields = "";
            string condition = "";
            string field = "";
            string main = "";
            TaxTransTaxType obj2 = null;

            obj2 = await CRUD.TaxTransTaxTypeCheck(obj1);

            // condition identifies the row by EntryID alone.
            field = Utils.valNull(obj1.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND EntryID = " + field;

            //get changes
            field = Utils.valNull(obj1.TaxTypeName);
            // Both sides go through the same formatting, so equal values compare equal as strings,
            // and only differing columns are added to fields. CreatedBy and CreatedOn are not
            // compared, so an edit leaves them as stored.
            main = Utils.valNull(obj2.TaxTypeName);
            if (field != main) fields = fields + ", TaxTypeName = " + field;

            field = Utils.valNull(obj1.TaxRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // A null rate on both sides formats to the same string, so it does not count as a
            // change.
            main = Utils.valNull(obj2.TaxRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (field != main) fields = fields + ", TaxRate = " + field;

            field = Utils.valNull(obj1.IsMonthlyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            main = Utils.valNull(obj2.IsMonthlyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            if (field != main) fields = fields + ", IsMonthlyInvoiced = " + field;

            field = Utils.valNull(obj1.IsAnnualyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            main = Utils.valNull(obj2.IsAnnualyInvoiced.ToString(CultureInfo.InvariantCulture), true);
            if (field != main) fields = fields + ", IsAnnualyInvoiced = " + field;

            field = Utils.valNull(obj1.IsTransactionBased.ToString(CultureInfo.InvariantCulture), true);
            main = Utils.valNull(obj2.IsTransactionBased.ToString(CultureInfo.InvariantCulture), true);
            if (field != main) fields = fields + ", IsTransactionBased = " + field;

            field = Utils.valNull(obj1.UpdatedBy.ToString(), true);
            main = Utils.valNull(obj2.UpdatedBy.ToString(), true);
            if (field != main) fields = fields + ", UpdatedBy = " + field;

            field = Utils.valNull(Utils.ToDateString(obj1.UpdatedOn));
            main = Utils.valNull(Utils.ToDateString(obj2.UpdatedOn));
            if (field != main) fields = fields + ", UpdatedOn = " + field;

            field = Utils.valNull(obj1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            main = Utils.valNull(obj2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (field != main) fields = fields + ", IsDeleted = " + field;

            //return
            if (fields == "")
            {
                // If nothing differs, Utils.K is not called and the result is null.
                return null;
            }
            else
            {
                // Example: if only IsDeleted changed, Substring(2) turns fields into 'IsDeleted =
                // ' plus the value, and the condition becomes 'EntryID = <id>'.
                SqlDataReader reader = await Utils.K("TaxTransTaxType", fields.Substring(2), condition.Substring(5).Replace(" = null", " IS NULL"));
                return DTO.TaxTransTaxType(reader);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<int> DeleteFromDB(TaxTransTaxType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string condition = "";
            string data = "";
            // A missing or changed row throws here, before Utils.M is called.
            TaxTransTaxType obj2 = await CRUD.TaxTransTaxTypeCheck(obj);

            //get changes
            data = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(data)) data = "null";
            condition = condition + " AND EntryID = " + data;

            // After the leading ' AND ' is removed, the condition is 'EntryID = <id>'. The int
            // from Utils.M is returned as is.
            int result = await Utils.M("TaxTransTaxType", condition.Substring(5).Replace(" = null", " IS NULL"));
            return result;
        }

    }
}
