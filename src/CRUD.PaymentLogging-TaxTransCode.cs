using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // PAYMENTLOGGING APIs

        /// <summary>
        /// Retrieves payment log entries matching two search values asynchronously.
        /// </summary>
        /// <param name="firstKey">The first search value (at most 150 characters).</param>
        /// <param name="secondKey">The second search value (at most 150 characters).</param>
        /// <returns>A list of PaymentLogging entries matching both values.</returns>
        public static async Task<List<PaymentLogging>> PaymentLoggingFind(
            string firstKey, string secondKey)
        {
            if (firstKey.ToLower() != "null" && firstKey.Length > 150)
            {
                throw new Exception("The first search value is longer than 150 characters.");
            }
            if (secondKey.ToLower() != "null" && secondKey.Length > 150)
            {
                throw new Exception("The second search value is longer than 150 characters.");
            }

            return DTO.PaymentLogging
                (await MyCode.Utils.V("SELECT * FROM Erp_PaymentLogging WHERE [Key1]"
                + (firstKey.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(firstKey))
                + " AND [Key2]"
                + (secondKey.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(secondKey))));
        }

        /// <summary>
        /// Retrieves payment log entries with pagination support asynchronously.
        /// </summary>
        /// <param name="filter">Filter string to query payment log entries.</param>
        /// <param name="page">The page number to retrieve.</param>
        /// <param name="recordsPerPage">The number of records per page.</param>
        /// <returns>A list of PaymentLogging entries based on pagination.</returns>
        public static async Task<List<PaymentLogging>> PaymentLoggingAll(
            string filter, int page, int recordsPerPage)
        {
            return DTO.PaymentLogging
                (await MyCode.Utils.V(PaymentLogging.ALL(filter, page, recordsPerPage)));
        }

        /// <summary>
        /// Retrieves payment log entries whose given field equals the given ID, with pagination support asynchronously.
        /// </summary>
        /// <param name="filter">Filter string to query payment log entries.</param>
        /// <param name="field">The field to compare with the ID.</param>
        /// <param name="id">The ID the field must equal.</param>
        /// <param name="page">The page number to retrieve.</param>
        /// <param name="recordsPerPage">The number of records per page.</param>
        /// <returns>A list of PaymentLogging entries based on pagination.</returns>
        public static async Task<List<PaymentLogging>> PaymentLoggingAll(
            string filter, string field, int id, int page, int recordsPerPage)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.PaymentLogging
                (await MyCode.Utils.V(PaymentLogging.ALL(filter, page, recordsPerPage)
                + " AND " + field + "="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Retrieves payment log entries with pagination support and an extra condition asynchronously.
        /// </summary>
        /// <param name="filter">Filter string to query payment log entries.</param>
        /// <param name="page">The page number to retrieve.</param>
        /// <param name="recordsPerPage">The number of records per page.</param>
        /// <param name="condition">Condition appended to the query.</param>
        /// <returns>A list of PaymentLogging entries based on pagination.</returns>
        public static async Task<List<PaymentLogging>> PaymentLoggingAll(
            string filter, int page, int recordsPerPage, string condition)
        {
            return DTO.PaymentLogging
                (await MyCode.Utils.V(PaymentLogging.ALL(filter, page, recordsPerPage)
                + condition));
        }

        // TAXTRANSCODE APIs

        /// <summary>
        /// Inserts a new tax trans code entry into the database asynchronously.
        /// </summary>
        /// <param name="newTaxTransCode">The tax trans code entry to be inserted.</param>
        /// <returns>A list containing the inserted tax trans code entry with updated database information.</returns>
        public static async Task<List<TaxTransCode>> Create(
            TaxTransCode newTaxTransCode)
        {
            await BusinessLogic.ValidateBeforePost
                (newTaxTransCode, MyCode.Utils.CrudAction.Create);

            var payerId = string.Empty;
            var qI = string.Empty;
            var pV = string.Empty;
            var cB = string.Empty;
            var payeeId = string.Empty;

            payerId = MyCode.Utils.valNull
                (newTaxTransCode.PayerFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture), true);
            pV = pV + " AND [PayerFK]=" + payerId;
            cB += "," + payerId;
            qI += ",[PayerFK]";
            payeeId += ",[PayerFK]=" + payerId;

            payerId = MyCode.Utils.valNull
                (newTaxTransCode.PayeeFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture), true);
            pV = pV + " AND [PayeeFK]=" + payerId;
            cB += "," + payerId;
            qI += ",[PayeeFK]";
            payeeId += ",[PayeeFK]=" + payerId;

            payerId = MyCode.Utils.valNull(newTaxTransCode.TaxCode);
            pV = pV + " AND [TaxCode]=" + payerId;
            cB += "," + payerId;
            qI += ",[TaxCode]";
            payeeId += ",[TaxCode]=" + payerId;

            payerId = MyCode.Utils.valNull
                (newTaxTransCode.CreatedBy.ToString(), true);
            cB += "," + payerId;
            qI += ",[CreatedBy]";
            payeeId += ",[CreatedBy]=" + payerId;

            payerId = MyCode.Utils.valNull
                (MyCode.Utils.ToDateString(newTaxTransCode.CreatedOn));
            cB += "," + payerId;
            qI += ",[CreatedOn]";
            payeeId += ",[CreatedOn]=" + payerId;

            payerId = "NULL";
            cB += "," + payerId;
            qI += ",[UpdatedBy]";
            payeeId += ",[UpdatedBy]=" + payerId;

            payerId = "NULL";
            cB += "," + payerId;
            qI += ",[UpdatedOn]";
            payeeId += ",[UpdatedOn]=" + payerId;

            //Deleted : False
            payerId = "0";
            cB += "," + payerId;
            qI += ",[IsDeleted]";
            payeeId += ",[IsDeleted]=" + payerId;

            return DTO.TaxTransCode
                (await MyCode.Utils.I
                ("Erp_TaxTransCodes", qI.Substring(1), cB.Substring(1),
                payeeId.Substring(1), pV.Substring(5)
                .Replace("'", "''")));
        }

        /// <summary>
        /// Edits an existing tax trans code entry in the database asynchronously.
        /// </summary>
        /// <param name="editTransCodeData">The tax trans code entry to be edited.</param>
        /// <returns>A list containing the edited tax trans code entry with updated database information.</returns>
        public static async Task<List<TaxTransCode>> Edit(
            TaxTransCode editTransCodeData)
        {
            await BusinessLogic.ValidateBeforePost
                (editTransCodeData, MyCode.Utils.CrudAction.Edit);

            var id = string.Empty;
            var cJ = string.Empty;

            var upd_script = string.Empty;

            var taxtranscode = await TaxTransCode(editTransCodeData);
            var old_taxtranscode = taxtranscode;
            taxtranscode = null;

            string newItem = string.Empty, oldItem = string.Empty;

            //Entry ID *
            id = editTransCodeData.EntryID.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            id = MyCode.Utils.valNull(id, true);
            cJ = cJ + ",[EntryID]=" + id;

            //Payer ID
            newItem = editTransCodeData.PayerFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            newItem = MyCode.Utils.valNull(newItem, true);
            oldItem = old_taxtranscode.PayerFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            oldItem = MyCode.Utils.valNull(oldItem, true);
            if (newItem != oldItem) upd_script += ",[PayerFK]=" + newItem;

            //Payee ID
            newItem = editTransCodeData.PayeeFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            newItem = MyCode.Utils.valNull(newItem, true);
            oldItem = old_taxtranscode.PayeeFK.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            oldItem = MyCode.Utils.valNull(oldItem, true);
            if (newItem != oldItem) upd_script += ",[PayeeFK]=" + newItem;

            //TaxCode
            newItem = MyCode.Utils.valNull(editTransCodeData.TaxCode);
            oldItem = MyCode.Utils.valNull(old_taxtranscode.TaxCode);
            if (newItem != oldItem) upd_script += ",[TaxCode]=" + newItem;

            //UpdatedBy
            newItem = MyCode.Utils.valNull
                (editTransCodeData.UpdatedBy.ToString(), true);
            oldItem = MyCode.Utils.valNull
                (old_taxtranscode.UpdatedBy.ToString(), true);
            if (newItem != oldItem) upd_script += ",[UpdatedBy]=" + newItem;

            //UpdatedOn
            newItem = MyCode.Utils.valNull
                (MyCode.Utils.ToDateString(editTransCodeData.UpdatedOn));
            oldItem = MyCode.Utils.valNull
                (MyCode.Utils.ToDateString(old_taxtranscode.UpdatedOn));
            if (newItem != oldItem) upd_script += ",[UpdatedOn]=" + newItem;

            //IsDeleted
            newItem = MyCode.Utils.valNull(editTransCodeData.IsDeleted.ToString(),
                true);
            oldItem = MyCode.Utils.valNull(old_taxtranscode.IsDeleted.ToString(),
                true);
            if (newItem != oldItem) upd_script += ",[IsDeleted]=" + newItem;
            if (upd_script == "")
            {
                return null;
            }
            return DTO.TaxTransCode
                (await MyCode.Utils.K("Erp_TaxTransCodes", upd_script.Substring(1),
                cJ.Substring(1).Replace("'", "''")));
        }

        /// <summary>
        /// Deletes a tax trans code entry from the database asynchronously.
        /// </summary>
        /// <param name="deleteTaxTransCode">The tax trans code entry to be deleted.</param>
        /// <returns>An integer indicating the number of rows affected by the deletion.</returns>
        public static async Task<int> Delete(TaxTransCode deleteTaxTransCode)
        {
            await BusinessLogic.ValidateBeforePost
                (deleteTaxTransCode, MyCode.Utils.CrudAction.Delete);

            var id = string.Empty;
            var cJ = string.Empty;

            var taxtranscode = await TaxTransCode(deleteTaxTransCode);

            taxtranscode = null;

            //Entry ID *
            id = deleteTaxTransCode.EntryID.ToString
                (System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = "NULL";
            }
            cJ = cJ + ",[EntryID]=" + id;

            return await MyCode.Utils.M
                ("Erp_TaxTransCodes", cJ.Substring(1).Replace("'", "''"));
        }
    }
}
