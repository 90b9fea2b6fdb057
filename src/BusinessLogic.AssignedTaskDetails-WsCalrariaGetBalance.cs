/*
 * Sends notices when a record is added, edited or deleted: four overloads of
 * NotifyAssignedToAsync, one for each record type, all follow the same path. Each gets the client
 * name and asks Utils.GetEmailSmsAddress for the email and phone recipients of the record's table
 * name and entry id. If any emails come back, it builds an HTML body from the record's fields and
 * sends it by Utils.SendMail, with the current user's email from CommonBusinessLogic.GetUserEmail
 * as the second address. If any phone numbers come back, it sends a fixed SMS text. The overloads
 * share no state, and the email and SMS branches do not depend on each other.
 */
using System;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {



        /// <summary>
        /// Notify that an Assigned Task Details record has been Assigned to Members of Organization and External CYTEZA Collaborators
        /// </summary>
        /// <param name="Event"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public async Task NotifyAssignedToAsync(AssignedTaskDetails Event, Utils.CrudAction action)
        {
            // The client name is read before either branch because both use it: upper-cased in the
            // email subject and as written in the SMS text.
            string clientName = Utils.GetClientName();

            // Both start empty and go into the lookup, whose returned pair replaces them; a branch
            // whose result is still an empty string is skipped, so a record with no recipients
            // sends nothing.
            string sEmails = "";
            string sPhoneNos = "";

            (sEmails, sPhoneNos) = await Utils.GetEmailSmsAddress(Event._TableName, Event.EntryID, sEmails, sPhoneNos);

            if (sEmails != "")
            {
                // The heading is the entry id followed by one user clause chosen by action: Create
                // shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other action
                // value adds no user clause.
                String cMessage = $"<h4 style=\"color:{Utils.Blue}\">Assigned Task Details ";
                cMessage += $"[ENTRY ID#:{Event.EntryID}] ";
                if (action == Utils.CrudAction.Create)
                    cMessage += $" Added [USER #:{HttpUtility.HtmlEncode(Event.CreatedBy)}]";
                if (action == Utils.CrudAction.Edit)
                    cMessage += $" Updated [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";
                if (action == Utils.CrudAction.Delete)
                    cMessage += $" Deleted [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";

                // Free-text values go through HtmlEncode so that any markup in them shows as text
                // in the HTML body instead of being rendered.
                cMessage += $"<br/> <b>TASK#:</b>{HttpUtility.HtmlEncode(Event.AssignedTaskFK)}";
                cMessage += $"<br/> <b>STEP#:</b>{HttpUtility.HtmlEncode(Event.TaskStep)}";

                cMessage += $"<br/> <b>ASSIGNED TASK DETAILS:</b>{HttpUtility.HtmlEncode(Event.TaskDetails)}";
                // Optional lines are added only when the value is non-null. The duration uses
                // "N0", so 1234 minutes shows as "1,234" under an en-US culture.
                if (Event.SysRef != null) cMessage += $"<br/> <b>SYS REF:</b>{HttpUtility.HtmlEncode(Event.SysRef)}";
                if (Event.DurationMinutesTakenToComplete != null) cMessage += $"<br/> <b>MINUTES TAKEN TO COMPLETE:</b>{Event.DurationMinutesTakenToComplete.Value.ToString("N0")}";


                // The recipients from the lookup go in the first SendMail argument and the current
                // user's email in the second. The subject embeds the client name in upper case.
                string cc = sEmails;
                string admincopy = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(cc, admincopy, "", "", cMessage, $"CZERP - {clientName.ToUpper()} - E-NOTICE", true, "");
            }


            // The SMS text holds no record fields, so it reads the same for create, edit and
            // delete. It is passed twice to SendSMS.
            if (sPhoneNos != "")
            {
                string cMessageSms = $"NOTICE FROM {clientName}: Your Assigned Task Record has been updated! To view details please log onto your CZERP account. Please do not reply as this is an automated forwarding message!";

                await Utils.SendSMS(sPhoneNos, cMessageSms, "", cMessageSms, "", "");
            }

        }


        /// <summary>
        /// Notify that a Task under Project has been Assigned to Members of Organization and External CYTEZA Collaborators
        /// </summary>
        /// <param name="Event"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public async Task NotifyAssignedToAsync(AssignedTask Event, Utils.CrudAction action, string sOrigin, bool addUpdateAutoPopulatedFields)
        {
            // This overload takes the same steps as the task-details overload; only the heading
            // text and the listed fields differ.
            String clientName = Utils.GetClientName();

            String sEmails = "";
            String sPhoneNos = "";

            (sEmails, sPhoneNos) = await Utils.GetEmailSmsAddress(Event._TableName, Event.EntryID, sEmails, sPhoneNos);

            if (sEmails != "")
            {



                string cMessage = $"<h4 style=\"color:{Utils.Blue}\">Assigned Task  ";
                cMessage += $"<br/> [ENTRY ID#: {Event.EntryID}] ";
                if (action == Utils.CrudAction.Create)
                    cMessage += $" Added [USER #:{HttpUtility.HtmlEncode(Event.CreatedBy)}]";
                if (action == Utils.CrudAction.Edit)
                    cMessage += $" Updated [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";
                if (action == Utils.CrudAction.Delete)
                    cMessage += $" Deleted [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";

                // The task name is always listed. The project, support and urgency lines follow
                // only when their keys are non-null.
                cMessage += $"<br/> <b>ASSIGNED TASK NAME:</b>{HttpUtility.HtmlEncode(Event.AssignedTaskName)}";

                // Keys are printed as numbers with "N0", not as names, so project 1500 shows as
                // "1,500".
                if (Event.ProjectFK!=null)  cMessage += $"<br/> <b>ASSIGNED TO PROJECT:</b>{Event.ProjectFK.Value.ToString("N0")}";
                if (Event.SysRef != null) cMessage += $"<br/> <b>SYS REF:</b>{HttpUtility.HtmlEncode(Event.SysRef)}";
                if (Event.SupportFK != null) cMessage += $"<br/> <b>IN SUPPORT OF:</b>{Event.SupportFK.Value.ToString("N0")}";
                if (Event.UrgencyFK != null) cMessage += $"<br/> <b>URGENCY:</b>{Event.UrgencyFK.Value.ToString("N0")}";




                string cc = sEmails;
                string admincopy = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(cc, admincopy, "", "", cMessage, $"CZERP - {clientName.ToUpper()} - E-NOTICE", true, "");

            }

            if (sPhoneNos != "")
            {
                // This text differs from the task-details SMS only in its closing sentence.
                string cMessageSms = $"NOTICE FROM {clientName}: Your Assigned Task Record has been updated! To view details please log onto your CZERP account. PLEASE DO NOT REPLY AS THIS IS A SYSTEM GENERATED MESSAGE!";

                await Utils.SendSMS(sPhoneNos, cMessageSms, "", cMessageSms, "", "");
            }

        }


         /// <summary>
         /// Notify that a  virtual Connection Record has been Assigned to External Collaborators
         /// </summary>
         /// <param name="Event"></param>
         /// <param name="action"></param>
         /// <returns></returns>
        public async Task NotifyAssignedToAsync(WsCalrariaApi Event, Utils.CrudAction action,string sOrigin,bool addUpdateAutoPopulatedFields)
        {
            // This overload follows the same lookup-then-send path for connection records.
            String clientName = Utils.GetClientName();


            String sEmails = "";
            String sPhoneNos = "";

            (sEmails, sPhoneNos) = await Utils.GetEmailSmsAddress(Event._TableName, Event.EntryID, sEmails, sPhoneNos);

            if (sEmails != "")
            {

                // The heading always begins "New Connection Setup for", whatever the action; the
                // action only chooses the user clause after the entry id.
                string cMessage = $"<h4 style=\"color:{Utils.Blue}\">New Connection Setup for ";
                cMessage += $" <br/> [ENTRY ID#: {Event.EntryID}] ";
                if (action == Utils.CrudAction.Create)
                    cMessage += $" Added [USER #:{HttpUtility.HtmlEncode(Event.CreatedBy)}]";
                if (action == Utils.CrudAction.Edit)
                    cMessage += $" Updated [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";
                if (action == Utils.CrudAction.Delete)
                    cMessage += $" Deleted [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";

                // The function name, endpoint and method are always listed, each encoded. The XML
                // root, notes and callback lines are added only when non-null.
                cMessage += $"<br/> <b>FUNCTION NAME:</b>{HttpUtility.HtmlEncode(Event.FunctionName)}";
                cMessage += $"<br/> <b>ENDPOINT HTTP:</b>{HttpUtility.HtmlEncode(Event.HttpEndPoint)}";
                cMessage += $"<br/> <b>METHOD:</b>{HttpUtility.HtmlEncode(Event.HttpMethod)}";
                if (Event.XmlRoot != null) cMessage += $"<br/> <b>XML ROOT:</b>{HttpUtility.HtmlEncode(Event.XmlRoot)}";
                if (Event.XmlRootHdr != null) cMessage += $"<br/> <b>INFO XML ROOT:</b>{HttpUtility.HtmlEncode(Event.XmlRootHdr)}";
                if (Event.XmlRootIn != null) cMessage += $"<br/> <b>INPUT XML ROOT:</b>{HttpUtility.HtmlEncode(Event.XmlRootIn)}";
                if (Event.XmlRootOut != null) cMessage += $"<br/> <b>OUTPUT XML ROOT:</b>{HttpUtility.HtmlEncode(Event.XmlRootOut)}";
                if (Event.Notes != null) cMessage += $"<br/> <b>NOTES:</b>{HttpUtility.HtmlEncode(Event.Notes)}";

                if (Event.HttpResponseEndPoint != null) cMessage += $"<br/> <b>PROCESSED CALLBACK:</b>{HttpUtility.HtmlEncode(Event.HttpResponseEndPoint)}";


                string cc = sEmails;
                string admincopy = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(cc, admincopy, "", "", cMessage, $"CZERP - {clientName.ToUpper()} - E-NOTICE", true, "");

            }

            if (sPhoneNos != "")
            {
                // The SMS wording is the same as the one used by the credentials overload below.
                string cMessageSms = $"NOTICE FROM {clientName}: Your Assigned API Connection Credentials Record has been updated! To view details please log onto your cZERP Account.";

                await Utils.SendSMS(sPhoneNos, cMessageSms, "", cMessageSms, "", "");
            }
        }


        /// <summary>
        /// Notify that a set of Account Credentials has been Assigned to External CYTEZA Collaborators
        /// </summary>
        /// <param name="Event"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public async Task NotifyAssignedToAsync(WsCalrariaGetBalance Event, Utils.CrudAction action, string sOrigin, bool addUpdateAutoPopulatedFields)
        {
            // The whole body sits in a try block whose catch rethrows, so failures from the lookup
            // or either send still reach the caller.
            try
            {
                String clientName = Utils.GetClientName();

                String sEmails = "";
                String sPhoneNos = "";

                (sEmails, sPhoneNos) = await Utils.GetEmailSmsAddress(Event._TableName, Event.EntryID, sEmails, sPhoneNos);

                if (sEmails != "")
                {


                    // The action picks the opening phrase. For an action other than Create, Edit
                    // or Delete the phrase stays empty, and the heading starts straight with the
                    // entry id.
                    string cMessage = "";

                    if (action == Utils.CrudAction.Create) { cMessage = $"New Set of Credentials set for ERP Web Account "; }
                    // The Edit phrase already contains the entry id. Because the wrapping line
                    // below adds it again, an edited record shows it twice.
                    if (action == Utils.CrudAction.Edit) { cMessage = $"Edited  [ENTRY ID#: {Event.EntryID}] "; }
                    if (action == Utils.CrudAction.Delete) { cMessage = $"Deleted Account Credentials for ERP Web Account "; }

                    // This line replaces cMessage rather than appending to it: the chosen phrase
                    // and the entry id are placed inside the styled heading, and the user clause
                    // follows.
                    cMessage = $"<h4 style=\"color:{Utils.Blue}\">{cMessage} <br/> [ENTRY ID#: {Event.EntryID}] ";
                    if (action == Utils.CrudAction.Create)
                        cMessage += $" Added [USER #:{HttpUtility.HtmlEncode(Event.CreatedBy)}]";
                    if (action == Utils.CrudAction.Edit)
                        cMessage += $" Updated [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";
                    if (action == Utils.CrudAction.Delete)
                        cMessage += $" Deleted [USER #:{HttpUtility.HtmlEncode(Event.UpdatedBy)}]";

                    // The table name, upper-cased, labels this repeat of the entry id. The encoded
                    // account number comes after it.
                    cMessage += $"<br/> <b>{Event._TableName.ToUpper()}#:</b>{Event.EntryID}";
                    cMessage += $"<br/> <b>ACCOUNT NO:</b>{HttpUtility.HtmlEncode(Event.AccountNumber)}";


                    string cc = sEmails;
                    string admincopy = await CommonBusinessLogic.GetUserEmail();

                    // Unlike the other overloads, the subject has nothing before the upper-cased
                    // client name.
                    await Utils.SendMail(cc, admincopy, "", "", cMessage, $"{clientName.ToUpper()} - E-NOTICE", true, "");


                }

                if (sPhoneNos != "")
                {
                    // The SMS is sent only when the lookup returned phone numbers, whether or not
                    // an email went out.
                    string cMessageSms = $"NOTICE FROM {clientName}: Your Assigned API Connection Credentials Record has been updated! To view details please log onto your cZERP Account.";

                    await Utils.SendSMS(sPhoneNos, cMessageSms, "", cMessageSms, "", "");

                }
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so nothing is swallowed here.
                throw ex;
            }
        }




    }


}
