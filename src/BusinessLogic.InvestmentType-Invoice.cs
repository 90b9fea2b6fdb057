/*
 * Holds two static rules of BusinessLogic: a change notice for an InvestmentType record and a set
 * of checks run on an Invoice. InvestmentAction asks GetEmailSmsAddress for the mail and SMS
 * targets of the record's table and EntryID, then sends each message only when its target is
 * non-empty. DocumentAction returns nothing and fails by throwing an Exception at the first rule
 * that breaks, so a normal return means every rule passed. The order of its checks is fixed:
 * required fields and customers first, then the job's budget for the invoice year against the
 * invoiced total, the monthly budgets, the due date, and on Create two duplicate lookups.
 */
using A;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends at most one mail and one SMS, and sends nothing when neither target is configured
        /// for this record.
        /// </summary>
        public static async Task InvestmentAction(InvestmentType investmentType, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            // Both values start empty and are read back from the tuple, so an empty result for
            // either means that channel is skipped.
            string emailAddress = "", smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(investmentType._TableName, investmentType.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                var body = global::A.OTWB.B(3630128);
                body += global::A.OTWB.B(2951020) + investmentType.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Only one of the three audit lines is added, chosen by crudAction; Edit and
                // Delete both report UpdatedBy as the acting user.
                if (crudAction == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + investmentType.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + investmentType.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + investmentType.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                body += global::A.OTWB.B(3630272) + investmentType.InvestmentTypeName + global::A.OTWB.B(1490130);

                // GetUserEmail is awaited inside the argument list, so that lookup runs only when
                // a mail is actually sent; the subject carries the client name in upper case.
                var recipient = emailAddress; await Utils.SendMail(recipient, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3630317), true);
            }

            if (smsNumber != "")
            {
                // The SMS carries only the client name and no fields of the record.
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3630348) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

        }

        async public static Task DocumentAction(Invoice invoice, Utils.CrudAction CrudAction)
        {
            // These field checks run before any query, so an invoice missing them fails without
            // touching the budget data.
            if (!invoice.IsPayable) throw new Exception(global::A.OTWB.B(3630431));

            if (invoice.Notes == null) throw new Exception(global::A.OTWB.B(3630496));

            if (!invoice.ToFromCustomerFK.HasValue) throw new Exception(global::A.OTWB.B(3630581));

            await CommonBusinessLogic.ValidateCustomer(invoice.CustomerToFromCustomerFK, true);

            if (invoice.ToFromCustomerFK.HasValue) await CommonBusinessLogic.ValidateCustomer(invoice.CustomerToFromCustomerFK);

            if (!invoice.JobFK.HasValue) throw new Exception(global::A.OTWB.B(3630678));

            // The budget query covers the invoice's job and the calendar year of InvoiceDate; the
            // invoice and monthly-budget lookups below use the same job and year, so all three
            // totals cover one period.
            var budgetQuery = global::A.OTWB.B(3630731) + invoice.JobFK.Value.ToString() + global::A.OTWB.B(2226) + invoice.InvoiceDate.Year.ToString();

            var budgetTable = await Utils.GetDTAsync(budgetQuery, false, "", "");

            if (budgetTable == null || budgetTable.Rows.Count == 0) throw new Exception(global::A.OTWB.B(3630794));

            // This is zero with scale 2, that is 0.00, so the sums keep at least two decimal
            // places when they are printed in the error messages.
            decimal budgetTotal = new decimal(0, 0, 0, false, 2);

            foreach (DataRow row in budgetTable.Rows)
            {
                // Null cells are skipped rather than counted as zero, and each value is parsed
                // from its string form; for example, the rows 1500.00, DBNull and 250.50 give
                // 1750.50.
                if (System.DBNull.Value != row[global::A.OTWB.B(3630934)]) budgetTotal += Convert.ToDecimal(row[global::A.OTWB.B(3630934)].ToString());
            }

            // Starts from this invoice's gross amount; the invoices returned for the same year and
            // job are added on top of it.
            decimal invoiceTotal = invoice.GrossInvoiceAmount;

            var invoiceQuery = global::A.OTWB.B(3630953) + invoice.InvoiceDate.Year.ToString() + global::A.OTWB.B(3631054) + invoice.JobFK.ToString() + global::A.OTWB.B(3631117) + invoice.EntryID.ToString();

            List<Invoice> invoices = await DTO.Invoice(invoiceQuery);

            // A null list counts as no other invoices.
            if (invoices != null)
            {
                foreach (var other in invoices) { invoiceTotal += other.GrossInvoiceAmount; }
            }

            // The budget must equal the invoiced total exactly, not just cover it: a budget of
            // 1750.50 against invoices of 1000.00 and 700.00 (1700.00) throws. Both queries go
            // into the message.
            if (budgetTotal != invoiceTotal) throw new Exception(global::A.OTWB.B(3631150) + budgetTotal.ToString() + global::A.OTWB.B(3631207) + invoiceTotal.ToString() + global::A.OTWB.B(3631296) + invoice.JobFK.ToString() + global::A.OTWB.B(9524) + invoice.JobJobFK.JobName + global::A.OTWB.B(6456) + budgetQuery + global::A.OTWB.B(1478554) + invoiceQuery + global::A.OTWB.B(3607));

            // Monthly budgets are loaded through the job's navigation property, filtered by job
            // and year.
            ICollection<Budget> budgets = await invoice.JobJobFK.BudgetJobFKs(global::A.OTWB.B(3631319) + invoice.JobFK.ToString() + global::A.OTWB.B(3631336) + invoice.InvoiceDate.Year.ToString());

            if (budgets == null || budgets.Count == 0) throw new Exception(global::A.OTWB.B(3631409) + invoice.JobJobFK.JobName + global::A.OTWB.B(3631476) + invoice.InvoiceDate.Year.ToString());

            decimal monthTotal = new decimal(0, 0, 0, false, 2);

            // Every budget row's MonthBudget must hold a value here, because .Value is read
            // without a check.
            foreach (var budget in budgets) { monthTotal += budget.MonthBudget.Value; }

            // The monthly budgets may exceed the yearly total but not fall short of it: months
            // summing to 1700.00 against 1750.50 throw.
            if (monthTotal < budgetTotal) throw new Exception(global::A.OTWB.B(3631537) + monthTotal.ToString() + global::A.OTWB.B(3631582) + invoice.InvoiceDate.Year.ToString() + global::A.OTWB.B(3631615) + budgetTotal.ToString() + global::A.OTWB.B(3631656) + invoice.JobJobFK.JobName);

            if (!invoice.DueDate.HasValue) { throw new Exception(global::A.OTWB.B(3631687)); }

            // The due date may be at most 30 days after the current local time; any earlier date,
            // including a past one, passes.
            if (invoice.DueDate.HasValue && invoice.DueDate.Value > DateTime.Now.AddDays(30)) throw new Exception(global::A.OTWB.B(3631762) + DateTime.Now.ToString(global::A.OTWB.B(3631798)) + global::A.OTWB.B(3631803));

            // The duplicate lookups run only on Create, so edits and deletes skip them.
            if (CrudAction == Utils.CrudAction.Create)
            {
                // Single quotes are doubled so the reference can sit inside quoted text in the
                // query string; a null Reference stays null.
                var reference = invoice.Reference?.Replace("'", "''");

                var duplicateTask = DTO.Invoice(global::A.OTWB.B(3631857) + invoice.ContractorContractorFK.ToString() + global::A.OTWB.B(3631878) + invoice.CustomerToFromCustomerFK.ToString() + global::A.OTWB.B(3631899) + reference + global::A.OTWB.B(3631901) + reference + global::A.OTWB.B(3631935) + reference + global::A.OTWB.B(3631418));

                List<Invoice> duplicates = await duplicateTask;

                // Any match stops creation, and the message names the job and entry of the first
                // match.
                if (duplicates != null && duplicates.Count > 0) { throw new Exception(global::A.OTWB.B(3631984) + invoice.Reference + global::A.OTWB.B(3632050) + invoice.CustomerFK.Value.ToString() + global::A.OTWB.B(3632081) + duplicates[0].JobFK + global::A.OTWB.B(3632103) + duplicates[0].EntryID); }

                // The second lookup is built from the invoice amount, contractor, customer and
                // job, and any match again blocks creation.
                duplicateTask = DTO.Invoice(global::A.OTWB.B(3632156) + invoice.InvoiceAmount.ToString() + global::A.OTWB.B(3632179) + invoice.ContractorContractorFK.ToString() + global::A.OTWB.B(3632198) + invoice.CustomerToFromCustomerFK.ToString() + global::A.OTWB.B(3632217) + invoice.JobFK.ToString() + global::A.OTWB.B(3632240));

                List<Invoice> sameAmount = await duplicateTask;

                if (sameAmount != null && sameAmount.Count > 0) { throw new Exception(global::A.OTWB.B(3632249) + invoice.InvoiceAmount.ToString() + global::A.OTWB.B(3632315) + invoice.JobJobFK.JobName + global::A.OTWB.B(3607)); }
            }

            // The payer and the issuer are validated only when their keys are set, and only after
            // all budget and duplicate checks have passed.
            if (invoice.PayableBy.HasValue) await CommonBusinessLogic.ValidateCustomer(invoice.CustomerPayableBy);

            if (invoice.IssuedBy.HasValue) await CommonBusinessLogic.ValidateCustomer(invoice.CustomerIssuedBy);
        }
    }
}
