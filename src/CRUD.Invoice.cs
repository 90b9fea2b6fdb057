/*
 * Reads invoices and their advance payments by building SQL text and handing it to helper calls
 * that return a reader, which DTO methods turn into typed lists. ValidateInvoice re-reads an
 * invoice through the Invoice(int) overload and rejects a stale copy by row version. When someone
 * other than the creator edits, it applies a config bypass and then a database role check. The
 * search and paging methods check their string arguments with TryParse or a regex before splicing
 * them into the query. Creating an advance payment first runs business validation, then builds the
 * column, value, update and uniqueness lists in one pass.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Invoice        

        public static async Task<Invoice> ValidateInvoice(Invoice invoiceData)
        {
            List<Invoice> invoice = await Invoice(invoiceData.EntryID);
            // Exactly one row must come back. No row and duplicate rows for the same EntryID both
            // throw.
            if (invoice == null || invoice.Count != 1) throw new Exception("Invoice document does not exist");
            Invoice invoiceToValidate = invoice[0];
            // Row versions must match, so a caller holding a copy read before someone else saved
            // gets an exception instead of overwriting that change.
            if (invoiceToValidate.SysRowVersion != invoiceData.SysRowVersion) throw new Exception("Invoice document is outdated");
            //if above condition is true then check the user role
            if ((invoiceData.UpdatedBy.HasValue) && (invoiceToValidate.CreatedBy.HasValue) && (!(invoiceToValidate.CreatedBy.Value == invoiceData.UpdatedBy.Value)))
            {
                // Reached only when both user ids are set and the editor is not the creator. Any
                // Config row returned for the obSingleEntryMode key with the editor's id ends
                // validation early, which skips the role check below for that user.
                List<Config> config = await DTO.Config($"obSingleEntryMode|{invoiceData.UpdatedBy.Value.ToString()}");
                if (config != null && config.Count > 0) return invoiceToValidate;
                //now check Invoice Admin Role
                //if person update the records created by others then 
                //and is in admin role then only allow
                List<UserData> isUserInRole = await DTO.UserData($"c_{Utils.GetSessionValue(Sessions.UserEntryID, "null")}|{Utils.GetSessionValue(Sessions.SessionID, "null")}||{invoiceToValidate.CreatedBy.Value.ToString()}|1|1");
                // The role check applies only if the creator's user record is found, active and
                // not deleted; otherwise validation passes without it. The lookup key uses the
                // session's user and session ids, falling back to the text null when either is
                // missing.
                if (isUserInRole != null && isUserInRole.Count > 0 && isUserInRole[0].IsActive && !isUserInRole[0].IsDeleted)
                {
                    // Passes editor id then creator id to UserIsOnInvoiceAdminRole. Both are ints,
                    // so the query text holds only digits and an optional minus sign.
                    DataTable dt = await Utils.GetDTAsync($"SELECT [dbo].[UserIsOnInvoiceAdminRole]({invoiceData.UpdatedBy.Value.ToString()}, {invoiceToValidate.CreatedBy.Value.ToString()})", false, "", "");
                    // A null table, no rows or a first cell of 0 all mean refusal. The message
                    // text comes from the invoiceocep global setting.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception($"{MyAppGlobalSetting.GOBS("invoiceocep")}");
                    }
                    dt = null;
                }
                config = null;
                isUserInRole = null;
            }
            // Returns the stored row, not the caller's copy, so callers work with database values.
            return invoiceToValidate;
        }

        public static async Task<List<Invoice>> Invoice()
        {
            // Uses an empty search term with Utils.PageNumberDefault and PageSizeDefault, so the
            // result is the default page.
            System.Data.SqlClient.SqlDataReader sdr = await V(Models.Invoice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Invoice(sdr);
        }

        public static async Task<List<Invoice>> Invoice(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the query holds plain digits. The
            // list may hold zero or several rows, which ValidateInvoice checks.
            System.Data.SqlClient.SqlDataReader sdr = await V($"select * from {MyAppGlobalSetting.vInvoice} where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Invoice(sdr);
        }

        public static async Task<List<Invoice>> InvoiceSearch(string bookSetFK, string accountFK, string contactFK, string searchText, string fetchRows, string pageNumber)
        {
            int parsedValue;
            // Each numeric argument must be the word null in any letter case, spliced as SQL NULL,
            // or text that int.TryParse accepts. A null reference throws from ToLower before the
            // check.
            if (bookSetFK.ToLower() != "null" && !int.TryParse(bookSetFK, out parsedValue)) throw new Exception("Book set of Invoice search must be a number or null");
            if (accountFK.ToLower() != "null" && !int.TryParse(accountFK, out parsedValue)) throw new Exception("Account of Invoice search must be a number or null");
            if (contactFK.ToLower() != "null" && !int.TryParse(contactFK, out parsedValue)) throw new Exception("Contact of Invoice search must be a number or null");
            // Search text is only length-checked, and over 50 characters throws. The literal null
            // skips the check.
            if (searchText.ToLower() != "null" && searchText.Length > 50) throw new Exception("Search text of Invoice search must not exceed 50 characters");
            if (fetchRows.ToLower() != "null" && !int.TryParse(fetchRows, out parsedValue)) throw new Exception("Number of rows to fetch of Invoice search must be a number or null");
            if (pageNumber.ToLower() != "null" && !int.TryParse(pageNumber, out parsedValue)) throw new Exception("Page number of Invoice search must be a number or null");
            // Arguments reach InvoiceSearch in a fixed order: book set, account, contact, search
            // text, row count, page number. Only the search text goes through
            // SingleQuotesExceptNull; the others are spliced as validated.
            System.Data.SqlClient.SqlDataReader sdr = await V("select * from [dbo].[InvoiceSearch](" + bookSetFK + ", " + accountFK + ", " + contactFK + ", " + SingleQuotesExceptNull(searchText) + ", " + fetchRows + ", " + pageNumber + ")");
            return DTO.Invoice(sdr);
        }

        public static async Task<List<Invoice>> InvoiceByCustomPaging(string booksetFK, int fetchRows, int pageNumber, string orderBy)
        {
            // The pattern allows an optional ORDER BY prefix, then comma-separated identifiers
            // each with optional ASC or DESC, and it also matches empty or blank text. For
            // example, ' order by [Date] desc, EntryID ' passes, while 'EntryID; x' fails on the
            // semicolon. A null orderBy is tested as empty.
            if (!Regex.IsMatch(orderBy ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Given order by of Invoice is not valid");
            // ALL takes the page number before the fetch count, the reverse of this method's
            // parameters. orderBy is appended with no separator, so any space or ORDER BY keyword
            // must come from orderBy itself.
            System.Data.SqlClient.SqlDataReader sdr = await V(Models.Invoice.ALL(booksetFK, pageNumber, fetchRows) + orderBy);
            return DTO.Invoice(sdr);
        }

        public static async Task<List<Invoice>> InvoiceByCustomPaging(string booksetFK, int fetchRows, int pageNumber)
        {
            // Same query as the overload above, without any sort text.
            System.Data.SqlClient.SqlDataReader sdr = await V(Models.Invoice.ALL(booksetFK, pageNumber, fetchRows));
            return DTO.Invoice(sdr);
        }

        public static async Task<List<Invoice>> InvoiceByOrderByPagination(string searchTerm, string orderbyColumn, int orderByEntryID, int fetchRow, int offSet)
        {
            // Unlike the paging overload, this pattern forbids the ORDER BY prefix and needs at
            // least one column name, so empty text throws.
            if (!Regex.IsMatch(orderbyColumn ?? "", @"^\s*[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase)) throw new Exception("Given order by column of Invoice is not valid");
            // orderByEntryID follows the validated columns as a bare integer, which SQL Server
            // reads as a column position in the select list. For example, 'Date desc' with 1 gives
            // ' ORDER BY Date desc, 1'. ALL receives searchTerm, fetchRow and offSet in that
            // order.
            System.Data.SqlClient.SqlDataReader sdr = await V(Models.Invoice.ALL(searchTerm, fetchRow, offSet) + " ORDER BY " + orderbyColumn + ", " + orderByEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Invoice(sdr);
        }

        #endregion

        #region InvoiceAdvancePayment

        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePayment(InvoiceAdvancePayment InvoiceAdvancePayment)
        {
            // Business validation runs first, so an invalid row throws before any SQL is built.
            await BusinessLogic.ValidateBeforePost(InvoiceAdvancePayment, Utils.CrudAction.Create);
            // Four lists grow in step per column: names, values, name = value pairs, and a
            // uniqueness filter. The filter holds only the invoice request, the four recipient and
            // account keys and PaymentRef. Every piece starts with ', ' or ' and ' so the leading
            // separator can be cut once at the end.
            string InvoiceAdvancePaymentFields = "", InvoiceAdvancePaymentUniqueFilter = "", flag = "", InvoiceAdvancePaymentValues = "", InvoiceAdvancePaymentFieldValues = "";

            flag = Utils.valNull(InvoiceAdvancePayment.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true); InvoiceAdvancePaymentUniqueFilter += " and InvoiceRequestFK = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", InvoiceRequestFK"; InvoiceAdvancePaymentFieldValues += ", InvoiceRequestFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.AdvanceAmount.ToString(CultureInfo.InvariantCulture), true); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", AdvanceAmount"; InvoiceAdvancePaymentFieldValues += ", AdvanceAmount = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.CustomerRecipientFK.ToString(), true); InvoiceAdvancePaymentUniqueFilter += " and CustomerRecipientFK = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CustomerRecipientFK"; InvoiceAdvancePaymentFieldValues += ", CustomerRecipientFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.EmployeeRecipientFK.ToString(), true); InvoiceAdvancePaymentUniqueFilter += " and EmployeeRecipientFK = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", EmployeeRecipientFK"; InvoiceAdvancePaymentFieldValues += ", EmployeeRecipientFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.CustomerRecipientAccountFK.ToString(), true); InvoiceAdvancePaymentUniqueFilter += " and CustomerRecipientAccountFK = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CustomerRecipientAccountFK"; InvoiceAdvancePaymentFieldValues += ", CustomerRecipientAccountFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.EmployeeRecipientAccountFK.ToString(), true); InvoiceAdvancePaymentUniqueFilter += " and EmployeeRecipientAccountFK = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", EmployeeRecipientAccountFK"; InvoiceAdvancePaymentFieldValues += ", EmployeeRecipientAccountFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.DueDays.ToString(), true); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", DueDays"; InvoiceAdvancePaymentFieldValues += ", DueDays = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.PostingChartFK.ToString(), true); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", PostingChartFK"; InvoiceAdvancePaymentFieldValues += ", PostingChartFK = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.Notes); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", Notes"; InvoiceAdvancePaymentFieldValues += ", Notes = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.CreatedBy.ToString(), true); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CreatedBy"; InvoiceAdvancePaymentFieldValues += ", CreatedBy = " + flag;
            flag = Utils.valNull(Utils.ToDateString(InvoiceAdvancePayment.CreatedOn)); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CreatedOn"; InvoiceAdvancePaymentFieldValues += ", CreatedOn = " + flag;
            // CreatedIP and CreatedDevice are always written as SQL null and IsDeleted as 0,
            // whatever the caller sent.
            flag = "null"; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CreatedIP"; InvoiceAdvancePaymentFieldValues += ", CreatedIP = " + flag;
            flag = "null"; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", CreatedDevice"; InvoiceAdvancePaymentFieldValues += ", CreatedDevice = " + flag;
            flag = "0"; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", IsDeleted"; InvoiceAdvancePaymentFieldValues += ", IsDeleted = " + flag;
            flag = Utils.valNull(InvoiceAdvancePayment.PaymentRef); InvoiceAdvancePaymentUniqueFilter += " and PaymentRef = " + flag; InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", PaymentRef"; InvoiceAdvancePaymentFieldValues += ", PaymentRef = " + flag;
            flag = Utils.valNull(Utils.ToDateString(InvoiceAdvancePayment.DatePaid)); InvoiceAdvancePaymentValues += ", " + flag; InvoiceAdvancePaymentFields += ", DatePaid"; InvoiceAdvancePaymentFieldValues += ", DatePaid = " + flag;
            // Substring(2) drops the leading ', ' and Substring(5) the leading ' and '. For
            // example, ' and InvoiceRequestFK = 7 and ...' becomes 'InvoiceRequestFK = 7 and ...'.
            // In the filter only, each backslash-quote pair is also turned into two single quotes.
            System.Data.SqlClient.SqlDataReader sdr = await Utils.I
            (
                MyAppGlobalSetting.vInvoiceAdvancePayment,
                InvoiceAdvancePaymentFields.Substring(2),
                InvoiceAdvancePaymentValues.Substring(2),
                InvoiceAdvancePaymentFieldValues.Substring(2),
                InvoiceAdvancePaymentUniqueFilter.Substring(5).Replace("\\\'", "''")
            );
            return DTO.InvoiceAdvancePayment(sdr);
        }

        #endregion


    }
}
