/*
 * Sends notifications about a saved record of one of four kinds, through four NotifyAdmin
 * overloads on the partial BusinessLogic class that all follow the same steps. Each overload asks
 * Utils.GetEmailSmsAddress for an email address and a phone number tied to the record's table name
 * and EntryID. It sends an HTML email if an address comes back and a fixed-text SMS if a phone
 * number comes back; either, both or neither may be sent. The email body is a table of the
 * record's fields, with text values HTML-encoded and optional fields added only when they are set.
 * The Deaths and CustomerTaxAuthority overloads also add links to uploaded files found on disk,
 * building those URLs from HttpContext.Current.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the Deaths notification, and is the only overload whose subject names the action,
        /// through action2.
        /// </summary>
        public async static Task NotifyAdmin(Deaths o, Utils.CrudAction action, string context, bool quiet)
        {
            var client = Utils.GetClientName();

            // Both start as empty strings and are replaced by the tuple from GetEmailSmsAddress;
            // an empty result means that channel is skipped by the checks below.
            string recipient = "";
            string phone = "";
            (recipient, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, recipient, phone);

            if (recipient != "")
            {
                // Maps the action to a verb for the subject: Create gives "registered", Edit gives
                // "edited" and Delete gives "deleted". Any other value gives "", so the subject
                // ends "CustomerDeceased ." with a bare space before the dot.
                var action2 = action == Utils.CrudAction.Create ? "registered" : action == Utils.CrudAction.Edit ? "edited" : action == Utils.CrudAction.Delete ? "deleted" : "";

                var msg = "<p>Deaths</p><table>";

                msg += "<tr><th>EntryID</th><td>" + HttpUtility.HtmlEncode(o.EntryID) + "</td></tr>";
                if (action == Utils.CrudAction.Create) msg += "<tr><th>CreatedBy</th><td>" + HttpUtility.HtmlEncode(o.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit) msg += "<tr><th>UpdatedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                // The deleting user is read from UpdatedBy, the same field shown for an edit.
                if (action == Utils.CrudAction.Delete) msg += "<tr><th>DeletedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                msg += "<tr><th>PersonFK</th><td>" + HttpUtility.HtmlEncode(o.PersonFK) + "</td></tr>";
                // PersonPersonFK is dereferenced with no null check, so the related person must be
                // loaded or this line throws.
                msg += "<tr><th>Person</th><td>" + HttpUtility.HtmlEncode(o.PersonPersonFK.PersonFullName) + "</td></tr>";
                if (o.DateOfDeath.HasValue) msg += "<tr><th>DateOfDeath</th><td>" + o.DateOfDeath.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                msg += "<tr><th>Cause</th><td>" + HttpUtility.HtmlEncode(o.Cause) + "</td></tr>";
                // AuthBy is a number, printed with CrudCodeGenerator.NoThousandsSeparatorFormat
                // rather than HTML-encoded.
                if (o.AuthBy.HasValue) msg += "<tr><th>AuthBy</th><td>" + o.AuthBy.Value.ToString(CrudCodeGenerator.NoThousandsSeparatorFormat) + "</td></tr>";
                if (o.AuthOn.HasValue) msg += "<tr><th>AuthOn</th><td>" + o.AuthOn.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                if (o.SysRef != null) msg += "<tr><th>SysRef</th><td>" + HttpUtility.HtmlEncode(o.SysRef) + "</td></tr>";

                // CustomerDeceaseds
                var CustomerDeceaseds = await o.CustomerDeceaseds(o._TableName);
                // The attachment section is considered only when at least one related record
                // exists; the folder on disk must also exist before any link is written.
                if (CustomerDeceaseds.Any())
                {
                    // Folder layout here is Uploads/{client}/CustomerDeceaseds/{EntryID}, while
                    // the tax-authority overload uses
                    // Uploads/CustomerTaxAuthorityAttachments/{client}/{EntryID}; each must match
                    // where its uploads are actually stored.
                    var dir = HttpContext.Current.Server.MapPath("~/ErpGhApp/Uploads/" + client + "/CustomerDeceaseds/"  + o.EntryID);
                    if (Directory.Exists(dir))
                    {
                        msg += "<tr><th>Attachments</th><td>";
                        var mapPath = HttpContext.Current.Server.MapPath("~/ErpGhApp");
                        var fullHost = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/ErpGhApp";

                        var dir2 = dir.Replace(mapPath, fullHost).Replace(@"\", "/");

                        // Fetches the related records again for the loop, with the same table-name
                        // argument as the check above.
                        var customerDeceaseds = await o.CustomerDeceaseds(o._TableName);
                        foreach (var item in customerDeceaseds)
                        {
                            // Skips null entries and any entry whose ID names no file in the
                            // folder, so links are written only for files present on disk.
                            if (item == null || !File.Exists(Path.Combine(dir, item.ID))) continue;

                            // UrlEncode turns spaces into "+", which is swapped for "%20" so the
                            // name works as a path segment; "my file.pdf" becomes "my%20file.pdf".
                            var atLink = dir2 + "/" + HttpUtility.UrlEncode(item.ID).Replace("+", "%20");

                            // The same URL is attribute-encoded for href and HTML-encoded for the
                            // visible text.
                            msg += "<a href=\"" + HttpUtility.HtmlAttributeEncode(atLink) + "\">" + HttpUtility.HtmlEncode(atLink) + "</a><br/>";
                            atLink = null;
                        }

                        mapPath = null;
                        fullHost = null;
                        dir2 = null;
                        CustomerDeceaseds = null;
                    }
                    dir = null;
                    // Appended whenever related records exist, whether or not the folder was
                    // found.
                    msg += "</tr></td>";
                }

                // The current user's email is passed as the second argument of SendMail, next to
                // the looked-up recipient.
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // Worked example: client "acme" and action Edit give the subject "Erp(ACME) -
                // CustomerDeceased edited."
                var subject = "Erp(" + client.ToUpper() + ") - CustomerDeceased " + action2 + ".";
                await Utils.SendMail(recipient, userEmail, "", "", msg, subject, true);

                recipient = null;
                userEmail = null;
                msg = null;
                subject = null;
            }

            // The SMS is sent independently of the email and carries no record details, only the
            // client name.
            if (phone != "")
            {
                var sms = "Erp(" + client + ") - CustomerDeceased notification - Your customer's deceased has been recorded to the system. Please login for further details.";

                await Utils.SendSMS(phone, sms, "", "6", "", "");

                phone = null;
                sms = null;
            }
        }

        /// <summary>
        /// Builds the CustomerMajorCustomers notification; it has no attachment section, and its
        /// subject carries no action verb.
        /// </summary>
        public async static Task NotifyAdmin(CustomerMajorCustomers o, Utils.CrudAction action, string context, bool quiet)
        {
            var client = Utils.GetClientName();

            string recipient = "";
            string phone = "";
            (recipient, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, recipient, phone);

            if (recipient != "")
            {
                var msg = "<p>CustomerMajorCustomers</p><table>";

                msg += "<tr><th>EntryID</th><td>" + HttpUtility.HtmlEncode(o.EntryID) + "</td></tr>";
                if (action == Utils.CrudAction.Create) msg += "<tr><th>CreatedBy</th><td>" + HttpUtility.HtmlEncode(o.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit) msg += "<tr><th>UpdatedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete) msg += "<tr><th>DeletedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                // The customer's name comes from the corporate or the non-corporate link. If both
                // keys are set, two Customer rows appear; if neither is set, none does.
                // CustomerCustomerFK itself is dereferenced unchecked.
                if (o.CustomerCustomerFK.CorporateFK.HasValue) msg += "<tr><th>Customer</th><td>" + HttpUtility.HtmlEncode(o.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>";
                if (o.CustomerCustomerFK.NoncorporateFK.HasValue) msg += "<tr><th>Customer</th><td>" + HttpUtility.HtmlEncode(o.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>";
                msg += "<tr><th>MajorCustomerFK</th><td>" + HttpUtility.HtmlEncode(o.MajorCustomerFK) + "</td></tr>";
                // ToString on the nullable year prints the underlying value, and the HasValue
                // check keeps an empty row out.
                if (o.pYear.HasValue) msg += "<tr><th>Year</th><td>" + o.pYear.ToString() + "</td></tr>";
                // AnnualTurnOver and IsSupplier are added on every call, in the default ToString
                // form of the current culture.
                msg += "<tr><th>AnnualTurnOver</th><td>" + o.AnnualTurnOver.ToString() + "</td></tr>";
                msg += "<tr><th>IsSupplier</th><td>" + o.IsSupplier.ToString() + "</td></tr>";
                if (o.ActivityFK.HasValue) msg += "<tr><th>ActivityFK</th><td>" + o.ActivityFK.Value.ToString(CrudCodeGenerator.NoThousandsSeparatorFormat) + "</td></tr>";
                if (o.Notes != null) msg += "<tr><th>Notes</th><td>" + HttpUtility.HtmlEncode(o.Notes) + "</td></tr>";
                if (o.SysRef != null) msg += "<tr><th>SysRef</th><td>" + HttpUtility.HtmlEncode(o.SysRef) + "</td></tr>";

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                var subject = "Erp(" + client.ToUpper() + ") - CustomerMajorCustomers.";
                await Utils.SendMail(recipient, userEmail, "", "", msg, subject, true);

                recipient = null;
                userEmail = null;
                msg = null;
                subject = null;
            }

            if (phone != "")
            {
                var sms = "CustomerMajorCustomers notification - Erp(" + client + ") - Your record has been recorded to the system. Please login for further details.";

                await Utils.SendSMS(phone, sms, "", "6", "", "");

                phone = null;
                sms = null;
            }
        }

        /// <summary>
        /// Builds the CustomerMandateLimit notification; this overload takes only the record and
        /// the action, so callers use the two-argument form.
        /// </summary>
        public async static Task NotifyAdmin(CustomerMandateLimit o, Utils.CrudAction action)
        {
            var client = Utils.GetClientName();

            string recipient = "";
            string phone = "";
            (recipient, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, recipient, phone);

            if (recipient != "")
            {
                var msg = "<p>CustomerMandateLimit</p><table>";

                msg += "<tr><th>EntryID</th><td>" + HttpUtility.HtmlEncode(o.EntryID) + "</td></tr>";
                if (action == Utils.CrudAction.Create) msg += "<tr><th>CreatedBy</th><td>" + HttpUtility.HtmlEncode(o.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit) msg += "<tr><th>UpdatedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete) msg += "<tr><th>DeletedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                msg += "<tr><th>CustomerMandateFK</th><td>" + HttpUtility.HtmlEncode(o.CustomerMandateFK) + "</td></tr>";
                // StartDate is added on every call, while EndDate is added only when set, allowing
                // an open-ended mandate period.
                msg += "<tr><th>StartDate</th><td>" + o.StartDate.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                if (o.EndDate.HasValue) msg += "<tr><th>EndDate</th><td>" + o.EndDate.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                // The five limits are added on every call, unformatted, even when a limit is zero.
                msg += "<tr><th>LimitPerTransaction</th><td>" + o.LimitPerTransaction.ToString() + "</td></tr>";
                msg += "<tr><th>LimitPerDay</th><td>" + o.LimitPerDay.ToString() + "</td></tr>";
                msg += "<tr><th>LimitPerWeek</th><td>" + o.LimitPerWeek.ToString() + "</td></tr>";
                msg += "<tr><th>LimitPerMonth</th><td>" + o.LimitPerMonth.ToString() + "</td></tr>";
                msg += "<tr><th>LimitPerYear</th><td>" + o.LimitPerYear.ToString() + "</td></tr>";
                // The approver is shown as a number formatted without thousands separators, not as
                // a name.
                if (o.ApprovedBy.HasValue) msg += "<tr><th>Approver</th><td>" + o.ApprovedBy.Value.ToString(CrudCodeGenerator.NoThousandsSeparatorFormat) + "</td></tr>";
                // ApprovedOn uses LongDateShortTimeFormat2, whereas every other date in this file
                // uses LongDateShortTimeFormat.
                if (o.ApprovedOn.HasValue) msg += "<tr><th>ApprovedOn</th><td>" + o.ApprovedOn.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat2) + "</td></tr>";
                if (o.SysRef != null) msg += "<tr><th>SysRef</th><td>" + HttpUtility.HtmlEncode(o.SysRef) + "</td></tr>";

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                var subject = "Erp(" + client.ToUpper() + ") - CustomerMandateLimit.";
                await Utils.SendMail(recipient, userEmail, "", "", msg, subject, true);

                recipient = null;
                userEmail = null;
                msg = null;
                subject = null;
            }

            if (phone != "")
            {
                var sms = "CustomerMandateLimit notification - Erp(" + client + ") - Your record has been recorded to the system. Please login for further details.";

                await Utils.SendSMS(phone, sms, "", "6", "", "");

                phone = null;
                sms = null;
            }
        }

        /// <summary>
        /// Builds the CustomerTaxAuthority notification, including links to the record's attachment
        /// files.
        /// </summary>
        public async static Task NotifyAdmin(CustomerTaxAuthority o, Utils.CrudAction action, string context, bool quiet)
        {
            var client = Utils.GetClientName();

            string recipient = "";
            string phone = "";
            (recipient, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, recipient, phone);

            if (recipient != "")
            {
                var msg = "<p>CustomerTaxAuthority</p><table>";

                msg += "<tr><th>EntryID</th><td>" + HttpUtility.HtmlEncode(o.EntryID) + "</td></tr>";
                if (action == Utils.CrudAction.Create) msg += "<tr><th>CreatedBy</th><td>" + HttpUtility.HtmlEncode(o.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit) msg += "<tr><th>UpdatedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete) msg += "<tr><th>DeletedBy</th><td>" + HttpUtility.HtmlEncode(o.UpdatedBy) + "</td></tr>";
                if (o.CustomerCustomerFK.CorporateFK.HasValue) msg += "<tr><th>Customer</th><td>" + HttpUtility.HtmlEncode(o.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>";
                if (o.CustomerCustomerFK.NoncorporateFK.HasValue) msg += "<tr><th>Customer</th><td>" + HttpUtility.HtmlEncode(o.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>";
                // The tax-authority navigation is dereferenced only inside this check, so a record
                // without TaxAuthorityFK never touches it. The row pairs the key and the name
                // joined by non-breaking spaces, such as "4 - Revenue".
                if (o.TaxAuthorityFK.HasValue) {
                    msg += "<tr><th>TaxAuthorityFK</th><td>" + HttpUtility.HtmlEncode(o.TaxAuthorityFK) + "&nbsp;-&nbsp;" + HttpUtility.HtmlEncode(o.TaxAuthorityTaxAuthorityFK.TaxAuthorityName) + "</td></tr>";
                    // The Authority row is added only when the tax authority links to a corporate,
                    // and its name is built by CommonBusinessLogic.CustomerFullName.
                    if (o.TaxAuthorityTaxAuthorityFK.CorporateFK.HasValue) msg += "<tr><th>Authority</th><td>" + HttpUtility.HtmlEncode(o.TaxAuthorityTaxAuthorityFK.EntryID) + "&nbsp;-&nbsp;" + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(o.TaxAuthorityTaxAuthorityFK.CorporateCorporateFK)) + "</td></tr>";
                }
                // TaxTypeTaxTypeFK is read only when TaxTypeFK is set.
                if (o.TaxTypeFK.HasValue) msg += "<tr><th>TaxType</th><td>" + HttpUtility.HtmlEncode(o.TaxTypeTaxTypeFK.TaxTypeName) + "</td></tr>";
                if (o.DateStarted.HasValue) msg += "<tr><th>DateStarted</th><td>" + o.DateStarted.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                if (o.DateStopped.HasValue) msg += "<tr><th>DateStopped</th><td>" + o.DateStopped.Value.ToString(CommonBusinessLogic.LongDateShortTimeFormat) + "</td></tr>";
                // Each of the five tax IDs gets a row only when non-null; an empty string still
                // produces an empty row.
                if (o.TaxID != null) msg += "<tr><th>TaxID</th><td>" + HttpUtility.HtmlEncode(o.TaxID) + "</td></tr>";
                if (o.TaxID2 != null) msg += "<tr><th>TaxID2</th><td>" + HttpUtility.HtmlEncode(o.TaxID2) + "</td></tr>";
                if (o.TaxID3 != null) msg += "<tr><th>TaxID3</th><td>" + HttpUtility.HtmlEncode(o.TaxID3) + "</td></tr>";
                if (o.TaxID4 != null) msg += "<tr><th>TaxID4</th><td>" + HttpUtility.HtmlEncode(o.TaxID4) + "</td></tr>";
                if (o.TaxID5 != null) msg += "<tr><th>TaxID5</th><td>" + HttpUtility.HtmlEncode(o.TaxID5) + "</td></tr>";
                if (o.Notes != null) msg += "<tr><th>Notes</th><td>" + HttpUtility.HtmlEncode(o.Notes) + "</td></tr>";
                if (o.SysRef != null) msg += "<tr><th>SysRef</th><td>" + HttpUtility.HtmlEncode(o.SysRef) + "</td></tr>";

                // CustomerTaxAuthorityAttachments
                var CustomerTaxAuthorityAttachments = await o.CustomerTaxAuthorityAttachmentCustomerTaxAuthorityFKs("Default");
                // The attachment list is fetched with the fixed argument "Default", not with the
                // table name as in the Deaths overload.
                if (CustomerTaxAuthorityAttachments.Any())
                {
                    // The first list serves only to test that attachments exist; the loop below
                    // fetches it again.
                    CustomerTaxAuthorityAttachments = null;
                    var dir = HttpContext.Current.Server.MapPath("~/ErpGhApp/Uploads/CustomerTaxAuthorityAttachments/" + client + "/" + o.EntryID);
                    if (Directory.Exists(dir))
                    {
                        msg += "<tr><th>Attachments</th><td>";
                        var mapPath = HttpContext.Current.Server.MapPath("~/ErpGhApp");
                        var fullHost = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/ErpGhApp";

                        var dir2 = dir.Replace(mapPath, fullHost).Replace(@"\", "/");

                        var customerTaxAuthorityAttachmentCustomerTaxAuthorityFKs = await o.CustomerTaxAuthorityAttachmentCustomerTaxAuthorityFKs("Default");
                        foreach (var item in customerTaxAuthorityAttachmentCustomerTaxAuthorityFKs)
                        {
                            // Files are matched by each attachment's Filename, where the Deaths
                            // overload uses ID.
                            if (item == null || !File.Exists(Path.Combine(dir, item.Filename))) continue;

                            // Spaces encoded as "+" by UrlEncode are rewritten to "%20", as in the
                            // Deaths loop.
                            var atLink = dir2 + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                            msg += "<a href=\"" + HttpUtility.HtmlAttributeEncode(atLink) + "\">" + HttpUtility.HtmlEncode(atLink) + "</a><br/>";
                            atLink = null;
                        }

                        mapPath = null;
                        fullHost = null;
                        dir2 = null;
                    }
                    dir = null;
                }

                // The sending user's address is looked up only after the body is complete and just
                // before SendMail is called.
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject names the record type and the client in upper case, with no action
                // verb.
                var subject = "Erp(" + client.ToUpper() + ") - CustomerTaxAuthority.";
                await Utils.SendMail(recipient, userEmail, "", "", msg, subject, true);

                recipient = null;
                userEmail = null;
                msg = null;
                subject = null;
            }

            // The SMS uses the same fixed wording as the other non-Deaths overloads, with the
            // record type first.
            if (phone != "")
            {
                var sms = "CustomerTaxAuthority notification - Erp(" + client + ") - Your record has been recorded to the system. Please login for further details.";

                await Utils.SendSMS(phone, sms, "", "6", "", "");

                phone = null;
                sms = null;
            }
        }
    }
}
