/*
 * Builds and sends review notices for four kinds of mobile-money request rows: a single payment
 * header, a single payment input, a payment status output and a link-account validation input.
 * Each method follows the same path. It asks Utils.GetEmailSmsAddress for an email address and an
 * SMS number, keyed by the row's _TableName and EntryID. If an address came back, it builds a
 * plain-text body from the row's fields and passes it to Utils.SendMail. If a number came back, it
 * then sends a fixed text through Utils.SendSMS. The methods share no state, and every call is
 * awaited in turn, so the email step finishes before the SMS step starts.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using static ErpWeb.Services.MyCode.Utils;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notice for a payment header row; myAction only decides which audit line
        /// follows the Entry ID line.
        /// </summary>
        public static async Task SolnerelSendMail(WsRmtSinglePaymentReqHdr row, Utils.CrudAction myAction)
        {
            // The client name is read once and used twice: upper-cased in the email subject and as
            // returned in the SMS text.
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            // Both targets start as empty strings and are passed into the lookup, whose returned
            // tuple replaces them; an empty string in either slot skips that channel below.
            string smsNo = "";
            (emailAddress, smsNo) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNo);

            // The body is built only when an address was found; the SMS check further down runs
            // whether or not this block ran.
            if (emailAddress != "")
            {
                // The body opens with a fixed sentence, then adds one "label value" line per
                // field, each ending in a newline.
                var strBody = "Your One Time Request:  has been taken over by Administrator for review before submission Reference No : ";
                strBody += "Entry ID " + row.EntryID + "\n";
                // There is no default branch, so a CrudAction other than Create, Edit or Delete
                // adds no audit line, and the body goes straight from Entry ID to the field list.
                switch (myAction)
                {
                    case Utils.CrudAction.Create:
                        {
                            strBody += "Created by " + row.CreatedBy.ToString() + "\n";
                            break;
                        }

                    case Utils.CrudAction.Edit:
                        {
                            // UpdatedBy is joined by string concatenation, so a null value yields
                            // "Updated by " and the newline rather than an exception.
                            strBody += "Updated by " + row.UpdatedBy + "\n";
                            break;
                        }

                    case Utils.CrudAction.Delete:
                        {
                            // Deletion reports UpdatedBy as the actor.
                            strBody += "Deleted by " + row.UpdatedBy + "\n";
                            break;
                        }
                }

                // These five fields are appended with no null check, so a null value still writes
                // its label followed by an empty value.
                strBody += "WsRmtGatewayFunctionsFK " + row.WsRmtGatewayFunctionsFK + "\n";
                strBody += "REQUEST_ID " + row.REQUEST_ID + "\n";
                strBody += "MERCHANT_ID " + row.MERCHANT_ID + "\n";
                strBody += "REQUEST_TS " + row.REQUEST_TS + "\n";
                strBody += "REQUEST_HASH " + row.REQUEST_HASH + "\n";
                // `is object` is a non-null test: when an optional field is null, its whole line
                // is left out, unlike the unconditional lines above.
                if (row.SenderName is object)
                    strBody += "SenderName " + row.SenderName + "\n";
                if (row.SenderId is object)
                    strBody += "SenderId " + row.SenderId + "\n";
                strBody += "SenderFK " + row.SenderFK + "\n";
                if (row.SysRef is object)
                    strBody += "Solnerel Internal Reference " + row.SysRef + "\n";
                // Nullable fields are tested with HasValue and read through .Value, so a missing
                // value leaves out the whole line.
                if (row.IcePaymentFK.HasValue)
                    strBody += "IcePaymentFK " + row.IcePaymentFK.Value.ToString() + "\n";
                // The format pattern writes the full weekday name, a two-digit day, the full month
                // name, a four-digit year and 24-hour hours and minutes. Weekday and month names
                // come from the current culture.
                if (row.DateConfirmed.HasValue)
                    strBody += "DateConfirmed " + row.DateConfirmed.Value.ToString("dddd dd MMMM yyyy HH:mm") + "\n";
                if (row.CustomerMandateFK.HasValue)
                    strBody += "DateConfirmed " + row.CustomerMandateFK.Value.ToString() + "\n";
                if (row.IppFundingAccountFK.HasValue)
                    strBody += "IppFundingAccountFK " + row.IppFundingAccountFK.Value.ToString() + "\n";

                // The looked-up address goes into the first SendMail address argument, and the
                // address returned by CommonBusinessLogic.GetUserEmail goes into the second.
                string fromAddr = emailAddress;
                string toAddr = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a fixed prefix, the upper-cased client name and " MFS ". For a
                // client name "demo" it reads "Mobile Money Payment Request DEMO MFS ". The empty
                // strings and the empty array fill the remaining arguments.
                await Utils.SendMail(fromAddr, toAddr, "", "", strBody, "Mobile Money Payment Request " + clientName.ToUpper() + " MFS ", true, "", Array.Empty<string>());
                // The locals are cleared after the send; nothing below reads them.
                fromAddr = null;
                toAddr = null;
                strBody = null;
            }

            // The SMS text carries no row data, only the client name, and Keys.SolnerelShortCode
            // is passed as the fourth argument.
            if (smsNo != "")
                await Utils.SendSMS(smsNo, "Your " + clientName + " Mobile Money  Payment Request has been taken over by admin for review before submission.", "", Keys.SolnerelShortCode, "", "");
        }

        /// <summary>
        /// Same flow as the header method, but for a payment input row, and the body lists the
        /// row's transfer fields.
        /// </summary>
        public static async Task SolnerelFtrSendMail(WsRmtSinglePaymentReqIn row, Utils.CrudAction myAction, string msg = "", bool isMailSms = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNo = "";
            (emailAddress, smsNo) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNo);

            if (emailAddress != "")
            {
                // This opening sentence ends with "Record : ", where the header method's ends with
                // "Reference No : ".
                var strBody = "Your One Time Request:  has been taken over by Administrator for review before submission Record : ";
                strBody += "Entry ID " + row.EntryID + "\n";
                switch (myAction)
                {
                    case Utils.CrudAction.Create:
                        {
                            strBody += "Created by " + row.CreatedBy.ToString() + "\n";
                            break;
                        }

                    case Utils.CrudAction.Edit:
                        {
                            strBody += "Updated by " + row.UpdatedBy + "\n";
                            break;
                        }

                    case Utils.CrudAction.Delete:
                        {
                            strBody += "Deleted by " + row.UpdatedBy + "\n";
                            break;
                        }
                }

                // The header key and the transfer fields up to transRef are written on every email
                // from this method, even when empty.
                strBody += "WsRmtSinglePaymentReqHdrFK " + row.WsRmtSinglePaymentReqHdrFK + "\n";
                strBody += "debitAccountToken " + row.debitAccountToken + "\n";
                strBody += "toBank " + row.toBank + "\n";
                strBody += "creditAccount " + row.creditAccount + "\n";
                strBody += "narration " + row.narration + "\n";
                // amount is always written, so an amount of zero still shows as its own line.
                strBody += "amount " + row.amount.ToString() + "\n";
                strBody += "transRef " + row.transRef + "\n";
                if (row.DatePosted.HasValue)
                    strBody += "DatePosted " + row.DatePosted.Value.ToString("dddd dd MMMM yyyy HH:mm") + "\n";
                if (row.TransactionId is object)
                    strBody += "TransactionId " + row.TransactionId + "\n";
                // CustomerBankAccountFK is written with no null check, so its label appears on
                // every email sent from here.
                strBody += "CustomerBankAccountFK " + row.CustomerBankAccountFK + "\n";
                if (row.SysRef is object)
                    strBody += "Solnerel Internal Reference " + row.SysRef + "\n";

                string fromAddr = emailAddress;
                string toAddr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromAddr, toAddr, "", "", strBody, "Mobile Money Payment Request " + clientName.ToUpper() + " MFS ", true, "", Array.Empty<string>());
                fromAddr = null;
                toAddr = null;
                strBody = null;
            }

            // If SendMail throws, the exception propagates and this SMS step is never reached. The
            // same holds in all four methods.
            if (smsNo != "")
                await Utils.SendSMS(smsNo, "Your " + clientName + " Mobile Money  Payment Request has been taken over by admin for review before submission.", "", Keys.SolnerelShortCode, "", "");
        }

        /// <summary>
        /// Same flow for a status output row. Both the email subject and the SMS text say "Payment
        /// Request Status".
        /// </summary>
        public static async Task SolnerelStatusSendMail(WsRmtSinglePaymentReqStatusOut row, Utils.CrudAction myAction, string msg = "", bool isMailSms = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNo = "";
            (emailAddress, smsNo) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNo);

            if (emailAddress != "")
            {
                var strBody = "Your One Time Request:  has been taken over by Administrator for review before submission Record : ";
                strBody += "Entry ID " + row.EntryID + "\n";
                switch (myAction)
                {
                    case Utils.CrudAction.Create:
                        {
                            strBody += "Created by " + row.CreatedBy.ToString() + "\n";
                            break;
                        }

                    case Utils.CrudAction.Edit:
                        {
                            strBody += "Updated by " + row.UpdatedBy + "\n";
                            break;
                        }

                    case Utils.CrudAction.Delete:
                        {
                            strBody += "Deleted by " + row.UpdatedBy + "\n";
                            break;
                        }
                }

                // The status header key, authorization and transfer fields are unconditional and
                // come before the dates.
                strBody += "WsRmtSinglePaymentReqStatusHdrFK " + row.WsRmtSinglePaymentReqStatusHdrFK + "\n";
                strBody += "authorizationId " + row.authorizationId + "\n";
                strBody += "transRef " + row.transRef + "\n";
                strBody += "debitAccountToken " + row.debitAccountToken + "\n";
                strBody += "toBank " + row.toBank + "\n";
                strBody += "creditAccount " + row.creditAccount + "\n";
                strBody += "narration " + row.narration + "\n";
                strBody += "amount " + row.amount.ToString() + "\n";
                // transDate and paymentDate are checked separately, so either can appear without
                // the other.
                if (row.transDate.HasValue)
                    strBody += "transDate " + row.transDate.Value.ToString("dddd dd MMMM yyyy HH:mm") + "\n";
                if (row.paymentDate.HasValue)
                    strBody += "paymentDate " + row.paymentDate.Value.ToString("dddd dd MMMM yyyy HH:mm") + "\n";
                // The response fields are appended unconditionally, so a row whose response fields
                // are null still shows all four labels with empty values.
                strBody += "responseId " + row.responseId + "\n";
                strBody += "responseCode " + row.responseCode + "\n";
                strBody += "status " + row.status + "\n";
                strBody += "responseDescription " + row.responseDescription + "\n";
                if (row.SysRef is object)
                    strBody += "Solnerel Internal Reference " + row.SysRef + "\n";

                string fromAddr = emailAddress;
                string toAddr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromAddr, toAddr, "", "", strBody, "Mobile Money Payment Request Status " + clientName.ToUpper() + " MFS ", true, "", Array.Empty<string>());
                fromAddr = null;
                toAddr = null;
                strBody = null;
            }

            if (smsNo != "")
                await Utils.SendSMS(smsNo, "Your " + clientName + " Mobile Money  Payment Request Status has been taken over by admin for review before submission.", "", Keys.SolnerelShortCode, "", "");
        }

        /// <summary>
        /// Same flow for a link-account validation row. The body lists the header key, RmtTransRef
        /// and up to two parameter name/value pairs.
        /// </summary>
        public static async Task SolnerelValidateAccountSendMail(WsRmtValidateLinkAccountReqIn row, Utils.CrudAction myAction, string msg = "", bool isMailSms = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNo = "";
            (emailAddress, smsNo) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNo);

            if (emailAddress != "")
            {
                var strBody = "Your One Time Request:  has been taken over by Administrator for review before submission Record : ";
                strBody += "Entry ID " + row.EntryID + "\n";
                switch (myAction)
                {
                    case Utils.CrudAction.Create:
                        {
                            strBody += "Created by " + row.CreatedBy.ToString() + "\n";
                            break;
                        }

                    case Utils.CrudAction.Edit:
                        {
                            strBody += "Updated by " + row.UpdatedBy + "\n";
                            break;
                        }

                    case Utils.CrudAction.Delete:
                        {
                            strBody += "Deleted by " + row.UpdatedBy + "\n";
                            break;
                        }
                }

                strBody += "WsRmtValidateLinkAccountReqHdrFK " + row.WsRmtValidateLinkAccountReqHdrFK + "\n";
                strBody += "RmtTransRef " + row.RmtTransRef + "\n";
                // Each parameter name and each value is checked separately, so a name can appear
                // without its value or the other way round.
                if (row.param1 is object)
                    strBody += "param1 " + row.param1 + "\n";
                if (row.param1_value is object)
                    strBody += "param1_value " + row.param1_value + "\n";
                if (row.param2 is object)
                    strBody += "param2 " + row.param2 + "\n";
                if (row.param2_value is object)
                    strBody += "param2_value " + row.param2_value + "\n";
                if (row.DatePosted.HasValue)
                    strBody += "DatePosted " + row.DatePosted.Value.ToString("dddd dd MMMM yyyy HH:mm") + "\n";
                if (row.SysRef is object)
                    strBody += "Solnerel Internal Reference " + row.SysRef + "\n";
                // TransactionId is written after SysRef here, the reverse of the order in the
                // payment input method.
                if (row.TransactionId is object)
                    strBody += "TransactionId " + row.TransactionId + "\n";

                string fromAddr = emailAddress;
                string toAddr = await CommonBusinessLogic.GetUserEmail();
                // The subject uses "Mobile Money Validate Account" in place of the payment
                // wording, followed by the upper-cased client name and " MFS ".
                await Utils.SendMail(fromAddr, toAddr, "", "", strBody, "Mobile Money Validate Account " + clientName.ToUpper() + " MFS ", true, "", Array.Empty<string>());
                fromAddr = null;
                toAddr = null;
                strBody = null;
            }

            // The validation SMS names the account validation instead of a payment request, and
            // uses the same short code as the other three methods.
            if (smsNo != "")
                await Utils.SendSMS(smsNo, "Your " + clientName + " Mobile Money Validate Account  has been taken over by admin for review before submission.", "", Keys.SolnerelShortCode, "", "");
        }
    }
}
