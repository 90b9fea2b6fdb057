/*
 * Provides the checks run before, and the alerts run after, posting data change requests, their
 * processing records, attachment types and attachments. The housekeeping methods branch on the
 * CRUD action, but only the request version does any work: it validates the customers the request
 * refers to. Each NotifyAfterPost overload first looks up an email address and a phone number for
 * the record's table and entry id. When an address comes back, it builds an HTML "Security Alert"
 * and mails it with the admin's address. When a phone number comes back, it sends a short SMS
 * pointing to that email. The attachment overload builds no mail of its own; it hands its parent
 * request to the request overload, which does its own lookup and may send a second SMS.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Business Logic to Perform before a DataChangeRequestProcessing is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task DataChangeRequestProcessingHousekeep(DataChangeRequestProcessing item, CrudAction CrudAction)
        {
            // Every branch is empty, so the method returns without changing item, whatever the
            // action.
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Business logic to perform before a DataChangeCequest is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public static async Task DataChangeRequestHousekeep(DataChangeRequest item, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
            // The requester is validated on every action. The rejecting and changing customers are
            // validated only when their key fields are set, so a request that is not yet decided
            // needs just one valid customer.
            await CommonBusinessLogic.ValidateCustomer(item.CustomerRequestedBy);
            if (item.RejectedBy != null)
                await CommonBusinessLogic.ValidateCustomer(item.CustomerRejectedBy);
            if (item.ChangedBy != null)
                await CommonBusinessLogic.ValidateCustomer(item.CustomerChangedBy);
        }

        /// <summary>
        /// Business Logic to perform after DataChangeRequest is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DataChangeRequest item, CrudAction CrudAction, string emailbody, bool checker = true)
        {
            var clientName = MyCode.Utils.GetClientName();
            string emailAddress = "", phoneNumber = "";
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                // The body is HTML. Free-text fields go through HtmlEncode before they are added,
                // so markup in them shows as text. Numbers and dates are written as they are.
                var mailBody = $"Hi, There has been an attempt to change config. details as folows: <br />";
                mailBody += $@"EntryID: {item.EntryID}<br />";
                if (CrudAction == CrudAction.Create) mailBody += $"CreatedBy  : {HttpUtility.HtmlEncode(item.CreatedBy)} <br />";
                if (CrudAction == CrudAction.Edit) mailBody += $"UpdatedBy  : {HttpUtility.HtmlEncode(item.UpdatedBy)} <br />";
                // A delete is reported from UpdatedBy, the same field an edit uses.
                if (CrudAction == CrudAction.Delete) mailBody += $"DeletedBy  : {HttpUtility.HtmlEncode(item.UpdatedBy)} <br />";
                mailBody += $@"Objects: {HttpUtility.HtmlEncode(item.ObjectsFK)}<br />";
                mailBody += $@"Eid: {HttpUtility.HtmlEncode(item.Eid)}<br />";
                mailBody += $@"ColumnName: {HttpUtility.HtmlEncode(item.ColumnName)}<br />";
                // Each optional field gets a line only when it is not null, so the mail shows just
                // the values the request actually has.
                if (item.OldValue != null) mailBody += $"OldValue  : {HttpUtility.HtmlEncode(item.OldValue)} <br />";
                if (item.NewValue != null) mailBody += $"NewValue  : {HttpUtility.HtmlEncode(item.NewValue)} <br />";
                mailBody += $@"RequestedBy: {HttpUtility.HtmlEncode(item.RequestedBy)}<br />";
                // Dates are shown to the minute, as year/month/day then 24-hour time.
                mailBody += $@"RequestedOn: {item.RequestedOn:yyyy/MM/dd HH:mm}<br />";
                if (item.ReasonForChange != null) mailBody += $"ReasonForChange  : {HttpUtility.HtmlEncode(item.ReasonForChange)} <br />";
                if (item.ChangedOn != null) mailBody += $"ChangedOn  : {item.ChangedOn.Value:yyyy/MM/dd HH:mm} <br />";
                // ChangedBy and RejectedBy are shown as integers, so they need no HTML encoding.
                if (item.ChangedBy != null) mailBody += $"ChangedBy  : {Convert.ToInt32(item.ChangedBy)} <br />";
                if (item.SysRef != null) mailBody += $"SysRef  : {HttpUtility.HtmlEncode(item.SysRef)} <br />";
                if (item.RejectedOn != null) mailBody += $"RejectedOn  : {item.RejectedOn.Value:yyyy/MM/dd HH:mm} <br />";
                if (item.RejectedBy != null) mailBody += $"RejectedBy  : {Convert.ToInt32(item.RejectedBy)} <br />";
                if (item.BatchId != null) mailBody += $"BatchId  : {HttpUtility.HtmlEncode(item.BatchId)} <br />";
                mailBody += "<br />";
                // Loads the processing actions for this request. The filter is a where-clause
                // string with EntryID put into it; for entry 42 it reads "where
                // DataChangeRequestKeyFK = 42".
                var dataChangeRequestProcessingActionDataChangeRequestKeyFk = await DTO.DataChangeRequestProcessingAction($"where DataChangeRequestKeyFK = {item.EntryID}");
                // The projection has four values per action. UserId is "?" when the action type
                // has no Admins record, so a missing admin does not throw while the table is
                // built.
                var x = from n in dataChangeRequestProcessingActionDataChangeRequestKeyFk
                        select new
                        {
                            Action = n.DataChangeRequestActions.Actions,
                            n.ActionType.ActionTypeName,
                            n.DataChangeRequestProcessingActionID,
                            UserId = n.ActionType.Admins ==null? "?": n.ActionType.Admins.Users.UserName
                        };
                // Setting the variable to null does not empty x. The query already holds the
                // source sequence and projects it whenever x is enumerated.
                dataChangeRequestProcessingActionDataChangeRequestKeyFk = null;
                mailBody += HtmlTableFromList(x,
                    "<table style=\"font-family: Calibri, Arial; font-size: 12px; border-collapse: collapse; width: 100% \">",
                    "</tr>");
                mailBody += "<br />";
                
                // The attachments are loaded here only to test whether there are any. The loop
                // below loads them again.
                var dataChangeRequestAttachmentDataChangeRequestFkS = await item.DataChangeRequestAttachmentDataChangeRequestFKs();
                if (dataChangeRequestAttachmentDataChangeRequestFkS.Any())
                {
                    dataChangeRequestAttachmentDataChangeRequestFkS = null;
                    // Attachment files live under Attachments, then the client name, then the
                    // entry id, below the site root. Links are added only if that folder exists on
                    // disk.
                    var folder = HttpContext.Current.Server.MapPath(@"\Attachments\" + clientName + "/" + item.EntryID);
                    if (Directory.Exists(folder))
                    {
                        mailBody += @"<br />";
                        var wwwUrl = HttpContext.Current.Server.MapPath(@"\");
                        var localUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var wwwFolder = folder.Replace(wwwUrl, localUrl).Replace(@"\", @"/");
                        var dataChangeRequestAttachmentDataChangeRequestFkS2 = await item.DataChangeRequestAttachmentDataChangeRequestFKs();
                        foreach (var file in dataChangeRequestAttachmentDataChangeRequestFkS2)
                        {
                            // Null records and records whose file is not in the folder are
                            // skipped, so each link points to a file that exists.
                            if (file == null || File.Exists(Path.Combine(folder, file.Filename)) == false) continue;
                            // UrlEncode writes spaces as '+'. They are changed to %20 because the
                            // name is a path segment, so "my report.pdf" becomes
                            // "my%20report.pdf".
                            var link = wwwFolder + @"/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            mailBody += $"<a href = \"{link}\">{link}</a><br />";

                        }

                    }

                }
                // The admin's email address goes to SendMail as its second argument. The subject
                // carries the client name in upper case.
                var adminMail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, adminMail, "", "", mailBody, $"Security Alert: {clientName.ToUpper()}", true);

            }
            // The SMS does not depend on the email. It is sent whenever a phone number comes back,
            // even if no address did.
            if (phoneNumber != "")
                await SendSMS(phoneNumber, $"{clientName}: Please check email.");
        }

        
        /// <summary>
        /// Business logic to perform before AttachmentType record is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task DataChangeRequestAttachmentTypeHousekeep(DataChangeRequestAttachmentType item, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
        }
        /// <summary>
        /// Business logic to perform after AttachmentType record is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DataChangeRequestAttachmentType item, CrudAction CrudAction, string emailbody, bool checker = true)
        {
            // Same lookup and email/SMS flow as the request overload, keyed by the attachment
            // type's own table and entry.
            var clientName = MyCode.Utils.GetClientName();
            string emailAddress = "", phoneNumber = "";
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                var mailBody = $"Hi, There has been an attempt to change config. details as folows: <br />";
                mailBody += $@"EntryID: {item.EntryID}<br />";
                if (CrudAction == CrudAction.Create) mailBody += $"CreatedBy  : {HttpUtility.HtmlEncode(item.CreatedBy)} <br />";
                if (CrudAction == CrudAction.Edit) mailBody += $"UpdatedBy  : {HttpUtility.HtmlEncode(item.UpdatedBy)} <br />";
                if (CrudAction == CrudAction.Delete) mailBody += $"DeletedBy  : {HttpUtility.HtmlEncode(item.UpdatedBy)} <br />";
                // This mail lists only the type's name and its IsRequired flag, with no actions
                // table and no attachment links. The flag prints as True or False.
                mailBody += $@"DataChangeRequestAttachmentTypeName: {HttpUtility.HtmlEncode(item.DataChangeRequestAttachmentTypeName)}<br />";
                mailBody += $@"IsRequired: {item.IsRequired}<br />";
                var adminMail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, adminMail, "", "", mailBody, $"Security Alert: {clientName.ToUpper()}", true);

            }
            if (phoneNumber != "")
                await SendSMS(phoneNumber, $"{clientName}: Please check email.");
        }
        /// <summary>
        /// Business logic to perform before Attachment is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task DataChangeRequestAttachmentHousekeep(DataChangeRequestAttachment item, CrudAction CrudAction)
        {
            // Every branch is empty, so attachments are posted without any checks before posting.
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Business logic to perform after Attachment is posted
        /// </summary>
        /// <param name="item"></param>
        /// <param name="CrudAction"></param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DataChangeRequestAttachment item, CrudAction CrudAction, string emailbody, bool checker = true)
        {
            var clientName = MyCode.Utils.GetClientName();
            string emailAddress = "", phoneNumber = "";
            (emailAddress, phoneNumber) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, phoneNumber);
            if (emailAddress != "")
            {
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                if (CrudAction == CrudAction.Create) ;
                // A DataChangeRequestFK of zero or less means there is no parent request to load,
                // so no mail is sent.
                if (item.DataChangeRequestFK > 0)
                {
                    // Calls the request overload on the parent request loaded through the foreign
                    // key. That overload runs its own lookup for the request's table, so the mail
                    // is addressed to the request's contacts, not the attachment's.
                    await NotifyAfterPost(item.DataChangeRequestDataChangeRequestFK, CrudAction, emailbody, checker);
                }
            }
            // This SMS is sent even when the parent notification has already texted the same
            // number.
            if (phoneNumber != "")
                await SendSMS(phoneNumber, $"{clientName}: Please check email.");
        }

    }
}
