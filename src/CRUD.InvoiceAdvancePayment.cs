/*
 * Reads advance payments and applies edits and deletes to the invoiceadvancepayment table. Update
 * and Delete both run ValidateBeforePost and then CheckBeforeChange. That check re-reads the row
 * by EntryID, rejects a stale SysRowVersion and tests whether the editor may change another user's
 * row. Update then sends only the changed columns. The by-id read joins the related invoice
 * request, and the filter overload passes checked text arguments to a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // QUERIES
        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePayment()
        {
            // Uses an empty search term with the default page number and size.
            SqlDataReader DataReader = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceAdvancePayment(DataReader);
        }

        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePayment(int EntryID)
        {
            // The LEFT JOIN keeps the payment even when no invoice request matches, and SELECT *
            // returns both tables' columns in one row. CheckBeforeChange loads the stored row
            // through this read.
            SqlDataReader DataReader = await Utils.V("" 
                + " SELECT * "
                + " FROM invoiceadvancepayment "
                + " LEFT JOIN invoicerequest ON invoicerequest.EntryID = invoiceadvancepayment.InvoiceRequestFK "
                + " WHERE invoiceadvancepayment.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.InvoiceAdvancePayment(DataReader);
        }

        public static async Task<List<InvoiceAdvancePayment>> BySearchFilter(string searchtext, int PageNumber, int PageSize)
        {
            // Passes the search text and page arguments straight to ALL.
            SqlDataReader DataReader = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePayment.ALL(searchtext, PageNumber, PageSize));
            return DTO.InvoiceAdvancePayment(DataReader);
        }

        public static async Task<List<InvoiceAdvancePayment>> BySearchFilter(string Param1, string Param2, string Param3, string Param4, string Param5, string SearchText)
        {
            int Result;

            // Each of Param1 to Param5 must be the word null in any case or an int that TryParse
            // accepts, so only numbers or NULL reach the EXEC text.
            if (Param1.ToLower() != "null" && !int.TryParse(Param1, out Result)) { throw new Exception("Invalid value for Param1."); }
            if (Param2.ToLower() != "null" && !int.TryParse(Param2, out Result)) { throw new Exception("Invalid value for Param2."); }
            if (Param3.ToLower() != "null" && !int.TryParse(Param3, out Result)) { throw new Exception("Invalid value for Param3."); }
            if (Param4.ToLower() != "null" && !int.TryParse(Param4, out Result)) { throw new Exception("Invalid value for Param4."); }
            if (Param5.ToLower() != "null" && !int.TryParse(Param5, out Result)) { throw new Exception("Invalid value for Param5."); }
            // Search text over 100 characters throws; the literal null skips the limit.
            if (SearchText.ToLower() != "null" && SearchText.Length > 100) { throw new Exception("The search text is too long."); }

            // Parameters are passed by name, so their order in the text does not matter to the
            // procedure. SearchText alone goes through SingleQuotesExceptNull.
            SqlDataReader DataReader = await Utils.V(""
                + " EXEC sp_invoiceadvancepaymentbyfilter @Param1 = " + Param1
                + ", @Param2 = " + Param2
                + ", @Param3 = " + Param3
                + ", @Param4 = " + Param4
                + ", @Param5 = " + Param5
                + ", @SearchText = " + Utils.SingleQuotesExceptNull(SearchText)
                );

            return DTO.InvoiceAdvancePayment(DataReader);
        }

        public static async Task<List<InvoiceAdvancePayment>> Update(InvoiceAdvancePayment ClientData)
        {
            // Business validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(ClientData, Utils.CrudAction.Edit);

            string ChangedValues = "";
            string Where = "";
            string NewValue = "";
            string OldValue = "";

            // Throws before any diff when the row is missing, stale or owned by another user
            // without permission.
            InvoiceAdvancePayment InputDataDB = await CheckBeforeChange(ClientData);

            // EntryID only forms the WHERE condition.
            NewValue = Utils.valNull(ClientData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND [EntryID] = " + NewValue;

            // Each column formats incoming and stored values the same way and is added only if the
            // text differs. A new AdvanceAmount of 150.5 against a stored 150 adds AdvanceAmount =
            // and the new formatted value.
            NewValue = Utils.valNull(ClientData.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(InputDataDB.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) ChangedValues += ", InvoiceRequestFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.AdvanceAmount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(InputDataDB.AdvanceAmount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) ChangedValues += ", AdvanceAmount = " + NewValue;

            NewValue = Utils.valNull(ClientData.CustomerRecipientFK.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.CustomerRecipientFK.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", CustomerRecipientFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.EmployeeRecipientFK.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.EmployeeRecipientFK.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", EmployeeRecipientFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.CustomerRecipientAccountFK.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.CustomerRecipientAccountFK.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", CustomerRecipientAccountFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.EmployeeRecipientAccountFK.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.EmployeeRecipientAccountFK.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", EmployeeRecipientAccountFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.DueDays.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.DueDays.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", DueDays = " + NewValue;

            NewValue = Utils.valNull(ClientData.PostingChartFK.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.PostingChartFK.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", PostingChartFK = " + NewValue;

            NewValue = Utils.valNull(ClientData.Notes);
            OldValue = Utils.valNull(InputDataDB.Notes);
            if (NewValue != OldValue) ChangedValues += ", Notes = " + NewValue;

            // UpdatedBy and UpdatedOn are diffed like data columns, so they change only when the
            // caller sends new values. CreatedBy and CreatedOn are never compared.
            NewValue = Utils.valNull(ClientData.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(InputDataDB.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) ChangedValues += ", UpdatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(ClientData.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(InputDataDB.UpdatedOn));
            if (NewValue != OldValue) ChangedValues += ", UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(ClientData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(InputDataDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) ChangedValues += ", IsDeleted = " + NewValue;

            NewValue = Utils.valNull(ClientData.PaymentRef);
            OldValue = Utils.valNull(InputDataDB.PaymentRef);
            if (NewValue != OldValue) ChangedValues += ", PaymentRef = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(ClientData.DatePaid));
            OldValue = Utils.valNull(Utils.ToDateString(InputDataDB.DatePaid));
            if (NewValue != OldValue) ChangedValues += ", DatePaid = " + NewValue;

            // Returns null rather than an empty list when nothing changed, and no update is sent.
            if (ChangedValues == "") { return null; }

            // Substring(2) drops the first ', ' and Substring(5) the leading ' AND '.
            SqlDataReader DataReader = await Utils.K("invoiceadvancepayment", ChangedValues.Substring(2), Where.Substring(5).Replace(@"''", @"'"));

            return DTO.InvoiceAdvancePayment(DataReader);
        }

        public static async Task<int> Delete(InvoiceAdvancePayment ClientData)
        {
            await BusinessLogic.ValidateBeforePost(ClientData, Utils.CrudAction.Delete);

            string Values = "";

            // The result is discarded; the call is there so missing, stale or foreign rows throw
            // before the delete.
            await CheckBeforeChange(ClientData);

            string EntryID = ClientData.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; };

            Values += " AND [EntryID] = " + EntryID;

            // Deletes by EntryID only and returns M's integer result.
            return await Utils.M("invoiceadvancepayment", Values.Substring(5).Replace(@"''", @"'"));
        }

        private static async Task<InvoiceAdvancePayment> CheckBeforeChange(InvoiceAdvancePayment ClientData)
        {
            // Uses the joined by-id read, so the stored row also carries invoice request columns.
            List<InvoiceAdvancePayment> InputData = await InvoiceAdvancePayment(ClientData.EntryID);

            if (InputData == null || InputData.Count != 1) { throw new Exception("The record could not be found."); }

            InvoiceAdvancePayment InputDataDB = InputData[0];

            // A row version differing from the caller's copy means someone saved in between, and
            // the change is refused.
            if (InputDataDB.SysRowVersion != ClientData.SysRowVersion) { throw new Exception("The record has been changed by another user."); }

            if (ClientData.UpdatedBy.HasValue && InputDataDB.CreatedBy.HasValue && InputDataDB.CreatedBy.Value != ClientData.UpdatedBy.Value)
            {
                // Any Config row named EditRecordsOfOtherUsers for the editor allows the change
                // without further checks.
                List<Config> ConfigData = await DTO.Config(" WHERE UserFK = " + ClientData.UpdatedBy.Value.ToString() + " AND ConfigName = N'EditRecordsOfOtherUsers'");

                if (ConfigData != null && ConfigData.Count > 0) { return InputDataDB; }

                // The creator's user data is requested with the session's user and session ids,
                // falling back to null, for a single-row page.
                List<UserData> Users = await DTO.UserData(""
                    + " EXEC sp_userdata @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + InputDataDB.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString()
                    );

                // If the creator is not found, inactive or deleted, the permission function is not
                // consulted and the row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // fn_caneditrecordsof gets editor id then creator id; both are ints, so the
                    // text holds only digits.
                    DataTable Permission = await Utils.GetDTAsync(" SELECT dbo.fn_caneditrecordsof(" + ClientData.UpdatedBy.Value.ToString() + ", " + InputDataDB.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A null table, no rows or a first cell of 0 refuses the change.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records of other users.");
                    }
                }
            }

            // The stored row is returned so Update can diff against it.
            return InputDataDB;
        }

    }
}
