/*
 * Sends change notices for poll questions, issue categories, issue category assignments,
 * priorities and price catalog entries. Each notifier looks up an email address string and an SMS
 * user name for the record's table and entry ID. It then builds an HTML-style body whose text
 * fields pass through EncodeNoticeText, mails that body, and afterwards sends a short SMS that
 * points to the email. The email and SMS steps are checked separately, so either, both or neither
 * may go out. Of the transaction methods, only the price catalog one calls anything: it validates
 * the referenced customer after its action branches.
 */
using ErpWeb.Services.Models;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Converts any value to text and HTML-encodes it, so field contents cannot add markup to a
        /// body whose lines are joined with &lt;br /&gt; tags. Convert.ToString turns a null object
        /// into an empty string, so a missing value gives an empty field instead of an exception.
        /// For example, "A&lt;B" becomes "A&amp;lt;B".
        /// </summary>
        private static string EncodeNoticeText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Unlike the other notifiers, this one takes only the record and the action, with no
        /// remarks or silence flag.
        /// </summary>
        public async Task PollQuestionTransactionSanitizeEmailPB(PollQuestion origRecord, MyCode.Utils.CrudAction crudAction)
        {
            // The client name is read once. The email subject uses it upper-cased, while the SMS
            // text uses it unchanged.
            var clientName = MyCode.Utils.GetClientName();
            // Both targets start empty and are then replaced by the lookup keyed on table name and
            // entry ID. An empty string from the lookup means nobody is reached on that channel.
            var strSend2 = "";
            var userName = "";
            (strSend2, userName) = await MyCode.Utils.GetEmailSmsAddress(origRecord._TableName, origRecord.EntryID, strSend2, userName);

            // The email is built and sent only when the lookup returned an address string other
            // than empty.
            if (strSend2 != "")
            {
                if (crudAction == MyCode.Utils.CrudAction.Create)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Edit)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Delete)
                {

                }


                // The body starts with the record kind, and each field is appended as " <br
                // />Label: value", so lines are separated by HTML breaks rather than newlines.
                var sb = "Poll Interaction";
                sb += " <br />ID: " + origRecord.EntryID;
                // At most one of these three audit lines is added. Create reports CreatedBy, while
                // Edit and Delete both read UpdatedBy under different labels; any other action
                // value adds no audit line.
                if (crudAction == MyCode.Utils.CrudAction.Create) sb += " <br />Created By: " + EncodeNoticeText(origRecord.CreatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Edit) sb += " <br />Modified By: " + EncodeNoticeText(origRecord.UpdatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Delete) sb += " <br />Deleted By: " + EncodeNoticeText(origRecord.UpdatedBy);
                // PollFK is always written, even if it encodes to an empty string. SysRef below is
                // appended only when it is not null.
                sb += " <br />PollFK: " + EncodeNoticeText(origRecord.PollFK);
                sb += " <br />User: " + EncodeNoticeText(origRecord.Question);
                if (origRecord.SysRef != null) sb += " <br />Sys Ref: " + EncodeNoticeText(origRecord.SysRef);


                var strToAddress = strSend2;
                // The current user's email is fetched only after the body is complete. It is
                // passed to SendMail along with the recipient string, and the two empty strings
                // fill the next two address arguments.
                var creatorEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the upper-cased client name with a fixed title for each kind.
                // For example, client "north" gives "NORTH - ERP Notification - Poll Interaction".
                await MyCode.Utils.SendMail(strToAddress, creatorEmail, "", "", sb.ToString(), clientName.ToUpper() + " - ERP Notification - Poll Interaction", true);
                strToAddress = null;
                creatorEmail = null;
                sb = null;
            }
            // This check sits outside the email block, so a user name alone triggers an SMS even
            // when no address was found. It runs only after the email send has finished.
            if (userName != "")
            {
                // The SMS carries no record fields, only the kind and the client name, and sends
                // the reader to the email for details.
                var strSms = "ERP Notification. Poll Interaction (" + clientName + ") Please check your email for details";
                await MyCode.Utils.SendSMS(userName, strSms);
            }
        }
        public async Task IssueCategoryTransactionPB(IssueCategory origRecord, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {

            }
        }
        /// <summary>
        /// Follows the same lookup, email and SMS sequence as the poll notifier. The body lists the
        /// category name and its optional links.
        /// </summary>
        public async Task IssueCategoryTransactionSanitizeEmailPB(IssueCategory origRecord, MyCode.Utils.CrudAction crudAction, string remarks, bool isSilent)
        {
            var clientName = MyCode.Utils.GetClientName();
            var strSend2 = "";
            var userName = "";
            (strSend2, userName) = await MyCode.Utils.GetEmailSmsAddress(origRecord._TableName, origRecord.EntryID, strSend2, userName);

            if (strSend2 != "")
            {
                if (crudAction == MyCode.Utils.CrudAction.Create)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Edit)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Delete)
                {

                }


                var sb = "Issue Category";
                sb += " <br />ID: " + origRecord.EntryID;
                if (crudAction == MyCode.Utils.CrudAction.Create) sb += " <br />Created By: " + EncodeNoticeText(origRecord.CreatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Edit) sb += " <br />Modified By: " + EncodeNoticeText(origRecord.UpdatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Delete) sb += " <br />Deleted By: " + EncodeNoticeText(origRecord.UpdatedBy);
                sb += " <br />Issue Category Name: " + EncodeNoticeText(origRecord.IssueCategoryName);
                // Nullable keys appear only when set and are formatted with "N0", which uses the
                // current culture's group separator and no decimals. Under a comma-grouping
                // culture, 12345 shows as "12,345". These numbers do not pass through
                // EncodeNoticeText.
                if (origRecord.ParentFK.HasValue) sb += " <br />Parent: " + origRecord.ParentFK.Value.ToString("N0");
                if (origRecord.PriorityFK.HasValue) sb += " <br />Priority: " + origRecord.PriorityFK.Value.ToString("N0");
                if (origRecord.SysRef != null) sb += " <br />Sys Ref: " + EncodeNoticeText(origRecord.SysRef);
                // BillItemFK is appended after SysRef, so when both are set the bill item line
                // comes last.
                if (origRecord.BillItemFK.HasValue) sb += " <br />Bill Item: " + origRecord.BillItemFK.Value.ToString("N0");


                var strToAddress = strSend2;
                var creatorEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strToAddress, creatorEmail, "", "", sb.ToString(), clientName.ToUpper() + " - ERP Notification - Issue Category", true);
                strToAddress = null;
                creatorEmail = null;
                sb = null;
            }
            if (userName != "")
            {
                var strSms = "ERP Notification. Issue Category (" + clientName + ") Please check your email for details";
                await MyCode.Utils.SendSMS(userName, strSms);
            }
        }
        public async Task IssueCategoryAssignmentTransactionPB(IssueCategoryAssignment origRecord, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {

            }
        }
        /// <summary>
        /// Assignment notices list the category key, the assigned person, the start date and an
        /// optional stop date, then send the same way as the others.
        /// </summary>
        public async Task IssueCategoryAssignmentTransactionSanitizeEmailPB(IssueCategoryAssignment origRecord, MyCode.Utils.CrudAction crudAction, string remarks, bool isSilent)
        {
            var clientName = MyCode.Utils.GetClientName();
            var strSend2 = "";
            var userName = "";
            (strSend2, userName) = await MyCode.Utils.GetEmailSmsAddress(origRecord._TableName, origRecord.EntryID, strSend2, userName);

            if (strSend2 != "")
            {
                if (crudAction == MyCode.Utils.CrudAction.Create)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Edit)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Delete)
                {

                }


                var sb = "Category Assignment";
                sb += " <br />ID: " + origRecord.EntryID;
                if (crudAction == MyCode.Utils.CrudAction.Create) sb += " <br />Created By: " + EncodeNoticeText(origRecord.CreatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Edit) sb += " <br />Modified By: " + EncodeNoticeText(origRecord.UpdatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Delete) sb += " <br />Deleted By: " + EncodeNoticeText(origRecord.UpdatedBy);
                // The key and the assigned person are turned into text and then encoded, so
                // whatever their types, they appear as escaped plain text.
                sb += " <br />Issue Category: " + EncodeNoticeText(origRecord.IssueCategoryFK.ToString());
                sb += " <br />User: " + EncodeNoticeText(origRecord.AssignedPerson.ToString());
                // The pattern "d MMM, yyyy" gives the day without a leading zero, the culture's
                // abbreviated month name, a comma and a four-digit year. StartDate is always
                // written, while StopDate is added only when it has a value.
                sb += " <br />Start Date: " + origRecord.StartDate.ToString("d MMM, yyyy");
                if (origRecord.StopDate.HasValue) sb += " <br />Stop Date: " + origRecord.StopDate.Value.ToString("d MMM, yyyy");
                if (origRecord.SysRef != null) sb += " <br />Sys Ref: " + EncodeNoticeText(origRecord.SysRef);


                var strToAddress = strSend2;
                var creatorEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strToAddress, creatorEmail, "", "", sb.ToString(), clientName.ToUpper() + " - ERP Notification - Category Assignment", true);
                strToAddress = null;
                creatorEmail = null;
                sb = null;
            }
            if (userName != "")
            {
                var strSms = "ERP Notification. Category Assignment (" + clientName + ") Please check your email for details";
                await MyCode.Utils.SendSMS(userName, strSms);
            }
        }
        public async Task PriorityTransactionPB(Priority origRecord, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {

            }
        }
        /// <summary>
        /// Priority notices are the shortest. After the ID they carry only the audit line and the
        /// priority name.
        /// </summary>
        public async Task PriorityTransactionSanitizeEmailPB(Priority origRecord, MyCode.Utils.CrudAction crudAction, string remarks, bool isSilent)
        {
            var clientName = MyCode.Utils.GetClientName();
            var strSend2 = "";
            var userName = "";
            (strSend2, userName) = await MyCode.Utils.GetEmailSmsAddress(origRecord._TableName, origRecord.EntryID, strSend2, userName);

            if (strSend2 != "")
            {
                if (crudAction == MyCode.Utils.CrudAction.Create)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Edit)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Delete)
                {

                }


                var sb = "Priority";
                sb += " <br />ID: " + origRecord.EntryID;
                if (crudAction == MyCode.Utils.CrudAction.Create) sb += " <br />Created By: " + EncodeNoticeText(origRecord.CreatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Edit) sb += " <br />Modified By: " + EncodeNoticeText(origRecord.UpdatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Delete) sb += " <br />Deleted By: " + EncodeNoticeText(origRecord.UpdatedBy);
                // PriorityName is always appended; a null name becomes an empty value after
                // encoding.
                sb += " <br />Priority Name: " + EncodeNoticeText(origRecord.PriorityName);


                var strToAddress = strSend2;
                var creatorEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strToAddress, creatorEmail, "", "", sb.ToString(), clientName.ToUpper() + " - ERP Notification - Priority", true);
                strToAddress = null;
                creatorEmail = null;
                sb = null;
            }
            if (userName != "")
            {
                var strSms = "ERP Notification. Priority (" + clientName + ") Please check your email for details";
                await MyCode.Utils.SendSMS(userName, strSms);
            }
        }
        /// <summary>
        /// The action branches come first. The customer check that follows runs for every action
        /// value, Delete included.
        /// </summary>
        public async Task PriceCatalogTransactionPB(PriceCatalog origRecord, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {

            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {

            }

            // ValidateCustomer is awaited with the catalog's customer key, so any exception from
            // it reaches the caller of this method.
            await CommonBusinessLogic.ValidateCustomer(origRecord.CustomerCustomerFK);
        }
        /// <summary>
        /// Price catalog notices list the customer key, the customer-product flag, an optional
        /// entry date and the optional system reference.
        /// </summary>
        public async Task PriceCatalogTransactionSanitizeEmailPB(PriceCatalog origRecord, MyCode.Utils.CrudAction crudAction, string remarks, bool isSilent)
        {
            var clientName = MyCode.Utils.GetClientName();
            var strSend2 = "";
            var userName = "";
            (strSend2, userName) = await MyCode.Utils.GetEmailSmsAddress(origRecord._TableName, origRecord.EntryID, strSend2, userName);

            if (strSend2 != "")
            {
                if (crudAction == MyCode.Utils.CrudAction.Create)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Edit)
                {

                }
                else if (crudAction == MyCode.Utils.CrudAction.Delete)
                {

                }


                var sb = "Price Catalog";
                sb += " <br />ID: " + origRecord.EntryID;
                if (crudAction == MyCode.Utils.CrudAction.Create) sb += " <br />Created By: " + EncodeNoticeText(origRecord.CreatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Edit) sb += " <br />Modified By: " + EncodeNoticeText(origRecord.UpdatedBy);
                if (crudAction == MyCode.Utils.CrudAction.Delete) sb += " <br />Deleted By: " + EncodeNoticeText(origRecord.UpdatedBy);
                sb += " <br />Customer: " + EncodeNoticeText(origRecord.CustomerCustomerFK.ToString());
                // The flag reaches EncodeNoticeText as an object and is printed through
                // Convert.ToString. If it is a bool, true prints as "True".
                sb += " <br />Is This Customer's Product: " + EncodeNoticeText(origRecord.IsThisCustomersProduct);
                // The entry date is appended only when it has a value and uses the same day, month
                // and year pattern as the assignment dates.
                if (origRecord.PriceCatalogEntryDate.HasValue) sb += " <br />Entry Date: " + origRecord.PriceCatalogEntryDate.Value.ToString("d MMM, yyyy");
                if (origRecord.SysRef != null) sb += " <br />Sys Ref: " + EncodeNoticeText(origRecord.SysRef);


                var strToAddress = strSend2;
                var creatorEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the same send pattern as the other notifiers, with the subject ending in
                // "Price Catalog".
                await MyCode.Utils.SendMail(strToAddress, creatorEmail, "", "", sb.ToString(), clientName.ToUpper() + " - ERP Notification - Price Catalog", true);
                strToAddress = null;
                creatorEmail = null;
                sb = null;
            }
            // As in every notifier here, this SMS depends only on the looked-up user name, not on
            // whether an email was sent.
            if (userName != "")
            {
                var strSms = "ERP Notification. Price Catalog (" + clientName + ") Please check your email for details";
                await MyCode.Utils.SendSMS(userName, strSms);
            }
        }
    }
}
