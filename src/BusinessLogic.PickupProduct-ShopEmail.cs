/*
 * Five static async methods on the partial BusinessLogic class send notifications after a
 * PickupProduct, PickupRequestProduct, Shop, ShopAttendant or ShopEmail record is created, edited
 * or deleted. Each method asks MyCode.Utils.GetEmailSmsAddress for the email address and mobile
 * number registered for the entity's table name and entry ID. When an address comes back, it
 * builds an HTML body from the entity's fields and sends it with SendMail. When a number comes
 * back, it sends a short fixed SMS. The email and SMS are decided separately, so a call can send
 * both, one or neither.
 */
using System;
using System.Web;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the other four methods, this one takes only the entity and the action. It
        /// notifies about a PickupProduct change.
        /// </summary>
        public static async Task SendEmailAndSMS_PickupProduct_Create_OR_Edit_OR_Delete(PickupProduct Entity, MyCode.Utils.CrudAction _CrudAction)
        {
            // The client name is read once because it appears in both the email subject and the
            // SMS text.
            string ClientName = MyCode.Utils.GetClientName();

            // Both values start as empty strings and are passed to the lookup, and the returned
            // tuple replaces them. Each later check skips its send only when the value equals the
            // empty string.
            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, MobileNumber);

            // The email body is built only when an address was found, so no body work is done for
            // records without an email recipient.
            if (EmailAddress != "")
            {
                string EmailBody = "";
                EmailBody = EmailBody + "<b>Entry ID :</b> " + Entity.EntryID.ToString() + "<br/>";
                // At most one of these three lines matches the action, so the body names a single
                // acting user. Any other CrudAction value adds no actor line.
                if (_CrudAction == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<b>CreatedBy :</b> " + Entity.CreatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<b>UpdatedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                // The deleting user is read from UpdatedBy, because the entity has no separate
                // deleted-by field used here.
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<b>DeletedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                // The body is HTML markup, so free text goes through HtmlEncode. A name such as
                // "A<B & C" is then shown literally and not read as tags.
                EmailBody = EmailBody + "<b>ProductName :</b> " + HttpUtility.HtmlEncode(Entity.ProductName) + "<br/>";
                // Optional text fields are added only when they are not null, so a missing SKU or
                // Description leaves out its whole labelled line.
                if (Entity.SKU != null) EmailBody = EmailBody + "<b>SKU :</b> " + HttpUtility.HtmlEncode(Entity.SKU) + "<br/>";
                if (Entity.Description != null) EmailBody = EmailBody + "<b>Description :</b> " + HttpUtility.HtmlEncode(Entity.Description) + "<br/>";
                string ToEmailAddress = EmailAddress;
                // The display-name argument of SendMail is filled with the value returned by
                // CommonBusinessLogic.GetUserEmail.
                string ToEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                // The subject is the client name in upper case followed by a fixed entity label.
                // The empty strings, the true flag and the empty array are passed unchanged to
                // SendMail.
                await MyCode.Utils.SendMail(ToEmailAddress, ToEmailDisplayName, "", "", EmailBody, ClientName.ToUpper() + " NOTIFICATION : PICKUP PRODUCT", true, "", new string[] { });
                ToEmailAddress = null;
                ToEmailDisplayName = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                // The SMS text is the same for create, edit and delete and carries no field
                // values. The remaining arguments, including "923", are identical in every method
                // here.
                await MyCode.Utils.SendSMS(MobileNumber, ClientName + ", PICKUP PRODUCT entry was Created/Edited/Deleted.", "", "923", "", "");
            }

            ClientName = null;
            EmailAddress = null;
            MobileNumber = null;
        }



        /// <summary>
        /// Notifies about a PickupRequestProduct change. It follows the same lookup, email and SMS
        /// sequence as the PickupProduct method.
        /// </summary>
        public static async Task SendEmailAndSMS_PickupRequestProduct_Create_OR_Edit_OR_Delete(PickupRequestProduct Entity, MyCode.Utils.CrudAction _CrudAction, string _TransactionFK, bool _IgnoreDetailTable)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";
                EmailBody = EmailBody + "<b>Entry ID :</b> " + Entity.EntryID.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<b>CreatedBy :</b> " + Entity.CreatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<b>UpdatedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<b>DeletedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                // The two foreign keys are written as their raw ToString values. They are not
                // resolved to the related request or product names.
                EmailBody = EmailBody + "<b>PickupRequestFK :</b> " + Entity.PickupRequestFK.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>PickupProductFK :</b> " + Entity.PickupProductFK.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>Qty :</b> " + Entity.Qty.ToString() + "<br/>";
                // Price is written only when it has a value, using the custom format "#.#". For
                // example, 12.34 becomes "12.3", 5 becomes "5", and 0 becomes an empty string
                // because the format has only optional digit placeholders.
                if (Entity.Price.HasValue) EmailBody = EmailBody + "<b>Price :</b> " + Entity.Price.Value.ToString("#.#") + "<br/>";
                if (Entity.SysRef != null) EmailBody = EmailBody + "<b>SysRef :</b> " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br/>";
                string ToEmailAddress = EmailAddress;
                string ToEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(ToEmailAddress, ToEmailDisplayName, "", "", EmailBody, ClientName.ToUpper() + " NOTIFICATION : PICKUP REQUEST PRODUCT", true, "", new string[] { });
                ToEmailAddress = null;
                ToEmailDisplayName = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                await MyCode.Utils.SendSMS(MobileNumber, ClientName + ", PICKUP REQUEST PRODUCT entry was Created/Edited/Deleted.", "", "923", "", "");
            }

            ClientName = null;
            EmailAddress = null;
            MobileNumber = null;
        }



        /// <summary>
        /// Notifies about a Shop change. Besides the shop's own fields, it also adds the linked
        /// customer's full name when one is set.
        /// </summary>
        public static async Task SendEmailAndSMS_Shop_Create_OR_Edit_OR_Delete(Shop Entity, MyCode.Utils.CrudAction _CrudAction, string _TransactionFK, bool _IgnoreDetailTable)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";
                EmailBody = EmailBody + "<b>Entry ID :</b> " + Entity.EntryID.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<b>CreatedBy :</b> " + Entity.CreatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<b>UpdatedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<b>DeletedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                // ShopOwner is written with ToString and is not HTML-encoded, unlike the text
                // fields around it.
                EmailBody = EmailBody + "<b>ShopOwner :</b> " + Entity.ShopOwner.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>ShopName :</b> " + HttpUtility.HtmlEncode(Entity.ShopName) + "<br/>";
                if (Entity.Url != null) EmailBody = EmailBody + "<b>Url :</b> " + HttpUtility.HtmlEncode(Entity.Url) + "<br/>";
                if (Entity.Notes != null) EmailBody = EmailBody + "<b>Notes :</b> " + HttpUtility.HtmlEncode(Entity.Notes) + "<br/>";
                // When CustomerFK is set, the code reads the CustomerCustomerFK navigation object
                // and its corporate or non-corporate child directly. Those objects must therefore
                // already be populated on the entity passed in.
                if (Entity.CustomerFK != null)
                {
                    // The label stays "CustomerFK" for both kinds of customer. If both inner keys
                    // are set, two CustomerFK lines are written; if neither is set, no line is
                    // written.
                    if (Entity.CustomerCustomerFK.CorporateFK != null) EmailBody = EmailBody + "<b>CustomerFK :</b> " + HttpUtility.HtmlEncode(Entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                    if (Entity.CustomerCustomerFK.NoncorporateFK != null) EmailBody = EmailBody + "<b>CustomerFK :</b> " + HttpUtility.HtmlEncode(Entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                }
                if (Entity.SysRef != null) EmailBody = EmailBody + "<b>SysRef :</b> " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br/>";
                string ToEmailAddress = EmailAddress;
                string ToEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(ToEmailAddress, ToEmailDisplayName, "", "", EmailBody, ClientName.ToUpper() + " NOTIFICATION : SHOP", true, "", new string[] { });
                ToEmailAddress = null;
                ToEmailDisplayName = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                await MyCode.Utils.SendSMS(MobileNumber, ClientName + ", SHOP entry was Created/Edited/Deleted.", "", "923", "", "");
            }

            ClientName = null;
            EmailAddress = null;
            MobileNumber = null;
        }



        /// <summary>
        /// Notifies about a ShopAttendant change, listing the attendant, the shop location key and,
        /// when present, the rank key.
        /// </summary>
        public static async Task SendEmailAndSMS_ShopAttendant_Create_OR_Edit_OR_Delete(ShopAttendant Entity, MyCode.Utils.CrudAction _CrudAction, string _TransactionFK, bool _IgnoreDetailTable)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";
                EmailBody = EmailBody + "<b>Entry ID :</b> " + Entity.EntryID.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<b>CreatedBy :</b> " + Entity.CreatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<b>UpdatedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<b>DeletedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>Attendant :</b> " + Entity.Attendant.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>ShopLocationFK :</b> " + Entity.ShopLocationFK.ToString() + "<br/>";
                // RankFK uses the same "#.#" format as Price. A rank of 3 prints as "3", and a
                // rank of 0 prints as an empty value after the label.
                if (Entity.RankFK.HasValue) EmailBody = EmailBody + "<b>RankFK :</b> " + Entity.RankFK.Value.ToString("#.#") + "<br/>";
                if (Entity.SysRef != null) EmailBody = EmailBody + "<b>SysRef :</b> " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br/>";
                string ToEmailAddress = EmailAddress;
                string ToEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(ToEmailAddress, ToEmailDisplayName, "", "", EmailBody, ClientName.ToUpper() + " NOTIFICATION : SHOP ATTENDANT", true, "", new string[] { });
                ToEmailAddress = null;
                ToEmailDisplayName = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                await MyCode.Utils.SendSMS(MobileNumber, ClientName + ", SHOP ATTENDANT entry was Created/Edited/Deleted.", "", "923", "", "");
            }

            ClientName = null;
            EmailAddress = null;
            MobileNumber = null;
        }

        /// <summary>
        /// Notifies about a ShopEmail change. Unlike the other four methods, this one puts the
        /// action into the email subject.
        /// </summary>
        public static async Task SendEmailAndSMS_ShopEmail_Create_OR_Edit_OR_Delete(ShopEmail Entity, MyCode.Utils.CrudAction _CrudAction, string _TransactionFK, bool _IgnoreDetailTable)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                // Subject stays empty when the action is not Create, Edit or Delete. In that case
                // the sent subject ends right after "NOTIFICATION : ".
                string Subject = "";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) Subject = "SHOP EMAIL : Created";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) Subject = "SHOP EMAIL : Edited";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) Subject = "SHOP EMAIL : Deleted";
                string EmailBody = "";
                EmailBody = EmailBody + "<b>Entry ID :</b> " + Entity.EntryID.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<b>CreatedBy :</b> " + Entity.CreatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<b>UpdatedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<b>DeletedBy :</b> " + Entity.UpdatedBy.ToString() + "<br/>";
                // EmailRecipient is written with ToString and without HTML encoding.
                EmailBody = EmailBody + "<b>EmailRecipient :</b> " + Entity.EmailRecipient.ToString() + "<br/>";
                EmailBody = EmailBody + "<b>ShopLocationShopFK :</b> " + Entity.ShopLocationFK.ToString() + "<br/>";
                // Entity.EmailAddress is the address stored on the ShopEmail record. It is not the
                // local EmailAddress that receives this notification.
                EmailBody = EmailBody + "<b>Email :</b> " + HttpUtility.HtmlEncode(Entity.EmailAddress) + "<br/>";
                if (Entity.Notes != null) EmailBody = EmailBody + "<b>Notes :</b> " + HttpUtility.HtmlEncode(Entity.Notes) + "<br/>";
                string ToEmailAddress = EmailAddress;
                string ToEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the upper-cased client name with the action-specific text
                // chosen above, for example "NOTIFICATION : SHOP EMAIL : Edited".
                await MyCode.Utils.SendMail(ToEmailAddress, ToEmailDisplayName, "", "", EmailBody, ClientName.ToUpper() + " NOTIFICATION : " + Subject, true, "", new string[] { });
                ToEmailAddress = null;
                ToEmailDisplayName = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                // As in the other methods, the SMS text does not change with the action. The email
                // is the only place where this method says whether the record was created, edited
                // or deleted.
                await MyCode.Utils.SendSMS(MobileNumber, ClientName + ", SHOP EMAIL entry was Created/Edited/Deleted.", "", "923", "", "");
            }

            ClientName = null;
            EmailAddress = null;
            MobileNumber = null;
        }
    }
}
