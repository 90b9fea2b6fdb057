/*
 * Sends email and SMS notifications after VehiclesInvolved, VehiclesInvolvedAttachment,
 * VehiclesInvolvedAttachmentType and Vendor records are posted, and holds the matching post hooks.
 * Each NotifyAfterPost overload looks up recipients for the record's table and entry id, builds an
 * HTML email listing the record's fields and acting user, and sends it from the current user's
 * address, while a non-empty mobile gets a fixed SMS text. The attachment overload builds no email
 * of its own and instead passes its linked record on to NotifyAfterPost. The Vendor hook validates
 * the linked customer, and the other hooks do nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    #region VehiclesInvolved

    public partial class BusinessLogic
    {
        #region VehiclesInvolved - NotifyAfterPost
        public async static Task NotifyAfterPost(VehiclesInvolved inData, MyCode.Utils.CrudAction action, string eto, bool isCloud)
        {
            string sessionClient = MyCode.Utils.GetClientName();
            string toEmail = "";
            string toMobile = "";
            (toEmail, toMobile) = await MyCode.Utils.GetEmailSmsAddress(inData._TableName, inData.EntryID, toEmail, toMobile);
            if (toEmail != "")
            {
                string message = "<strong>Link: </strong>http://erpweb.example/VehiclesInvolved?page=vehiclesinvolved";
                // EntryID is appended as a query parameter to the link, so entry 42 yields
                // "...?page=vehiclesinvolved&EntryID=42" followed by a line break.
                message = message + "&EntryID=" + inData.EntryID.ToString() + "<br>";

                // At most one of these three lines applies; Edit and Delete both report UpdatedBy,
                // and any other action adds no user line at all.
                if (action == MyCode.Utils.CrudAction.Create) message = message + "<strong>CreatedBy: </strong>" + inData.CreatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";

                message = message + "<strong>CrimeReportingFK: </strong>" + inData.CrimeReportingFK.ToString() + "<br>";
                message = message + "<strong>VehicleFK: </strong>" + inData.VehicleFK.ToString() + "<br>";
                // Free-text fields are HTML-encoded because the body is HTML, and null fields are
                // left out entirely rather than printed empty.
                if (inData.Notes != null) message = message + "<strong>Notes: </strong>" + HttpUtility.HtmlEncode(inData.Notes) + "<br>";
                if (inData.SysRef != null) message = message + "<strong>SysRef: </strong>" + HttpUtility.HtmlEncode(inData.SysRef) + "<br>";
                // When the record has no attachment rows, the whole attachments section is
                // omitted.
                var attachments = await inData.VehiclesInvolvedAttachmentVehiclesInvolvedFKs();
                if (attachments.Any())
                {
                    // Uploaded files are looked up in a folder per client name and entry id under
                    // the site's Uploads directory.
                    string path = HttpContext.Current.Server.MapPath("~/Uploads/" + sessionClient + "/" + inData.EntryID.ToString());
                    // If that folder does not exist, no "Attachments:" header is written even
                    // though attachment rows exist.
                    if (Directory.Exists(path))
                    {
                        message += "Attachments:<br>";
                        //Access the Url path
                        var rootPath = HttpContext.Current.Server.MapPath("~/");
                        var rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // The link base is made by replacing the site's physical root prefix in
                        // the folder path with the current request's scheme and authority, so it
                        // depends on HttpContext.Current being available.
                        var baseUrl = path.Replace(rootPath, rootUrl).Replace(@"\\", "/");

                        foreach (var attachment in await inData.VehiclesInvolvedAttachmentVehiclesInvolvedFKs())
                        {
                            if (attachment != null)
                            {
                                // Only attachments whose file is actually present in the folder
                                // get a link; rows whose file is missing are skipped silently.
                                if (!File.Exists(Path.Combine(path, attachment.Filename))) continue;
                                // UrlEncode turns spaces into "+", which is not decoded as a space
                                // inside a URL path, so it is replaced with "%20"; "my file.pdf"
                                // becomes "my%20file.pdf".
                                var url = baseUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                message += $@"<a href=""{url}"">{url}</a><br>";
                            }
                        }
                    }
                }

                // The sender is the current user's email, and the subject upper-cases the client
                // name, so client "acme" gives "Msg from ACME ERP".
                await MyCode.Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", message, "Msg from " + sessionClient.ToUpper() + @" ERP", true);
            }

            if (toMobile != "")
            {
                // The SMS text is the same for create, edit and delete and does not identify the
                // entry.
                string smsMessage = "Hi, this a notification that a new VehiclesInvolved has been created/updated/deleted by " + sessionClient;
                await MyCode.Utils.SendSMS(toMobile, smsMessage, "", "NorthwindxMVCEF", "", "");
            }

        }
        #endregion VehiclesInvolved - NotifyAfterPost
    }

    public partial class BusinessLogic
    {
        #region VehiclesInvolvedAttachment - PostVehiclesInvolvedAttachment
        /// <summary>
        /// Empty hook; the returned task completes immediately for every action.
        /// </summary>
        public async static Task PostVehiclesInvolvedAttachment(VehiclesInvolvedAttachment inData, MyCode.Utils.CrudAction action)
        {
        }
        #endregion VehiclesInvolvedAttachment - PostVehiclesInvolvedAttachment

        #region VehiclesInvolvedAttachment - NotifyAfterPost
        public async static Task NotifyAfterPost(VehiclesInvolvedAttachment inData, MyCode.Utils.CrudAction action, string eto, bool isCloud)
        {
            string sessionClient = MyCode.Utils.GetClientName();
            string toEmail = "";
            string toMobile = "";
            (toEmail, toMobile) = await MyCode.Utils.GetEmailSmsAddress(inData._TableName, inData.EntryID, toEmail, toMobile);
            if (toEmail != "")
            {
                // The linked record is notified only when this attachment has an email recipient
                // and a positive foreign key; that call does its own recipient lookup, so one
                // attachment post can also send the parent's email and SMS, giving up to two SMS
                // in total.
                if (inData.VehiclesInvolvedFK > 0) await NotifyAfterPost(inData.VehiclesInvolvedVehiclesInvolvedFK, action, eto, isCloud);
            }

            if (toMobile != "")
            {
                string smsMessage = "Hi, this a notification that a new VehiclesInvolvedAttachment has been created/updated/deleted by " + sessionClient;
                await MyCode.Utils.SendSMS(toMobile, smsMessage, "", "NorthwindxMVCEF", "", "");
            }
        
        }
        #endregion VehiclesInvolvedAttachment - NotifyAfterPost
    }

    public partial class BusinessLogic
    {
        #region VehiclesInvolvedAttachmentType - PostVehiclesInvolvedAttachmentType
        /// <summary>
        /// Empty hook; nothing is validated or changed for attachment types.
        /// </summary>
        public async static Task PostVehiclesInvolvedAttachmentType(VehiclesInvolvedAttachmentType inData, MyCode.Utils.CrudAction action)
        {
        }
        #endregion VehiclesInvolvedAttachmentType - PostVehiclesInvolvedAttachmentType

        #region VehiclesInvolvedAttachmentType - NotifyAfterPost
        public async static Task NotifyAfterPost(VehiclesInvolvedAttachmentType inData, MyCode.Utils.CrudAction action, string eto, bool isCloud)
        {
            string sessionClient = MyCode.Utils.GetClientName();
            string toEmail = "";
            string toMobile = "";
            (toEmail, toMobile) = await MyCode.Utils.GetEmailSmsAddress(inData._TableName, inData.EntryID, toEmail, toMobile);
            if (toEmail != "")
            {
                string message = "<strong>Link: </strong>http://erpweb.example/VehiclesInvolvedAttachmentType?page=vehiclesinvolvedattachmenttype";
                message = message + "&EntryID=" + inData.EntryID.ToString() + "<br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + "<strong>CreatedBy: </strong>" + inData.CreatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";

                message = message + "<strong>VehiclesInvolvedAttachmentTypeName: </strong>" + HttpUtility.HtmlEncode(inData.VehiclesInvolvedAttachmentTypeName) + "<br>";
                // The boolean prints through ToString, so it appears as "True" or "False".
                message = message + "<strong>IsRequired: </strong>" + inData.IsRequired.ToString() + "<br>";

                await MyCode.Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", message, "Msg from " + sessionClient.ToUpper() + @" ERP", true);
            }

            if (toMobile != "")
            {
                string smsMessage = "Hi, this a notification that a new VehiclesInvolvedAttachmentType has been created/updated/deleted by " + sessionClient;
                await MyCode.Utils.SendSMS(toMobile, smsMessage, "", "NorthwindxMVCEF", "", "");
            }
        }
        #endregion VehiclesInvolvedAttachmentType - NotifyAfterPost
    }

    #endregion

    #region Vendor

    public partial class BusinessLogic
    {
        #region Vendor - PostVendor
        /// <summary>
        /// Validation only runs for a non-null record; a null record passes through without error.
        /// </summary>
        public async static Task PostVendor(Vendor inData, MyCode.Utils.CrudAction action)
        {
            if (inData != null)
            {
                // The customer check is awaited, so any exception it raises reaches the caller of
                // PostVendor.
                await CommonBusinessLogic.ValidateCustomer(inData.CustomerCustomerFK);
            }

        }
        #endregion Vendor - PostVendor

        #region Vendor - NotifyAfterPost
        public async static Task NotifyAfterPost(Vendor inData, MyCode.Utils.CrudAction action, string eto, bool isCloud)
        {
            string sessionClient = MyCode.Utils.GetClientName();
            string toEmail = "";
            string toMobile = "";
            (toEmail, toMobile) = await MyCode.Utils.GetEmailSmsAddress(inData._TableName, inData.EntryID, toEmail, toMobile);
            if (toEmail != "")
            {
                string message = "<strong>Link: </strong>http://erpweb.example/Vendor?page=vendor";
                message = message + "&EntryID=" + inData.EntryID.ToString() + "<br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + "<strong>CreatedBy: </strong>" + inData.CreatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + "<strong>UpdatedBy: </strong>" + inData.UpdatedBy.ToString() + "<br>";

                // The customer line comes from the corporate or the noncorporate full name,
                // whichever foreign key is set; if both are set two lines appear, and if neither
                // is set there is no customer line.
                if (inData.CustomerCustomerFK.CorporateFK.HasValue) message = message + "<strong>CustomerCustomerFK</strong> : " + HttpUtility.HtmlEncode(inData.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                if (inData.CustomerCustomerFK.NoncorporateFK.HasValue) message = message + "<strong>CustomerCustomerFK</strong> : " + HttpUtility.HtmlEncode(inData.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
                // In a custom format string "/" is replaced by the current culture's date
                // separator, so the output depends on the server culture.
                message = message + "<strong>DateApproved: </strong>" + inData.DateApproved.ToString("MM/dd/yyyy") + "<br>";
                // The suspension date is written only when the record has one.
                if (inData.DateSuspended != null) message = message + "<strong>DateSuspended: </strong>" + inData.DateSuspended.Value.ToString("MM/dd/yyyy") + "<br>";
                if (inData.SysRef != null) message = message + "<strong>SysRef: </strong>" + HttpUtility.HtmlEncode(inData.SysRef) + "<br>";

                await MyCode.Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", message, "Msg from " + sessionClient.ToUpper() + @" ERP", true);
            }

            if (toMobile != "")
            {
                string smsMessage = "Hi, this a notification that a new Vendor has been created/updated/deleted by " + sessionClient;
                await MyCode.Utils.SendSMS(toMobile, smsMessage, "", "NorthwindxMVCEF", "", "");
            }

        }
        #endregion Vendor - NotifyAfterPost
    }

    #endregion

    #region VendorCard

    public partial class BusinessLogic
    {
        #region VendorCard - PostVendorCard
        /// <summary>
        /// Empty hook; vendor cards have no post-time validation.
        /// </summary>
        public async static Task PostVendorCard(VendorCard inData, MyCode.Utils.CrudAction action)
        {
        }
        #endregion VendorCard - PostVendorCard
    }

    #endregion

}
