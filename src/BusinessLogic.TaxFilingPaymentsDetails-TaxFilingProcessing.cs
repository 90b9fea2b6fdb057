/*
 * Holds the business rules and notifications for tax filing payments, their detail lines and the
 * approval steps of a tax filing processing workflow, as static members of the partial
 * BusinessLogic class. The ValidateCustomer overloads take the entity and the CRUD action and stop
 * the operation by throwing an Exception. The processing overload checks, in order, that the
 * approver did not create or last update the filing, belongs to the step's department, has every
 * earlier step approved, and faces no active exceptions on the filing. The SendEmailNotification
 * overloads look up the email and SMS recipients for the record's table and id, build an HTML
 * summary of the entity, and send an email, an SMS, or both.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public  partial class BusinessLogic
    {
        public static async Task ValidateCustomer(TaxFilingPaymentsDetails entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            else if (action == CrudAction.Edit)
            {
            }
            else if (action == CrudAction.Delete)
            {
            }
        }

        public static async Task ValidateCustomer(TaxFilingPayments entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            else if (action == CrudAction.Edit)
            {
            }
            else if (action == CrudAction.Delete)
            {
            }

            // A payment may name the customer who paid it. The shared customer check runs only
            // when PaidBy is set, and any exception it throws stops the operation.
            if (entity.PaidBy.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(entity.CustomerPaidBy);
            }
        }

        /// <summary>
        /// Sends a notice for a payment detail line, but only through the channels that have
        /// recipients set up for this table and entry. The email lists the two parent keys, the
        /// reconciled amount and the system reference.
        /// </summary>
        public static async Task SendEmailNotification(TaxFilingPaymentsDetails entity, CrudAction action, string fileData, bool notify)
        {
            var CompanyName = Utils.GetClientName();

            // These start empty and are passed into the lookup, and the tuple it returns replaces
            // both values.
            string subjectEmail = "";
            string subjectSMS = "";
            (subjectEmail, subjectSMS) = await Utils.GetEmailSmsAddress(
                             entity._TableName,
                             entity.EntryID,
                             subjectEmail,
                             subjectSMS
                             );

            // Despite its name, subjectEmail holds the email recipients returned by the lookup,
            // not a subject line, so the email is sent only when that lookup returned something.
            if (subjectEmail!="")
            {
                string Created_Updated;
                if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                else if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                else if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                var EmailBody = "Tax Filing Payments Details<br>";
                // Each line of the body joins a label constant from Utils with the value and ends
                // in a <br> tag, so the lines break when the email is read as HTML.
                EmailBody += Utils.EntryID + entity.EntryID.ToString() + @"<br>";
                // Exactly one of the three 'by' lines is added, chosen by the action. A delete
                // reports the UpdatedBy value under the DeletedBy label.
                if (action == Utils.CrudAction.Create)
                    EmailBody += Utils.CreatedBy + entity.CreatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody += Utils.UpdatedBy + entity.UpdatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody += Utils.DeletedBy + entity.UpdatedBy.ToString() + @"<br>";

                EmailBody += Utils.TaxFilingPaymentsFK + entity.TaxFilingPaymentsFK.ToString() + @"<br>";
                EmailBody += Utils.TaxFilingDetailsFK + entity.TaxFilingDetailsFK.ToString() + @"<br>";
                // The pattern adds thousands separators and keeps two decimals, so 1234.5 becomes
                // "1,234.50" and 0 becomes "0.00".
                EmailBody += Utils.ReconciledAmount + entity.ReconciledAmount.ToString("##,##0.00") + @"<br>";

                // SysRef is free text, so it is HTML-encoded and any markup in it shows as plain
                // text; a null SysRef leaves this line out.
                if (entity.SysRef != null) EmailBody += Utils.SysRef + HttpUtility.HtmlEncode(entity.SysRef) + @"<br>"; 

                // Fetches the current user's email and passes it to SendMail right after the
                // recipient list.
                var cc = await CommonBusinessLogic.GetUserEmail();

                // Fire emails
                await Utils.SendMail(
                   subjectEmail, cc,
                   "",
                   "",
                   EmailBody,
                   Utils.RenbeLiaERP + CompanyName.ToUpper() + Utils.PopulateID,
                   true,
                   "",
                   Array.Empty<string>()
                );
            }

            // The SMS is sent whether or not an email went out. Its text is a fixed phrase with
            // the company name and carries no field values.
            if (subjectSMS != "")

            {
                // Fire SMS
                await Utils.SendSMS(
                     subjectSMS,
                     "Tax Filing Payments Details - " + CompanyName + Utils.EnteredARecord,
                     "",
                     Utils.AfricasTalking,
                     "",
                     ""
                 );
            }

        }

       
        /// <summary>
        /// Runs before a processing step is saved as approved. The first failing check throws, so
        /// later checks are skipped and only that one message is reported.
        /// </summary>
        public static async Task ValidateCustomer(TaxFilingProcessing entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }

            if (action == CrudAction.Edit) if (action == CrudAction.Edit)
                {
                }

            if (action == CrudAction.Delete)
            {
            }

            // SECURITY CHECKS

            var _tfFk = entity.TaxFilingTaxFilingFK;
            string _emailCreatedBy = "";
            string _emailUpdatedBy = "";
            // The approver's email comes from the noncorporate record linked to the employee named
            // on the step, not from a lookup by user id.
            string _emailLoginUser = entity.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;

            // Each user is looked up only when the filing has that id set, so an unset CreatedBy
            // or UpdatedBy needs no user query.
            if (_tfFk.CreatedBy != null)
                _emailCreatedBy = (await CommonBusinessLogic.GetUserFromId(_tfFk.CreatedBy.Value)).Email;
            if (_tfFk.UpdatedBy != null)
                _emailUpdatedBy = (await CommonBusinessLogic.GetUserFromId(_tfFk.UpdatedBy.Value)).Email;
            // If the approver's email exactly matches the email of the user who created or last
            // updated the filing, approval is blocked. The match is exact, so two emails that
            // differ only in letter case are not treated as the same.
            if (_emailLoginUser == _emailCreatedBy || _emailLoginUser == _emailUpdatedBy){
                throw new Exception("You are not allowed to approve this step Step R.");
            }

            // Get employee's profile
            var _employee = await CommonBusinessLogic.GetProfileForEmployee();
            // The department name of the step's action must equal the approver's department name
            // exactly, as plain strings.
            string _department = entity.TaxFilingProcessingActionTaxFilingProcessingActionFK.DepartmentActionBy.DepartmentName;
            if (_employee.Department.DepartmentName != _department)
                throw new Exception("Your department is not allowed to approve this step.");

            // The SortOrder of this step's action decides which earlier steps must already be
            // approved.
            var _sortOrderNum = entity.TaxFilingProcessingActionTaxFilingProcessingActionFK.SortOrder;

            // Ensure the steps are approved in order.
            var _taxFilingProcessingActions = await DTO.TaxFilingProcessingAction($"SELECT * FROM tbTaxFilingProcessingAction WHERE SortOrder<{_sortOrderNum}");

            // For a step with SortOrder 3, the query returns every action with SortOrder 1 or 2.
            // Actions with the same SortOrder as this step are not checked.
            foreach (var _taxFilingProcessingAction in _taxFilingProcessingActions)
            {

                // For each earlier action the query returns, this filing must already have a
                // processing row for that action; the first action without one ends the approval
                // with its name in the message.
                var _tfProcessing = await DTO.TaxFilingProcessing("SELECT * FROM tbTaxFilingProcessing WHERE TaxFilingFK=" 
                    + entity.TaxFilingFK + " And TaxFilingProcessingActionFK=" 
                    + _taxFilingProcessingAction.EntryID);

                // The error message names the first earlier action that has no processing row,
                // taking the name from its linked processing action.
                if (_tfProcessing.Count == 0) throw new Exception("All Steps prior to "
                    + _taxFilingProcessingAction.ProcessingActionProcessingActionFK.ProcessingActionName + " must have been approved in order");
            }

            //Ensure there are no Exceptions.
            var exceptions = await entity.TaxFilingTaxFilingFK.TaxFilingProcessingExceptionTaxFilingFKs("Where MyIsActive=1");
            // Any active exception row on the filing blocks approval of any step. Because this
            // check runs last, a missing earlier step is reported before an open exception.
            if (exceptions.Any())
                throw new Exception("There are some exceptions on the Filing. Please do not approve this step until the issues have been resolved");

        }

        /// <summary>
        /// Builds a fuller summary of a payment. Optional fields appear only when they are set, and
        /// the subject line ends with a fixed title for tax filing payments.
        /// </summary>
        public static async Task SendEmailNotification(TaxFilingPayments entity, CrudAction action, string fileData, bool notify)
        {
            var CompanyName = Utils.GetClientName();

            string subjectEmail = "";
            string subjectSMS = "";
            (subjectEmail, subjectSMS) = await Utils.GetEmailSmsAddress(
                             entity._TableName,
                             entity.EntryID,
                             subjectEmail,
                             subjectSMS
                             );

            if (subjectEmail != "")
            {
                string Created_Updated;
                if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                else if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                else if (action == Utils.CrudAction.Create)
                {
                    Created_Updated = Utils.RecordCreated;
                }
                var EmailBody = "Tax Filing Payments<br>";
                EmailBody += Utils.EntryID + entity.EntryID.ToString() + @"<br>";
                if (action == Utils.CrudAction.Create)
                    EmailBody += Utils.CreatedBy + entity.CreatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody += Utils.UpdatedBy + entity.UpdatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody += Utils.DeletedBy + entity.UpdatedBy.ToString() + @"<br>";

                EmailBody += "TaxFilingFK: " + entity.TaxFilingFK.ToString() + @"<br>";
                EmailBody += "ExpectedAmount: " + entity.ExpectedAmount.ToString("##,##0.00") + @"<br>";
                // The currency line shows both the key and the HTML-encoded currency name from the
                // linked currency record.
                if (entity.CurrencyFK.HasValue) EmailBody += "CurrencyFK: " + entity.CurrencyFK.ToString() + " - " + HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + @"<br>";
                // Dates are printed as a two-digit day, an abbreviated month name and a four-digit
                // year, separated by hyphens.
                EmailBody += "ExpectedDate: " + entity.ExpectedDate.ToString("dd-MMM-yyyy") + @"<br>";
                // The bank keys use the amount pattern, so a key of 1500 prints as "1,500.00" and
                // 7 prints as "7.00".
                if (entity.RemittingBankFK.HasValue) EmailBody += "RemittingBankFK: " + entity.RemittingBankFK.Value.ToString("##,##0.00") + @"<br>";
                if (entity.ReceivingBankFK.HasValue) EmailBody += "ReceivingBankFK: " + entity.ReceivingBankFK.Value.ToString("##,##0.00") + @"<br>";
                // The reference and note fields are free text, so each is HTML-encoded and left
                // out when null.
                if (entity.PaymentRef != null) EmailBody += "PaymentRef: " + HttpUtility.HtmlEncode(entity.PaymentRef) + @"<br>";
                if (entity.ReceiptRef != null) EmailBody += "ReceiptRef: " + HttpUtility.HtmlEncode(entity.ReceiptRef) + @"<br>";
                if (entity.Notes != null) EmailBody += "Notes: " + HttpUtility.HtmlEncode(entity.Notes) + @"<br>";
                if (entity.AmountReceived.HasValue) EmailBody += "AmountReceived: " + entity.AmountReceived.Value.ToString("##,##0.00") + @"<br>";
                if (entity.DateReceived.HasValue) EmailBody += "DateReceived: " + entity.DateReceived.Value.ToString("dd-MMM-yyyy") + @"<br>";
                if (entity.DateConfirmed.HasValue) EmailBody += "DateConfirmed: " + entity.DateConfirmed.Value.ToString("dd-MMM-yyyy") + @"<br>";
                // PaidBy and IceCheckFK are also printed with the amount pattern, with two
                // decimals.
                if (entity.PaidBy.HasValue) EmailBody += "PaidBy: " + entity.PaidBy.Value.ToString("##,##0.00") + @"<br>";
                if (entity.IceCheckFK.HasValue) EmailBody += "IceCheckFK: " + entity.IceCheckFK.Value.ToString("##,##0.00") + @"<br>";

                if (entity.SysRef != null) EmailBody += Utils.SysRef + HttpUtility.HtmlEncode(entity.SysRef) + @"<br>";

                var cc = await CommonBusinessLogic.GetUserEmail();

                // Fire emails
                await Utils.SendMail(
                   subjectEmail, cc,
                   "",
                   "",
                   EmailBody,
                   Utils.RenbeLiaERP + CompanyName.ToUpper() + " Tax Filing Payments",
                   true,
                   "",
                   Array.Empty<string>()
                );
            }

            // The SMS text is fixed and names only the record type and the company.
            if (subjectSMS != "")
            {
                // Fire SMS
                await Utils.SendSMS(
                     subjectSMS,
                     "Tax Filing Payments - " + CompanyName + Utils.EnteredARecord,
                     "",
                     Utils.AfricasTalking,
                     "",
                     ""
                );
            }
        }

        /// <summary>
        /// Sends the notice for a processing step. Of the three notification methods, only this one
        /// passes fileData on as an attachment.
        /// </summary>
        public static async Task SendEmailNotification(TaxFilingProcessing entity, CrudAction action, string fileData, bool notify)
        {
            var CompanyName = Utils.GetClientName();

            string subjectEmail = "";
            string subjectSMS = "";
            (subjectEmail, subjectSMS) = await Utils.GetEmailSmsAddress(
                             entity._TableName,
                             entity.EntryID,
                             subjectEmail,
                             subjectSMS
                             );

            if (subjectEmail != "")
            {
                // The body begins with the word "Entry" followed by the EntryID label and value.
                var EmailBody = "Entry ";
                EmailBody += Utils.EntryID + entity.EntryID.ToString() + @"<br>";
                if (action == Utils.CrudAction.Create)
                    EmailBody += Utils.CreatedBy + entity.CreatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Edit)
                    EmailBody += Utils.UpdatedBy + entity.UpdatedBy.ToString() + @"<br>";
                if (action == Utils.CrudAction.Delete)
                    EmailBody += Utils.DeletedBy + entity.UpdatedBy.ToString() + @"<br>";

                EmailBody += "TaxFilingFK: " + entity.TaxFilingFK.ToString() + @"<br>";
                // The step's name and sort order come from the linked processing action, so that
                // action must be loaded before this runs.
                EmailBody += "TaxFilingProcessingActionFK: " + HttpUtility.HtmlEncode(entity.TaxFilingProcessingActionTaxFilingProcessingActionFK.TaxFilingProcessingActionName) + @"<br>";
                EmailBody += "SortOrder: " + entity.TaxFilingProcessingActionTaxFilingProcessingActionFK.SortOrder.ToString() + @"<br>";

                if (entity.SysRef != null) EmailBody += Utils.SysRef + HttpUtility.HtmlEncode(entity.SysRef) + @"<br>";

                // Fire emails
                var cc = await CommonBusinessLogic.GetUserEmail();
                // An empty fileData sends the email with no attachment, and any other value is
                // passed to SendMail as the only attachment.
                var attachment = fileData == "" ? Array.Empty<string>()
                    : new[] { fileData };
                await Utils.SendMail(
                   subjectEmail, cc,
                   "",
                   "",
                   EmailBody,
                   Utils.RenbeLiaERP + CompanyName.ToUpper() + " Tax Processing",
                   true,
                   "",
                   attachment
                );
            }

            // The SMS text is a fixed phrase with the company name and carries no record fields.
            if (subjectSMS != "")
            {
                // Fire SMS
                await Utils.SendSMS(
                     subjectSMS,
                     "A record has been in " + CompanyName + " Tax Processing",
                     "",
                     Utils.AfricasTalking,
                     "",
                     ""
                );
            }
        }
    }
}
