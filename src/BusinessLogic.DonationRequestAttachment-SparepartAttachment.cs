/*
 * Runs the after-save notifications for five record kinds: donation request attachments, donation
 * request attachment types, plate license types, item sizes and sparepart attachments. It also
 * holds pre-process methods for four of them. Each post-process method first asks
 * MyCode.Utils.GetEmailSmsAddress for two strings tied to the record's table name and EntryID. A
 * non-empty first string triggers a mail or a parent notification, and a non-empty second string
 * triggers an SMS. The type and size records mail an HTML field summary, while the attachment
 * records forward to NotifyAfterPost for their parent record instead.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region
        /// <summary>
        /// For a donation request attachment, this sends no mail of its own. When the lookup yields
        /// a first string, it passes the parent donation request on to NotifyAfterPost, and when it
        /// yields a second string, it sends the generic SMS.
        /// </summary>
        private static async Task PostProcessDonationRequestAttachment(DonationRequestAttachment record, MyCode.Utils.CrudAction action, string uploadPath, bool isForce)
        {
            // The client name goes into the SMS text as given, and into the mail subject
            // upper-cased in the methods that send mail.
            var clientName = MyCode.Utils.GetClientName();
            // Both start empty and are passed into the lookup; the returned tuple overwrites them,
            // so an empty result leaves the matching channel switched off.
            string supervisorFirebasePathURL = "", ServerKey = "";
            (supervisorFirebasePathURL, ServerKey) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, supervisorFirebasePathURL, ServerKey);

            // Only a non-empty first value enables this block; an empty one skips the parent
            // notification but not the SMS check below.
            if (supervisorFirebasePathURL != "")
            {
                if (action == MyCode.Utils.CrudAction.Create) // Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }

                // A foreign key of zero or less means there is no parent to notify, so
                // NotifyAfterPost is not called. The same action, upload path and isForce flag are
                // forwarded, so the parent gets the same context.
                if (record.DonationRequestFK > 0)
                    await NotifyAfterPost(record.DonationRequestDonationRequestFK, action, uploadPath, isForce);
            }

            // This is checked independently of the first value, so the SMS can go out even when no
            // mail or parent notification happens. It runs after the awaited step above, so an
            // exception there means it is never reached.
            if (ServerKey != "")
            {
                // The message is Here, the client name, a line break, then SentFile; the remaining
                // arguments are fixed constants.
                await MyCode.Utils.SendSMS(ServerKey, Resources.Messages.Here + clientName + "\n" + Resources.Messages.SentFile, "", "DEFAULT", "", "");
            }
        }

        /// <summary>
        /// Compares the action with Create, Edit and Delete but takes no step in any branch, so it
        /// completes at once with no side effect for every action.
        /// </summary>
        private static async Task PreProcessDonationRequestAttachmentType(DonationRequestAttachmentType record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            if (action == MyCode.Utils.CrudAction.Edit)
            { }
            if (action == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Builds an HTML summary of the attachment type and mails it to the first looked-up value,
        /// then sends the SMS if the second value is set.
        /// </summary>
        private static async Task PostProcessDonationRequestAttachmentType(DonationRequestAttachmentType record, MyCode.Utils.CrudAction action, string uploadPath, bool isForce = false)
        {
            var clientName = MyCode.Utils.GetClientName();
            string supervisorFirebasePathURL = "", ServerKey = "";
            (supervisorFirebasePathURL, ServerKey) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, supervisorFirebasePathURL, ServerKey);

            if (supervisorFirebasePathURL != "")
            {
                if (action == MyCode.Utils.CrudAction.Create) // Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }

                // Each field is appended as label, colon, value and a "<br />" break, so the mail
                // body has one HTML line per field.
                string tableColumns = "";
                tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeEntryID + ":" + record.EntryID + "<br />";

                // Exactly one audit line is added per action: CreatedBy on Create, UpdatedBy on
                // Edit and on Delete, and none for any other action value. For example, a Create
                // with EntryID 7 by user u1 gives "EntryID-label:7<br />CreatedBy-label:u1<br />"
                // before the name line.
                if (action == MyCode.Utils.CrudAction.Create)
                    tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeCreatedBy + ":" + record.CreatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeDonationRequestAttachmentTypeName + ":" + record.DonationRequestAttachmentTypeName + "<br />";
                // The boolean is concatenated in its default string form, so the mail shows True
                // or False.
                tableColumns = tableColumns + Resources.Labels.DonationRequestAttachmentTypeIsRequired + ":" + record.IsRequired + "<br />";

                // The first looked-up value is the recipient; the sender is the current user's
                // email, fetched next.
                var emailto = supervisorFirebasePathURL;
                var email = await CommonBusinessLogic.GetUserEmail();
                // The built fields form the body. The subject is Here, a line break, the
                // upper-cased client name and SentFile; the remaining arguments are fixed, with an
                // empty array passed last.
                await MyCode.Utils.SendMail(emailto, email, "", "", tableColumns, Resources.Messages.Here + "\n" + clientName.ToUpper() + Resources.Messages.SentFile, true, "", new string[] { });
            }
            // Same SMS step as in the attachment method, and independent of whether the mail was
            // sent.
            if (ServerKey != "")
            {
                await MyCode.Utils.SendSMS(ServerKey, Resources.Messages.Here + clientName + "\n" + Resources.Messages.SentFile, "", "DEFAULT", "", "");
            }
        }

        /// <summary>
        /// Like the other pre-process methods, this checks the action against the three CRUD values
        /// and returns without doing anything.
        /// </summary>
        private static async Task PreProcessPlateLicenseType(PlateLicenseType record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            if (action == MyCode.Utils.CrudAction.Edit)
            { }
            if (action == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Same flow as the attachment type method, but the summary carries only the entry ID, the
        /// audit user and the plate license type name.
        /// </summary>
        private static async Task PostProcessPlateLicenseType(PlateLicenseType record, MyCode.Utils.CrudAction action, string uploadPath, bool isForce = false)
        {
            var clientName = MyCode.Utils.GetClientName();
            string supervisorFirebasePathURL = "", ServerKey = "";
            (supervisorFirebasePathURL, ServerKey) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, supervisorFirebasePathURL, ServerKey);

            if (supervisorFirebasePathURL != "")
            {
                if (action == MyCode.Utils.CrudAction.Create) // Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }

                string tableColumns = "";
                tableColumns = tableColumns + Resources.Labels.PlateLicenseTypeEntryID + ":" + record.EntryID + "<br />";

                if (action == MyCode.Utils.CrudAction.Create)
                    tableColumns = tableColumns + Resources.Labels.PlateLicenseTypeCreatedBy + ":" + record.CreatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    tableColumns = tableColumns + Resources.Labels.PlateLicenseTypeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    tableColumns = tableColumns + Resources.Labels.PlateLicenseTypeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                tableColumns = tableColumns + Resources.Labels.PlateLicenseTypePlateLicenseTypeName + ":" + record.PlateLicenseTypeName + "<br />";

                var emailto = supervisorFirebasePathURL;
                var email = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailto, email, "", "", tableColumns, Resources.Messages.Here + "\n" + clientName.ToUpper() + Resources.Messages.SentFile, true, "", new string[] { });
            }
            if (ServerKey != "")
            {
                await MyCode.Utils.SendSMS(ServerKey, Resources.Messages.Here + clientName + "\n" + Resources.Messages.SentFile, "", "DEFAULT", "", "");
            }
        }

        private static async Task PreProcessItemSize(ItemSize record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            if (action == MyCode.Utils.CrudAction.Edit)
            { }
            if (action == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Mails an item size summary with entry ID, audit user and size name, then sends the SMS.
        /// The sequence of lookup, optional mail and optional SMS matches the two methods above.
        /// </summary>
        private static async Task PostProcessItemSize(ItemSize record, MyCode.Utils.CrudAction action, string uploadPath, bool isForce = false)
        {
            var clientName = MyCode.Utils.GetClientName();
            string supervisorFirebasePathURL = "", ServerKey = "";
            (supervisorFirebasePathURL, ServerKey) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, supervisorFirebasePathURL, ServerKey);

            if (supervisorFirebasePathURL != "")
            {
                if (action == MyCode.Utils.CrudAction.Create) // Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }

                string tableColumns = "";
                tableColumns = tableColumns + Resources.Labels.ItemSizeEntryID + ":" + record.EntryID + "<br />";

                if (action == MyCode.Utils.CrudAction.Create)
                    tableColumns = tableColumns + Resources.Labels.ItemSizeCreatedBy + ":" + record.CreatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    tableColumns = tableColumns + Resources.Labels.ItemSizeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    tableColumns = tableColumns + Resources.Labels.ItemSizeUpdatedBy + ":" + record.UpdatedBy + "<br />";

                // With EntryID 3, an Edit by user u2 and name M, the body reads "label:3<br
                // />label:u2<br />label:M<br />", with each label taken from the resources.
                tableColumns = tableColumns + Resources.Labels.ItemSizeItemSizeName + ":" + record.ItemSizeName + "<br />";

                var emailto = supervisorFirebasePathURL;
                var email = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailto, email, "", "", tableColumns, Resources.Messages.Here + "\n" + clientName.ToUpper() + Resources.Messages.SentFile, true, "", new string[] { });
            }
            if (ServerKey != "")
            {
                await MyCode.Utils.SendSMS(ServerKey, Resources.Messages.Here + clientName + "\n" + Resources.Messages.SentFile, "", "DEFAULT", "", "");
            }
        }

        /// <summary>
        /// Takes no action for any CRUD value and returns a completed task.
        /// </summary>
        private static async Task PreProcessSparepartAttachment(SparepartAttachment record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            if (action == MyCode.Utils.CrudAction.Edit)
            { }
            if (action == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Mirrors the donation request attachment method for sparepart attachments: no mail, a
        /// parent notification through NotifyAfterPost, then the optional SMS.
        /// </summary>
        private static async Task PostProcessSparepartAttachment(SparepartAttachment record, MyCode.Utils.CrudAction action, string uploadPath, bool isForce)
        {
            var clientName = MyCode.Utils.GetClientName();
            string supervisorFirebasePathURL = "", ServerKey = "";
            (supervisorFirebasePathURL, ServerKey) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, supervisorFirebasePathURL, ServerKey);

            if (supervisorFirebasePathURL != "")
            {
                if (action == MyCode.Utils.CrudAction.Create) // Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }
                if (action == MyCode.Utils.CrudAction.Create)// Create
                { }

                // The sparepart is notified only for a positive foreign key; zero or a negative
                // value skips it but still allows the SMS below.
                if (record.SparepartFK > 0)
                    await NotifyAfterPost(record.SparepartSparepartFK, action, uploadPath, isForce);
            }

            // The SMS text here is identical to the other methods, so the receiver cannot tell
            // from the message which record kind triggered it.
            if (ServerKey != "")
            {
                await MyCode.Utils.SendSMS(ServerKey, Resources.Messages.Here + clientName + "\n" + Resources.Messages.SentFile, "", "DEFAULT", "", "");
            }
        }
        #endregion
    }
}
