/*
 * Builds and sends notices after a create, edit or delete of four kinds of record: withholding tax
 * remittances, withholding tax collections, noncorporate driving licenses and noncorporate
 * passports. Each method first asks Utils.GetEmailSmsAddress for an email and mobile number tied
 * to the record's table name and EntryID. If an email comes back, the method assembles an HTML
 * body from the record's fields and mails it, copying the address returned by
 * CommonBusinessLogic.GetUserEmail. The two identity-document methods also append links to
 * attachment files found on disk under the site's Files folder. An SMS carrying the caller's
 * SMS_Text goes out on its own whenever a mobile number was found.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails a withholding tax remittance's details to the address registered for its table and
        /// EntryID, and texts SMS_Text to the registered mobile number. Email and SMS are decided
        /// independently, so a record with only a mobile number still gets the SMS. Nothing is
        /// returned, and there is no try/catch, so any exception from the awaited lookup or senders
        /// propagates to the caller.
        /// </summary>
        public async Task SendEmailSMSNotificationWhtRemittance(WhtRemittance _WhtRemittance, Utils.CrudAction _Task, string SMS_Text = "", bool RunEmail = true)
        {
            // get the ClientName
            string ClientName = Utils.GetClientName();

            // Mark the sender user email and mobile No as empty
            string SenderEmail = "";
            // These empty defaults are handed to the lookup, and the tests below compare the
            // results against the empty string. Empty therefore means nothing is sent on that
            // channel.
            string SenderMobileNumber = "";

            // get the user Email SMS address using TableName and EntryID
            (SenderEmail, SenderMobileNumber) = await Utils.GetEmailSmsAddress(_WhtRemittance._TableName, _WhtRemittance.EntryID, SenderEmail, SenderMobileNumber);

            // send if there is sender mail
            if (SenderEmail != "")
            {
                // Sender Mail Variable
                string strMailMessage;
                string strMailTo, strMailCC;

                // subtitle
                string Subhead = "";
                if (_Task == Utils.CrudAction.Create) Subhead = "a new ";
                if (_Task == Utils.CrudAction.Create) Subhead = "edited ";
                if (_Task == Utils.CrudAction.Create) Subhead = "deleted ";

                // to creator
                strMailMessage = "You have Withholding Tax Remittance in the Web ERP Platform with the ff. details: ";
                // The body is HTML, so the <br> tags give the visible line breaks. The trailing
                // \r\n only shapes the raw source, because HTML rendering treats it as whitespace.
                strMailMessage = strMailMessage + "<br><br>EntryID: " + _WhtRemittance.EntryID.ToString() + "\r\n";
                // Only one audit line is added, chosen by _Task. Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy under the label "Updated By". Any other
                // CrudAction value adds no audit line.
                if (_Task == Utils.CrudAction.Create) strMailMessage = strMailMessage + "<br>Created By: " + _WhtRemittance.CreatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Edit) strMailMessage = strMailMessage + "<br>Updated By: " + _WhtRemittance.UpdatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Delete) strMailMessage = strMailMessage + "<br>Updated By: " + _WhtRemittance.UpdatedBy.ToString() + "\r\n";

                strMailMessage = strMailMessage + "<br>WhtDeductionFK: " + _WhtRemittance.WhtDeductionFK.ToString() + "\r\n";
                // N2 gives group separators and two decimals in the current thread culture, e.g.
                // 12345.5 prints as 12,345.50 under en-US.
                strMailMessage = strMailMessage + "<br>WhtAmountRemitted: " + _WhtRemittance.WhtAmountRemitted.ToString("N2") + "\r\n";
                // The MMM dd, yyyy pattern prints an abbreviated month name, a two-digit day and a
                // four-digit year.
                strMailMessage = strMailMessage + "<br>DateRemitted: " + _WhtRemittance.DateRemitted.ToString("MMM dd, yyyy") + "\r\n";
                // CurrencyCurrencyFK is dereferenced only when CurrencyFK has a value. The related
                // currency must therefore be loaded whenever the key is set, or this line throws a
                // NullReferenceException. HtmlEncode makes characters such as < and & display
                // literally instead of being read as markup.
                if (_WhtRemittance.CurrencyFK != null) strMailMessage = strMailMessage + "<br>CurrencyFK: " + _WhtRemittance.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(_WhtRemittance.CurrencyCurrencyFK.CurrencyName) + "\r\n";
                // Nullable fields are appended only when they hold a value, so their lines simply
                // vanish from the email when unset.
                if (_WhtRemittance.RemittedFromAccountFK != null) strMailMessage = strMailMessage + "<br>RemittedFromAccountFK: " + _WhtRemittance.RemittedFromAccountFK.Value.ToString("N2") + "\r\n";
                strMailMessage = strMailMessage + "<br>RemittedToAccountFK: " + _WhtRemittance.RemittedToAccountFK.ToString() + "\r\n";
                strMailMessage = strMailMessage + "<br>RemittedBy: " + _WhtRemittance.RemittedBy.ToString() + "\r\n";

                // These are free-text strings, so they are HTML-encoded. A null value omits the
                // line, but an empty string still produces the label with nothing after it.
                if (_WhtRemittance.RemittanceRef != null) strMailMessage = strMailMessage + "<br>RemittanceRef: " + HttpUtility.HtmlEncode(_WhtRemittance.RemittanceRef) + "\r\n";
                if (_WhtRemittance.Notes != null) strMailMessage = strMailMessage + "<br>Notes: " + HttpUtility.HtmlEncode(_WhtRemittance.Notes) + "\r\n";
                if (_WhtRemittance.SysRef != null) strMailMessage = strMailMessage + "<br>SysRef: " + HttpUtility.HtmlEncode(_WhtRemittance.SysRef) + "\r\n";

                // The registered address is the To recipient and the address from GetUserEmail is
                // the CC, so two parties receive the same body.
                strMailTo = SenderEmail;
                strMailCC = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, e.g. a client name "abc" gives "Web ERP
                // - ABC - Written Witholding Tax Remittance ".
                await MyCode.Utils.SendMail(strMailTo, strMailCC, "", "", strMailMessage, "Web ERP - " + ClientName.ToUpper() + " - Written Witholding Tax Remittance ", true, "", new string[0]);
                strMailMessage = null; strMailCC = null; strMailTo = null;
            }

            // This check is separate from the email branch, so the SMS goes out even when no email
            // address was found. With an empty SMS_Text the message is just "Web ERP - " plus the
            // client name and ": ".
            if (SenderMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(
                  SenderMobileNumber,
                  "Web ERP - " + ClientName + ": " + SMS_Text, "", "555-0100", "", "");
            }
        }

        #region "Send Email SMS Notification"

        /// <summary>
        /// Follows the same flow as the remittance notice, for a withholding tax collection record.
        /// It looks up contacts by the collection's table name and EntryID, emails the collection
        /// fields with the GetUserEmail address copied, and texts SMS_Text to any mobile number
        /// found.
        /// </summary>
        public async Task SendEmailSMSNotificationWht(WhtCollection _Wht, Utils.CrudAction _Task, string SMS_Text = "", bool RunEmail = true)
        {
            // get the ClientName
            string ClientName = Utils.GetClientName();

            // Mark the sender user email and mobile No as empty
            string SenderEmail = "";
            string SenderMobileNumber = "";

            // get the user Email SMS address using TableName and EntryID
            (SenderEmail, SenderMobileNumber) = await Utils.GetEmailSmsAddress(_Wht._TableName, _Wht.EntryID, SenderEmail, SenderMobileNumber);

            // send if there is sender mail
            if (SenderEmail != "")
            {
                // Sender Mail Variable
                string strMailMessage;
                string strMailTo, strMailCC;

                // subtitle
                string Subhead = "";
                if (_Task == Utils.CrudAction.Create) Subhead = "a new ";
                if (_Task == Utils.CrudAction.Create) Subhead = "edited ";
                if (_Task == Utils.CrudAction.Create) Subhead = "deleted ";

                // to creator
                strMailMessage = "You have Withholding Tax in the Web ERP Platform with the ff. details: ";
                strMailMessage = strMailMessage + "<br><br>EntryID: " + _Wht.EntryID.ToString() + "\r\n";
                // Create shows the creator, while Edit and Delete both report UpdatedBy, so a
                // delete notice names whoever last updated the row.
                if (_Task == Utils.CrudAction.Create) strMailMessage = strMailMessage + "<br>Created By: " + _Wht.CreatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Edit) strMailMessage = strMailMessage + "<br>Updated By: " + _Wht.UpdatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Delete) strMailMessage = strMailMessage + "<br>Updated By: " + _Wht.UpdatedBy.ToString() + "\r\n";

                // These fields are written unconditionally, unlike the guarded optional ones
                // further down.
                strMailMessage = strMailMessage + "<br>CollectedBy: " + _Wht.CollectedBy.ToString() + "\r\n";
                strMailMessage = strMailMessage + "<br>CollectedFrom: " + _Wht.CollectedFrom.ToString() + "\r\n";
                strMailMessage = strMailMessage + "<br>DateCollected: " + _Wht.DateCollected.ToString("MMM dd, yyyy") + "\r\n";
                if (_Wht.TransCount != null) strMailMessage = strMailMessage + "<br>TransCount: " + _Wht.TransCount.Value.ToString("N2") + "\r\n";
                if (_Wht.CurrencyFK != null) strMailMessage = strMailMessage + "<br>CurrencyFK: " + _Wht.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(_Wht.CurrencyCurrencyFK.CurrencyName) + "\r\n";
                strMailMessage = strMailMessage + "<br>WhtAmount" + _Wht.WhtAmount.ToString("N2") + "\r\n";
                strMailMessage = strMailMessage + "<br>PrincipalAmount" + _Wht.PrincipalAmount.ToString("N2") + "\r\n";
                // TransactionAmount is optional and is added only when present, whereas WhtAmount
                // and PrincipalAmount above always appear.
                if (_Wht.TransactionAmount != null) strMailMessage = strMailMessage + "<br>TransactionAmount" + _Wht.TransactionAmount.Value.ToString("N2") + "\r\n";
                strMailMessage = strMailMessage + "<br>TransactionSourceFK" + _Wht.TransactionSourceFK.ToString() + "\r\n";
                if (_Wht.WhtRemittanceFK != null) strMailMessage = strMailMessage + "<br>WhtRemittanceFK" + _Wht.WhtRemittanceFK.Value.ToString("N2") + "\r\n";

                // Notes and SysRef are HTML-encoded free text and are skipped when null.
                if (_Wht.Notes != null) strMailMessage = strMailMessage + "<br>Notes: " + HttpUtility.HtmlEncode(_Wht.Notes) + "\r\n";
                if (_Wht.SysRef != null) strMailMessage = strMailMessage + "<br>SysRef: " + HttpUtility.HtmlEncode(_Wht.SysRef) + "\r\n";

                strMailTo = SenderEmail;
                // The CC comes from an extra awaited call made only when an email is being sent.
                strMailCC = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strMailTo, strMailCC, "", "", strMailMessage, "Web ERP - " + ClientName.ToUpper() + " - Written Witholding Tax ", true, "", new string[0]);
                strMailMessage = null; strMailCC = null; strMailTo = null;
            }

            // The SMS goes out whenever a mobile number was found, regardless of whether an email
            // was sent.
            if (SenderMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(
                  SenderMobileNumber,
                  "Web ERP - " + ClientName + ": " + SMS_Text, "", "555-0100", "", "");
            }
        }

        #endregion
        #region "Send Email SMS Notification"

        /// <summary>
        /// Notifies about a noncorporate driving license record, using the same contact lookup and
        /// field body as the other notices plus a block of links to attachment files. When
        /// attachments exist, the attachment accessor is awaited twice: once to test for entries
        /// and once to iterate them.
        /// </summary>
        public async Task SendEmailSMSNotificationNoncorporateDrivingLicense(NoncorporateDrivingLicense _NoncorporateDrivingLicense, Utils.CrudAction _Task, string SMS_Text = "", bool RunEmail = true)
        {
            // get the ClientName
            string ClientName = Utils.GetClientName();

            // Mark the sender user email and mobile No as empty
            string SenderEmail = "";
            string SenderMobileNumber = "";

            // get the user Email SMS address using TableName and EntryID
            (SenderEmail, SenderMobileNumber) = await Utils.GetEmailSmsAddress(_NoncorporateDrivingLicense._TableName, _NoncorporateDrivingLicense.EntryID, SenderEmail, SenderMobileNumber);

            // send if there is sender mail
            if (SenderEmail != "")
            {
                // Sender Mail Variable
                string strMailMessage;
                string strMailTo, strMailCC;

                // subtitle
                string Subhead = "";
                if (_Task == Utils.CrudAction.Create) Subhead = "a new ";
                if (_Task == Utils.CrudAction.Create) Subhead = "edited ";
                if (_Task == Utils.CrudAction.Create) Subhead = "deleted ";

                #region "create email message body"

                // to creator
                strMailMessage = "You have DrivingLicense in the Web ERP Platform with the ff. details: ";
                // The body opens with EntryID, then one audit line chosen by _Task, then the
                // license fields.
                strMailMessage = strMailMessage + "<br><br>EntryID: " + _NoncorporateDrivingLicense.EntryID.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Create) strMailMessage = strMailMessage + "<br>Created By: " + _NoncorporateDrivingLicense.CreatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Edit) strMailMessage = strMailMessage + "<br>Updated By: " + _NoncorporateDrivingLicense.UpdatedBy.ToString() + "\r\n";
                if (_Task == Utils.CrudAction.Delete) strMailMessage = strMailMessage + "<br>Updated By: " + _NoncorporateDrivingLicense.UpdatedBy.ToString() + "\r\n";

                strMailMessage = strMailMessage + "<br>NoncorporateFK: " + _NoncorporateDrivingLicense.NoncorporateFK.ToString() + "\r\n";
                strMailMessage = strMailMessage + "<br>AddressCountryFK: " + _NoncorporateDrivingLicense.AddressCountryFK.ToString() + "\r\n";
                // The label reads LicenseNumber while the value comes from DrivingLicenseNumber,
                // which is HTML-encoded so markup characters stay inert.
                strMailMessage = strMailMessage + "<br>LicenseNumber: " + HttpUtility.HtmlEncode(_NoncorporateDrivingLicense.DrivingLicenseNumber) + "\r\n";
                // DateIssued and ExpiryDate always appear, while the cancellation and verification
                // lines below are added only when set.
                strMailMessage = strMailMessage + "<br>DateIssued: " + _NoncorporateDrivingLicense.DateIssued.ToString("MMM dd, yyyy") + "\r\n";
                strMailMessage = strMailMessage + "<br>ExpiryDate: " + _NoncorporateDrivingLicense.ExpiryDate.ToString("MMM dd, yyyy") + "\r\n";
                if (_NoncorporateDrivingLicense.DateCancelled != null) strMailMessage = strMailMessage + "<br>DateCancelled: " + _NoncorporateDrivingLicense.DateCancelled.Value.ToString("MMM dd, yyyy") + "\r\n";
                if (_NoncorporateDrivingLicense.DateVerified != null) strMailMessage = strMailMessage + "<br>DateVerified: " + _NoncorporateDrivingLicense.DateVerified.Value.ToString("MMM dd, yyyy") + "\r\n";
                if (_NoncorporateDrivingLicense.VerifiedBy != null) strMailMessage = strMailMessage + "<br>VerifiedBy: " + _NoncorporateDrivingLicense.VerifiedBy.Value.ToString("N2") + "\r\n";

                // Free text is encoded and omitted when null, as in the other notices.
                if (_NoncorporateDrivingLicense.Notes != null) strMailMessage = strMailMessage + "<br>Notes: " + HttpUtility.HtmlEncode(_NoncorporateDrivingLicense.Notes) + "\r\n";
                if (_NoncorporateDrivingLicense.SysRef != null) strMailMessage = strMailMessage + "<br>SysRef: " + HttpUtility.HtmlEncode(_NoncorporateDrivingLicense.SysRef) + "\r\n";

                #endregion
                #region "get the attachments"

                // check if there are attachments
                var AttachmentList = await _NoncorporateDrivingLicense.NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs("");

                // Any() only decides whether to look on disk. An empty list skips every disk
                // check, and a non-empty list whose folder does not exist adds nothing to the
                // body.
                if (AttachmentList.Any() == true)
                {
                    AttachmentList = null;

                    // get the filepath for noncorporatedriverslicense
                    var DrivingLicensePath = HttpContext.Current.Server.MapPath("~/Files/Noncorporate/DrivingLicense" + ClientName + "/" + _NoncorporateDrivingLicense.EntryID.ToString());

                    // get the file if exist
                    if (Directory.Exists(DrivingLicensePath) == true)
                    {
                        // separator
                        strMailMessage += "<br>Attachments Wil be shown here<br>";

                        // mapping of the file path
                        var MapPath = HttpContext.Current.Server.MapPath("~");

                        // base url
                        var BaseURLPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // replace the directory path to url path
                        var UrlPath = DrivingLicensePath.Replace(MapPath, BaseURLPath).Replace(@"\", "/");

                        // get the attachments
                        ICollection<NoncorporateDrivingLicenseAttachment> _NoncorporateDrivingLicenseAttachment = await _NoncorporateDrivingLicense.NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs("");

                        foreach (var item in _NoncorporateDrivingLicenseAttachment)
                        {
                            // means file is not null
                            if (item != null)
                            {
                                // check if the file exist
                                if (File.Exists(Path.Combine(DrivingLicensePath, item.Filename)))
                                {
                                    // get url
                                    var UrlFullPath = UrlPath + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                    // UrlEncode writes spaces as +, which is replaced with %20 so
                                    // the name works as a path segment. For example, "scan 1.pdf"
                                    // becomes scan%201.pdf. The same URL serves as both the href
                                    // and the visible link text.
                                    strMailMessage = strMailMessage + "<br><a href='" + UrlFullPath + "'>" + UrlFullPath + "</a>";
                                }
                            }
                        }

                        MapPath = null; BaseURLPath = null; UrlPath = null;
                    }

                    DrivingLicensePath = null;
                }

                #endregion

                // setup the mail to and cc
                strMailTo = SenderEmail;

                // get the user email
                strMailCC = await CommonBusinessLogic.GetUserEmail();

                // send the email
                await MyCode.Utils.SendMail(strMailTo, strMailCC, "", "", strMailMessage, "Web ERP - " + ClientName.ToUpper() + " - Noncorporate Driving License ", true, "", new string[0]);

                // set to nothing
                strMailMessage = null; strMailCC = null; strMailTo = null;
            }

            // The SMS is independent of the email and of the attachment handling above.
            if (SenderMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(
                  SenderMobileNumber,
                  "Web ERP - " + ClientName + ": " + SMS_Text, "", "555-0100", "", "");
            }
        }

        #endregion
        #region "Send Email SMS Notification"

        /// <summary>
        /// Passport counterpart of the driving-license notice. The Subhead chosen from _Task and
        /// the client name are placed in the opening sentence, and the field lines carry only
        /// &lt;br&gt; separators with no trailing CRLF. Attachment links are built the same way
        /// from the passport's folder under Files/Noncorporate.
        /// </summary>
        public async Task SendEmailSMSNotificationNoncorporatePassport(NoncorporatePassport _NoncorporatePassport, Utils.CrudAction _Task, string SMS_Text = "", bool RunEmail = true)
        {
            // get the ClientName
            string ClientName = Utils.GetClientName();

            // Mark the sender user email and mobile No as empty
            string SenderEmail = "";
            string SenderMobileNumber = "";

            // get the user Email SMS address using TableName and EntryID
            (SenderEmail, SenderMobileNumber) = await Utils.GetEmailSmsAddress(_NoncorporatePassport._TableName, _NoncorporatePassport.EntryID, SenderEmail, SenderMobileNumber);

            // send if there is sender mail
            if (SenderEmail != "")
            {
                // Sender Mail Variable
                string strMailMessage;
                string strMailTo, strMailCC;

                // subtitle
                string Subhead = "";
                if (_Task == Utils.CrudAction.Create) Subhead = "a new ";
                if (_Task == Utils.CrudAction.Edit) Subhead = "edited ";
                // Any other CrudAction leaves Subhead empty, so the opening reads "You have
                // Passport in the Web ERP Platform of ...". Create, by contrast, gives "You have a
                // new Passport ...".
                if (_Task == Utils.CrudAction.Delete) Subhead = "deleted ";

                #region "create email message body"

                // to creator
                strMailMessage = "You have " + Subhead + "Passport in the Web ERP Platform of " + ClientName + " with the ff. details: ";
                // EntryID always comes first, followed by the audit line for the action.
                strMailMessage = strMailMessage + "<br><br>EntryID: " + _NoncorporatePassport.EntryID.ToString();
                if (_Task == Utils.CrudAction.Create) strMailMessage = strMailMessage + "<br>Created By: " + _NoncorporatePassport.CreatedBy.ToString();
                if (_Task == Utils.CrudAction.Edit) strMailMessage = strMailMessage + "<br>Updated By: " + _NoncorporatePassport.UpdatedBy.ToString();
                if (_Task == Utils.CrudAction.Delete) strMailMessage = strMailMessage + "<br>Updated By: " + _NoncorporatePassport.UpdatedBy.ToString();

                strMailMessage = strMailMessage + "<br>NoncorporateFK: " + _NoncorporatePassport.NoncorporateFK.ToString();
                strMailMessage = strMailMessage + "<br>AddressCountryFK: " + _NoncorporatePassport.AddressCountryFK.ToString();
                strMailMessage = strMailMessage + "<br>PassportNumber: " + HttpUtility.HtmlEncode(_NoncorporatePassport.PassportNumber);
                strMailMessage = strMailMessage + "<br>DateIssued: " + _NoncorporatePassport.DateIssued.ToString("MMM dd, yyyy");
                strMailMessage = strMailMessage + "<br>ExpiryDate: " + _NoncorporatePassport.ExpiryDate.ToString("MMM dd, yyyy");
                if (_NoncorporatePassport.DateCancelled != null) strMailMessage = strMailMessage + "<br>DateCancelled: " + _NoncorporatePassport.DateCancelled.Value.ToString("MMM dd, yyyy");
                if (_NoncorporatePassport.DateVerified != null) strMailMessage = strMailMessage + "<br>DateVerified: " + _NoncorporatePassport.DateVerified.Value.ToString("MMM dd, yyyy");
                // N0 prints group separators and no decimals, e.g. 1234 as 1,234 under en-US.
                if (_NoncorporatePassport.VerifiedBy != null) strMailMessage = strMailMessage + "<br>VerifiedBy: " + _NoncorporatePassport.VerifiedBy.Value.ToString("N0");

                // Notes and SysRef are encoded free text and are omitted when null.
                if (_NoncorporatePassport.Notes != null) strMailMessage = strMailMessage + "<br>Notes: " + HttpUtility.HtmlEncode(_NoncorporatePassport.Notes);
                if (_NoncorporatePassport.SysRef != null) strMailMessage = strMailMessage + "<br>SysRef: " + HttpUtility.HtmlEncode(_NoncorporatePassport.SysRef);

                #endregion
                #region "get the attachments"

                // check if there are attachments
                var AttachmentList = await _NoncorporatePassport.NoncorporatePassportAttachmentNoncorporatePassportFKs("");

                // The attachment query only gates the disk lookup, and its result is discarded
                // right after this check.
                if (AttachmentList.Any() == true)
                {
                    AttachmentList = null;

                    // get the filepath for noncorporate passports
                    var PassportPath = HttpContext.Current.Server.MapPath("~/Files/Noncorporate/Passport" + _NoncorporatePassport.EntryID.ToString());

                    // get the file if exist
                    if (Directory.Exists(PassportPath) == true)
                    {
                        // separator
                        strMailMessage += "<br>Attachments Wil be shown here<br>";

                        // mapping of the file path
                        var MapPath = HttpContext.Current.Server.MapPath("~");

                        // base url
                        var BaseURLPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // replace the directory path to url path
                        var UrlPath = PassportPath.Replace(MapPath, BaseURLPath).Replace(@"\", "/");

                        // get the attachments
                        ICollection<NoncorporatePassportAttachment> _NoncorporatePassportAttachment = await _NoncorporatePassport.NoncorporatePassportAttachmentNoncorporatePassportFKs("");

                        // The loop re-fetches the attachments and links only those whose file
                        // exists at Path.Combine(PassportPath, Filename). Null entries and missing
                        // files are skipped without notice.
                        foreach (var item in _NoncorporatePassportAttachment)
                        {
                            // means file is not null
                            if (item != null)
                            {
                                // check if the file exist
                                if (File.Exists(Path.Combine(PassportPath, item.Filename)))
                                {
                                    // get url
                                    var UrlFullPath = UrlPath + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                    // Spaces in the filename end up as %20 because of the
                                    // replacement above, and the URL doubles as the link text.
                                    strMailMessage = strMailMessage + "<br><a href='" + UrlFullPath + "'>" + UrlFullPath + "</a>";
                                }
                            }
                        }

                        MapPath = null; BaseURLPath = null; UrlPath = null;
                    }

                    PassportPath = null;
                }

                #endregion

                // setup the mail to and cc
                strMailTo = SenderEmail;

                // get the user email
                strMailCC = await CommonBusinessLogic.GetUserEmail();

                // send the email
                await MyCode.Utils.SendMail(strMailTo, strMailCC, "", "", strMailMessage, "Web ERP - " + ClientName.ToUpper() + " - Noncorporate IDCard ", true, "", new string[0]);

                // set to nothing
                strMailMessage = null; strMailCC = null; strMailTo = null;
            }

            // The SMS goes out whenever a mobile number was found, using the same fixed arguments
            // as the other three notices.
            if (SenderMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(
                  SenderMobileNumber,
                  "Web ERP - " + ClientName + ": " + SMS_Text, "", "555-0100", "", "");
            }
        }

        #endregion
    }
}
