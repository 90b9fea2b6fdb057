/*
 * Runs the save hooks for four road-worthiness record kinds: the vehicle record, its attachments,
 * attachment types and fees. BeforePost runs before a record is saved, and only the vehicle
 * record's version does any work. AfterPost runs after the save. It asks Utils for an email
 * address and an SMS number keyed by the record's table name and entry ID, then sends an HTML
 * mail, an SMS, both or neither. The attachment hook passes its email work to NotifyAfterPost for
 * the parent vehicle record, and only the fee hook catches errors.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Pre-save hook for the vehicle record. The only work is the customer check below. Nothing
        /// here catches, so any exception from that check reaches the caller.
        /// </summary>
        public async static Task BeforePost(VehicleRoadWorthiness VehicleRoadWorthiness, Utils.CrudAction Action)
        {
            #region Standard Validations
            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
            #endregion

            #region More Validations + Acquires Procedures
            #region IssuedBy
            // The null test is on IssuedBy, but the value passed to ValidateCustomer is
            // CorporateIssuedBy. The check is skipped entirely when IssuedBy has no value.
            if (VehicleRoadWorthiness.IssuedBy != null) await CommonBusinessLogic.ValidateCustomer(VehicleRoadWorthiness.CorporateIssuedBy);
            #endregion
            #endregion
        }

        /// <summary>
        /// Post-save hook for the vehicle record. It builds an HTML summary of the record, adds a
        /// link for each stored attachment file, and mails it. An SMS is sent separately when an
        /// SMS number is configured.
        /// </summary>
        public static async Task AfterPost(VehicleRoadWorthiness VehicleRoadWorthiness, Utils.CrudAction Action, string SessionVariableTDPID, bool HasDetails)
        {
            #region Set Notification Variable
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(VehicleRoadWorthiness._TableName, VehicleRoadWorthiness.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                #region Email To Site

                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }

                string MailBody = "VEHICLE ROAD WORTHINESS SAVED <br/>";
                MailBody += "<strong>Entry ID:</strong> " + VehicleRoadWorthiness.EntryID + " <br/>";
                // Only one of these three lines matches a given action. A delete reports
                // UpdatedBy, because no separate deleted-by field is read.
                if (Action == Utils.CrudAction.Create) MailBody += "<strong>Entered By:</strong> " + VehicleRoadWorthiness.CreatedBy + " <br/>";
                if (Action == Utils.CrudAction.Edit) MailBody += "<strong>Updated By:</strong> " + VehicleRoadWorthiness.UpdatedBy + " <br/>";
                if (Action == Utils.CrudAction.Delete) MailBody += "<strong>Deleted By:</strong> " + VehicleRoadWorthiness.UpdatedBy + " <br/>";
                MailBody += "<strong>Vehicle:</strong> " + VehicleRoadWorthiness.VehicleFK + " <br/>";
                // The "yyyy-MM-dd" format writes a four-digit year, two-digit month and two-digit
                // day joined by hyphens, whatever the server culture.
                MailBody += "<strong>Road Worthiness Start Date:</strong> " + VehicleRoadWorthiness.RoadWorthinessStartDate.ToString("yyyy-MM-dd") + " <br/>";
                MailBody += "<strong>Road Worthiness Expiry Date:</strong> " + VehicleRoadWorthiness.RoadWorthinessExpiryDate.ToString("yyyy-MM-dd") + " <br/>";
                if (VehicleRoadWorthiness.RoadWorthinessNumber != null) MailBody += "<strong>Road Worthiness Number:</strong> " + VehicleRoadWorthiness.RoadWorthinessNumber + " <br/>";
                // The "###,###.00" custom format groups thousands and always shows two decimals,
                // so a value of 1234 prints as "1,234.00".
                if (VehicleRoadWorthiness.IssuedBy != null) MailBody += "<strong>Issued By:</strong> " + VehicleRoadWorthiness.IssuedBy.Value.ToString("###,###.00") + " <br/>";
                if (VehicleRoadWorthiness.BillDetailsFK != null) MailBody += "<strong>Bill Details:</strong> " + VehicleRoadWorthiness.BillDetailsFK.Value.ToString("###,###.00") + " <br/>";
                if (VehicleRoadWorthiness.SysRef != null) MailBody += "<strong>Sys Ref:</strong> " + VehicleRoadWorthiness.SysRef + " <br/>";
                // The attachment list is fetched here only to test whether it has any entries. It
                // is fetched again below for the loop.
                if ((await VehicleRoadWorthiness.VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs("consolidated")).Any())
                {
                    // Attachment files are expected under a folder named by client and entry ID.
                    // HttpContext.Current must exist at this point; without a request context this
                    // line throws, and nothing in this method catches it.
                    string path = HttpContext.Current.Server.MapPath("~/Images/vehicleroadworthiness/" + ClientName + "/" + VehicleRoadWorthiness.EntryID);
                    // If the folder is missing, no links and no extra line break are added. The
                    // mail is still sent.
                    if (Directory.Exists(path))
                    {
                        MailBody += "<br/>";

                        var Server = HttpContext.Current.Server.MapPath("~/");
                        string BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string url = path.Replace(Server, BaseUrl).Replace(@"\", "/");
                        foreach (var attachment in (await VehicleRoadWorthiness.VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs("consolidated")))
                        { 
                            // A link is added only for a non-null entry whose file exists on disk,
                            // so database rows whose file is gone are left out.
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(path, attachment.Filename))) continue;

                            // HttpUtility.UrlEncode writes spaces as "+", so those are changed to
                            // "%20": "road test.pdf" becomes "road%20test.pdf". A literal plus in
                            // a filename is encoded as "%2b" and so is not affected.
                            var filelink = url + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            MailBody += "<strong> - </strong><a class=\"file-visible-link\" href=\"" + filelink + "\" target=\"_blank\">" + filelink + "</a><br/>";
                        }
                        url = null;
                    }
                    path = null;
                }

                // The current user's email fills the second address argument. The subject is the
                // client name in upper case, for example "NOTIFICATION FROM CLIENTA".
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, "NOTIFICATION FROM " + ClientName.ToUpper() + "", true);
                EmailAddress = null;
                MailBody = null;
                #endregion
            }
            if (SMSNumber != "")
            {
                #region SMS To Site
                // The SMS text is fixed apart from the client name and carries no record details.
                string SMSBody = "NEW VEHICLE ROAD WORTHINESS FOR " + ClientName + "";
                await Utils.SendSMS(SMSNumber, SMSBody, "");

                SMSNumber = null;
                SMSBody = null;
                #endregion
            }
            ClientName = null;
            EmailAddress = null;
            SMSNumber = null;
            #endregion
        }

        /// <summary>
        /// Returns with no effect for every action. Since it never awaits, the returned task is
        /// already complete.
        /// </summary>
        public static async Task BeforePost(VehicleRoadWorthinessAttachment VehicleRoadWorthinessAttachment, Utils.CrudAction Action)
        {
            #region Standard Validations

            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
            #endregion
        }

        /// <summary>
        /// Post-save hook for an attachment. No mail body is built here. On the email channel it
        /// hands the parent vehicle record to NotifyAfterPost with the same action, session value
        /// and details flag.
        /// </summary>
        public static async Task AfterPost(VehicleRoadWorthinessAttachment VehicleRoadWorthinessAttachment, Utils.CrudAction Action, string SessionVariableTDPID, bool HasDetails)
        {
            #region Set Notification Variable
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(VehicleRoadWorthinessAttachment._TableName, VehicleRoadWorthinessAttachment.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                #region Email To Site
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                // Runs only when the foreign key is positive, so an attachment with no parent (key
                // 0 or less) causes no email call.
                if (VehicleRoadWorthinessAttachment.VehicleRoadWorthinessFK > 0) await NotifyAfterPost(VehicleRoadWorthinessAttachment.VehicleRoadWorthinessVehicleRoadWorthinessFK, Action, SessionVariableTDPID, HasDetails);
                EmailAddress = null;

                #endregion
            }
            if (SMSNumber != "")
            {
                #region SMS To Site
                string SMSBody = "ROAD WORTHINESS ADDED FOR " + ClientName + "";
                // The SMS goes out on its own settings check, independent of whether the parent
                // notification ran.
                await Utils.SendSMS(SMSNumber, SMSBody, "");

                SMSNumber = null;
                SMSBody = null;
                #endregion
            }
            ClientName = null;
            EmailAddress = null;
            SMSNumber = null;
            #endregion
        }

        /// <summary>
        /// Returns with no effect for every action, as with the attachment BeforePost.
        /// </summary>
        public static async Task BeforePost(VehicleRoadWorthinessAttachmentType VehicleRoadWorthinessAttachmentType, Utils.CrudAction Action)
        {
            #region Standard Validations

            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
            #endregion
        }

        /// <summary>
        /// Post-save hook for an attachment type. The mail lists the type name and whether it is
        /// required, and it has no attachment links and no HttpContext use.
        /// </summary>
        public static async Task AfterPost(VehicleRoadWorthinessAttachmentType VehicleRoadWorthinessAttachmentType, Utils.CrudAction Action, string SessionVariableTDPID, bool HasDetails)
        {
            #region Set Notification Variable
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(VehicleRoadWorthinessAttachmentType._TableName, VehicleRoadWorthinessAttachmentType.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                #region Email To Site
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }

                string MailBody = "ROAD WORTHINESS ATTACHMENT TYPE SAVED <br/>";
                MailBody += "<strong>Entry ID:</strong> " + VehicleRoadWorthinessAttachmentType.EntryID + " <br/>";
                if (Action == Utils.CrudAction.Create) MailBody += "<strong>Entered By:</strong> " + VehicleRoadWorthinessAttachmentType.CreatedBy + " <br/>";
                if (Action == Utils.CrudAction.Edit) MailBody += "<strong>Updated By:</strong> " + VehicleRoadWorthinessAttachmentType.UpdatedBy + " <br/>";
                if (Action == Utils.CrudAction.Delete) MailBody += "<strong>Deleted By:</strong> " + VehicleRoadWorthinessAttachmentType.UpdatedBy + " <br/>";
                MailBody += "<strong>Attachment Type Name:</strong> " + VehicleRoadWorthinessAttachmentType.VehicleRoadWorthinessAttachmentTypeName + " <br/>";
                // A bool concatenated into a string prints as "True" or "False".
                MailBody += "<strong>Is Required:</strong> " + VehicleRoadWorthinessAttachmentType.IsRequired + " <br/>";
                
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, "NOTIFICATION FROM " + ClientName.ToUpper() + "", true);
                EmailAddress = null;
                MailBody = null;
                #endregion
            }
            if (SMSNumber != "")
            {
                #region SMS To Site
                string SMSBody = "NEW VEHICLE ROAD WORTHINESS ATTACHMENT TYPE FOR " + ClientName + "";
                await Utils.SendSMS(SMSNumber, SMSBody, "");

                SMSNumber = null;
                SMSBody = null;
                #endregion
            }
            ClientName = null;
            EmailAddress = null;
            SMSNumber = null;
            #endregion
        }

        /// <summary>
        /// Returns with no effect for every action.
        /// </summary>
        public static async Task BeforePost(VehicleRoadWorthinessFee VehicleRoadWorthinessFee, Utils.CrudAction Action)
        {
            #region Standard Validations
            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
            #endregion
        }

        /// <summary>
        /// Post-save hook for a fee. The mail carries only the entry ID and the acting user; no fee
        /// amounts are included.
        /// </summary>
        public static async Task AfterPost(VehicleRoadWorthinessFee VehicleRoadWorthinessFee, Utils.CrudAction Action, string SessionVariableTDPID, bool HasDetails)
        {
            #region Set Notification Variable
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            // Any exception from the lookup, the mail or the SMS is caught by the empty catch
            // below and discarded. The fee hook therefore always completes normally, even if a
            // notification fails part-way.
            try
            {
                (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(VehicleRoadWorthinessFee._TableName, VehicleRoadWorthinessFee.EntryID, EmailAddress, SMSNumber);
                if (EmailAddress != "")
                {
                    #region Email To Site
                    if (Action == Utils.CrudAction.Create) { }
                    if (Action == Utils.CrudAction.Create) { }
                    if (Action == Utils.CrudAction.Create) { }

                    string MailBody = "VEHICLE ROAD WORTHINESS FEE SAVED <br/>";
                    MailBody += "<strong>Entry ID:</strong> " + VehicleRoadWorthinessFee.EntryID + " <br/>";
                    if (Action == Utils.CrudAction.Create) MailBody += "<strong>Entered By:</strong> " + VehicleRoadWorthinessFee.CreatedBy + " <br/>";
                    if (Action == Utils.CrudAction.Edit) MailBody += "<strong>Updated By:</strong> " + VehicleRoadWorthinessFee.UpdatedBy + " <br/>";
                    if (Action == Utils.CrudAction.Delete) MailBody += "<strong>Deleted By:</strong> " + VehicleRoadWorthinessFee.UpdatedBy + " <br/>";
                    
                    await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, "NOTIFICATION FROM " + ClientName.ToUpper() + "", true);
                    EmailAddress = null;
                    MailBody = null;
                    #endregion
                }
                if (SMSNumber != "")
                {
                    #region SMS To Site
                    if (Action == Utils.CrudAction.Create) { }
                    if (Action == Utils.CrudAction.Create) { }
                    if (Action == Utils.CrudAction.Create) { }
                    // The SMS text names the client only, the same pattern as the other hooks.
                    string SMSBody = "NEW VEHICLE ROAD WORTHINESS FEE FOR " + ClientName + "";
                    await Utils.SendSMS(SMSNumber, SMSBody, "");

                    SMSNumber = null;
                    SMSBody = null;
                    #endregion
                }
            }
            catch { }
            finally { }
            ClientName = null;
            EmailAddress = null;
            SMSNumber = null;
            #endregion
        }
    }
}
