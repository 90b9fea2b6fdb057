/*
 * Builds HTML notification emails and fixed SMS alerts for courier agent, service type, service
 * provider and address records after a create, edit or delete. Each Send method asks
 * GetEmailSmsAddress for the email and mobile tied to the record's table and entry ID. It then
 * runs two independent branches, so a record may trigger an email, an SMS, both or neither. The
 * email body concatenates the record's fields, each followed by Constants.HtmlLineBreak, and the
 * agent email also links attachment files found on disk through the current HttpContext. The
 * service provider validation passes its related customer to CommonBusinessLogic.ValidateCustomer.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends courier agent email
        /// </summary>
        /// <param name="data">CourierAgent</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <returns>Task</returns>
        public async Task SendCourierAgentEmailAsync(CourierAgent data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            // The client name is used in the attachment folder path, in the email subject and in
            // the SMS text.
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var customerEmail = "";
            var customerMobile = "";
            (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, customerEmail, customerMobile);
            // Both locals start as empty strings and are replaced by the pair GetEmailSmsAddress
            // returns; if it returns an empty email, no body is built and the method goes straight
            // to the SMS check.
            if (customerEmail != "")
            {
                // The body begins with the report title, and each label and value is appended
                // followed by Constants.HtmlLineBreak. Free-text values are HtmlEncoded because
                // the body is HTML.
                string message = Constants.CourierAgentReportTitle;

                message += "Entry ID: " + data.EntryID + Constants.HtmlLineBreak;
                // At most one actor line is added, chosen by crudAction. Create reports CreatedBy,
                // while Edit and Delete both report UpdatedBy. Any other action, such as Read,
                // adds no actor line.
                if (crudAction == MyCode.Utils.CrudAction.Create) message += "Created by: " + HttpUtility.HtmlEncode(data.CreatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Edit) message += "Modified by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Delete) message += "Deleted by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                // Optional keys are added only when HasValue, so an unset key leaves out its label
                // as well. Keys are written as the raw key value and are not resolved to names;
                // for example, NoncorporateFK 12 gives "Agent non corp: 12".
                if (data.NoncorporateFK.HasValue) message += "Agent non corp: " + data.NoncorporateFK + Constants.HtmlLineBreak;
                if (data.CoverageStreetFK.HasValue) message += "Agent Location: " + data.CoverageStreetFK + Constants.HtmlLineBreak;
                // The provider key has no HasValue check, so this line is present in every agent
                // email.
                message += "CSP: " + data.CourierServiceProviderFK + Constants.HtmlLineBreak;
                if (data.AgentRoleFK.HasValue) message += "Role: " + data.AgentRoleFK + Constants.HtmlLineBreak;
                if (data.SysRef != null) message += "Supplier Code: " + HttpUtility.HtmlEncode(data.SysRef) + Constants.HtmlLineBreak;
                if (data.CoverageTownFK.HasValue) message += "Location: " + data.CoverageTownFK + Constants.HtmlLineBreak;
                if (data.CourierCustomerFK.HasValue) message += "Supplier: "  + data.CourierCustomerFK + Constants.HtmlLineBreak;
                // The "d" format prints the short date pattern of the current culture. The start
                // date is always shown, and the stop date only when it is set.
                message += "Date start: " + data.DateStarted.ToString("d") + Constants.HtmlLineBreak;
                if (data.DateStopped.HasValue) message += "Date stop: " + data.DateStopped.Value.ToString("d") + Constants.HtmlLineBreak;

                #region Check file attachments in server
                // The attachment records are fetched here only to decide whether the attachment
                // section is needed; the list itself is fetched again before the links are built.
                var courierAgentAttachmentData = await data.CourierAgentAttachmentCourierAgentFKs();
                if (courierAgentAttachmentData.Any())
                {
                    courierAgentAttachmentData = null;
                    // The virtual path is Constants.UploadPath, the client name,
                    // Constants.UrlForwardSlash and the entry ID, mapped to a physical folder. For
                    // client "acme" and entry 42 it ends in "acme", the separator and "42".
                    // HttpContext.Current must be available, so this needs an active request.
                    var filePath = HttpContext.Current.Server.MapPath(Constants.UploadPath + clientName + Constants.UrlForwardSlash + data.EntryID.ToString());

                    // If the folder is missing, no "Attachments:" heading or links are written,
                    // even though attachment records exist.
                    if (Directory.Exists(filePath))
                    {
                        message += "Attachments:" + Constants.HtmlLineBreak;
                        var mapPath = HttpContext.Current.Server.MapPath(Constants.UploadFolder);
                        // The link root is the request's scheme, Constants.ProtocolPrefix, the
                        // host and port from Url.Authority, and a forward slash, so links point at
                        // the host that served the current request.
                        var protocol = HttpContext.Current.Request.Url.Scheme + Constants.ProtocolPrefix
                            + HttpContext.Current.Request.Url.Authority + Constants.UrlForwardSlash;
                        // The physical root of UploadFolder is swapped for the web root, and
                        // backslashes become forward slashes. Only the part of filePath that
                        // matches the mapped UploadFolder changes, so the folder must lie under
                        // UploadFolder for a web URL to result.
                        var directoryPath = filePath.Replace(mapPath, protocol).Replace(Constants.BackSlash, Constants.UrlForwardSlash);

                        #region List files from path
                        var attachmentsData = await data.CourierAgentAttachmentCourierAgentFKs();
                        foreach (var attachment in attachmentsData)
                        {
                            // Null entries are skipped, and a link is written only when the
                            // record's file exists in the folder, so a record without a file on
                            // disk adds nothing.
                            if (attachment != null)
                            {
                                if (File.Exists(Path.Combine(filePath, attachment.Filename)))
                                {
                                    // The file name is URL-encoded, which turns spaces into "+",
                                    // and then Constants.MessageBreak is replaced with
                                    // Constants.UrlSpace. The same URL is used as both the href
                                    // and the visible link text.
                                    var url = directoryPath + Constants.UrlForwardSlash + HttpUtility.UrlEncode(attachment.Filename).Replace(Constants.MessageBreak, Constants.UrlSpace);
                                    message += "<a href=\"" + url + "\">" + url + "</a>" + Constants.HtmlLineBreak;
                                }
                            }
                        }
                        #endregion
                        mapPath = null;
                        protocol = null;
                        directoryPath = null;
                    }

                    filePath = null;
                }
                #endregion

                // The current user's email is passed as the second address. The subject is
                // Constants.ERPName, the client name in upper case and the report title; for
                // client "acme" the middle part is "ACME".
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(customerEmail, adminEmail, "", "",
                    message, Constants.ERPName + clientName.ToUpper() + Constants.CourierAgentReportTitle, true);
                adminEmail = null;
                message = null;
            }

            // The SMS is checked apart from the email, so it is sent even when no email address
            // came back. Its text holds only the ERP name, the client name and a fixed suffix,
            // with no record details.
            if (customerMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, Constants.ERPName
                    + clientName + Constants.SendMail_Saved,
                    "", Constants.ServiceProviderCode, "", "");
            }
        }

        /// <summary>
        /// Validates courier service type
        /// </summary>
        /// <param name="data">CourierServiceType</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <returns>Task</returns>
        public async Task ValidateCourierServiceTypeAsync(CourierServiceType data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Sends service type email
        /// </summary>
        /// <param name="data">CourierServiceType</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <param name="remarks">remarks</param>
        /// <param name="isAutomated">is automated</param>
        /// <returns>Task</returns>
        public async Task SendCourierServiceTypeEmailAsync(CourierServiceType data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remarks = "", bool isAutomated = false)
        {
            // Follows the same lookup, email and SMS flow as the agent method but without
            // attachments; remarks and isAutomated play no part in the result.
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var customerEmail = "";
            var customerMobile = "";
            (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, customerEmail, customerMobile);
            if (customerEmail != "")
            {
                string message = Constants.CourierServiceTypeReportTitle;

                message += "Entry ID: " + data.EntryID + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Create) message += "Created by: " + HttpUtility.HtmlEncode(data.CreatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Edit) message += "Modified by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Delete) message += "Deleted by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                // The service type name is always included, and each duration appears only when
                // set. IsUrgent prints as "True" or "False" through bool.ToString.
                message += "Type of service: " + HttpUtility.HtmlEncode(data.ServiceTypeName) + Constants.HtmlLineBreak;
                if (data.DurationHours.HasValue) message += "Duration (hours): " + data.DurationHours.Value.ToString() + Constants.HtmlLineBreak;
                if (data.DurationDays.HasValue) message += "Duration (days): " + data.DurationDays.Value.ToString() + Constants.HtmlLineBreak;
                message += "Urgent: " + data.IsUrgent.ToString() + Constants.HtmlLineBreak;
                if (data.PremiumFeatureFK.HasValue) message += "Premiun: " + data.PremiumFeatureFK + Constants.HtmlLineBreak;
                if (data.SysRef != null) message += "Supplier Code: " + HttpUtility.HtmlEncode(data.SysRef) + Constants.HtmlLineBreak;

                // The email goes to the looked-up address with the current user's email as the
                // second address, under a subject built from the ERP name, the client name in
                // upper case and the service type title.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(customerEmail, adminEmail, "", "",
                    message, Constants.ERPName + clientName.ToUpper() + Constants.CourierServiceTypeReportTitle, true);
                adminEmail = null;
                message = null;
            }

            // The SMS uses the same fixed text as the other record types, so it does not say which
            // kind of record changed.
            if (customerMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, Constants.ERPName
                    + clientName + Constants.SendMail_Saved,
                    "", Constants.ServiceProviderCode, "", "");
            }
        }

        /// <summary>
        /// Validates the customer of the courier service provider
        /// </summary>
        /// <param name="data">CourierServiceProvider</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <returns>Task</returns>
        public async Task ValidateCourierServiceProviderAsync(CourierServiceProvider data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            // Passes the related customer entity, not its key, so the navigation property must be
            // loaded before this is awaited.
            await CommonBusinessLogic.ValidateCustomer(data.CustomerCustomerFK);
        }

        /// <summary>
        /// Sends courier service provider email
        /// </summary>
        /// <param name="data">CourierServiceProvider</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <param name="remarks">remarks</param>
        /// <param name="isAutomated">is automated</param>
        /// <returns>Task</returns>
        public async Task SendCourierServiceProviderEmailAsync(CourierServiceProvider data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remarks = "", bool isAutomated = false)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var customerEmail = "";
            var customerMobile = "";
            (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, customerEmail, customerMobile);
            // The provider email is built only when the lookup returns a non-empty address.
            if (customerEmail != "")
            {
                string message = Constants.CourierServiceProviderReportTitle;

                message += "Entry ID: " + data.EntryID + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Create) message += "Created by: " + HttpUtility.HtmlEncode(data.CreatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Edit) message += "Modified by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Delete) message += "Deleted by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                // The nested customer lines are read only when CustomerFK is set, and they go
                // through the CustomerCustomerFK navigation, which must be loaded. If both the
                // corporate and non-corporate keys are set, two "Customer:" lines are written,
                // each with the full name from its own entity.
                if (data.CustomerFK.HasValue)
                {
                    if (data.CustomerCustomerFK.CorporateFK.HasValue) message += "Customer:" + HttpUtility.HtmlEncode(data.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + Constants.HtmlLineBreak;
                    if (data.CustomerCustomerFK.NoncorporateFK.HasValue) message += "Customer:" + HttpUtility.HtmlEncode(data.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + Constants.HtmlLineBreak;
                }
                // Unlike the agent email, the coverage town is written without a HasValue check,
                // so this line is always present.
                message += "Area (Coverage/Location): " + data.CoverageTownFK + Constants.HtmlLineBreak;
                // The website and supplier code are free text, so they are HtmlEncoded and added
                // only when not null.
                if (data.Url != null) message += "Website: " + HttpUtility.HtmlEncode(data.Url) + Constants.HtmlLineBreak;
                if (data.SysRef != null) message += "Supplier Code: " + HttpUtility.HtmlEncode(data.SysRef) + Constants.HtmlLineBreak;
                if (data.CourierCustomerFK.HasValue) message += "Supplier:"  + data.CourierCustomerFK + Constants.HtmlLineBreak;

                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(customerEmail, adminEmail, "", "",
                    message, Constants.ERPName + clientName.ToUpper() + Constants.CourierServiceProviderReportTitle, true);
                adminEmail = null;
                message = null;
            }

            // The SMS follows the same independent check as in the other methods.
            if (customerMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, Constants.ERPName
                    + clientName + Constants.SendMail_Saved,
                    "", Constants.ServiceProviderCode, "", "");
            }
        }

        /// <summary>
        /// Validates courier address
        /// </summary>
        /// <param name="data">CourierAddress</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <returns>Task</returns>
        public async Task CCIValidateCourierAddressAsync(CourierAddress data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Sends courier address email
        /// </summary>
        /// <param name="data">CourierAddress</param>
        /// <param name="crudAction">CRUD - Create, Read, Update or Delete</param>
        /// <param name="remarks">remarks</param>
        /// <param name="isAutomated">is automated</param>
        /// <returns>Task</returns>
        public async Task SendCourierAddressEmailAsync(CourierAddress data, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remarks = "", bool isAutomated = false)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var customerEmail = "";
            var customerMobile = "";
            (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, customerEmail, customerMobile);
            // The address email is built only when the lookup returns a non-empty address.
            if (customerEmail != "")
            {
                // Unlike the other three messages, the address message puts an action constant
                // (created, edited or deleted) right after the title, before the entry ID. The
                // matching actor line is still added further down.
                string message = Constants.CourierAddressReportTitle;
                if (crudAction == MyCode.Utils.CrudAction.Create) message += Constants.RecordCreated;
                if (crudAction == MyCode.Utils.CrudAction.Edit) message += Constants.RecordEdited;
                if (crudAction == MyCode.Utils.CrudAction.Delete) message += Constants.RecordDeleted;

                message += "Entry ID: " + data.EntryID + Constants.HtmlLineBreak;
                // The service provider key is always written, without a HasValue check.
                message += "Service provider: " + data.CourierServiceProviderFK + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Create) message += "Created by: " + HttpUtility.HtmlEncode(data.CreatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Edit) message += "Modified by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                if (crudAction == MyCode.Utils.CrudAction.Delete) message += "Deleted by: " + HttpUtility.HtmlEncode(data.UpdatedBy) + Constants.HtmlLineBreak;
                // The pick-up street and the coverage town, barangay and street are each optional
                // and appear only when their key is set.
                if (data.PickupStreetFK.HasValue) message += "Pick up location: " + data.PickupStreetFK + Constants.HtmlLineBreak;
                if (data.CoverageTownFK.HasValue) message += "Town: " + data.CoverageTownFK + Constants.HtmlLineBreak;
                if (data.CoverageBarangayFK.HasValue) message += "Barangay: " + data.CoverageBarangayFK + Constants.HtmlLineBreak;
                if (data.CoverageStreetFK.HasValue) message += "Street: " + data.CoverageStreetFK + Constants.HtmlLineBreak;
                // The contact name and number are always written. HtmlEncode returns null for a
                // null string, so a missing contact leaves the label with nothing after it.
                message += "Contact name: " + HttpUtility.HtmlEncode(data.ContactPerson) + Constants.HtmlLineBreak;
                message += "Contact number: " + HttpUtility.HtmlEncode(data.ContactNumber) + Constants.HtmlLineBreak;
                // IsMain prints as "True" or "False".
                message += "Is Main: " + data.IsMain.ToString() + Constants.HtmlLineBreak;
                if (data.SysRef != null) message += "Supplier Code: " + HttpUtility.HtmlEncode(data.SysRef) + Constants.HtmlLineBreak;

                // The subject uses the address report title, and the current user's email is again
                // the second address.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(customerEmail, adminEmail, "", "",
                    message, Constants.ERPName + clientName.ToUpper() + Constants.CourierAddressReportTitle, true);
                adminEmail = null;
                message = null;
            }

            // The SMS is sent whenever a mobile number came back, whatever happened with the
            // email.
            if (customerMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, Constants.ERPName
                    + clientName + Constants.SendMail_Saved,
                    "", Constants.ServiceProviderCode, "", "");
            }

            clientName = null;
        }
    }
}
