/*
 * Builds audit notifications for an invoice settlement and for a job, and sends them by mail; job
 * notices can also go out by SMS. Each method builds one long string of "Label : value" segments,
 * each followed by two spaces. Optional fields are added only when they hold a value. For a
 * settlement, the settlement's own fields come first, then a blank line, then fields of its linked
 * invoice. The mail carries this string as its subject and the current user's email as a further
 * recipient. For a job, the mail and the SMS each go out only when a matching address was found
 * for the record.
 */
using System;
using System.Linq;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Web.Mvc;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Linq.Expressions;
using System.ComponentModel.Design;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends one mail per call, with no lookup for a recipient address. The whole field dump
        /// goes in the subject argument. The body holds only a fixed sentence and the
        /// counterparty's emails, resolved from the invoice's customer or, failing that, its
        /// employee.
        /// </summary>
        public async Task EntityPaymentPaymentFK_Logger(InvoiceSettlement entity, CrudAction crudAction)
        {
            // compose the audit trail message
            string strSubject = "Entity Payment Detail";
            strSubject = strSubject + "EntryID : " + entity.EntryID.ToString() + @"  ";
            // Create shows the creator, while Edit and Delete both show the updater. Any other
            // action adds neither segment.
            if (crudAction == CrudAction.Create) strSubject = strSubject + "CreatedBy : " + entity.CreatedBy.ToString() + @"  ";
            if (crudAction == CrudAction.Edit) strSubject = strSubject + "UpdatedBy : " + entity.UpdatedBy.ToString() + @"  ";
            if (crudAction == CrudAction.Delete) strSubject = strSubject + "UpdatedBy : " + entity.UpdatedBy.ToString() + @"  ";

            strSubject = strSubject + "InvoiceFK : " + entity.InvoiceFK.ToString() + @"  ";
            strSubject = strSubject + "Date : " + entity.Date.ToString("yyyy-MM-dd HH:mm:ss") + @"  ";
            // This pattern gives grouped thousands and two decimals, so 1234567.5 becomes
            // "1,234,567.50" and 0 becomes "0.00".
            strSubject = strSubject + "AmountSettled : " + entity.AmountSettled.ToString("#,###,###,###,##0.00") + @"  ";

            //---
            Customer objBeneficiary = null;
            Employee objContractor = null;

            // When the invoice has both a customer key and an employee key, the customer is used,
            // because the branch below checks the customer first.
            if (entity.InvoiceInvoiceFK.ToFromCustomerFK.HasValue)
                objBeneficiary = entity.InvoiceInvoiceFK.CustomerToFromCustomerFK;

            if (entity.InvoiceInvoiceFK.ToFromEmployeeFK.HasValue)
                objContractor = entity.InvoiceInvoiceFK.EmployeeToFromEmployeeFK;

            string strCustomerName = "";
            string strCustomerEmails = "";

            if (objBeneficiary != null)
            {
                // The name comes from the corporate record when one is linked, otherwise from the
                // non-corporate record.
                strCustomerName = objBeneficiary.CorporateCorporateFK != null ? objBeneficiary.CorporateCorporateFK.CorporateFullName : objBeneficiary.NoncorporateNoncorporateFK.NoncorporateFullName;
                // The customer's email collection is joined with ", ", so two addresses read "a,
                // b".
                strCustomerEmails = string.Join(", ", objBeneficiary.CustomerEmailCustomerFKs(""));
            }
            else
            {
                // In the employee branch, the emails come from the customer record tied to the
                // employee's user-data key. The name comes from the employee with "(Employee)"
                // appended.
                var customerFromUserData = await CommonBusinessLogic.GetCustomerForUserdata(objContractor.UserDataFK.Value);

                Customer objCustomer = customerFromUserData;
                customerFromUserData = null;

                strCustomerName = objContractor.FirstName + " " + objContractor.MiddleName + " " + objContractor.LastName + "(Employee)";
                strCustomerEmails = string.Join(", ", objCustomer.CustomerEmailCustomerFKs(""));
                objCustomer = null;
            }
            //---

            strSubject = strSubject + "CustomerFK : " + strCustomerName + "(" + strCustomerEmails + ")" + @"  ";

            if (entity.WhtDeducted.HasValue) strSubject = strSubject + "WhtDeducted : " + entity.WhtDeducted.Value.ToString("#,###,###,###,##0.00") + @"  ";

            // The company account being paid into is shown as bank name, branch name and account
            // number, all taken through the account's navigation chain.
            strSubject = strSubject + "PayToBankAccountFK : " + entity.BankAccountBankAccountFK.BankNameBankNameFK.BankBankFK.BankName + " " + entity.BankAccountBankAccountFK.BankNameBankNameFK.BranchName + " " + entity.BankAccountBankAccountFK.AccountNumber + @"  ";

            // The customer's bank account is described only when that navigation is loaded. The
            // raw key is added separately further down.
            if (entity.CustomerBankAccountCustomerBankAccountFK != null) strSubject = strSubject + "CustomerBank : " + entity.CustomerBankAccountCustomerBankAccountFK.BankNameBankNameFK.BankBankFK.BankName + " " + entity.CustomerBankAccountCustomerBankAccountFK.BankNameBankNameFK.BranchName + " " + entity.CustomerBankAccountCustomerBankAccountFK.AccountNumber + @"  ";

            strSubject = strSubject + "Ref : " + entity.Ref + @"  ";

            if (entity.BalanceUnsettled.HasValue) strSubject = strSubject + "Balance : " + entity.BalanceUnsettled.Value.ToString("#,###,###,###,##0.00") + @"  ";

            if (entity.SettlementTypeFK.HasValue) strSubject = strSubject + "SettlementType : " + entity.SettlementTypeSettlementTypeFK.SettlementTypeName + @"  ";


            // The customer bank account key is written under the label PayFromBankAccountFK.
            if (entity.CustomerBankAccountFK.HasValue) strSubject = strSubject + "PayFromBankAccountFK : " + entity.CustomerBankAccountFK.ToString() + @"  ";

            if (entity.BankPaymentFK.HasValue) strSubject = strSubject + "BankPaymentFK : " + entity.BankPaymentFK.ToString() + @"  ";

            if (entity.BankTransferDate.HasValue) strSubject = strSubject + "BankTransferDate : " + entity.BankTransferDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + @"  ";

            if (entity.BankAccountFK.HasValue) strSubject = strSubject + "CompanyBankAccountFK : " + entity.BankAccountFK.ToString() + @"  ";


            if (entity.SysRef != null) strSubject = strSubject + "SysRef : " + entity.SysRef + @"  ";

            // The blank line splits the settlement's fields from the invoice fields that follow.
            strSubject += "\r\n\r\n";

            // From here on every value is read from the linked invoice, not from the settlement.
            strSubject = strSubject + "EntryID : " + entity.InvoiceInvoiceFK.EntryID.ToString() + @"  ";

            if (entity.InvoiceInvoiceFK.InvoiceRequestFK.HasValue) strSubject = strSubject + "InvoiceRequestFK : " + entity.InvoiceInvoiceFK.InvoiceRequestFK.ToString() + @"  ";

            if (entity.InvoiceInvoiceFK.ToFromEmployeeFK.HasValue) strSubject = strSubject + "ToFromEmployeeFK : " + entity.InvoiceInvoiceFK.ToFromEmployeeFK.ToString() + @"  ";

            if (entity.InvoiceInvoiceFK.ToFromCustomerFK.HasValue) strSubject = strSubject + "ToFromCustomerFK : " + entity.InvoiceInvoiceFK.ToFromCustomerFK.ToString() + @"  ";

            strSubject = strSubject + "InvoiceRef : " + entity.InvoiceInvoiceFK.InvoiceRef + @"  ";

            strSubject = strSubject + "InvoiceDate : " + entity.InvoiceInvoiceFK.InvoiceDate.ToString("yyyy-MM-dd HH:mm:ss") + @"  ";

            strSubject = strSubject + "Received : " + entity.InvoiceInvoiceFK.DateReceived.ToString("yyyy-MM-dd HH:mm:ss") + @"  ";

            strSubject = strSubject + "GrossAmount : " + entity.InvoiceInvoiceFK.GrossInvoiceAmount.ToString("#,###,###,###,##0.00") + @"  ";

            if (entity.InvoiceInvoiceFK.TaxIncluded.HasValue) strSubject = strSubject + "TaxIncluded : " + entity.InvoiceInvoiceFK.TaxIncluded.Value.ToString("#,###,###,###,##0.00") + @"  ";

            if (entity.InvoiceInvoiceFK.CurrencyFK.HasValue) strSubject = strSubject + "CurrencyFK : " + entity.InvoiceInvoiceFK.CurrencyFK.ToString() + @"  ";

            if (entity.InvoiceInvoiceFK.JobFK.HasValue) strSubject = strSubject + "JobFK : " + entity.InvoiceInvoiceFK.JobFK.ToString() + @"  ";

            if (entity.InvoiceInvoiceFK.SysRef != null) strSubject = strSubject + "SysRef : " + entity.InvoiceInvoiceFK.SysRef + @"  ";

            string strClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // The body does not repeat the detail, which travels only in the subject string.
            string body = @"Please find below a made payment entry. <br> " + @"Customer Email(s) : " + strCustomerEmails;

            // The signed-in user's email is fetched and passed as the second mail argument, next
            // to the fixed notification address.
            var strCopyEmail = await CommonBusinessLogic.GetUserEmail();
            await ErpWeb.Services.MyCode.Utils.SendMail(
                                body, strCopyEmail, @"notifications@mail.example", "", strSubject, @"NOTIFICATION IN " + strClientName.ToUpper() + @" ERP SYSTEM.", true, "");
        }

        /// <summary>
        /// Looks up an email and a phone number for this job row by table name and entry id. It
        /// mails the job's details only if an email was found, and texts a short fixed notice only
        /// if a phone was found. The two sends do not depend on each other.
        /// </summary>
        public async Task Job_Logger(Job entity, CrudAction crudAction, string strMessage = "", bool sendSMS = false)
        {
            string strClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string strEmail = "";
            string strPhone = "";

            (strEmail, strPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, strEmail, strPhone);

            if (strEmail != "")
            {
                // compose the audit trail message
                string strSubject = "Job Detail";
                strSubject = strSubject + "EntryID : " + entity.EntryID.ToString() + @"  ";
                if (crudAction == CrudAction.Create) strSubject = strSubject + "CreatedBy : " + entity.CreatedBy.ToString() + @"  ";
                if (crudAction == CrudAction.Edit) strSubject = strSubject + "UpdatedBy : " + entity.UpdatedBy.ToString() + @"  ";
                if (crudAction == CrudAction.Delete) strSubject = strSubject + "UpdatedBy : " + entity.UpdatedBy.ToString() + @"  ";

                // ParentFK, DepartmentFK and ContractAwardFK use the same two-decimal grouping
                // pattern as amounts, so a key of 1234 appears as "1,234.00".
                if (entity.ParentFK.HasValue) strSubject = strSubject + "ParentFK : " + entity.ParentFK.Value.ToString("#,###,###,###,##0.00") + @"  ";

                strSubject = strSubject + "JobName : " + entity.JobName + @"  ";

                // The middle name and its trailing space are added only when it is non-null, so a
                // missing middle name leaves single spacing between first and last name.
                strSubject = strSubject + "EmployeeFK : " + entity.EmployeeFK.ToString() + @" = " + entity.EmployeeEmployeeFK.FirstName + " " +
                    (entity.EmployeeEmployeeFK.MiddleName != null ? entity.EmployeeEmployeeFK.MiddleName + " " : "") + entity.EmployeeEmployeeFK.LastName + @"  ";

                if (entity.DepartmentFK.HasValue) strSubject = strSubject + "DepartmentFK : " + entity.DepartmentFK.Value.ToString("#,###,###,###,##0.00") + @"  ";

                if (entity.CustomerFK.HasValue)
                {
                    // A customer with both a corporate and a non-corporate link gets two
                    // CustomerFK segments.
                    if (entity.CustomerCustomerFK.CorporateFK.HasValue) strSubject = strSubject + "CustomerFK : " + entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + @"  ";
                    if (entity.CustomerCustomerFK.NoncorporateFK.HasValue) strSubject = strSubject + "CustomerFK : " + entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + @"  ";
                }

                if (entity.SysRef != null) strSubject = strSubject + "SysRef : " + entity.SysRef + @"  ";

                if (entity.PostedAmount.HasValue) strSubject = strSubject + "PostedAmount : " + entity.PostedAmount.Value.ToString("#,###,###,###,##0.00") + @"  ";

                if (entity.ContractAwardFK.HasValue) strSubject = strSubject + "ContractAwardFK : " + entity.ContractAwardFK.Value.ToString("#,###,###,###,##0.00") + @"  ";

                // The looked-up email string itself is passed as the body argument, with the same
                // copy recipient as the settlement mail.
                string body = strEmail;
                var strCopyEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    body, strCopyEmail, "", "", strSubject, @"NOTIFICATION IN " + strClientName.ToUpper() + @" ERP SYSTEM.", true, "");
            }

            // The SMS carries no record details, only a fixed sentence with the client name. It is
            // sent even when no email was found.
            if (strPhone != "")
                await ErpWeb.Services.MyCode.Utils.SendSMS(
                    strPhone, @"Job notification in " + strClientName + @" ERP system.", "", "ERP", "", ""); // leave no spaces in the sender
        }

    }
}
