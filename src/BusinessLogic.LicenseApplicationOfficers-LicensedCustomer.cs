/*
 * Sends notifications about changes to licensing records through four overloads of
 * SendEmailSmsAsync. Each overload asks Utils.GetEmailSmsAddress for an email and an SMS target,
 * keyed by the entity's table name and entry ID. It builds a plain-text body from the entity's
 * fields and the CRUD action, mails it when an email target came back, and sends a short SMS when
 * an SMS target came back. Free-text fields are HTML-encoded before they go into a body. The
 * processing overload also queries the database for application details and may mail the customer,
 * and the activity overload appends download links for attachment files found on disk.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Only the Create, Edit and Delete actions add an author line; any other action value adds
        /// none. Email and SMS are handled separately, so an empty email target skips the mail
        /// while a non-empty SMS target still gets its message.
        /// </summary>
        public static async Task SendEmailSmsAsync(LicenseApplicationOfficers entity, MyCode.Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            // Both targets start empty and come back from the call as a tuple; an empty string
            // afterwards is taken to mean there is no target of that kind.
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                // Date Stopped and Sys Ref appear only when they have a value, so the number of
                // lines varies. Delete reports UpdatedBy, the same as Edit.
                string body = $@"This Is To Notify You That A License_Application_Officers Has Been Updated.
Have a Nice day.
"
+ $@"Entry ID: {entity.EntryID}
" 
+ (action == MyCode.Utils.CrudAction.Create ? $@"Created By: {entity.CreatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Edit ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Delete ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ $@"License Application FK: {entity.LicenseApplicationFK}
"
+ $@"Officer : {HttpUtility.HtmlEncode(entity.Officer)}
"
+ $@"Date Started: {entity.DateStarted:yyyy-MM-dd HH:mm:ss}
"
+ (entity.DateStopped.HasValue ? $@"Date Stopped: {entity.DateStopped.Value:yyyy-MM-dd HH:mm:ss}
" : "")
+ $@"Is Chairman  President: {entity.IsChairmanPresident}
"
+ $@"Is Md  Ceo: {entity.IsMdCeo}
"
+ $@"Is Cfo: {entity.IsCfo}
"
+ $@"Is Cto: {entity.IsCto}
"
+ $@"Is Coy Sec: {entity.IsCoySec}
"
+ (entity.SysRef != null ? $@"Sys Ref: {HttpUtility.HtmlEncode(entity.SysRef)}
" : "")
;
                // The notification target goes in the first SendMail argument and the signed-in
                // user's email in the second; the two empty strings fill the remaining address
                // slots.
                string emailUserName = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailUserName, userEmail, "", "", body
                , $@"Erp - {clientName.ToUpper()} - License_Application_Officers"
                );
            }
            if (sms != "")
            {
                // The SMS carries only a fixed label and the client name, not the record's fields.
                await Utils.SendSMS(sms, $@"Erp License_Application_Officers - {clientName}.");
            }
        }

        /// <summary>
        /// Works like the officers overload, but also looks up the parent application's details,
        /// appends them as HTML tables and may send a separate mail to the customer before the
        /// internal notification.
        /// </summary>
        public static async Task SendEmailSmsAsync(LicenseApplicationProcessing entity, MyCode.Utils.CrudAction action,
            string Officers= @"<tbody>
        ", bool hasApproved = true)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                string body = $@"This Is To Notify You That A License_Application_Processing Has Been Updated.
Have a Nice day.
"
+ $@"Entry ID: {entity.EntryID}
" 
+ (action == MyCode.Utils.CrudAction.Create ? $@"Created By: {entity.CreatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Edit ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Delete ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ $@"License Application FK: {entity.LicenseApplicationFK}
"
+ $@"License Application Processing Action FK: {entity.LicenseApplicationProcessingActionFK}
"
+ $@"Action By: {HttpUtility.HtmlEncode(entity.ActionBy)}
"
+ $@"Date Started: {entity.DateStarted:yyyy-MM-dd HH:mm:ss}
"
+ (entity.DateCompleted.HasValue ? $@"Date Completed: {entity.DateCompleted.Value:yyyy-MM-dd HH:mm:ss}
" : "")
+ (entity.Notes != null ? $@"Notes: {HttpUtility.HtmlEncode(entity.Notes)}
" : "")
+ (entity.SysRef != null ? $@"Sys Ref: {HttpUtility.HtmlEncode(entity.SysRef)}
" : "")
;
                // The application ID is interpolated straight into the SQL text. The inner joins
                // to type and status mean an application lacking either row returns nothing. The
                // left joins to customer and branch keep the row, and ISNULL turns a missing name
                // into an empty string.
                string applicationDetailsSql = $@"SELECT
    LA.License_Application_PK,
    LA.Code AS ApplicationCode,
    LAT.Application_Type AS ApplicationType,
    LAS.Application_Status AS ApplicationStatus,
    LAS.Eligibility_Status AS EligibilityStatus,
    LAS.Ownership_Status AS OwnershipStatus,
    LAS.Premises_Status AS PremisesStatus,
    LAS.Courier_Status AS CourierStatus,
    LAS.Service_Status AS ServiceStatus,
    LAS.Autocheck_Status AS AutocheckStatus,
    LAS.Review_Date AS ReviewDate,
    LAS.Review_By AS ReviewedBy,
    LAS.Licensed_Customer_FK AS LicensedCustomerFK,
    ISNULL(LC.Name, '') AS CustomerName,
    LAS.Licensed_Customer_Branch_FK AS LicensedCustomerBranchFK,
    ISNULL(LCB.Branch_Name, '') AS BranchName,
    LAS.New_Licensed_Customer_Options AS NewLicensedCustomerOptions,
    LAS.New_Licensed_Customer_Branch_Options AS NewLicensedCustomerBranchOptions,
    LAS.Invoice_Status AS InvoiceStatus,
    LAS.SysRef AS SystemRef
FROM License_Application_Detail AS LA
INNER JOIN License_Application_Type AS LAT
    ON LAT.License_Application_Type_PK = LA.License_Application_Type_FK
INNER JOIN License_Application_Status AS LAS
    ON LAS.License_Application_Status_PK = LA.License_Application_Status_FK
LEFT OUTER JOIN Licensed_Customer AS LC
    ON LC.License_Customer_PK = LAS.Licensed_Customer_FK
LEFT OUTER JOIN Licensed_Customer_Branch AS LCB
    ON LCB.Licensed_Customer_Branch_PK = LAS.Licensed_Customer_Branch_FK
WHERE LA.License_Application_PK = {entity.LicenseApplicationFK}";
                DataTable applicationDetails = await MyCode.Utils.GetDTAsync(applicationDetailsSql
                    , false, "", "");
                // A null table and an empty table add the same not-found paragraph, so the
                // internal mail is still sent.
                if (applicationDetails == null || applicationDetails.Rows.Count == 0)
                {
                    body += $@"<p>No application details found.</p>";
                }
                else
                {
                    body += $@"<p>License Application Details:</p>";
                    // The details table is rendered to HTML and appended, so the body mixes plain
                    // text lines with HTML markup.
                    body += MyCode.Utils.HtmlTableFromDataTable(applicationDetails
                        , "p"
                        , "min");
                }
                // The same query runs a second time with every single quote doubled. Its result
                // fills the Processing Status table and decides whether the customer mail is
                // built.
                DataTable dtLicenseApplicationProcessingStatus = await MyCode.Utils.GetDTAsync(applicationDetailsSql.Replace(@"'", @"''")
                    , false,"","");
                if (dtLicenseApplicationProcessingStatus == null || dtLicenseApplicationProcessingStatus.Rows.Count == 0)
                {
                    body += $@"                            <p>No Processing Status found.</p>
";
                }
                else
                {
                    body += $@"<p>Processing Status:</p>";
                    body += MyCode.Utils.HtmlTableFromDataTable(dtLicenseApplicationProcessingStatus
                        , "p"
                        , "min");
                    // The customer mail is built only when this second query returns at least one
                    // row, and it reads only the first row.
                    string customerBody = "";
                    customerBody += $@"This Is To Notify You Of An Update To Your License Application.
";
                    customerBody += $@"License Application: {entity.LicenseApplicationFK}
";
                    customerBody += $@"Application Code: " + HttpUtility.HtmlEncode(dtLicenseApplicationProcessingStatus.Rows[0]["ApplicationCode"]?.ToString()) + $@"
";
                    customerBody += $@"Options: " + HttpUtility.HtmlEncode(dtLicenseApplicationProcessingStatus.Rows[0]["LicensedCustomerOption1FK"]?.ToString()) + $@"
";
                    customerBody += $@"Have a Nice day.
";
                    // An empty ContactEmail value falls back to a fixed mailbox.
                    string customerEmail = dtLicenseApplicationProcessingStatus.Rows[0]["ContactEmail"].ToString() == ""
                        ? "licensing@erp.example"
                        : dtLicenseApplicationProcessingStatus.Rows[0]["ContactEmail"].ToString();
                    string currentUserEmail = await CommonBusinessLogic.GetUserEmail();
                    // The EmailAddress column goes in the third address slot; the trailing true,
                    // null and null are passed on to SendMail unchanged.
                    await Utils.SendMail(customerEmail, currentUserEmail, dtLicenseApplicationProcessingStatus.Rows[0]["EmailAddress"].ToString()
                        , "", customerBody
                        , $@"Erp - {clientName.ToUpper()} - License Application Options. Entry ID "
                        + dtLicenseApplicationProcessingStatus.Rows[0]["LicensedCustomerOption1FK"]?.ToString()
                        , true, null, null);
                }
                // The internal notification goes out after any customer mail, once the body holds
                // both tables or their not-found lines.
                string emailUserName = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailUserName, userEmail, "", "", body
               , $@"Erp - {clientName.ToUpper()} - License_Application_Processing"
                );
            }
            if (sms != "")
            {
                // The SMS text is the same whatever the action and whether or not the customer
                // mail was sent.
                await Utils.SendSMS(sms, $@"Erp License Application - {clientName}.");
            }
        }

        /// <summary>
        /// Builds the activity notice and, when attachment records exist and their folder is on
        /// disk, appends a download link for each file that is present.
        /// </summary>
        public static async Task SendEmailSmsAsync(LicensedActivity entity, MyCode.Utils.CrudAction action, string subject = null, bool isForSave = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                string body = $@"This Is To Notify You That A Licensed_Activity Has Been Updated.
Have a Nice day.
"
+ $@"Entry ID: {entity.EntryID}
" 
+ (action == MyCode.Utils.CrudAction.Create ? $@"Created By: {entity.CreatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Edit ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Delete ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ $@"Licensed Activity Type FK: {entity.LicensedActivityTypeFK}
"
+ (entity.LicensedCustomerFK.HasValue ? $@"Licensed Customer FK: {entity.LicensedCustomerFK.Value:N0}
" : "")
+ $@"Activity Summary: {HttpUtility.HtmlEncode(entity.ActivitySummary)}
"
+ (entity.ActivityDetails != null ? $@"Activity Details: {HttpUtility.HtmlEncode(entity.ActivityDetails)}
" : "")
+ (entity.SysRef != null ? $@"Sys Ref: {HttpUtility.HtmlEncode(entity.SysRef)}
" : "")
;
                // The attachment list is fetched here only to check that it has any entries; the
                // loop below fetches it again.
                var files = await entity.LicensedActivityAttachmentLicensedActivityFKs();
                if (files.Any())
                {
                    // Attachments are looked for under uploads, then the client name, then the
                    // entry ID in the web root; if that folder is missing, no links are added.
                    string path = HttpContext.Current.Server.MapPath($@"~/uploads/{clientName}/" + entity.EntryID);
                    if (Directory.Exists(path))
                    {
                        body += $@"<p></p>";
                        string defaultPath = HttpContext.Current.Server.MapPath("~");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string fileBasePath = path.Replace(defaultPath, baseUrl).Replace("\\", "/");
                        foreach (var file in await entity.LicensedActivityAttachmentLicensedActivityFKs())
                        {
                            // Null entries and files not found on disk are skipped without any
                            // note in the body.
                            if (file == null || !File.Exists(Path.Combine(path, file.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode writes spaces as plus signs, so they are changed to %20
                            // for a path segment. The whole URL is then HTML-encoded for both the
                            // href and the link text.
                            string currentFilePath = $"{fileBasePath}/{HttpUtility.UrlEncode(file.Filename).Replace("+", "%20")}";
                            string encodedFilePath = HttpUtility.HtmlEncode(currentFilePath);
                            body += $"<br/><a href='{encodedFilePath}' download>{encodedFilePath}</a><br/>";
                        }
                    }
                }
                string emailUserName = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailUserName, userEmail, "", "", body
               , $@"Erp - {clientName.ToUpper()} - Licensed_Activity"
                );
            }
            if (sms != "")
            {
                await Utils.SendSMS(sms, $@"Erp Licensed_Activity - {clientName}.");
            }
        }

        /// <summary>
        /// Unlike the other overloads, the heading, subject and SMS name the action through
        /// GetEnumDescription instead of always saying updated.
        /// </summary>
        public static async Task SendEmailSmsAsync(LicensedCustomer entity, MyCode.Utils.CrudAction action, string subject = null, bool isForSave = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                string body = $@"This Is To Notify You That A Licensed_Customer Has Been {MyCode.Utils.GetEnumDescription(action)}.
Have a Nice day.
"
+ $@"Entry ID: {entity.EntryID}
" 
+ (action == MyCode.Utils.CrudAction.Create ? $@"Created By: {entity.CreatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Edit ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ (action == MyCode.Utils.CrudAction.Delete ? $@"Updated By: {entity.UpdatedBy}
" : "")
+ $@"Name: {HttpUtility.HtmlEncode(entity.Name)}
"
+ $@"Oracle Customer Number: {HttpUtility.HtmlEncode(entity.CustomerNumber)}
"
+ $@"Postal Address: {HttpUtility.HtmlEncode(entity.PostalAddress)}
"
+ $@"Registration Number: {HttpUtility.HtmlEncode(entity.RegistrationNumber)}
"
+ $@"VAT Registration Number: {HttpUtility.HtmlEncode(entity.VatRegistrationNumber)}
"
+ $@"Production Status FK: {entity.ProductionStatusFK}
"
+ $@"Registration Type FK: {entity.RegistrationTypeFK}
"
+ $@"Contact Person: {HttpUtility.HtmlEncode(entity.ContactPerson)}
"
+ $@"Contact Phone: {HttpUtility.HtmlEncode(entity.ContactPhone)}
"
+ $@"Contact Email: {HttpUtility.HtmlEncode(entity.ContactEmail)}
"
+ $@"Inactive: {entity.Inactive}
"
+ (entity.SysRef != null ? $@"Sys Ref: {HttpUtility.HtmlEncode(entity.SysRef)}
" : "")
;
                string emailUserName = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The signed-in user's email comes first and the notification target second here,
                // the reverse of the order in the other overloads.
                await Utils.SendMail(userEmail, emailUserName, "", "", body
               , $@"Erp {MyCode.Utils.GetEnumDescription(action)} Of Licensed_Customer - {clientName.ToUpper()}."
                );
            }
            if (sms != "")
            {
                // The action description is repeated in the SMS, so a create and a delete produce
                // different texts.
                await Utils.SendSMS(sms, $@"Erp {MyCode.Utils.GetEnumDescription(action)} Of Licensed_Customer - {clientName}.");
            }
        }
    }
}
