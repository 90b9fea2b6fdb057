/*
 * Sends post-save notifications for several record types in the shared BusinessLogic partial
 * class. Each NotifyAfterPost asks Utils.GetEmailSmsAddress for the recipients configured for the
 * record's table and entry ID, then treats email and SMS as independent channels that each fire
 * only when their address is non-empty. Mail bodies are HTML table rows built from the record and
 * sent from the current user's address. The attachment handler builds no mail of its own and
 * forwards to the handler of its parent verification. The NotifyBeforePost hooks have empty
 * bodies.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Net;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Here the email address only decides whether to forward to the overload matching
        /// EmployeeVerificationEmployeeVerificationFK; no mail is built at this level, and action,
        /// userName and silent are passed through unchanged.
        /// </summary>
        public async static Task NotifyAfterPost(EmployeeVerificationAttachment entity, Utils.CrudAction action, string userName, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup, whose returned tuple
            // replaces them; an empty string afterwards means that channel has no recipient.
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                // A foreign key of zero or less means there is no parent to notify, so nothing is
                // forwarded even when an email address exists.
                if (entity.EmployeeVerificationFK > 0)
                {
                    await NotifyAfterPost(entity.EmployeeVerificationEmployeeVerificationFK, action, userName, silent);
                }
            }

            if (sms != "")
            {
                // The SMS goes out whenever a number is configured, whether or not the email
                // branch forwarded anything.
                await Utils.SendSMS(sms, "Загружено новое вложение в ваш пропуск в компании " + clientName + ".", "", "error_log", "", "");
            }
        }

        /// <summary>
        /// Completes at once without touching the entity, so callers can invoke a before-save hook
        /// for every type in the same way.
        /// </summary>
        static public async Task NotifyBeforePost(EmployeeVerificationAttachmentType entity, Utils.CrudAction action)
        {
        }

        static public async Task NotifyAfterPost(EmployeeVerificationAttachmentType entity, Utils.CrudAction action, string userName, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                // Rows are appended in a fixed order: card ID, then at most one actor row chosen
                // by action, then the name. For example, an Edit produces ID, "Обновил" with
                // UpdatedBy, then name. A CrudAction other than the three tested adds no actor
                // row.
                string body = "<TABLE >";
                body = body + "<TR style=\"background-color: white;\" ><TD>Карточка:</TD><TD> " + entity.EntryID.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Create) body = body + "<TR style=\"background-color: white;\" ><TD>Создал:</TD><TD> " + entity.CreatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Edit) body = body + "<TR style=\"background-color: white;\" ><TD>Обновил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                // Delete also reads UpdatedBy, so the user who deleted the record is expected to
                // be stored in that field.
                if(action == Utils.CrudAction.Delete) body = body + "<TR style=\"background-color: white;\" ><TD>Удалил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                // The free-text name is HTML-encoded so that characters such as < or & display as
                // text instead of breaking the table markup; the numeric and flag fields are
                // inserted through ToString without encoding.
                body = body + "<TR style=\"background-color: white;\" ><TD>Имя:</TD><TD> " + WebUtility.HtmlEncode(entity.EmployeeVerificationAttachmentTypeName) + " </TD></TR>";
                body = body + "<TR style=\"background-color: white;\" ><TD>Обязательный:</TD><TD> " + entity.IsRequired.ToString() + " </TD></TR>";
                string recipient = email;
                // The sender is the address of the user performing the change, looked up at send
                // time.
                string sender = await CommonBusinessLogic.GetUserEmail();
                // The subject is the same for every action and includes the client name in upper
                // case.
                await Utils.SendMail(recipient, sender, "", "", body, "Создание вложения в пропуске в " + clientName.ToUpper(), true, "", new string[] { });
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, "Создано новое вложение в ваш пропуск в компании " + clientName + ".", "", "error_log", "", "");
            }


        }

        static public async Task NotifyBeforePost(VerificationMode entity, Utils.CrudAction action)
        {
        }

        static public async Task NotifyAfterPost(VerificationMode entity, Utils.CrudAction action, string userName, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                // Builds the same row sequence as the attachment-type handler, without the
                // required-flag row.
                string body = "<TABLE >";
                body = body + "<TR style=\"background-color: white;\" ><TD>Карточка:</TD><TD> " + entity.EntryID.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Create) body = body + "<TR style=\"background-color: white;\" ><TD>Создал:</TD><TD> " + entity.CreatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Edit) body = body + "<TR style=\"background-color: white;\" ><TD>Обновил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Delete) body = body + "<TR style=\"background-color: white;\" ><TD>Удалил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                body = body + "<TR style=\"background-color: white;\" ><TD>Имя:</TD><TD> " + WebUtility.HtmlEncode(entity.VerificationModeName) + " </TD></TR>";
                string recipient = email;
                string sender = await CommonBusinessLogic.GetUserEmail();
                // Same mail call shape as the other handlers; only the body rows and subject text
                // differ.
                await Utils.SendMail(recipient, sender, "", "", body, "Создание типа пропуска в " + clientName.ToUpper(), true, "", new string[] { });
            }

            if (sms != "")
            {
                // Runs after any mail has been sent, so a failure while mailing would prevent this
                // SMS from being sent.
                await Utils.SendSMS(sms, "Создан новый тип пропуска в компании " + clientName + ".", "", "error_log", "", "");
            }


        }

        static public async Task NotifyBeforePost(PaymentMethod entity, Utils.CrudAction action)
        {
        }

        static public async Task NotifyAfterPost(PaymentMethod entity, Utils.CrudAction action, string userName, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                // Same row layout as the verification-mode handler, using PaymentMethodName for
                // the name cell.
                string body = "<TABLE >";
                body = body + "<TR style=\"background-color: white;\" ><TD>Карточка:</TD><TD> " + entity.EntryID.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Create) body = body + "<TR style=\"background-color: white;\" ><TD>Создал:</TD><TD> " + entity.CreatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Edit) body = body + "<TR style=\"background-color: white;\" ><TD>Обновил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Delete) body = body + "<TR style=\"background-color: white;\" ><TD>Удалил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                body = body + "<TR style=\"background-color: white;\" ><TD>Имя:</TD><TD> " + WebUtility.HtmlEncode(entity.PaymentMethodName) + " </TD></TR>";
                string recipient = email;
                string sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(recipient, sender, "", "", body, "Создание типа колонки в " + clientName.ToUpper(), true, "", new string[] { });
            }

            if (sms != "")
            {
                // Uses a fixed message that names the client; no field of the record appears in
                // the SMS.
                await Utils.SendSMS(sms, "Создан новый тип колонки в компании " + clientName + ".", "", "error_log", "", "");
            }


        }

        static public async Task NotifyBeforePost(WsGlobalPayApi entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Unlike the other handlers, this one has no SMS branch, so a phone number returned by the
        /// lookup is ignored.
        /// </summary>
        static public async Task NotifyAfterPost(WsGlobalPayApi entity, Utils.CrudAction action, string userName, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
            if (email != "")
            {
                string body = "<TABLE >";
                body = body + "<TR style=\"background-color: white;\" ><TD>Карточка:</TD><TD> " + entity.EntryID.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Create) body = body + "<TR style=\"background-color: white;\" ><TD>Создал:</TD><TD> " + entity.CreatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Edit) body = body + "<TR style=\"background-color: white;\" ><TD>Обновил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                if(action == Utils.CrudAction.Delete) body = body + "<TR style=\"background-color: white;\" ><TD>Удалил:</TD><TD> " + entity.UpdatedBy.ToString() + " </TD></TR>";
                // Convert.ToString yields an empty string for a null value, so a missing FunctionName
                // leaves the cell blank instead of throwing.
                body = body + "<TR style=\"background-color: white;\" ><TD>Имя:</TD><TD> " + WebUtility.HtmlEncode(Convert.ToString(entity.FunctionName)) + " </TD></TR>";
                string recipient = email;
                string sender = await CommonBusinessLogic.GetUserEmail();
                // When GetEmailSmsAddress returns no email, the method finishes without sending
                // anything.
                await Utils.SendMail(recipient, sender, "", "", body, "Создание синхронизации с globalPay в " + clientName.ToUpper(), true, "", new string[] { });
            }

        }
    }


}
