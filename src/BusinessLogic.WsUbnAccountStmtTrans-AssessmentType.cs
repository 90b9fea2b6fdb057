/*
 * Sends change notifications for four record types after a create, edit or delete:
 * WsUbnAccountStmtTrans, WsUbnApi, WsUbnAuthorizationToken and AssessmentType. Each After method
 * asks MyCode.Utils.GetEmailSmsAddress for an email value and a phone value tied to the record's
 * table name and EntryID. When the email value is non-empty, it builds a plain-text body from the
 * record's fields and sends it to the current user's email with MyCode.Utils.SendMail. Separately,
 * when the phone value is non-empty, it sends a short SMS. The two sends are independent, so one
 * change can trigger both, either or neither.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the other After methods, this one takes no comment or notify arguments. The
        /// outgoing messages depend only on the action, the record and the lookup result.
        /// </summary>
        async public static Task AfterCrudWsUbnAccountStmtTransAsync(MyCode.Utils.CrudAction action, WsUbnAccountStmtTrans data)
        {
            // The client name, not an address, is kept here; it is appended to the email subject
            // and the SMS text below.
            string EmailCsv = Utils.GetClientName();
            string EmailCsv2 = "";
            string PhoneCsv = "";
            (EmailCsv2, PhoneCsv) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailCsv2, PhoneCsv);
            if (EmailCsv2 != "")
            {
                string bod = "Update to table WsUbnAccountStmtTrans" + "\n";
                bod = bod + "EntryID: " + data.EntryID + "\n";
                // Only Create, Edit and Delete add an author line, and Delete reports UpdatedBy
                // like Edit. Any other action value adds no author line.
                if (action == Utils.CrudAction.Create) bod = bod + "Created By:" + data.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                // Fields appended without a check are always written, even when blank. The guarded
                // fields further down are written only when they hold a value.
                bod = bod + "WsUbnAccountStmtFK: " + data.WsUbnAccountStmtFK + "\n";
                bod = bod + "RefNo: " + data.RefNo + "\n";
                // The "#0.00" format always shows two decimals and at least one integer digit, so
                // 1234.5 becomes "1234.50" and 0.5 becomes "0.50".
                if (data.Lodgement.HasValue) bod = bod + "Lodgement: " + data.Lodgement.Value.ToString("#0.00") + "\n";
                if (data.Withdraw.HasValue) bod = bod + "Withdraw: " + data.Withdraw.Value.ToString("#0.00") + "\n";
                bod = bod + "Narration: " + data.Narration + "\n";
                // "hh" and "tt" give a 12-hour clock with an AM/PM marker, so a time of 14:05
                // prints as "02:05 PM".
                bod = bod + "TxnDate: " + data.TxnDate.ToString("dd MMM yyyy hh:mm tt") + "\n";
                bod = bod + "ValueDate: " + data.ValueDate.ToString("dd MMM yyyy hh:mm tt") + "\n";
                // This row number is a nullable numeric field and goes through the same
                // two-decimal format, so 7 prints as "7.00".
                if (data.xrownumber.HasValue) bod = bod + "XRowNumber: " + data.xrownumber.Value.ToString("#0.00") + "\n";
                if (data.DrXybalance.HasValue) bod = bod + "DrXYBalance: " + data.DrXybalance.Value.ToString("#0.00") + "\n";
                if (data.TransPartyBankSortcode != null) bod = bod + "TransPartyBankSortcode: " + data.TransPartyBankSortcode + "\n";
                if (data.TransPartyBankAccountNumber != null) bod = bod + "TransPartyBankAccountNumber: " + data.TransPartyBankAccountNumber + "\n";
                if (data.TransPartyEmailCsv != null) bod = bod + "TransPartyEmailCsv: " + data.TransPartyEmailCsv + "\n";
                if (data.TransPartyPhoneCsv != null) bod = bod + "TransPartyPhoneCsv: " + data.TransPartyPhoneCsv + "\n";
                if (data.SysRef != null) bod = bod + "SysRef: " + data.SysRef + "\n";
                if (data.BankUniqueID != null) bod = bod + "BankUniqueID: " + data.BankUniqueID + "\n";
                // The foreign key also gets the two-decimal format, so a key of 42 appears as
                // "42.00".
                if (data.TransPartyBankAccountFK.HasValue) bod = bod + "TransPartyBankAccountFK: " + data.TransPartyBankAccountFK.Value.ToString("#0.00") + "\n";
                if (data.CrXybalance != null) bod = bod + "CrXYBalance: " + data.CrXybalance.Value.ToString("#0.00") + "\n";
                // The looked-up email value becomes the sender, and the recipient is whatever
                // CommonBusinessLogic.GetUserEmail returns. The subject upper-cases the client
                // name, while the SMS text below keeps its original case.
                string FromAddress = EmailCsv2, ToAddress = await CommonBusinessLogic.GetUserEmail(), Cc = "", Bcc = "", Body = bod, Subject = "Update to table WsUbnAccountStmtTrans @ " + EmailCsv.ToUpper(), Attachment = ""; bool IsHtmlBody = false;
                await MyCode.Utils.SendMail(FromAddress, ToAddress, Cc, Bcc, Body, Subject, IsHtmlBody, Attachment);
            }
            if (PhoneCsv != "")
            {
                // The SMS carries only the table name and client name, not the field details that
                // go into the email body.
                await MyCode.Utils.SendSMS(PhoneCsv, "Update to table WsUbnAccountStmtTrans @ " + EmailCsv, "", "9421", "", "");
            }
        }
        async public static Task BeforeCrudWsUbnApi(MyCode.Utils.CrudAction action, WsUbnApi data)
        {
        }
        /// <summary>
        /// Builds the same kind of notice for an API definition record. The comment and notify
        /// arguments are not read in this method.
        /// </summary>
        async public static Task AfterCrudWsUbnApi(MyCode.Utils.CrudAction action, WsUbnApi data, string comment, bool notify)
        {
            string EmailCsv = Utils.GetClientName();
            string EmailCsv2 = "";
            string PhoneCsv = "";
            (EmailCsv2, PhoneCsv) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailCsv2, PhoneCsv);
            if (EmailCsv2 != "")
            {
                // Each line of this body ends with "\n", so the text finishes with a trailing
                // newline.
                string bod = "Update to table WsUbnApi" + "\n";
                bod = bod + "EntryID: " + data.EntryID + "\n";
                if (action == Utils.CrudAction.Create) bod = bod + "Created By:" + data.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                bod = bod + "FunctionName: " + data.FunctionName + "\n";
                bod = bod + "HttpEndPoint: " + data.HttpEndPoint + "\n";
                bod = bod + "HttpMethod: " + data.HttpMethod + "\n";
                // Each XML root field and the notes are optional and are omitted from the body
                // when null rather than printed empty.
                if (data.XmlRoot != null) bod = bod + "XmlRoot: " + data.XmlRoot + "\n";
                if (data.XmlRootHdr != null) bod = bod + "XmlRootHdr: " + data.XmlRootHdr + "\n";
                if (data.XmlRootIn != null) bod = bod + "XmlRootIn: " + data.XmlRootIn + "\n";
                if (data.XmlRootOut != null) bod = bod + "XmlRootOut: " + data.XmlRootOut + "\n";
                if (data.Notes != null) bod = bod + "Notes: " + data.Notes + "\n";
                if (data.HttpResponseEndPoint != null) bod = bod + "HttpResponseEndPoint: " + data.HttpResponseEndPoint + "\n";
                // The addressing and plain-text settings match the other After methods, so every
                // notice in this class goes out as non-HTML mail.
                string FromAddress = EmailCsv2, ToAddress = await CommonBusinessLogic.GetUserEmail(), Cc = "", Bcc = "", Body = bod, Subject = "Update to table WsUbnApi @ " + EmailCsv.ToUpper(), Attachment = ""; bool IsHtmlBody = false;
                await MyCode.Utils.SendMail(FromAddress, ToAddress, Cc, Bcc, Body, Subject, IsHtmlBody, Attachment);
            }
            if (PhoneCsv != "")
            {
                await MyCode.Utils.SendSMS(PhoneCsv, "Update to table WsUbnApi @ " + EmailCsv, "", "9421", "", "");
            }
        }
        async public static Task BeforeCrudWsUbnAuthorizationToken(MyCode.Utils.CrudAction action, WsUbnAuthorizationToken data)
        {
        }
        /// <summary>
        /// Builds the notice for a token record. Credential fields are masked, so their contents
        /// never reach the email.
        /// </summary>
        async public static Task AfterCrudWsUbnAuthorizationToken(MyCode.Utils.CrudAction action, WsUbnAuthorizationToken data, string comment, bool notify)
        {
            string EmailCsv = Utils.GetClientName();
            string EmailCsv2 = "";
            string PhoneCsv = "";
            (EmailCsv2, PhoneCsv) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailCsv2, PhoneCsv);
            if (EmailCsv2 != "")
            {
                string bod = "Update to table WsUbnAuthorizationToken" + "\n";
                bod = bod + "EntryID: " + data.EntryID + "\n";
                if (action == Utils.CrudAction.Create) bod = bod + "Created By:" + data.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) bod = bod + "Updated By:" + data.UpdatedBy + "\n";
                bod = bod + "WsUbnApiFK: " + data.WsUbnApiFK + "\n";
                bod = bod + "CustomerID: " + data.CustomerID + "\n";
                bod = bod + "UserName: " + data.UserName + "\n";
                // A non-null password is shown only as a fixed run of asterisks. This reveals that
                // a password is set, but not its value or length.
                if (data.Password != null) bod = bod + "Password: " + "********" + "\n";
                // The token is masked the same way as the password, so the message shows only that
                // a token is present.
                if (data.Token != null) bod = bod + "Token: " + "********" + "\n";
                if (data.ResponseCode != null) bod = bod + "ResponseCode: " + data.ResponseCode + "\n";
                if (data.ErrorMessage != null) bod = bod + "ErrorMessage: " + data.ErrorMessage + "\n";
                if (data.SysRef != null) bod = bod + "SysRef: " + data.SysRef + "\n";
                // Apart from the masked lines, the body follows the same layout as the other
                // record types.
                string FromAddress = EmailCsv2, ToAddress = await CommonBusinessLogic.GetUserEmail(), Cc = "", Bcc = "", Body = bod, Subject = "Update to table WsUbnAuthorizationToken @ " + EmailCsv.ToUpper(), Attachment = ""; bool IsHtmlBody = false;
                await MyCode.Utils.SendMail(FromAddress, ToAddress, Cc, Bcc, Body, Subject, IsHtmlBody, Attachment);
            }
            if (PhoneCsv != "")
            {
                await MyCode.Utils.SendSMS(PhoneCsv, "Update to table WsUbnAuthorizationToken @ " + EmailCsv, "", "9421", "", "");
            }
        }
        async public static Task BeforeCrudAssessmentType(MyCode.Utils.CrudAction action, AssessmentType data)
        {
        }
        /// <summary>
        /// This method builds its body in a different style from the others: there is no heading
        /// line, and each separator is placed before its line.
        /// </summary>
        async public static Task AfterCrudAssessmentType(MyCode.Utils.CrudAction action, AssessmentType data, string comment, bool notify)
        {
            string EmailCsv = Utils.GetClientName();
            string EmailCsv2 = "";
            string PhoneCsv = "";
            (EmailCsv2, PhoneCsv) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailCsv2, PhoneCsv);
            if (EmailCsv2 != "")
            {
                // Because "\n" precedes each later line instead of following it, the body has no
                // trailing newline.
                string bod = "EntryID: " + data.EntryID;
                if (action == Utils.CrudAction.Create) bod = bod + "\n" + "Created By:" + data.CreatedBy;
                if (action == Utils.CrudAction.Edit) bod = bod + "\n" + "Updated By:" + data.UpdatedBy;
                if (action == Utils.CrudAction.Delete) bod = bod + "\n" + "Updated By:" + data.UpdatedBy;
                // Description, Name and Value are appended without null checks, so a missing value
                // appears as the label followed by nothing.
                bod = bod + "\n" + "Description: " + data.Description;
                bod = bod + "\n" + "Name: " + data.Name;
                bod = bod + "\n" + "Value: " + data.Value;
                // The type name appears only in the subject, since this body has no heading line
                // naming the table.
                string FromAddress = EmailCsv2, ToAddress = await CommonBusinessLogic.GetUserEmail(), Cc = "", Bcc = "", Body = bod, Subject = "Update to table AssessmentType @ " + EmailCsv.ToUpper(), Attachment = ""; bool IsHtmlBody = false;
                await MyCode.Utils.SendMail(FromAddress, ToAddress, Cc, Bcc, Body, Subject, IsHtmlBody, Attachment);
            }
            if (PhoneCsv != "")
            {
                // The SMS follows the same fixed pattern as the other record types.
                await MyCode.Utils.SendSMS(PhoneCsv, "Update to table AssessmentType @ " + EmailCsv, "", "9421", "", "");
            }
        }
    }
}
