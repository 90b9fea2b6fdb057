/*
 * Sends email and SMS notices after enumeration areas, enumeration customers and admission
 * applications are created, edited or deleted, and runs the customer check before enumeration
 * customers and admission applications are saved. Each Notify method asks Utils.GetEmailSmsAddress
 * for an email address and a mobile number tied to the record's table and entry. It builds and
 * mails an HTML summary only when the address is non-empty, and sends a fixed SMS only when the
 * number is non-empty, so either, both or neither may go out. The admission notice also adds a
 * table of processing actions and links to attachment files found under a per-client, per-entry
 * folder of ~/Files, which needs the current HTTP request.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Routing;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.IO;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Global Notification

        #region Enumeration

        /// <summary>
        /// Action only picks which audit line is printed: Create, Edit and Delete each add one
        /// line, and any other value adds none. Optional keys and null text fields are left out of
        /// the body rather than printed empty.
        /// </summary>
        public static async Task NotifyEnumeration(EnumerationArea _Enumeration_Update, Utils.CrudAction Action)
        {
            // Get Client Details - Add inside Email Template 
            string _ClientName = Utils.GetClientName();

            // Notify Business Owner by email and sms 
            string _EmailAddress = "";
            // Starting both values as empty strings matters because an empty string is what skips
            // that channel below; the awaited tuple then replaces both values.
            string _DestinationMobileNo = "";
            (_EmailAddress, _DestinationMobileNo) = await Utils.GetEmailSmsAddress(_Enumeration_Update._TableName, _Enumeration_Update.EntryID, "", "");

            // Send Email
            if (_EmailAddress != "")
            {
                string _Body = $"<span class='author'>TABLE: <b>Enumerations</b></span><br>";

                _Body += $"Entry ID: <b>" + _Enumeration_Update.EntryID + $"</b><br>";
                // User-supplied text such as CreatedBy, UpdatedBy, Notes and SysRef goes through
                // HtmlEncode so characters like < or & cannot change the markup of the mail.
                if (Action == Utils.CrudAction.Create) _Body += $"Created by: <b>admin@" + HttpUtility.HtmlEncode(_Enumeration_Update.CreatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Edit) _Body += $"Updated by: <b>admin@" + HttpUtility.HtmlEncode(_Enumeration_Update.UpdatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Delete) _Body += $"Deleted by: <b>admin@" + HttpUtility.HtmlEncode(_Enumeration_Update.UpdatedBy) + $"</b><br>";

                _Body += $"Enumerated by: <b>businesspartner@" + HttpUtility.HtmlEncode(_Enumeration_Update.EnumeratedBy) + $"</b><br>";
                // F0 formats the key with no decimal places, so a street key of 15 prints as
                // StreetForFK_15; the key is shown as a number, not looked up to a name.
                if (_Enumeration_Update.AddressStreetFK.HasValue) _Body += $"Street: <b>StreetForFK_" + _Enumeration_Update.AddressStreetFK.Value.ToString("F0") + $"</b><br>";
                if (_Enumeration_Update.TargetIndustryFK.HasValue) _Body += $"Target Industry: <b>TargetIndustryForFK_" + _Enumeration_Update.TargetIndustryFK.Value.ToString("F0") + $"</b><br>";
                // The pattern uses a 12-hour clock with an AM/PM marker, so a time of 14:05:09
                // prints as 02:05:09 PM under a culture with those designators.
                _Body += $"Date Started: <b>" + _Enumeration_Update.DateStarted.ToString("MM/dd/yyyy hh:mm:ss tt") + $"</b><br>";
                if (_Enumeration_Update.Notes != null) _Body += $"Notes: <b>" + HttpUtility.HtmlEncode(_Enumeration_Update.Notes) + $"</b><br>";
                if (_Enumeration_Update.SysRef != null) _Body += $"Data Reference: <b>" + HttpUtility.HtmlEncode(_Enumeration_Update.SysRef) + $"</b><br>";

                // Send Email 
                var _EmailFrom = _EmailAddress;
                // The looked-up address is passed as the sender and the current user's email, from
                // CommonBusinessLogic.GetUserEmail, as the recipient.
                var _EmailTo = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case, so a client named abc gives
                // YES, ABC: Enumeration Actions.
                await Utils.SendMail(_EmailFrom, _EmailTo, "", "", _Body, "YES, " + _ClientName.ToUpper() + ": Enumeration Actions", true);

                // The references are cleared once the mail has gone; nothing later in the method
                // reads them.
                _Body = null; _EmailFrom = null; _EmailTo = null;
            }

            // Send SMS 
            if (_DestinationMobileNo != "")
            {
                // The SMS text is the same for every Action and names the client, not the entry.
                string _SmsMessage = $"YES, a new enumeration entry created: " + _ClientName + $". http://www.vendor-portal.example";

                // Send SMS 
                await Utils.SendSMS(_DestinationMobileNo, _SmsMessage, "", @"http://www.vendor-portal.example", "", "");
            }
        }
        #endregion
        
        #region Enumerated By

        /// <summary>
        /// Only the customer reference is checked; Action is not read.
        /// </summary>
        public static async Task ValidateEnumerationCustomer(EnumerationCustomer _Enumeration_Add, Utils.CrudAction Action)
        {
            #region VALIDATE CUSTOMER 
            // The whole check is delegated to the shared validator, and since it is awaited
            // directly any exception it throws reaches the caller.
            await CommonBusinessLogic.ValidateCustomer(_Enumeration_Add.CustomerCustomerFK);
            #endregion
        }

        /// <summary>
        /// Follows the same lookup, email and SMS steps as NotifyEnumeration, but the body shows
        /// the enumeration area key and the customer's full name.
        /// </summary>
        public static async Task NotifyEnumerationCustomer(EnumerationCustomer _EnumerationCustomer, Utils.CrudAction Action)
        {
            // Get Client Details - Add inside Email Template 
            string _ClientName = Utils.GetClientName();

            // Notify Business Owner by email and sms 
            string _EmailAddress = "";
            string _DestinationMobileNo = "";
            (_EmailAddress, _DestinationMobileNo) = await Utils.GetEmailSmsAddress(_EnumerationCustomer._TableName, _EnumerationCustomer.EntryID, "", "");

            // Send Email
            if (_EmailAddress != "")
            {
                string _Body = $"<span class='author'>TABLE: <b>EnumerationCustomers</b></span><br>";

                _Body += $"Entry ID: <b>" + _EnumerationCustomer.EntryID + $"</b><br>";
                if (Action == Utils.CrudAction.Create) _Body += $"Created by: <b>admin@" + HttpUtility.HtmlEncode(_EnumerationCustomer.CreatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Edit) _Body += $"Updated by: <b>admin@" + HttpUtility.HtmlEncode(_EnumerationCustomer.UpdatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Delete) _Body += $"Deleted by: <b>admin@" + HttpUtility.HtmlEncode(_EnumerationCustomer.UpdatedBy) + $"</b><br>";

                // The area key is printed raw behind a fixed prefix, so key 7 shows as
                // EnumerationAreaForFK_7.
                _Body += $"Enumeration: <b>EnumerationAreaForFK_" + _EnumerationCustomer.EnumerationAreaFK + $"</b><br>";
                // The customer name comes from whichever of the corporate or noncorporate keys is
                // set, and both lines appear if both are set; CustomerCustomerFK and the matching
                // navigation object must be non-null when read here.
                if (_EnumerationCustomer.CustomerCustomerFK.CorporateFK != null) _Body += $"Customer: <b>" + HttpUtility.HtmlEncode(_EnumerationCustomer.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + $"</b><br>";
                if (_EnumerationCustomer.CustomerCustomerFK.NoncorporateFK != null) _Body += $"Customer: <b>" + HttpUtility.HtmlEncode(_EnumerationCustomer.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + $"</b><br>";
                _Body += $"Date Enumerated: <b>" + _EnumerationCustomer.DateEnumerated.ToString("MM/dd/yyyy hh:mm:ss tt") + $"</b><br>";
                if (_EnumerationCustomer.Notes != null) _Body += $"Notes: <b>" + HttpUtility.HtmlEncode(_EnumerationCustomer.Notes) + $"</b><br>";
                if (_EnumerationCustomer.SysRef != null) _Body += $"Data Reference: <b>" + HttpUtility.HtmlEncode(_EnumerationCustomer.SysRef) + $"</b><br>";

                // Send Email 
                var _EmailFrom = _EmailAddress;
                var _EmailTo = await CommonBusinessLogic.GetUserEmail();
                // Subject follows the same pattern as the enumeration notice, ending in Enumerated
                // By Actions.
                await Utils.SendMail(_EmailFrom, _EmailTo, "", "", _Body, "YES, " + _ClientName.ToUpper() + ": Enumerated By Actions", true);

                _Body = null; _EmailFrom = null; _EmailTo = null;
            }

            // Send SMS 
            if (_DestinationMobileNo != "")
            {
                // As with the other notices, the SMS text does not depend on Action.
                string _SmsMessage = $"YES, a new enumeration by entry created: " + _ClientName + $". http://www.vendor-portal.example";

                // Send SMS 
                await Utils.SendSMS(_DestinationMobileNo, _SmsMessage, "", @"http://www.vendor-portal.example", "", "");
            }

        }
        #endregion

        #region Admission Application
        public static async Task ValidateAdmissionApplication(AdmissionApplication _AdmissionApplication, Utils.CrudAction Action)
        {
            #region VALIDATE CUSTOMER 
            // The applicant reference is passed with two false flags to the shared validator;
            // Action is not read.
            await CommonBusinessLogic.ValidateCustomer(_AdmissionApplication.NoncorporateApplicantFK, false, false);
            #endregion
        }

        /// <summary>
        /// Builds the same header lines as the other notices, then appends two sections separated
        /// by horizontal rules: a table of processing actions and a list of attachment download
        /// links.
        /// </summary>
        public static async Task NotifyAdmissionApplication(AdmissionApplication _AdmissionApplication, Utils.CrudAction Action)
        {
            // Get Client Details - Add inside Email Template 
            string _ClientName = Utils.GetClientName();

            // Notify Business Owner by email and sms 
            string _EmailAddress = "";
            string _DestinationMobileNo = "";
            (_EmailAddress, _DestinationMobileNo) = await Utils.GetEmailSmsAddress(_AdmissionApplication._TableName, _AdmissionApplication.EntryID, "", "");

            // Send Email
            if (_EmailAddress != "")
            {
                string _Body = $"<span class='author'>TABLE: <b>AdmissionApplications</b></span><br>";

                _Body += $"Entry ID: <b>" + _AdmissionApplication.EntryID + $"</b><br>";
                if (Action == Utils.CrudAction.Create) _Body += $"Created by: <b>admin@" + HttpUtility.HtmlEncode(_AdmissionApplication.CreatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Edit) _Body += $"Updated by: <b>admin@" + HttpUtility.HtmlEncode(_AdmissionApplication.UpdatedBy) + $"</b><br>";
                if (Action == Utils.CrudAction.Delete) _Body += $"Deleted by: <b>admin@" + HttpUtility.HtmlEncode(_AdmissionApplication.UpdatedBy) + $"</b><br>";

                // Class, applicant and academic period keys are printed raw behind fixed prefixes;
                // only the fee item is optional and formatted with F0.
                _Body += $"Class Applied: <b>SchoolClassForFK_" + _AdmissionApplication.SchoolClassFK + $"</b><br>";
                _Body += $"Applicant: <b>NoncorporateForFK_" + _AdmissionApplication.ApplicantFK + $"</b><br>";
                _Body += $"Academic Period: <b>AcademicPeriodForFK_" + _AdmissionApplication.AcademicPeriodFK + $"</b><br>";
                _Body += $"Application Date: <b>" + _AdmissionApplication.ApplicationDate.ToString("MM/dd/yyyy hh:mm:ss tt") + $"</b><br>";
                if (_AdmissionApplication.BillingServiceItemFK.HasValue) _Body += $"Confirmation Hold Fee: <b>ServiceItemForFK_" + _AdmissionApplication.BillingServiceItemFK.Value.ToString("F0") + $"</b><br>";
                if (_AdmissionApplication.SysRef != null) _Body += $"Data Reference: <b>" + HttpUtility.HtmlEncode(_AdmissionApplication.SysRef) + $"</b><br>";

                #region Show Tabulated Admission Application Processing Actions 
                _Body += $"<hr>";

                // The processing actions are loaded without any reference to this application, so
                // the same table is added to every admission email.
                var _AdmissionApplicationProcessingActions = await DTO.AdmissionApplicationProcessingAction("");

                // Select is lazy, so the projection runs when HtmlTableFromList walks the
                // sequence.
                var _AdmissionApplicationProcessingActions_Display = _AdmissionApplicationProcessingActions.Select(
                        _List => new
                        {
                            Status = _List.PAPA_STATUS,
                            ApprovalMandatory = _List.PAPA_APPROVALMANDATORY,
                            Step = 1,
                            NotifyApplicantEmail = _List.PAPA_NOTIFYAPPLICANTEMAIL
                        }
                );

                // The returned markup, with its caption and summary text, is appended directly to
                // the body.
                _Body += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(
                    _AdmissionApplicationProcessingActions_Display,
                    $"<span class='author'>TABLE: <b> Admission Application Processing Actions </b></span>",
                    $"Table of Admission Application Processing Actions"
                );

                #endregion

                #region Show Tabulated Downloadable Attachments
                _Body += $"<hr>";

                // Checking for attachment records first means the disk lookup and heading run only
                // when the application has at least one attachment row.
                var _AdmissionApplicationAttachmentAdmissionApplicationFKs_Check = await _AdmissionApplication.AdmissionApplicationAttachmentAdmissionApplicationFKs("");
                if (_AdmissionApplicationAttachmentAdmissionApplicationFKs_Check.Any())
                {
                    // CLEAR _AdmissionApplicationAttachmentAdmissionApplicationFKs_Check 
                    _AdmissionApplicationAttachmentAdmissionApplicationFKs_Check = null;

                    // The folder is ~/Files/<client name>/<EntryID>, mapped to a physical path;
                    // MapPath and the Request below need HttpContext.Current, so this part needs
                    // an active request.
                    string _FolderPathGUID = System.Web.HttpContext.Current.Server.MapPath($"~/Files/" + _ClientName + $@"/" + _AdmissionApplication.EntryID);

                    // When the folder is missing, no heading and no links are added, even though
                    // attachment records exist.
                    if (System.IO.Directory.Exists(_FolderPathGUID))
                    {
                        _Body += $"<span class='author'>DOWNLOADABLE ATTACHMENT/S:</span><br>";

                        // Get the server's full application directory path (drive) 
                        var _ServerAppDirectoryPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");

                        // Get the server's full application directory url (http) 
                        var _ServerAppDirectoryUrl = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";

                        // A physical path is turned into a URL by replacing the application root
                        // with the request's scheme and authority and flipping backslashes; a root
                        // of C:\site\ and folder C:\site\Files\abc\12 give the authority followed
                        // by /Files/abc/12.
                        var _FolderUrlGUID = _FolderPathGUID.Replace(_ServerAppDirectoryPath, _ServerAppDirectoryUrl).Replace(@"\", @"/");

                        var _AdmissionApplicationAttachmentAdmissionApplicationFKs = await _AdmissionApplication.AdmissionApplicationAttachmentAdmissionApplicationFKs("");
                        foreach (AdmissionApplicationAttachment _Path in _AdmissionApplicationAttachmentAdmissionApplicationFKs)
                        {
                            if (_Path == null) continue;
                            // A link is made only for files that are actually on disk, so records
                            // whose file is gone are skipped silently.
                            if (!File.Exists(System.IO.Path.Combine(_FolderPathGUID, _Path.Filename))) continue;

                            // UrlEncode turns spaces into +, which in a path would stay a literal
                            // plus, so they are rewritten as %20; exam results.pdf becomes
                            // exam%20results.pdf.
                            var _FileDownloadLink = _FolderUrlGUID + @"/" + System.Web.HttpUtility.UrlEncode(_Path.Filename).Replace("+", "%20");

                            // The link is attribute-encoded in href and HTML-encoded as visible
                            // text so the file name cannot break out of the markup.
                            _Body += $@"<a target='_blank' href='{HttpUtility.HtmlAttributeEncode(_FileDownloadLink)}'>{HttpUtility.HtmlEncode(_FileDownloadLink)}</a>" + $@"<br/>";

                            _FileDownloadLink = null;
                        }
                    }

                    _FolderPathGUID = null;
                };
                #endregion

                // Send Email 
                var _EmailFrom = _EmailAddress;
                var _EmailTo = await CommonBusinessLogic.GetUserEmail();
                // Subject follows the shared pattern, ending in Admission Application Actions.
                await Utils.SendMail(_EmailFrom, _EmailTo, "", "", _Body, "YES, " + _ClientName.ToUpper() + ": Admission Application Actions", true);

                _Body = null; _EmailFrom = null; _EmailTo = null;
                _AdmissionApplicationProcessingActions = null;
                _AdmissionApplicationProcessingActions_Display = null;
            }

            // Send SMS 
            if (_DestinationMobileNo != "")
            {
                // The SMS says a new application was created whatever the Action was.
                string _SmsMessage = $"YES, a new admission application created: " + _ClientName + $". http://www.vendor-portal.example";

                // Send SMS 
                await Utils.SendSMS(_DestinationMobileNo, _SmsMessage, "", @"http://www.vendor-portal.example", "", "");
            }
        }
        #endregion

        #endregion
    }
}
