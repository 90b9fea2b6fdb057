/*
 * Sends notices when an address location, a location occupant or a location owner record is
 * created, edited or deleted. Each of the three overloads asks Utils.GetEmailSmsAddress for an
 * email address and a phone number tied to the record's table name and entry ID. It sends an HTML
 * email when the address is not empty and a short SMS when the phone number is not empty. The
 * email body is a chain of "label - value" lines: user-entered text goes through HtmlEncode, and
 * optional fields appear only when set. The location overload also lists links to attachment files
 * it finds on disk under the client's folder.
 */
using System;
using System.Linq;
using System.Web;
using System.Dynamic;
using System.IO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Email and SMS are decided separately, so an empty email address skips only the email and
        /// an empty phone number skips only the SMS. The client name from Utils.GetClientName is
        /// used in the attachment folder path and in both message texts.
        /// </summary>
        public static async System.Threading.Tasks.Task SendTransactionNotification(AddressLocation location, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(location._TableName, location.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                var message = "<h3>Dear Sir/Madam,</h3><br /><b>Location";
                message = message + " with ID - " + location.EntryID + "</b><br />";
                // The action picks the user field: Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy. Any other action adds no user line.
                if (action == Utils.CrudAction.Create) message += "Created By User - <b>" + HttpUtility.HtmlEncode(location.CreatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Edit) message += "Edited By User - <b>" + HttpUtility.HtmlEncode(location.UpdatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Delete) message += "Deleted By User - <b>" + HttpUtility.HtmlEncode(location.UpdatedBy) + "</b><br />";
                if (location.GoogleStreetName != null) message += "Google Address - <b>" + HttpUtility.HtmlEncode(location.GoogleStreetName) + "</b><br />";
                // Street, Country, Street Name and Main Usage are always written, even when empty,
                // because HtmlEncode returns null for null and concatenation turns that into an
                // empty value.
                message += "Street - <b>" + HttpUtility.HtmlEncode(location.StreetNumber) + "</b><br />";
                if (location.LocationName != null) message += "Location Name - <b>" + HttpUtility.HtmlEncode(location.LocationName) + "</b><br />";
                // Coordinates are written in full. Keys below use "#,##0", which adds group
                // separators and drops decimals, so 1234.7 prints as "1,235".
                // The separator follows the current culture.
                if (location.Lat.HasValue) message += "Latitude - <b>" + location.Lat.Value.ToString() + "</b><br />";
                if (location.Lng.HasValue) message += "Longitude - <b>" + location.Lng.Value.ToString() + "</b><br />";
                message += "Country - <b>" + HttpUtility.HtmlEncode(location.AddressCountryFK) + "</b><br />";
                // State, town, building, plot and the other numeric keys are shown as raw key
                // numbers, not as looked-up names.
                if (location.AddressStateFK.HasValue) message += "State - <b>" + location.AddressStateFK.Value.ToString("#,##0") + "</b><br />";
                if (location.AddressTownFK.HasValue) message += "Town - <b>" + location.AddressTownFK.Value.ToString("#,##0") + "</b><br />";
                message += "Street Name - <b>" + HttpUtility.HtmlEncode(location.AddressStreetFK) + "</b><br />";
                if (location.AddressBuildingFK.HasValue) message += "Building Name - <b>" + location.AddressBuildingFK.Value.ToString("#,##0") + "</b><br />";
                if (location.PlotFK.HasValue) message += "Plot Name - <b>" + location.PlotFK.Value.ToString("#,##0") + "</b><br />";
                // The floor area is concatenated with its default ToString, so unlike the keys it
                // keeps its decimals.
                if (location.FloorAreaSquareMeter.HasValue) message += "Floor Area Square Meter (m<sup>2</sup>) - <b>" + location.FloorAreaSquareMeter + "</b><br />";
                message += "Main Usage - <b>" + HttpUtility.HtmlEncode(location.MainUsage) + "</b><br />";
                if (location.PropertyValuationCodeFK.HasValue) message += "Property Valuation Code - <b>" + location.PropertyValuationCodeFK.Value.ToString("#,##0") + "</b><br />";
                if (location.AddressGroupFK.HasValue) message += "Address Group - <b>" + location.AddressGroupFK.Value.ToString("#,##0") + "</b><br />";
                if (location.FileRef != null) message += "File Ref. - <b>" + HttpUtility.HtmlEncode(location.FileRef) + "</b><br />";
                if (location.SysRef != null) message += "Sys. Ref. - <b>" + HttpUtility.HtmlEncode(location.SysRef) + "</b><br />";
                if (location.AddressLgaFK.HasValue) message += "LGA - <b>" + location.AddressLgaFK.Value.ToString("#,##0") + "</b><br />";
                if (location.AddressWardFK.HasValue) message += "Ward - <b>" + location.AddressWardFK.Value.ToString("#,##0") + "</b><br />";

                // This first load only decides whether to look on disk at all. The list is then
                // dropped and loaded again for the loop below.
                var attachments = await location.AddressLocationAttachmentAddressLocationFKs();
                if (attachments.Any())
                {
                    attachments = null;

                    // MapPath turns "~/Images/AddressLocationAttachment/{client}/{EntryID}" into a
                    // physical folder. It reads HttpContext.Current, so this branch needs a live
                    // request context.
                    var attachmentFolder = System.Web.HttpContext.Current.Server.MapPath("~/Images/AddressLocationAttachment/" + clientName + "/" + location.EntryID);
                    // If the folder is missing, no "Attachment(s)" heading is written, even though
                    // attachment records exist.
                    if (System.IO.Directory.Exists(attachmentFolder))
                    {
                        message += "Attachment(s) - <ul>";

                        var rootPath = System.Web.HttpContext.Current.Server.MapPath("..");
                        var rootUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var folderUrl = attachmentFolder.Replace(rootPath, rootUrl).Replace(@"\", "/");

                        var attachmentList = await location.AddressLocationAttachmentAddressLocationFKs();
                        foreach (var attachment in attachmentList)
                        {
                            // Null entries in the list are skipped instead of failing on Filename.
                            if (attachment == null) continue;
                            // Only records whose file actually exists in the folder are listed;
                            // the others are left out silently.
                            if (System.IO.File.Exists(System.IO.Path.Combine(attachmentFolder, attachment.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which is swapped for "%20" so
                                // the name works as a path segment. For example, "site plan.pdf"
                                // becomes "site%20plan.pdf".
                                var fileUrl = folderUrl + "/" + System.Web.HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");

                                // The same URL is attribute-encoded for href and HTML-encoded for
                                // the visible link text.
                                message += "<li>" + "<a href=\"" + HttpUtility.HtmlAttributeEncode(fileUrl) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(fileUrl) + "</a>" + "</li>";
                            }
                        }
                        rootPath = null;
                        rootUrl = null;
                        folderUrl = null;
                        attachmentList = null;
                    }
                    attachmentFolder = null;
                }
                string toAddress = emailAddress;
                // The sender address is the current user's email from
                // CommonBusinessLogic.GetUserEmail.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject inserts the client name in upper case, while the SMS below uses it
                // as it stands.
                await Utils.SendMail(toAddress, fromAddress, "", "", message, "Your Ticket has been " + clientName.ToUpper() + " on ELBEVIK Property Registration System", true, "");

                toAddress = null;
                fromAddress = null;
                message = null;
            }
            // The SMS carries no record details, only the client name, and it is sent whether or
            // not an email went out.
            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, "Your ticket has been " + clientName + " on ELBEVIK Property Registry System", "", "ELBEVIKProperty", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow as the location overload, but the body lists the linked location,
        /// the customer, the dates, the usage key and the system reference, with no attachment
        /// section.
        /// </summary>
        public static async System.Threading.Tasks.Task SendTransactionNotification(AddressLocationOccupant occupant, Utils.CrudAction action, string note, bool notify)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(occupant._TableName, occupant.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                var message = "<h3>Dear Sir/Madam,</h3><br /><b>Location Occupant";
                message = message + " with ID - " + occupant.EntryID + "</b><br />";
                if (action == Utils.CrudAction.Create) message += "Created By User - <b>" + HttpUtility.HtmlEncode(occupant.CreatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Edit) message += "Edited By User - <b>" + HttpUtility.HtmlEncode(occupant.UpdatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Delete) message += "Deleted By User - <b>" + HttpUtility.HtmlEncode(occupant.UpdatedBy) + "</b><br />";
                // Joins the numeric location key with the text that
                // CommonBusinessLogic.GetAddressLocation gives for the related location, as
                // "key/text". Only the text part is encoded.
                message += "Location - <b>" + occupant.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(occupant.AddressLocationAddressLocationFK)) + "</b><br />";
                // The corporate and non-corporate checks are independent: with both keys set, two
                // Customer lines appear, and with neither set, none appears. CustomerCustomerFK
                // itself is read without a null check.
                if (occupant.CustomerCustomerFK.CorporateFK.HasValue) message += "Customer - <b>" + HttpUtility.HtmlEncode(occupant.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</b><br />";
                if (occupant.CustomerCustomerFK.NoncorporateFK.HasValue) message += "Customer - <b>" + HttpUtility.HtmlEncode(occupant.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</b><br />";
                // StartDate is not nullable and is always shown in Utils.DATE_FORMAT; EndDate is
                // added only when it has a value.
                message += "Start Date - <b>" + occupant.StartDate.ToString(Utils.DATE_FORMAT) + "</b><br />";
                if (occupant.EndDate.HasValue) message += "End Date - <b>" + occupant.EndDate.Value.ToString(Utils.DATE_FORMAT) + "</b><br />";
                if (occupant.PropertyUsageFK.HasValue) message += "Property Usage - <b>" + occupant.PropertyUsageFK.Value.ToString("#,##0") + "</b><br />";
                if (occupant.SysRef != null) message += "Sys. Ref. - <b>" + HttpUtility.HtmlEncode(occupant.SysRef) + "</b><br />";
                string toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", message, "Your Ticket has been " + clientName.ToUpper() + " on ELBEVIK Property Registration System", true, "");
                toAddress = null;
                fromAddress = null;
                message = null;
            }
            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, "Your ticket has been " + clientName + " on ELBEVIK Property Registry System", "", "ELBEVIKProperty", "", "");
            }
        }

        /// <summary>
        /// Matches the occupant overload for location, customer and dates, and adds the ownership
        /// title fields in place of the property usage key.
        /// </summary>
        public static async System.Threading.Tasks.Task SendTransactionNotification(AddressLocationOwner owner, Utils.CrudAction action, string note, bool notify)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(owner._TableName, owner.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                var message = "<h3>Dear Sir/Madam,</h3><br /><b>Location Owner";
                message = message + " with ID - " + owner.EntryID + "</b><br />";
                if (action == Utils.CrudAction.Create) message += "Created By User - <b>" + HttpUtility.HtmlEncode(owner.CreatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Edit) message += "Edited By User - <b>" + HttpUtility.HtmlEncode(owner.UpdatedBy) + "</b><br />";
                if (action == Utils.CrudAction.Delete) message += "Deleted By User - <b>" + HttpUtility.HtmlEncode(owner.UpdatedBy) + "</b><br />";
                // Uses the same "key/text" location line as the occupant notice, with only the
                // looked-up text encoded.
                message += "Location - <b>" + owner.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(owner.AddressLocationAddressLocationFK)) + "</b><br />";
                // As for occupants, a corporate and a non-corporate customer key can each add its
                // own Customer line.
                if (owner.CustomerCustomerFK.CorporateFK.HasValue) message += "Customer - <b>" + HttpUtility.HtmlEncode(owner.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</b><br />";
                if (owner.CustomerCustomerFK.NoncorporateFK.HasValue) message += "Customer - <b>" + HttpUtility.HtmlEncode(owner.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</b><br />";
                message += "Start Date - <b>" + owner.StartDate.ToString(Utils.DATE_FORMAT) + "</b><br />";
                if (owner.EndDate.HasValue) message += "End Date - <b>" + owner.EndDate.Value.ToString(Utils.DATE_FORMAT) + "</b><br />";
                if (owner.SysRef != null) message += "Sys. Ref. - <b>" + HttpUtility.HtmlEncode(owner.SysRef) + "</b><br />";
                // The title type is a numeric key formatted with group separators, for example
                // 1200 shown as "1,200".
                if (owner.OwnershipTitleTypeFK.HasValue) message += "Ownership Title Type - <b>" + owner.OwnershipTitleTypeFK.Value.ToString("#,##0") + "</b><br />";
                if (owner.TitleDocReference != null) message += "Title Doc. Ref. - <b>" + HttpUtility.HtmlEncode(owner.TitleDocReference) + "</b><br />";
                // The last-validated date is written only when set, in the same Utils.DATE_FORMAT
                // as the start and end dates.
                if (owner.TitleDocLastValidated.HasValue) message += "Title Doc. Last Validated - <b>" + owner.TitleDocLastValidated.Value.ToString(Utils.DATE_FORMAT) + "</b><br />";
                string toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", message, "Your Ticket has been " + clientName.ToUpper() + " on ELBEVIK Property Registration System", true, "");
                toAddress = null;
                fromAddress = null;
                message = null;
            }
            // The SMS path is the same as in the other overloads and does not depend on whether
            // the email was sent.
            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, "Your ticket has been " + clientName + " on ELBEVIK Property Registry System", "", "ELBEVIKProperty", "", "");
            }
        }
    }
}
