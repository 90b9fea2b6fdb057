/*
 * Post-save notification overloads for several record types on the partial BusinessLogic class.
 * Each overload looks up an email address and a mobile number for the record's table and EntryID.
 * If an email address comes back, it builds a plain-text list of the record's fields and mails it
 * from that address to the current user. If a mobile number comes back, it sends a short SMS
 * naming only the record type and client. The attachment overload forwards its email to the parent
 * goods-received-note notification instead of listing its own fields. The PhysicalVerification
 * overload sends nothing and only runs customer validation.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;




namespace ErpWeb.Services.Models
{
    #region bl



    public partial class BusinessLogic
    {
        /// ////////////////////////////////// 


        public static async Task NotifyAfterPost(GoodsIssuanceAuthorisation instance, Utils.CrudAction action )
        {
            // The client name appears in two places: upper-cased in the email subject, and as
            // written in the SMS text.
            var ClientName = Utils.GetClientName();
            // Both values start empty and are replaced by the returned tuple. An address that
            // stays empty turns off that channel, so a record may get email only, SMS only, both
            // or neither.
            var ClientEmail = ""; var ClientMobile = "";
            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(instance._TableName, instance.EntryID, ClientEmail, ClientMobile);
            // Nothing is built or sent by email unless an address was found.
            if (!string.IsNullOrEmpty(ClientEmail))
            {
                var message = "GoodsIssuanceAuthorisation : " + "\r\n";

                message += "EntryID : " + instance.EntryID + "\r\n";
                // At most one audit line is added, chosen by the action. Any action other than
                // these three adds none.
                if (action == Utils.CrudAction.Create) message += "CreatedBy : " + instance.CreatedBy + "\r\n";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy : " + instance.UpdatedBy + "\r\n";
                if (action == Utils.CrudAction.Delete) message += "DeletedBy : " + instance.UpdatedBy + "\r\n";


                message += "GoodsReceivedNotesFK : " + instance.GoodsReceivedNotesFK + "\r\n";
                // The "u" format writes a sortable date-time ending in Z. It does not convert the
                // value to UTC first.
                message += "AuthorisationDate : " + instance.AuthorisationDate.ToString("u") + "\r\n";
                // This date is nullable. When it has no value the line is left out; otherwise "d"
                // writes the short date of the current culture.
                if (instance.ExpectedReturnDate != null) message += "ExpectedReturnDate : " + instance.ExpectedReturnDate.Value.ToString("d") + "\r\n";
                message += "QuantityAuthorised : " + instance.QuantityAuthorised + "\r\n";
                message += "AuthorisedTo : " + instance.AuthorisedTo + "\r\n";
                if (instance.AuthorisedBy != null) message += "AuthorisedBy : " + instance.AuthorisedBy + "\r\n";
                if (instance.ApprovedBy != null) message += "ApprovedBy : " + instance.ApprovedBy + "\r\n";
                if (instance.Notes != null) message += "Notes : " + instance.Notes + "\r\n";
                if (instance.SysRef != null) message += "SysRef : " + instance.SysRef + "\r\n";


                // The looked-up record address is the sender, and the recipient is the current
                // user's email from CommonBusinessLogic.
                var SenderEmail = ClientEmail;
                var RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SenderEmail, RecipientEmail, "", "", message,
                         "Notification at " + ClientName.ToUpper() + " : GoodsIssuanceAuthorisation", true, "", new string[] { });
            }
            // This check does not depend on the email branch, so when both addresses exist the
            // mail and the SMS are both sent.
            if (!string.IsNullOrEmpty(ClientMobile))
            {
                // The SMS carries no field values, only the record type and the client name.
                var message = "GoodsIssuanceAuthorisation has been updated at " + ClientName + ".";
                await Utils.SendSMS(ClientMobile, message);
            }
        }
    /// ////////////////////////////////// 


        public static async Task NotifyAfterPost(GoodsReceivedNotesAttachment instance, Utils.CrudAction action, string link = "", bool useApprovalForm = false)
        {
            var ClientName = Utils.GetClientName();
            var ClientEmail = ""; var ClientMobile = "";
            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(instance._TableName, instance.EntryID, ClientEmail, ClientMobile);
            if (!string.IsNullOrEmpty(ClientEmail))
            {
                // The email channel forwards only when the foreign key is positive. With zero or a
                // negative key, nothing is emailed for an attachment, and none of the attachment's
                // own fields are ever mailed.
                if (instance.GoodsReceivedNotesFK > 0)
                {
                    // The action, link and approval-form flag are passed on unchanged to the
                    // parent note's overload, which builds and sends that email.
                    await BusinessLogic.NotifyAfterPost(instance.GoodsReceivedNotesGoodsReceivedNotesFK, action, link, useApprovalForm);
                }
            }
            if (!string.IsNullOrEmpty(ClientMobile))
            {
                var message = "GoodsReceivedNotesAttachment has been updated at " + ClientName + ".";
                await Utils.SendSMS(ClientMobile, message);
            }
        }
    /// ////////////////////////////////// 


        public static async Task NotifyAfterPost(GoodsReceivedNotesAttachmentType instance, Utils.CrudAction action, string link = "", bool useApprovalForm = false)
        {
            var ClientName = Utils.GetClientName();
            var ClientEmail = ""; var ClientMobile = "";
            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(instance._TableName, instance.EntryID, ClientEmail, ClientMobile);
            if (!string.IsNullOrEmpty(ClientEmail))
            {
                var message = "GoodsReceivedNotesAttachmentType : " + "\r\n";

                message += "EntryID : " + instance.EntryID + "\r\n";
                if (action == Utils.CrudAction.Create) message += "CreatedBy : " + instance.CreatedBy + "\r\n";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy : " + instance.UpdatedBy + "\r\n";
                if (action == Utils.CrudAction.Delete) message += "DeletedBy : " + instance.UpdatedBy + "\r\n";


                message += "GoodsReceivedNotesAttachmentTypeName : " + instance.GoodsReceivedNotesAttachmentTypeName + "\r\n";
                // The flag is written through ToString, so it appears as True or False.
                message += "IsRequired : " + instance.IsRequired.ToString() + "\r\n";


                var SenderEmail = ClientEmail;
                var RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SenderEmail, RecipientEmail, "", "", message,
                         "Notification at " + ClientName.ToUpper() + " : GoodsReceivedNotesAttachmentType", true, "", new string[] { });
            }
            if (!string.IsNullOrEmpty(ClientMobile))
            {
                var message = "GoodsReceivedNotesAttachmentType has been updated at " + ClientName + ".";
                await Utils.SendSMS(ClientMobile, message);
            }
        }
    /// ////////////////////////////////// 


        public static async Task NotifyAfterPost(Mru instance, Utils.CrudAction action, string link = "", bool useApprovalForm = false)
        {
            var ClientName = Utils.GetClientName();
            var ClientEmail = ""; var ClientMobile = "";
            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(instance._TableName, instance.EntryID, ClientEmail, ClientMobile);
            if (!string.IsNullOrEmpty(ClientEmail))
            {
                var message = "Mru : " + "\r\n";

                message += "EntryID : " + instance.EntryID + "\r\n";
                if (action == Utils.CrudAction.Create) message += "CreatedBy : " + instance.CreatedBy + "\r\n";
                if (action == Utils.CrudAction.Edit) message += "UpdatedBy : " + instance.UpdatedBy + "\r\n";
                if (action == Utils.CrudAction.Delete) message += "DeletedBy : " + instance.UpdatedBy + "\r\n";


                message += "UserDataFK : " + instance.UserDataFK + "\r\n";
                message += "ObjectMenuFK : " + instance.ObjectMenuFK + "\r\n";
                // LastAccessed is always printed, because this method does not check it for null
                // as it does SysRef.
                message += "LastAccessed : " + instance.LastAccessed.ToString("u") + "\r\n";
                if (instance.SysRef != null) message += "SysRef : " + instance.SysRef + "\r\n";


                var SenderEmail = ClientEmail;
                var RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SenderEmail, RecipientEmail, "", "", message,
                         "Notification at " + ClientName.ToUpper() + " : Mru", true, "", new string[] { });
            }
            if (!string.IsNullOrEmpty(ClientMobile))
            {
                var message = "Mru has been updated at " + ClientName + ".";
                await Utils.SendSMS(ClientMobile, message);
            }
        }
    /// ////////////////////////////////// 


        public static async Task NotifyAfterPost(PhysicalVerification instance, Utils.CrudAction action)
        {
            // Validation with tableLinks
            await CommonBusinessLogic.ValidateCustomer(instance.NoncorporateVerifiedBy);
            // Validation with tableLinks
            if (instance.ConfirmedBy.HasValue)
            {
                // The confirming customer is checked only when ConfirmedBy has a value, while the
                // verifying customer is checked on every call.
                await CommonBusinessLogic.ValidateCustomer(instance.NoncorporateConfirmedBy);
            }
        }
    }
}




#endregion
