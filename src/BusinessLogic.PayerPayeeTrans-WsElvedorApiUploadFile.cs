/*
 * Sends change notifications for four record types: payments, payment gateways, WsElvedorApi
 * entries and their upload files. Each method asks Utils.GetEmailSmsAddress for an internal email
 * address and a WhatsApp number, keyed by the record's table name and entry ID. When the email is
 * non-empty, the method builds an HTML body, joining lines with <br>, and sends it through
 * Utils.SendMail with the current user's email as the second argument. When the WhatsApp value is
 * non-empty, it then sends a short SMS. The two channels are checked separately, so both, either
 * or neither may fire, and the methods share no state.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds the mail from the payment record. The command only decides which "by" line
        /// appears; a command other than Create, Edit or Delete adds no such line.
        /// </summary>
        public async Task SendPaymentEmail(PayerPayeeTrans DataValue, Utils.CrudAction command)
        {
            // The client name is read once and used in the subject, where it is uppercased, and in
            // the SMS, where it is not.
            var Clientname = Utils.GetClientName();
            var InternalEmail = "";
            var Whatsapp = "";
            (InternalEmail, Whatsapp) = await Utils.GetEmailSmsAddress(DataValue._TableName, DataValue.EntryID, InternalEmail, Whatsapp);
            if (InternalEmail != "")
            {
                var msg = "";

                msg = "A payment has been changed on the TorraTor PayTrans system<br>";
                msg = $"{msg}Entry ID : {DataValue.EntryID.ToString()}<br>";
                if (command == Utils.CrudAction.Create) msg = $"{msg}Created by : {DataValue.CreatedBy.ToString()}<br>";
                if (command == Utils.CrudAction.Edit) msg = $"{msg}Updated by : {DataValue.UpdatedBy.ToString()}<br>";
                // A delete prints UpdatedBy as the deleter, because no other user field is read
                // for that case.
                if (command == Utils.CrudAction.Delete) msg = $"{msg}Deleted by : {DataValue.UpdatedBy.ToString()}<br>";
                msg = $"{msg}Debit account : {DataValue.DebitAccount.ToString()}<br>";
                msg = $"{msg}Credit account : {DataValue.CreditAccount.ToString()}<br>";
                // The custom format adds group separators and drops decimals by rounding, so
                // 1234567.89 prints as "1,234,568"; the separator characters follow the current
                // culture.
                msg = $"{msg}Transaction amount : {DataValue.Amount.ToString("###,###,##0")}<br>";
                msg = $"{msg}Payment Reference : {DataValue.PaymentReference}<br>";
                msg = $"{msg}Narration : {DataValue.Narration}<br>";
                // Optional fields are added only when present. Strings are tested for null and
                // nullable values with HasValue, so an empty but non-null string still produces a
                // line with no value.
                if (DataValue.VerificationCode != null) msg = $"{msg}Verification Code : {DataValue.VerificationCode}<br>";
                // The verification dates use year-first "yyyy-MM-dd" with 24-hour time, while the
                // request and completion dates below use day-first "dd/MM/yyyy", so the same mail
                // mixes two date layouts.
                if (DataValue.DateVerificationCodeSent.HasValue) msg = $"{msg}Verification Code Sent Date : {DataValue.DateVerificationCodeSent.Value.ToString("yyyy-MM-dd HH:mm:ss")}<br>";
                if (DataValue.DateCodeVerified.HasValue) msg = $"{msg}Code Verified Date : {DataValue.DateCodeVerified.Value.ToString("yyyy-MM-dd HH:mm:ss")}<br>";
                // Keys and counts get the same grouping format as the amount, so a key of 12345
                // reads "12,345".
                if (DataValue.CodeVerifiedBy.HasValue) msg = $"{msg}Verified By : {DataValue.CodeVerifiedBy.Value.ToString("###,###,##0")}<br>";
                if (DataValue.VerificationCount.HasValue) msg = $"{msg}Verification Count : {DataValue.VerificationCount.Value.ToString("###,###,##0")}<br>";
                if (DataValue.PaymentGatewayFK.HasValue) msg = $"{msg}Selected Gateway : {DataValue.PaymentGatewayFK.Value.ToString("###,###,##0")}<br>";
                if (DataValue.GatewayReference != null) msg = $"{msg}Bank Reference : {DataValue.GatewayReference}<br>";
                if (DataValue.DateRequested.HasValue) msg = $"{msg}Payment Request Date : {DataValue.DateRequested.Value.ToString("dd/MM/yyyy HH:mm:ss")}<br>";
                if (DataValue.DateCompleted.HasValue) msg = $"{msg}Date Completed : {DataValue.DateCompleted.Value.ToString("dd/MM/yyyy HH:mm:ss")}<br>";
                // This completion line is always printed, whatever the value, unlike the optional
                // fields around it.
                msg = $"{msg}Completed Successfully? : {DataValue.CompletedOk.ToString()}<br>";
                if (DataValue.SysRef != null) msg = $"{msg}Reference Ref : {DataValue.SysRef}<br>";
                if (DataValue.IcePaymentFK.HasValue) msg = $"{msg}Ice Payment : {DataValue.IcePaymentFK.Value.ToString("###,###,##0")}<br>";
                if (DataValue.Clientname != null) msg = $"{msg}Clientname : {DataValue.Clientname}<br>";
                if (DataValue.IppFundingAccountFK.HasValue) msg = $"{msg}Ipp Funding Account : {DataValue.IppFundingAccountFK.Value.ToString("###,###,##0")}<br>";
                var To = InternalEmail;
                // The user's email is fetched only inside this branch, so no lookup happens when
                // no internal address is configured.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the uppercased client name followed by fixed text, for example
                // "ACME - A payment has been changed".
                await Utils.SendMail(To, UserEmail, "", "", msg, $"{Clientname.ToUpper()}{" - A payment has been changed"}", true, "");
                To = null;
                UserEmail = null;
                msg = null;
            }
            if (Whatsapp != "")
            {
                // The SMS carries no record details, only a fixed message and the client name; the
                // "9421" argument is the same in every SMS call in this class.
                await Utils.SendSMS(Whatsapp, $"Payment TC changed on {Clientname}{"."}", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Follows the same flow as SendPaymentEmail for a payment gateway record. The name and the
        /// three type flags are always printed, while the funding account and reference appear only
        /// when set.
        /// </summary>
        public async Task SendPaymentGatewayEmail(PaymentGateway DataValue, Utils.CrudAction command)
        {
            var Clientname = Utils.GetClientName();
            var InternalEmail = "";
            var Whatsapp = "";
            (InternalEmail, Whatsapp) = await Utils.GetEmailSmsAddress(DataValue._TableName, DataValue.EntryID, InternalEmail, Whatsapp);
            if (InternalEmail != "")
            {
                var msg = "";

                msg = "A payment gateway has been changed on the TorraTor PayTrans system<br>";
                msg = $"{msg}Entry ID : {DataValue.EntryID.ToString()}<br>";
                if (command == Utils.CrudAction.Create) msg = $"{msg}Created by : {DataValue.CreatedBy.ToString()}<br>";
                if (command == Utils.CrudAction.Edit) msg = $"{msg}Updated by : {DataValue.UpdatedBy.ToString()}<br>";
                if (command == Utils.CrudAction.Delete) msg = $"{msg}Deleted by : {DataValue.UpdatedBy.ToString()}<br>";
                msg = $"{msg}Payment Gateway Name : {DataValue.PaymentGatewayName}<br>";
                msg = $"{msg}Is Account Based? : {DataValue.IsAccountBased.ToString()}<br>";
                msg = $"{msg}Is Card Based? : {DataValue.IsCardBased.ToString()}<br>";
                msg = $"{msg}Is Wallet? : {DataValue.IsWallet.ToString()}<br>";
                if (DataValue.IppFundingAccountFK.HasValue) msg = $"{msg}Ipp Funding Account : {DataValue.IppFundingAccountFK.Value.ToString("###,###,##0")}<br>";
                if (DataValue.SysRef != null) msg = $"{msg}Reference Ref : {DataValue.SysRef}<br>";
                var To = InternalEmail;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, UserEmail, "", "", msg, $"{Clientname.ToUpper()}{" - A payment gateway has been changed"}", true, "");
                To = null;
                UserEmail = null;
                msg = null;
            }
            if (Whatsapp != "")
            {
                await Utils.SendSMS(Whatsapp, $"Payment Gateway changed on {Clientname}{"."}", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Follows the same notification flow for a WsElvedorApi record. The function name,
        /// endpoint and HTTP method are always listed, while the XML root fields, notes and
        /// response endpoint appear only when non-null.
        /// </summary>
        public async Task SendWsElvedorApiEmail(WsElvedorApi DataValue, Utils.CrudAction command)
        {
            var Clientname = Utils.GetClientName();
            var InternalEmail = "";
            var Whatsapp = "";
            (InternalEmail, Whatsapp) = await Utils.GetEmailSmsAddress(DataValue._TableName, DataValue.EntryID, InternalEmail, Whatsapp);
            if (InternalEmail != "")
            {
                var msg = "";

                msg = "A WsElvedorApi entry has been changed on the TorraTor PayTrans system<br>";
                msg = $"{msg}Entry ID : {DataValue.EntryID.ToString()}<br>";
                if (command == Utils.CrudAction.Create) msg = $"{msg}Created by : {DataValue.CreatedBy.ToString()}<br>";
                if (command == Utils.CrudAction.Edit) msg = $"{msg}Updated by : {DataValue.UpdatedBy.ToString()}<br>";
                if (command == Utils.CrudAction.Delete) msg = $"{msg}Deleted by : {DataValue.UpdatedBy.ToString()}<br>";
                msg = $"{msg}Function Name : {DataValue.FunctionName}<br>";
                msg = $"{msg}EndPoint : {DataValue.HttpEndPoint}<br>";
                msg = $"{msg}Http Method : {DataValue.HttpMethod}<br>";
                if (DataValue.XmlRoot != null) msg = $"{msg}XmlRoot : {DataValue.XmlRoot}<br>";
                if (DataValue.XmlRootUser != null) msg = $"{msg}XmlRootUser : {DataValue.XmlRootUser}<br>";
                if (DataValue.XmlRootTrans != null) msg = $"{msg}XmlRootTrans : {DataValue.XmlRootTrans}<br>";
                if (DataValue.Notes != null) msg = $"{msg}Notes : {DataValue.Notes}<br>";
                if (DataValue.HttpResponseEndPoint != null) msg = $"{msg}Response EndPoint : {DataValue.HttpResponseEndPoint}<br>";
                var To = InternalEmail;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject calls this a "Log", while the body's first line calls it an entry.
                await Utils.SendMail(To, UserEmail, "", "", msg, $"{Clientname.ToUpper()}{" - A WsElvedorApi Log has been changed"}", true, "");
                To = null;
                UserEmail = null;
                msg = null;
            }
            if (Whatsapp != "")
            {
                await Utils.SendSMS(Whatsapp, $"WsElvedorApi changed on {Clientname}{"."}", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Unlike the other three methods, this one takes its wording from the command's
        /// description. The description is lowercased and "d" is appended, so a description of
        /// "Create" reads "created".
        /// </summary>
        public async Task SendWsElvedorApiUploadFileEmail(WsElvedorApiUploadFile DataValue, Utils.CrudAction command)
        {
            var Clientname = Utils.GetClientName();
            var InternalEmail = "";
            var Whatsapp = "";
            (InternalEmail, Whatsapp) = await Utils.GetEmailSmsAddress(DataValue._TableName, DataValue.EntryID, InternalEmail, Whatsapp);
            if (InternalEmail != "")
            {
                var msg = "";
                var Subject = $"Payment has been {command.GetDescription().ToLower()}d on the TorraTor PayTrans system";

                // Here each <br> comes before a field rather than after it, so the body has no
                // trailing break.
                msg = $"Payment has been {command.GetDescription().ToLower()}d on the TorraTor PayTrans system";
                msg = $"{msg}<br>Entry ID : {DataValue.EntryID.ToString()}";
                // Only the entry ID and the user line are reported; no other field of the upload
                // file record appears in the mail.
                if (command == Utils.CrudAction.Create) msg = $"{msg}<br>Created by : {DataValue.CreatedBy.ToString()}";
                if (command == Utils.CrudAction.Edit) msg = $"{msg}<br>Updated by : {DataValue.UpdatedBy.ToString()}";
                if (command == Utils.CrudAction.Delete) msg = $"{msg}<br>Deleted by : {DataValue.UpdatedBy.ToString()}";
                var To = InternalEmail;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the same "d" suffix as the body, giving for example "ACME - A
                // WsElvedorApiUploadFile Log has been created".
                await Utils.SendMail(To, UserEmail, "", "", msg, $"{Clientname.ToUpper()}{" - A WsElvedorApiUploadFile Log has been "}{command.GetDescription().ToLower()}{"d"}", true, "");
                To = null;
                UserEmail = null;
                msg = null;
            }
            if (Whatsapp != "")
            {
                // The SMS opens with the uppercased description, for example "CREATE
                // WsElvedorApiUploadFile on ACME", and, unlike the other SMS texts, has no
                // trailing period.
                await Utils.SendSMS(Whatsapp, $"{command.GetDescription().ToUpper()} WsElvedorApiUploadFile on {Clientname}", "", "9421");
            }
        }
    }
}
