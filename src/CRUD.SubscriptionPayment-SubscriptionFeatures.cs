/*
 * Builds and runs SQL text for inserting subscription payments and reading subscription feature
 * rows. The insert validates the payment first. It then grows four string fragments in step: a
 * column list, a value list, a SET list and a WHERE list over two key columns. These are trimmed
 * of their leading separators and handed to Utils.I, and DTO.SubscriptionPayment maps the returned
 * reader. Edit_SubscriptionFeatures reloads the stored feature row and compares row versions. When
 * the editor is not the creator, it runs config, user and profile lookups before returning. The
 * remaining overloads only compose query text and map the reader through DTO.SubscriptionFeatures.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first with the Create action, so a rejected payment throws before any
        /// SQL text is built. Every field below appends to qFields, qValues and qSet at the same
        /// position, which keeps the three lists aligned. Only SubscriptionSubscribersFK and
        /// InvoiceDate also go into qWhere.
        /// </summary>
        internal static async Task<List<SubscriptionPayment>> SubscriptionPayment(SubscriptionPayment SubscriptionPayment)
        {
            await BusinessLogic.ValidateBeforePost(SubscriptionPayment, Utils.CrudAction.Create);
            {
                string qFields = "";
                string qWhere = "";
                string qValues = "";
                string qSet = "";
                string val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameSubscriptionSubscribersFK;
                // Numeric values call valNull with true, while string and date values below omit
                // it. That flag is the only difference in how the two kinds of value are formatted
                // here.
                val = Utils.valNull(SubscriptionPayment.SubscriptionSubscribersFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                qWhere += " AND " + Sql.ColumnNamesForInsert.columnNameSubscriptionSubscribersFK + "=" + val;
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameSubscriptionSubscribersFK + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceDate;
                val = Utils.valNull(Utils.ToDateString(SubscriptionPayment.InvoiceDate));
                qWhere += " AND " + Sql.ColumnNamesForInsert.columnNameInvoiceDate + "=" + val;
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceDate + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceAmount;
                // InvariantCulture keeps the decimal point fixed, so an amount of 12.5 is written
                // as 12.5 and not as 12,5 under a comma-decimal culture.
                val = Utils.valNull(SubscriptionPayment.InvoiceAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceAmount + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceRef;
                val = Utils.valNull(SubscriptionPayment.InvoiceRef);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameInvoiceRef + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameDatePaid;
                val = Utils.valNull(Utils.ToDateString(SubscriptionPayment.DatePaid));
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameDatePaid + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNamePaymentRef;
                val = Utils.valNull(SubscriptionPayment.PaymentRef);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNamePaymentRef + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameCreatedBy;
                val = Utils.valNull(SubscriptionPayment.CreatedBy.ToString(), true);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameCreatedBy + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameCreatedOn;
                val = Utils.valNull(Utils.ToDateString(SubscriptionPayment.CreatedOn));
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameCreatedOn + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameUpdatedBy;
                // UpdatedBy and UpdatedOn are written as literal null and IsDeleted as 0 on every
                // insert, whatever the posted object holds.
                val = "null";
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameUpdatedBy + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameUpdatedOn;
                val = "null";
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameUpdatedOn + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameIsDeleted;
                val = "0";
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameIsDeleted + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameBankTransactionFK;
                val = Utils.valNull(SubscriptionPayment.BankTransactionFK.ToString(), true);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameBankTransactionFK + "=" + val;

                qFields += ", " + Sql.ColumnNamesForInsert.columnNameBankTransactionObjectFK;
                val = Utils.valNull(SubscriptionPayment.BankTransactionObjectFK.ToString(), true);
                qValues += ", " + val;
                qSet += ", " + Sql.ColumnNamesForInsert.columnNameBankTransactionObjectFK + "=" + val;
               
                // Substring(2) strips the leading ", " from each list and Substring(5) strips the
                // leading " AND ". For example, ", a, b" becomes "a, b" and " AND x=1 AND y=2"
                // becomes "x=1 AND y=2". The Replace swaps each Sql.EqualsNull occurrence for
                // Sql.IsNull, but only in the WHERE text.
                return DTO.SubscriptionPayment(await Utils.I(Sql.SubscriptionPayment.Insert,
                           qFields.Substring(2), qValues.Substring(2), qSet.Substring(2),
                           qWhere.Substring(5).Replace(Sql.EqualsNull, Sql.IsNull)));
            }
        }

        /// <summary>
        /// Throws Db.mmMaintenanceMode unless the EntryID lookup returns exactly one row. A
        /// differing SysRowVersion throws Db.mmRecordUpdated. On success the posted object is
        /// returned, not the stored one.
        /// </summary>
        private static async Task<SubscriptionFeatures> Edit_SubscriptionFeatures(SubscriptionFeatures SubscriptionFeatures)
        {
            List<SubscriptionFeatures> SubscriptionFeatures_DTO = await CRUD.SubscriptionFeatures(SubscriptionFeatures.EntryID);

            if (SubscriptionFeatures_DTO == null || SubscriptionFeatures_DTO.Count != 1)
                throw new Exception(Db.mmMaintenanceMode);

            SubscriptionFeatures SubscriptionFeatures_Old = SubscriptionFeatures_DTO[0];

            // Optimistic Concurrency Control
            if (SubscriptionFeatures_Old.SysRowVersion != SubscriptionFeatures.SysRowVersion)
                throw new Exception(Db.mmRecordUpdated);

            // Transparent User Isolation
            if (SubscriptionFeatures.UpdatedBy != null && SubscriptionFeatures_Old.CreatedBy != null
                    && SubscriptionFeatures_Old.CreatedBy != SubscriptionFeatures.UpdatedBy)
            {
                // Everything below runs only when UpdatedBy and the stored CreatedBy are both set
                // and differ, so an edit by the creator skips all lookups. The config query is the
                // editor id placed between two Db constants. Any row coming back lets the edit
                // through with no further checks.
                List<Config> Config_DTO = await DTO.Config(Db.TransparentUserIsolation + SubscriptionFeatures.UpdatedBy.Value.ToString() + Db.mmRecordMultipleRecords);

                if (Config_DTO == null || Config_DTO.Count == 0)
                {
                    // The user query is built from the session user id and session id, each
                    // falling back to the text null when missing. The stored creator id and two
                    // literal 1 values are appended after them.
                    List<UserData> UserData_DTO = await DTO.UserData(Db.UserDataSP
                        + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + ",'" + Utils.GetSessionValue(Sessions.SessionID, "null")
                        + "'," + SubscriptionFeatures_Old.CreatedBy.Value.ToString()
                        + "," + 1.ToString()
                        + "," + 1.ToString());

                    // If no active, non-deleted first row comes back, the method falls through and
                    // returns without throwing.
                    if (UserData_DTO != null && UserData_DTO.Count > 0
                        && UserData_DTO[0].IsActive
                            && !UserData_DTO[0].IsDeleted)
                    {
                        // Counts UserProfile rows whose PK is the editor or the creator; for
                        // example, editor 7 and creator 3 give WHERE [PK] IN (7, 3).
                        DataTable UserSubscriptions = await Utils.GetDTAsync("SELECT Count(*) FROM [UserProfile] "
                            + " WHERE [PK] IN (" + SubscriptionFeatures.UpdatedBy.Value.ToString()
                            + ", " +
                                SubscriptionFeatures_Old.CreatedBy.Value.ToString() + ") ", false, "", "");

                        // A null table, no rows or a count of "0" throws Db.dValidate. Any other
                        // count lets the edit pass.
                        if (UserSubscriptions == null || UserSubscriptions.Rows.Count == 0 || UserSubscriptions.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Db.dValidate);
                        }
                    }
                }
            }

            return SubscriptionFeatures;
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(int EntryID)
        {
            // Edit_SubscriptionFeatures relies on this lookup returning exactly one row per id.
            return DTO.SubscriptionFeatures(await Utils.V(Sql.SubscriptionFeatures.WhereEntryID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.SubscriptionFeatures(await Utils.V(ErpWeb.Services.Models.SubscriptionFeatures.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(string Filter)
        {
            // The literal text null, in any case, is exempt from the 150-character limit. Longer
            // text throws before any query is built. Filter itself must not be null, because
            // ToLower is called on it.
            if (Filter.ToLower() != "null" && Filter.Length > 150)
                throw new Exception("WhereMaxLength=150");
#pragma warning disable CA1305 // Specify IFormatProvider
            // The filter passes through Utils.SingleQuotesExceptNull before being appended to the
            // FeatureName condition.
            return DTO.SubscriptionFeatures(await Utils.V(Sql.SubscriptionFeatures.WhereFeatureName + Utils.SingleQuotesExceptNull(Filter)));
#pragma warning restore CA1305 // Specify IFormatProvider
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(string Filter, int Page, int RecordsPerPage)
        {
            return DTO.SubscriptionFeatures(await Utils.V(ErpWeb.Services.Models.SubscriptionFeatures.ALL(Filter, Page, RecordsPerPage)));
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(string Search, int Page, int RecordsPerPage, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition, or "Invalid filter" is thrown. The accepted
            // value is then appended directly after the paged query text.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.SubscriptionFeatures(await Utils.V(ErpWeb.Services.Models.SubscriptionFeatures.ALL(Search, Page, RecordsPerPage) + OrderBy));
        }

        internal static async Task<List<SubscriptionFeatures>> SubscriptionFeatures(string Search, string OrderBy, int Filter_Status, int Page, int RecordsPerPage)
        {
            // This overload makes no IsFilterCondition call. The text is composed as the paged
            // query, then Sql.OrderBy, OrderBy, Sql.FilterStatus and the status number in
            // invariant culture.
            return DTO.SubscriptionFeatures(await Utils.V(ErpWeb.Services.Models.SubscriptionFeatures.ALL(Search, Page, RecordsPerPage) + Sql.OrderBy + OrderBy + Sql.FilterStatus + Filter_Status.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
