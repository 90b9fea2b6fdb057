/*
 * Sends change notifications for several record types to the recipients registered for each
 * record. Each SendChangeMessageToGroupMembers overload first asks Utils.GetEmailSmsAddress for an
 * email string and an SMS string tied to the record's table name and EntryID. If the email string
 * is not empty, it builds an HTML body of label and value lines separated by <br /> and sends it
 * through Utils.SendMail. If the SMS string is not empty, it sends a short text naming the client.
 * The NotifyChange overloads have empty bodies and finish at once.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        ///<summary>
        /// This function sends "New Item Added" message to Group members.
        ///</summary>
        public static async Task SendChangeMessageToGroupMembers(ReportNameUser objT, CrudAction crudAction)
        {
            // The client name appears upper-cased in the mail subject and unchanged in the SMS
            // text.
            string ClientName = Utils.GetClientName();
            // Both lists start empty and go into the lookup, which returns the pair; if a list is
            // still empty afterwards, that channel is skipped.
            string EmailList = "";
            string SmsList = "";

            (EmailList, SmsList) = await Utils.GetEmailSmsAddress(objT._TableName, objT.EntryID, EmailList, SmsList);

            if (EmailList != "")
            {
                string MessageContent = "";
                MessageContent = "Added by: ";
                MessageContent += "<br />" + "EntryID: " + objT.EntryID.ToString() + "<br />";

                // crudAction picks the audit line: Create adds CreatedBy, while Edit and Delete
                // both add UpdatedBy. Any other value adds no audit line.
                if (crudAction == CrudAction.Create) MessageContent += "EntryCreatedBy: " + objT.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";

                MessageContent += "Name: " + objT.ReportNameFK.ToString() + "<br />";
                // Optional fields are added only when they hold a value. "D12" pads the number
                // with zeros to twelve digits, so 42 prints as 000000000042.
                if (objT.Eid.HasValue) MessageContent += "Eid: " + objT.Eid.Value.ToString("D12") + "<br />";
                if (objT.SysRef != null) MessageContent += "SysRef: " + objT.SysRef + "<br />";
                if (objT.DepartmentFK.HasValue) MessageContent += "DepartmentFK: " + objT.DepartmentFK.Value.ToString("D12") + "<br />";
                if (objT.ReportFullPath != null) MessageContent += "ReportFullPath: " + objT.ReportFullPath + "<br />";

                // The string returned by the lookup is passed as SendMail's first argument, and
                // the current user's email, fetched on the next line, as the second.
                string EmailFrom = EmailList;
                string EmailTo = await CommonBusinessLogic.GetUserEmail();

                // The subject is a fixed label, then "@", then the upper-cased client name; for
                // client "acme" it reads "Record Report Name @ACME".
                await Utils.SendMail(EmailFrom, EmailTo, "", "", MessageContent, "Record Report Name @" + ClientName.ToUpper() + "", true, "", new string[0]);
            }

            // This check does not depend on the email branch, so an SMS is still sent when the
            // email list is empty.
            if (SmsList != "")
            {
                await Utils.SendSMS(SmsList, "Record Report Name added by " + ClientName + ".", "", "01700000000", "", "");
            }
        }

        /// <summary>
        /// The body is empty, so awaiting this returns at once and sends nothing.
        /// </summary>
        public async static Task NotifyChange(ReportName objT, CrudAction crudAction)
        {
        }

        ///<summary>
        /// This function sends "New Item Added" message to Group members.
        ///</summary>
        public static async Task SendChangeMessageToGroupMembers(ReportName objT, CrudAction crudAction)
        {
            // Follows the same lookup, compose and send steps as the ReportNameUser overload, with
            // report definition fields in the body.
            string ClientName = Utils.GetClientName();
            string EmailList = "";
            string SmsList = "";

            (EmailList, SmsList) = await Utils.GetEmailSmsAddress(objT._TableName, objT.EntryID, EmailList, SmsList);

            if (EmailList != "")
            {
                string MessageContent = "";
                MessageContent = "Added by: ";
                MessageContent += "<br />" + "EntryID: " + objT.EntryID.ToString() + "<br />";

                if (crudAction == CrudAction.Create) MessageContent += "EntryCreatedBy: " + objT.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";

                // ReportBaseName and MainSourceTable are always written, even when empty; only
                // SourceSP and SysRef are optional.
                MessageContent += "ReportBaseName: " + objT.ReportBaseName + "<br />";
                MessageContent += "MainSourceTable: " + objT.MainSourceTable.ToString() + "<br />";
                if (objT.SourceSP.HasValue) MessageContent += "SourceSP: " + objT.SourceSP.Value.ToString("D12") + "<br />";

                // The three flags are always listed and print as True or False.
                MessageContent += "IsEidRequired: " + objT.IsEidRequired.ToString() + "<br />";
                MessageContent += "IsDuplicateAllowed: " + objT.IsDuplicateAllowed.ToString() + "<br />";
                MessageContent += "IsNotTracked: " + objT.IsNotTracked.ToString() + "<br />";
                if (objT.SysRef != null) MessageContent += "SysRef: " + objT.SysRef + "<br />";

                string EmailFrom = EmailList;
                string EmailTo = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailFrom, EmailTo, "", "", MessageContent, "Report Definition @" + ClientName.ToUpper() + "", true, "", new string[0]);
            }

            if (SmsList != "")
            {
                // The SMS text is fixed apart from the client name and does not change with
                // crudAction.
                await Utils.SendSMS(SmsList, "Report Definition added by " + ClientName + ".", "", "01700000000", "", "");
            }
        }

        /// <summary>
        /// The body is empty and completes at once, as the other NotifyChange overloads do.
        /// </summary>
        public async static Task NotifyChange(RentalRate objT, CrudAction crudAction)
        {
        }

        ///<summary>
        /// This function sends "New Rental Rate Info Added" message to Group members.
        ///</summary>
        public static async Task SendChangeMessageToGroupMembers(RentalRate objT, CrudAction crudAction)
        {
            // Uses the same pattern as the overloads above, and the body holds only the audit line
            // and RentalRateName.
            string ClientName = Utils.GetClientName();
            string EmailList = "";
            string SmsList = "";

            (EmailList, SmsList) = await Utils.GetEmailSmsAddress(objT._TableName, objT.EntryID, EmailList, SmsList);

            if (EmailList != "")
            {
                string MessageContent = "";
                MessageContent = "Added by: ";
                MessageContent += "<br />" + "EntryID: " + objT.EntryID.ToString() + "<br />";

                if (crudAction == CrudAction.Create) MessageContent += "EntryCreatedBy: " + objT.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) MessageContent += "EntryUpdatedBy: " + objT.UpdatedBy.ToString() + "<br />";

                // RentalRateName is added without a null check, and string concatenation turns a
                // null into an empty value.
                MessageContent += "RentalRateName: " + objT.RentalRateName + "<br />";

                string EmailFrom = EmailList;
                string EmailTo = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailFrom, EmailTo, "", "", MessageContent, "Rental Rate Info @" + ClientName.ToUpper() + "", true, "", new string[0]);
            }

            if (SmsList != "")
            {
                await Utils.SendSMS(SmsList, "Rental Rate Info added by " + ClientName + ".", "", "01700000000", "", "");
            }
        }

        /// <summary>
        /// The body is empty, so a ProcessingFeeBill change triggers no work through this method.
        /// </summary>
        public async static Task NotifyChange(ProcessingFeeBill objT, CrudAction crudAction)
        {
        }

        ///<summary>
        /// This function sends "New Item Added" message to Group members.
        ///</summary>
        public static async Task SendChangeMessageToGroupMembers(ProcessingFeeBill objT, CrudAction crudAction)
        {
            // Unlike the other overloads, this one passes the literal table name
            // "ProcessingFeeBill" to the lookup instead of objT._TableName. It fills EmailList and
            // SmsList and then returns without composing or sending anything.
            string ClientName = Utils.GetClientName();
            string EmailList = "";
            string SmsList = "";

            (EmailList, SmsList) = await Utils.GetEmailSmsAddress("ProcessingFeeBill", objT.EntryID, EmailList, SmsList);
        }

    }
}
