/*
 * Sends a notification email and a short SMS after a record of one of three kinds is created,
 * edited or deleted, as more methods of the partial BusinessLogic class. Each working overload
 * passes the record's _TableName and EntryID to MyCode.Utils.GetEmailSmsAddress, which returns an
 * email and an SMS target. When the email target is not empty, it builds an HTML list of the
 * record's fields, picks a creator or updater line from the CrudAction, and mails the list with
 * the current user's address as the second argument. It then sends a one-line SMS when the SMS
 * target is not empty. The two-argument overloads have empty bodies, and C# overload resolution
 * binds a plain two-argument call to them rather than to the four-parameter versions.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Both targets start as empty strings and are passed to GetEmailSmsAddress as its last two
        /// arguments; the tuple it returns replaces both before either branch is tested.
        /// </summary>
        public async Task Class_AfterEmailSMS                                   (ApplicationSubmittedProcessingException            applicationSubmittedProcessingException,
                                                                                 ErpWeb.Services.MyCode.Utils.CrudAction            crudAction)
        {
            // Subject is set only inside the email branch and is used both as the visible heading
            // of the message body and to name the notice.
            string Emailx                                                       = "";
            string SMSx                                                         = "";
            string UserEmail                                                    = "";
            string Subject                                                      = "";

            // ClientName is read once and used in the mail subject, in upper case, and in the SMS
            // header, as written.
            var          ClientName                                             = MyCode.Utils.GetClientName();
            (Emailx, SMSx) = await MyCode.Utils.GetEmailSmsAddress                               (applicationSubmittedProcessingException._TableName,
                                                                                 applicationSubmittedProcessingException.EntryID,
                                                                                 Emailx,
                                                                                 SMSx);

            // The email part runs only when the returned email target differs from the empty
            // string; with no target, no body is built and GetUserEmail is never called.
            if (Emailx != "")
            {
                Subject                                                         = "APPLICATION SUBMITTED PROCESSING EXCEPTION";
                string strEmailMessage                                          = "";
                strEmailMessage                                                 += "<div style='font-family:Calibri;font-size:15px;'>";
                strEmailMessage                                                 += "<ul style='list-style-type:none;margin-left:0px;padding:5px;'>" +
                                                                                    "     <li><h3 style='margin:0px;padding:5px;'>" + Subject + "</h3><hr></li>";

                // EntryID is the same key passed to GetEmailSmsAddress, so the mail names the
                // record whose targets were looked up.
                strEmailMessage                                                 += "     <li style='padding:3px'>EntryID:" + applicationSubmittedProcessingException.EntryID.ToString() + "</li>";

                // Create adds CreatedBy, while Edit and Delete both add UpdatedBy; a CrudAction
                // other than these three adds neither line, and the three tests exclude one
                // another, so at most one line is added.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    strEmailMessage                                             += "     <li style='padding:3px'>CreatedBy:" + applicationSubmittedProcessingException.CreatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + applicationSubmittedProcessingException.UpdatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + applicationSubmittedProcessingException.UpdatedBy.ToString() + "</li>";

                strEmailMessage                                                 += "     <li style='padding:3px'>ApplicationSubmittedProcessingExceptionName:" + applicationSubmittedProcessingException.ApplicationSubmittedFK.ToString() + "</li>";
                strEmailMessage                                                 += "     <li style='padding:3px'>ExceptionTypeFK:" + applicationSubmittedProcessingException.ExceptionTypeFK.ToString() + "</li>";

                // DateRaised is a plain value here and is always printed; "MMM-dd-yyyy" gives the
                // abbreviated month, a two-digit day and a four-digit year, so day 5 of March
                // shows as Mar-05 followed by the year, with the month name taken from the current
                // culture.
                strEmailMessage                                                 += "     <li style='padding:3px'>DateRaised:" + applicationSubmittedProcessingException.DateRaised.ToString("MMM-dd-yyyy") + "</li>";
                // DateResolved is nullable, so its line is added only when a value is present, and
                // the email then has no DateResolved entry at all.
                if (applicationSubmittedProcessingException.DateResolved.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>DateResolved:" + applicationSubmittedProcessingException.DateResolved.Value.ToString("MMM-dd-yyyy") + "</li>";

                // ExceptionNotes is HTML-encoded and always appended, whereas ResolutionNotes and
                // SysRef below are added only when not null; encoding keeps characters such as <
                // and & in the free text from being read as markup in the HTML body.
                strEmailMessage                                                 += "     <li style='padding:3px'>ExceptionNotes:" + WebUtility.HtmlEncode(applicationSubmittedProcessingException.ExceptionNotes) + "</li>";
                if (applicationSubmittedProcessingException.ResolutionNotes != null)
                    strEmailMessage                                             += "     <li style='padding:3px'>ResolutionNotes:" + WebUtility.HtmlEncode(applicationSubmittedProcessingException.ResolutionNotes) + "</li>";
                if (applicationSubmittedProcessingException.SysRef != null)
                    strEmailMessage                                             += "     <li style='padding:3px'>SysRef:" + WebUtility.HtmlEncode(applicationSubmittedProcessingException.SysRef) + "</li>";

                // The record's email target becomes the first recipient argument, and the address
                // from CommonBusinessLogic.GetUserEmail goes into the second argument.
                UserEmail                                                       = Emailx;
                var          UserEmail_Bcc                                      = await CommonBusinessLogic.GetUserEmail();
                // The mail subject joins a fixed prefix, the upper-cased client name and a short
                // code for the record kind; a client name of "demo" gives "ERP NOTIF. FROM
                // DEMO-APPSUBPROCEXCP".
                await MyCode.Utils.SendMail                                     (UserEmail, UserEmail_Bcc, "", "", strEmailMessage, "ERP NOTIF. FROM " + ClientName.ToUpper() + "-APPSUBPROCEXCP", true);

                UserEmail                                                       = null;
                UserEmail_Bcc                                                   = null;
                strEmailMessage                                                 = null;
            }

            // The SMS branch is tested after the email branch has finished, so an exception from
            // any awaited email call ends the method before any SMS is sent; the SMS is also sent
            // when the email target was empty.
            if (SMSx != "")
            {
                // The SMS text holds only the client name followed by two line breaks; unlike the
                // email, it carries no field of the record.
                string _SMSMessage                                              = "ERP NOTIF FROM " + ClientName + Environment.NewLine + Environment.NewLine;

                await MyCode.Utils.SendSMS                                      (SMSx, _SMSMessage, "", "09170000000", "", "");
            }
        }
        /// <summary>
        /// This overload does nothing: its awaited Task completes with no lookup or send, and a
        /// call with exactly two arguments binds here, because C# prefers the candidate that needs
        /// no default values filled in.
        /// </summary>
        public async Task Class_AfterEmailSMS                                   (BilledStockItem                                    billedStockItem,
                                                                                 ErpWeb.Services.MyCode.Utils.CrudAction            crudAction)
        {
        }
        /// <summary>
        /// This version runs only when a third or fourth argument is given, or named, so that the
        /// empty two-argument overload is not chosen; the two extra parameters are not read
        /// anywhere in the body.
        /// </summary>
        public async Task Class_AfterEmailSMS                                   (BilledStockItem                                    billedStockItem,
                                                                                 ErpWeb.Services.MyCode.Utils.CrudAction            crudAction,
                                                                                 string                                             _dummy = "" /* dummy, pang patid lang sa JSON */,
                                                                                 bool                                               _dummy1 = false)
        {
            string Emailx                                                       = "";
            string SMSx                                                         = "";
            string UserEmail                                                    = "";
            string Subject                                                      = "";

            // The lookup uses the billed item's own _TableName and EntryID, so each record kind
            // resolves its targets independently.
            var          ClientName                                             = MyCode.Utils.GetClientName();
            (Emailx, SMSx) = await MyCode.Utils.GetEmailSmsAddress                               (billedStockItem._TableName,
                                                                                 billedStockItem.EntryID,
                                                                                 Emailx,
                                                                                 SMSx);

            // As in the other handlers, an empty email target skips the whole HTML body and the
            // mail send.
            if (Emailx != "")
            {
                Subject                                                         = "BILLED STOCK ITEM";
                string strEmailMessage                                          = "";
                strEmailMessage                                                 += "<div style='font-family:Calibri;font-size:15px;'>";
                strEmailMessage                                                 += "<ul style='list-style-type:none;margin-left:0px;padding:5px;'>" +
                                                                                    "     <li><h3 style='margin:0px;padding:5px;'>" + Subject + "</h3><hr></li>";

                strEmailMessage                                                 += "     <li style='padding:3px'>EntryID:" + billedStockItem.EntryID.ToString() + "</li>";

                // The creator or updater line follows the same CrudAction rule as the other
                // handlers: Create shows CreatedBy, Edit and Delete show UpdatedBy.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    strEmailMessage                                             += "     <li style='padding:3px'>CreatedBy:" + billedStockItem.CreatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + billedStockItem.UpdatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + billedStockItem.UpdatedBy.ToString() + "</li>";

                // ItemName is HTML-encoded and added only when not null, while Notes further down
                // is encoded and added whatever its value.
                if (billedStockItem.ItemName != null)
                    strEmailMessage                                             += "     <li style='padding:3px'>ItemName:" + WebUtility.HtmlEncode(billedStockItem.ItemName) + "</li>";
                // Nullable numeric fields in this list are added only when they have a value and
                // are formatted with "#,##0.00", so a value of 1234.5 appears as 1,234.50 under a
                // culture that uses comma grouping and a point decimal.
                if (billedStockItem.ParentFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>ParentFK:" + billedStockItem.ParentFK.Value.ToString("#,##0.00") + "</li>";
                strEmailMessage                                                 += "     <li style='padding:3px'>BilledCustomerClassFK:" + billedStockItem.BilledCustomerClassFK.ToString() + "</li>";
                strEmailMessage                                                 += "     <li style='padding:3px'>BillGroupFK:" + billedStockItem.BillGroupFK.ToString() + "</li>";

                strEmailMessage                                                 += "     <li style='padding:3px'>InvoiceItemFK:" + billedStockItem.InvoiceItemFK.ToString() + "</li>";

                // DateStarted is written with the null-conditional operator and without a HasValue
                // test, so the line is always present; when DateStarted is null the conditional
                // yields null, which string concatenation treats as empty, leaving the label
                // "DateStarted:" with no value.
                strEmailMessage                                                 += "     <li style='padding:3px'>DateStarted:" + billedStockItem.DateStarted?.ToString("MMM-dd-yyyy") + "</li>";
                if (billedStockItem.DateStopped.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>DateStopped:" + billedStockItem.DateStopped.Value.ToString("MMM-dd-yyyy") + "</li>";
                if (billedStockItem.FixedAmount.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>FixedAmount:" + billedStockItem.FixedAmount.Value.ToString("#,##0.00") + "</li>";
                if (billedStockItem.MinAmount.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>MinAmount:" + billedStockItem.MinAmount.Value.ToString("#,##0.00") + "</li>";
                if (billedStockItem.MaxAmount.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>MaxAmount:" + billedStockItem.MaxAmount.Value.ToString("#,##0.00") + "</li>";
                // When CurrencyFK has a value the line joins the raw key, a hyphen and the encoded
                // CurrencyName, so the CurrencyCurrencyFK navigation object must be loaded, or
                // reading CurrencyName throws a NullReferenceException.
                if (billedStockItem.CurrencyFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>CurrencyFK:" + billedStockItem.CurrencyFK.ToString() + "-" + WebUtility.HtmlEncode(billedStockItem.CurrencyCurrencyFK.CurrencyName) + "</li>";
                if (billedStockItem.ParentPercent.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>ParentPercent:" + billedStockItem.ParentPercent.Value.ToString("#,##0.00") + "</li>";
                if (billedStockItem.PricePerUnit.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>PricePerUnit:" + billedStockItem.PricePerUnit.Value.ToString("#,##0.00") + "</li>";
                if (billedStockItem.UnitsOfMeasureFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>UnitsOfMeasureFK:" + billedStockItem.UnitsOfMeasureFK.Value.ToString("#,##0.00") + "</li>";

                // IsDeduction is printed with bool.ToString, so it reads True or False.
                strEmailMessage                                                 += "     <li style='padding:3px'>IsDeduction:" + billedStockItem.IsDeduction.ToString() + "</li>";
                if (billedStockItem.PostingChartFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>PostingChartFK:" + billedStockItem.PostingChartFK.Value.ToString("#,##0.00") + "</li>";

                strEmailMessage                                                 += "     <li style='padding:3px'>Notes:" + WebUtility.HtmlEncode(billedStockItem.Notes) + "</li>";
                if (billedStockItem.SysRef != null)
                    strEmailMessage                                             += "     <li style='padding:3px'>SysRef:" + WebUtility.HtmlEncode(billedStockItem.SysRef) + "</li>";

                UserEmail                                                       = Emailx;
                // GetUserEmail is awaited only on this email path, after the body is complete and
                // just before the send.
                var          UserEmail_Bcc                                      = await CommonBusinessLogic.GetUserEmail();
                // The short code after the hyphen names the billed stock item kind, so each record
                // kind gets its own mail subject.
                await MyCode.Utils.SendMail                                     (UserEmail, UserEmail_Bcc, "", "", strEmailMessage, "ERP NOTIF. FROM " + ClientName.ToUpper() + "-BLLDSTCKITM", true);

                UserEmail                                                       = null;
                UserEmail_Bcc                                                   = null;
                strEmailMessage                                                 = null;
            }

            if (SMSx != "")
            {
                // The same fixed SMS header is used for every record kind, so an SMS alone does
                // not show which kind of record changed.
                string _SMSMessage                                              = "ERP NOTIF FROM " + ClientName + Environment.NewLine + Environment.NewLine;

                await MyCode.Utils.SendSMS                                      (SMSx, _SMSMessage, "", "09170000000", "", "");
            }
        }
        /// <summary>
        /// Like the other two-argument overload, this one completes at once and sends nothing; a
        /// plain call with the record and CrudAction ends up here.
        /// </summary>
        public async Task Class_AfterEmailSMS                                   (CustomerIndustryClassification                     customerIndustryClassification,
                                                                                 ErpWeb.Services.MyCode.Utils.CrudAction            crudAction)
        {
        }
        /// <summary>
        /// Callers reach this sending version only by giving a third or fourth argument; the
        /// record's CustomerCustomerFK navigation must be loaded, because the body reads through it
        /// without a null test.
        /// </summary>
        public async Task Class_AfterEmailSMS                                   (CustomerIndustryClassification                     customerIndustryClassification,
                                                                                 ErpWeb.Services.MyCode.Utils.CrudAction            crudAction,
                                                                                 string                                             _dummy = "" /* dummy, pang patid lang sa JSON */,
                                                                                 bool                                               _dummy1 = false)
        {
            string Emailx                                                       = "";
            string SMSx                                                         = "";
            string UserEmail                                                    = "";
            string Subject                                                      = "";

            // The lookup again relies only on _TableName and EntryID, so the customer navigation
            // data below does not affect who receives the notice.
            var          ClientName                                             = MyCode.Utils.GetClientName();
            (Emailx, SMSx) = await MyCode.Utils.GetEmailSmsAddress                               (customerIndustryClassification._TableName,
                                                                                 customerIndustryClassification.EntryID,
                                                                                 Emailx,
                                                                                 SMSx);

            // With a non-empty email target, the body lists the customer name, the classification
            // key and the start and stop dates.
            if (Emailx != "")
            {
                Subject                                                         = "CUSTOMER INDUSTRY CLASSIFICATION";
                string strEmailMessage                                          = "";
                strEmailMessage                                                 += "<div style='font-family:Calibri;font-size:15px;'>";
                strEmailMessage                                                 += "<ul style='list-style-type:none;margin-left:0px;padding:5px;'>" +
                                                                                    "     <li><h3 style='margin:0px;padding:5px;'>" + Subject + "</h3><hr></li>";

                strEmailMessage                                                 += "     <li style='padding:3px'>EntryID:" + customerIndustryClassification.EntryID.ToString() + "</li>";

                // The same three CrudAction tests pick CreatedBy for Create and UpdatedBy for Edit
                // and Delete.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    strEmailMessage                                             += "     <li style='padding:3px'>CreatedBy:" + customerIndustryClassification.CreatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + customerIndustryClassification.UpdatedBy.ToString() + "</li>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    strEmailMessage                                             += "     <li style='padding:3px'>UpdatedBy:" + customerIndustryClassification.UpdatedBy.ToString() + "</li>";

                // The customer is shown by name rather than by key: when CorporateFK has a value,
                // the encoded CorporateFullName is read through CorporateCorporateFK, which must
                // then be loaded.
                if (customerIndustryClassification.CustomerCustomerFK.CorporateFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>CorporateFK:" + WebUtility.HtmlEncode(customerIndustryClassification.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</li>";
                // This test is independent of the one above, so if both keys have values both
                // lines are added, and if neither has a value no customer line appears; the
                // encoded NoncorporateFullName is read through NoncorporateNoncorporateFK.
                if (customerIndustryClassification.CustomerCustomerFK.NoncorporateFK.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>CorporateFK:" + WebUtility.HtmlEncode(customerIndustryClassification.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</li>";
                strEmailMessage                                                 += "     <li style='padding:3px'>IndustryClassificationFK:" + customerIndustryClassification.IndustryClassificationFK.ToString() + "</li>";

                // DateStarted is a plain value for this record and is always printed in
                // "MMM-dd-yyyy" form; DateStopped is added only when present.
                strEmailMessage                                                 += "     <li style='padding:3px'>DateStarted:" + customerIndustryClassification.DateStarted.ToString("MMM-dd-yyyy") + "</li>";
                if (customerIndustryClassification.DateStopped.HasValue == true)
                    strEmailMessage                                             += "     <li style='padding:3px'>DateStopped:" + customerIndustryClassification.DateStopped.Value.ToString("MMM-dd-yyyy") + "</li>";

                // SysRef is optional here as in the other handlers, encoded when present and left
                // out when null.
                if (customerIndustryClassification.SysRef != null)
                    strEmailMessage                                             += "     <li style='padding:3px'>SysRef:" + WebUtility.HtmlEncode(customerIndustryClassification.SysRef) + "</li>";

                UserEmail                                                       = Emailx;
                var          UserEmail_Bcc                                      = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix names the customer industry classification kind, so the three
                // handlers send mails whose subjects differ only in this code.
                await MyCode.Utils.SendMail                                     (UserEmail, UserEmail_Bcc, "", "", strEmailMessage, "ERP NOTIF. FROM " + ClientName.ToUpper() + "-CUSTINDUSCLSSFCTN", true);

                UserEmail                                                       = null;
                UserEmail_Bcc                                                   = null;
                strEmailMessage                                                 = null;
            }

            // The SMS is tested separately from the email, so a record with only an SMS target
            // still gets the short header message.
            if (SMSx != "")
            {
                // The header is built from the client name alone and is passed to SendSMS together
                // with the SMS target and the fixed extra arguments.
                string _SMSMessage                                              = "ERP NOTIF FROM " + ClientName + Environment.NewLine + Environment.NewLine;

                await MyCode.Utils.SendSMS                                      (SMSx, _SMSMessage, "", "09170000000", "", "");
            }
        }
    }
}
