/*
 * Sends change notifications for Brarerex payment request transactions, send-request transactions,
 * send-request users and broadcast objects, through static methods that need no BusinessLogic
 * instance. The first three look up email and SMS recipients with Utils.GetEmailSmsAddress by
 * table name and EntryID. They then build an HTML body of hard-coded English labels and values
 * separated by <br />, mail it, and send a fixed SMS afterwards. NotifyBroadcastObjects takes its
 * recipients from emailList when one is given and otherwise derives them from the settings data.
 * Amounts are formatted with N2 and dates with dd-MMM-yyyy patterns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notification for one WsBrarerexApiPaymentRequestTrans row. An empty
        /// email or phone string from the lookup skips that channel, and each send is awaited in
        /// turn, so a failure in the email step stops the SMS step.
        /// </summary>
        public static async Task NotifyWsBrarerexApiPaymentRequestTrans(WsBrarerexApiPaymentRequestTrans _OrgObj, Utils.CrudAction enumCrudAction)
        {
            var clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhone = "";
            (sendToEmail, sendToPhone) = await Utils.GetEmailSmsAddress(_OrgObj._TableName, _OrgObj.EntryID, sendToEmail, sendToPhone);

            ///email

            if (sendToEmail != "")
            {
                // The body is plain label/value text joined with <br />, so each field lands on
                // its own line in the HTML email.
                var result = "";


                result = result + "EntryID:   " + _OrgObj.EntryID.ToString() + "<br />";
                // Only one actor line appears, chosen by enumCrudAction. Delete reuses UpdatedBy
                // as the deleting user, and any other action adds no actor line.
                if (enumCrudAction == Utils.CrudAction.Create) result = result + "CreatedBy:  " + _OrgObj.CreatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Edit) result = result + "UpdatedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Delete) result = result + "DeletedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";

                result = result + "WsBrarerexApiPaymentRequestFK:  " + _OrgObj.WsBrarerexApiPaymentRequestFK.ToString() + "<br />";

                // N2 gives two decimals with group separators in the current culture; for example,
                // an Amount of 1234.5 prints as 1,234.50 under an English culture. PaymentDate
                // uses a day, abbreviated month, year pattern with no time.
                result = result + "Amount:   " + _OrgObj.Amount.ToString("N2") + "<br />";
                result = result + "PaymentDate:   " + _OrgObj.PaymentDate.ToString("dd-MMM-yyyy") + "<br />";
                result = result + "Reference:   " + _OrgObj.Reference + "<br />";
                // Remarks, the response fields, SysRef and PaymentStatusRef are added only when
                // non-null, whereas Reference and the beneficiary fields are always written, with
                // an empty value if null.
                if (_OrgObj.Remarks != null) result = result + "Remarks:   " + _OrgObj.Remarks + "<br />";
                result = result + "BeneficiaryCode:   " + _OrgObj.BeneficiaryCode + "<br />";
                result = result + "BeneficiaryName:   " + _OrgObj.BeneficiaryName + "<br />";
                result = result + "BeneficiaryAcctNumber:   " + _OrgObj.BeneficiaryAcctNumber + "<br />";
                result = result + "BeneficiaryBankCode:   " + _OrgObj.BeneficiaryBankCode + "<br />";

                if (_OrgObj.ResponseDescription != null) result = result + "ResponseDescription:   " + _OrgObj.ResponseDescription + "<br />";
                if (_OrgObj.ResponseCode != null) result = result + "ResponseCode:   " + _OrgObj.ResponseCode + "<br />";

                result = result + "BeneficiaryFK:   " + _OrgObj.BeneficiaryFK.ToString() + "<br />";
                if (_OrgObj.SysRef != null) result = result + "SysRef:   " + _OrgObj.SysRef + "<br />";
                if (_OrgObj.PaymentStatusRef != null) result = result + "PaymentStatusRef:   " + _OrgObj.PaymentStatusRef + "<br />";



                // The looked-up recipient list goes in as SendMail's first argument and the
                // current user's email as the second, with a subject naming the client in upper
                // case.
                var from = sendToEmail;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, to, "", "", result, "Notification From " + clientName.ToUpper() + ": Brarerex API Generated Payment Request Transaction Received", true);

            }
            ///phone

            if (sendToPhone != "")
            {
                // The SMS carries only a fixed message and the client name, with a constant
                // sender-id argument; no record data is included.
                await Utils.SendSMS(sendToPhone, "New Notification: Brarerex API Generated Payment Request Transaction received from " + clientName + "  firm's personnel.", "", "00000000000", "", "");
            }


        }


        /// <summary>
        /// Same flow for a WsZbSendRequestTrans row; its body also covers debit-side, payment-type
        /// and response details.
        /// </summary>
        public static async Task NotifyWsZbSendRequestTrans(WsZbSendRequestTrans _OrgObj, Utils.CrudAction enumCrudAction, string emailList = "", bool sendSms = false)
        {
            var clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhone = "";
            (sendToEmail, sendToPhone) = await Utils.GetEmailSmsAddress(_OrgObj._TableName, _OrgObj.EntryID, sendToEmail, sendToPhone);

            ///email

            if (sendToEmail != "")
            {
                var result = "";


                result = result + "EntryID:   " + _OrgObj.EntryID.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Create) result = result + "CreatedBy:  " + _OrgObj.CreatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Edit) result = result + "UpdatedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Delete) result = result + "DeletedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";

                result = result + "WsZbSendRequestUserFK:  " + _OrgObj.WsZbSendRequestUserFK.ToString() + "<br />";

                result = result + "Amount:   " + _OrgObj.Amount.ToString("N2") + "<br />";
                result = result + "BeneficiaryAccount:   " + _OrgObj.BeneficiaryAccount + "<br />";
                // Optional beneficiary and debit details are guarded by null checks, so absent
                // values leave no label at all. The account, bank code, name, debit account and
                // TransactionRef lines always appear.
                if (_OrgObj.BeneficiaryAddress != null) result = result + "BeneficiaryAddress:   " + _OrgObj.BeneficiaryAddress + "<br />";
                result = result + "BeneficiaryBankCode:   " + _OrgObj.BeneficiaryBankCode + "<br />";
                if (_OrgObj.BeneficiaryBankSortCode != null) result = result + "BeneficiaryBankSortCode:   " + _OrgObj.BeneficiaryBankSortCode + "<br />";
                if (_OrgObj.BeneficiaryCategory != null) result = result + "BeneficiaryCategory:   " + _OrgObj.BeneficiaryCategory + "<br />";
                if (_OrgObj.BeneficiaryCode != null) result = result + "BeneficiaryCode:   " + _OrgObj.BeneficiaryCode + "<br />";
                if (_OrgObj.BeneficiaryEmail != null) result = result + "BeneficiaryEmail:   " + _OrgObj.BeneficiaryEmail + "<br />";
                result = result + "BeneficiaryName:   " + _OrgObj.BeneficiaryName + "<br />";
                if (_OrgObj.BeneficiaryPhone != null) result = result + "BeneficiaryPhone:   " + _OrgObj.BeneficiaryPhone + "<br />";
                result = result + "DebitAccount:   " + _OrgObj.DebitAccount + "<br />";
                if (_OrgObj.DebitAccountName != null) result = result + "DebitAccountName:   " + _OrgObj.DebitAccountName + "<br />";
                if (_OrgObj.DebitCurrency != null) result = result + "DebitCurrency:   " + _OrgObj.DebitCurrency + "<br />";
                result = result + "TransactionRef:   " + _OrgObj.TransactionRef + "<br />";
                // Payment_Due_date is formatted without a null check, since a format string on
                // ToString would not compile against a nullable date.
                result = result + "Payment_Due_date:   " + _OrgObj.Payment_Due_date.ToString("dd-MMM-yyyy") + "<br />";
                if (_OrgObj.PaymentType != null) result = result + "PaymentType:   " + _OrgObj.PaymentType + "<br />";
                if (_OrgObj.ContractNo != null) result = result + "ContractNo:   " + _OrgObj.ContractNo + "<br />";
                if (_OrgObj.ResponseDescription != null) result = result + "ResponseDescription:   " + _OrgObj.ResponseDescription + "<br />";
                if (_OrgObj.ResponseCode != null) result = result + "ResponseCode:   " + _OrgObj.ResponseCode + "<br />";
                if (_OrgObj.ResponseTransactionRef != null) result = result + "ResponseTransactionRef:   " + _OrgObj.ResponseTransactionRef + "<br />";

                result = result + "BeneficiaryFK:   " + _OrgObj.BeneficiaryFK.ToString() + "<br />";
                if (_OrgObj.SysRef != null) result = result + "SysRef:   " + _OrgObj.SysRef + "<br />";



                var from = sendToEmail;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, to, "", "", result, "Notification From " + clientName.ToUpper() + ": Brarerex API Send Request Transaction Received", true);

            }
            ///phone

            if (sendToPhone != "")
            {
                await Utils.SendSMS(sendToPhone, "New Notification: Brarerex API Send Request Transaction received from " + clientName + "  firm's personnel.", "", "00000000000", "", "");
            }


        }


        /// <summary>
        /// Notifies about a WsZbSendRequestUser record, including its processing counts and linked
        /// payment keys.
        /// </summary>
        public static async Task NotifyWsZbSendRequestUser(WsZbSendRequestUser _OrgObj, Utils.CrudAction enumCrudAction, string emailList = "", bool sendSms = false)
        {
            var clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhone = "";
            (sendToEmail, sendToPhone) = await Utils.GetEmailSmsAddress(_OrgObj._TableName, _OrgObj.EntryID, sendToEmail, sendToPhone);

            ///email

            if (sendToEmail != "")
            {
                var result = "";


                result = result + "EntryID:   " + _OrgObj.EntryID.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Create) result = result + "CreatedBy:  " + _OrgObj.CreatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Edit) result = result + "UpdatedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";
                if (enumCrudAction == Utils.CrudAction.Delete) result = result + "DeletedBy:  " + _OrgObj.UpdatedBy.ToString() + "<br />";

                result = result + "WsZbApiFK:  " + _OrgObj.WsZbApiFK.ToString() + "<br />";

                result = result + "TransactionId:   " + _OrgObj.TransactionId + "<br />";
                result = result + "IsAsynch:   " + _OrgObj.IsAsynch.ToString() + "<br />";
                result = result + "CompanyCode:   " + _OrgObj.CompanyCode + "<br />";
                result = result + "UserID:   " + _OrgObj.UserID + "<br />";
                // The password line is always present and always masked, unlike the other
                // notifiers, which print it only when a password exists.
                result = result + "Password:   " + "********" + "<br />";
                if (_OrgObj.BulkDebitReference != null) result = result + "BulkDebitReference:   " + _OrgObj.BulkDebitReference + "<br />";
                // Boolean flags print through ToString(), so they appear as True or False.
                result = result + "IsUseSingleDebitMultiplecredit:   " + _OrgObj.IsUseSingleDebitMultiplecredit.ToString() + "<br />";
                if (_OrgObj.HashValue != null) result = result + "HashValue:   " + _OrgObj.HashValue + "<br />";
                if (_OrgObj.ResponseDescription != null) result = result + "ResponseDescription:   " + _OrgObj.ResponseDescription + "<br />";
                if (_OrgObj.ResponseCode != null) result = result + "ResponseCode:   " + _OrgObj.ResponseCode + "<br />";
                // The counts are formatted with N2, so a TotalFailed of 3 prints as 3.00 and a
                // TotalRecordReceived of 1500 prints as 1,500.00 under an English culture.
                if (_OrgObj.TotalFailed != null) result = result + "TotalFailed:   " + _OrgObj.TotalFailed.Value.ToString("N2") + "<br />";
                if (_OrgObj.TotalProcessed != null) result = result + "TotalProcessed:   " + _OrgObj.TotalProcessed.Value.ToString("N2") + "<br />";
                if (_OrgObj.TotalRecordReceived != null) result = result + "TotalRecordReceived:   " + _OrgObj.TotalRecordReceived.Value.ToString("N2") + "<br />";

                result = result + "SenderFK:   " + _OrgObj.SenderFK.ToString() + "<br />";
                if (_OrgObj.SysRef != null) result = result + "SysRef:   " + _OrgObj.SysRef + "<br />";
                // The key fields also go through N2, so an IcePaymentFK of 1234 prints as
                // 1,234.00. DateConfirmed uses a 12-hour clock with an AM/PM designator.
                if (_OrgObj.IcePaymentFK != null) result = result + "IcePaymentFK:   " + _OrgObj.IcePaymentFK.Value.ToString("N2") + "<br />";
                if (_OrgObj.DateConfirmed != null) result = result + "DateConfirmed:   " + _OrgObj.DateConfirmed.Value.ToString("dd-MMM-yyyy hh:mm tt") + "<br />";
                if (_OrgObj.CustomerMandateFK != null) result = result + "CustomerMandateFK:   " + _OrgObj.CustomerMandateFK.Value.ToString("N2") + "<br />";
                if (_OrgObj.IppFundingAccountFK != null) result = result + "IppFundingAccountFK:   " + _OrgObj.IppFundingAccountFK.Value.ToString("N2") + "<br />";


                var from = sendToEmail;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, to, "", "", result, "Notification From " + clientName.ToUpper() + ": Brarerex API Send Request Users Received", true);

            }
            ///phone

            if (sendToPhone != "")
            {
                await Utils.SendSMS(sendToPhone, "New Notification: Brarerex API Send Request Users received from " + clientName + "  firm's personnel.", "", "00000000000", "", "");
            }


        }


        /// <summary>
        /// Notifies about a BroadcastObjects record. A non-empty emailList is used verbatim as the
        /// recipients; otherwise the recipients come from the settings branch below, where an early
        /// return means neither email nor SMS is sent.
        /// </summary>
        public static async Task NotifyBroadcastObjects(BroadcastObjects _OrgObj, Utils.CrudAction enumCrudAction, string emailList = "", bool sendSms = false)
        {
            var clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhone = "";
            if (!string.IsNullOrEmpty(emailList))
            {
                //send to specified email addresses

                sendToEmail = emailList;
            }
            else
            {
                //send logic

                var SettingData = CommonBusinessLogic.GetSetting("");
                // GetSetting is read with an empty argument, and its values are joined into one
                // string only to test for the NoRecord marker.
                var str_Setting = HelperClasses.Method_Joint.GetValuesString(SettingData, false);

                // When the settings lookup yields NoRecord, the method returns at once, before any
                // body is built.
                if (str_Setting == "NoRecord") return;


                // With zero rows but no NoRecord marker, sendToEmail stays empty and the email
                // branch below is skipped.
                if (SettingData.Rows.Count > 0)
                {
                    DataTable dtEmail = new DataTable();

                    sendToEmail = HelperClasses.Method_Joint.GetValuesString(dtEmail, false);

                    // The three Replace calls strip the text System.Data.DataRow, which is what a
                    // DataRow prints as through the default ToString, and then every comma and
                    // space. For example, "System.Data.DataRow, System.Data.DataRow" reduces to an
                    // empty string, which skips the email branch.
                    sendToEmail = sendToEmail.Replace("System.Data.DataRow", "");
                    sendToEmail = sendToEmail.Replace(",", "");
                    sendToEmail = sendToEmail.Replace(" ", "");

                }
            }

            if (sendToEmail != "")
            {
                var result = "";


                // Plain assignment starts the body here instead of appending, so result holds only
                // the broadcast fields.
                result = "Subject:   " + _OrgObj.Subject + "<br />";
                result = result + "Message:   " + _OrgObj.Message + "<br />";
                result = result + "RecipientList:   " + _OrgObj.RecipientList + "<br />";
                result = result + "Receipient:   " + _OrgObj.Receipient + "<br />";
                result = result + "Unit:   " + _OrgObj.Unit + "<br />";
                result = result + "CarbonCopy:   " + _OrgObj.CarbonCopy + "<br />";
                result = result + "SendStatus:   " + _OrgObj.SendStatus + "<br />";
                result = result + "SavedBy:   " + _OrgObj.SavedBy + "<br />";
                // Nullable dates and amounts use the ?. operator, so a null value yields an empty
                // string after its label instead of throwing. Only DatePublished is left out
                // entirely when null.
                result = result + "SavedDateTime:   " + _OrgObj.SavedDateTime?.ToString("dd-MMM-yyyy hh:mm tt") + "<br />";
                result = result + "DateModified:   " + _OrgObj.DateModified?.ToString("dd-MMM-yyyy hh:mm tt") + "<br />";
                if (_OrgObj.DatePublished != null) result = result + "DatePublished:   " + _OrgObj.DatePublished.Value.ToString("dd-MMM-yyyy") + "<br />";
                result = result + "TemplateScope:   " + _OrgObj.TemplateScope + "<br />";
                result = result + "MailProvider:   " + _OrgObj.MailProvider + "<br />";
                result = result + "No_Of_Items_Per_Batch:   " + _OrgObj.No_Of_Items_Per_Batch + "<br />";
                result = result + "Max_Batch_Count:   " + _OrgObj.Max_Batch_Count + "<br />";
                result = result + "BCCList:   " + _OrgObj.BCCList + "<br />";
                result = result + "AmountRangeTo:   " + _OrgObj.AmountRangeTo?.ToString("N2") + "<br />";
                result = result + "AmountRangeFrom:   " + _OrgObj.AmountRangeFrom?.ToString("N2") + "<br />";
                result = result + "Currency:   " + _OrgObj.Currency + "<br />";
                result = result + "RoleType:   " + _OrgObj.RoleType + "<br />";
                result = result + "BroadcastStatus:   " + _OrgObj.BroadcastStatus + "<br />";
                result = result + "BroadcastType:   " + _OrgObj.BroadcastType + "<br />";
                result = result + "BroadcastItem:   " + _OrgObj.BroadcastItem + "<br />";
                result = result + "Frequency:   " + _OrgObj.Frequency + "<br />";


                // As in the other notifiers, the resolved recipient list is SendMail's first
                // argument and the current user's email its second.
                var from = sendToEmail;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, to, "", "", result, "Notification From " + clientName.ToUpper() + ": Broadcast Objects Received", true);

            }

            if (sendToPhone != "")
            {
                await Utils.SendSMS(sendToPhone, "New Notification: Broadcast Objects received from " + clientName + "  firm's personnel.", "", "00000000000", "", "");
            }

        }



    }
}
