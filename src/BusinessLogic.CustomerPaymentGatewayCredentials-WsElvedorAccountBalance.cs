/*
 * Sends change alerts for payment gateway credential records and two kinds of account balance
 * records. Unlike most alert methods in BusinessLogic, these are instance methods, so callers need
 * a BusinessLogic object. Each method looks up the email and SMS recipients for the record's table
 * and EntryID. It then builds an HTML body of bold labels and values, mails it to the recipient
 * with the current user's address in the copy position, and sends a generic SMS when a number is
 * set. Password values are never written out. When a password is present, only a mask is shown.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The body reads through the record's navigation properties (CustomerCustomerFK,
        /// PaymentGatewayPaymentGatewayFK and, when its key is set,
        /// PaymentGatewayApiPaymentGatewayApiFK). Those related objects must be non-null when this
        /// runs, or the method throws before anything is sent.
        /// </summary>
        public async Task NotifyCustomerPaymentGatewayCredentialsChange(CustomerPaymentGatewayCredentials _CustomerPaymentGatewayCredentials, Utils.CrudAction Action)
        {

            string CurrentClientName = Utils.GetClientName();

            string CurrentClientEmail = "";
            string CurrentClientSMS = "";

            (CurrentClientEmail, CurrentClientSMS) = await Utils.GetEmailSmsAddress(_CustomerPaymentGatewayCredentials._TableName, _CustomerPaymentGatewayCredentials.EntryID, CurrentClientEmail, CurrentClientSMS);

            // Nothing below, including the user lookup, runs unless an email recipient was
            // returned. The SMS check after this block runs either way.
            if (CurrentClientEmail != "")
            {
                string BodyAboutRecord = "";

                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }

                // The body is rebuilt from "<p>" here, discarding the empty string assigned above.
                BodyAboutRecord = "<p>";
                BodyAboutRecord = BodyAboutRecord + "</b> Record Id : " + _CustomerPaymentGatewayCredentials.EntryID + "<br/>";

                // The labels read "Created on", "Edited on" and "Deleted on", but the values
                // printed are CreatedBy for Create and UpdatedBy for Edit and Delete.
                if (Action == Utils.CrudAction.Create) BodyAboutRecord = BodyAboutRecord + "<b> Created on </b>" + _CustomerPaymentGatewayCredentials.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) BodyAboutRecord = BodyAboutRecord + "<b> Edited on </b>" + _CustomerPaymentGatewayCredentials.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) BodyAboutRecord = BodyAboutRecord + "<b> Deleted on </b>" + _CustomerPaymentGatewayCredentials.UpdatedBy + "<br/>";

                // CustomerCustomerFK is dereferenced without a check. If both CorporateFK and
                // NoncorporateFK are set, two lines appear, both under the "Corporate" label, with
                // the corporate and the non-corporate full name.
                if (_CustomerPaymentGatewayCredentials.CustomerCustomerFK.CorporateFK != null) BodyAboutRecord = BodyAboutRecord + "<b> Corporate </b> : " + _CustomerPaymentGatewayCredentials.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
                if (_CustomerPaymentGatewayCredentials.CustomerCustomerFK.NoncorporateFK != null) BodyAboutRecord = BodyAboutRecord + "<b> Corporate </b> : " + _CustomerPaymentGatewayCredentials.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";

                // The gateway name is always printed, so PaymentGatewayPaymentGatewayFK must be
                // non-null.
                BodyAboutRecord = BodyAboutRecord + "<b> Payment Gateway </b> : " + _CustomerPaymentGatewayCredentials.PaymentGatewayPaymentGatewayFK.PaymentGatewayName + "<br/>";
                // The API navigation is read only when its key PaymentGatewayApiFK is set.
                if (_CustomerPaymentGatewayCredentials.PaymentGatewayApiFK != null) BodyAboutRecord = BodyAboutRecord + "<b>Payment Gateway Api </b> : " + _CustomerPaymentGatewayCredentials.PaymentGatewayApiPaymentGatewayApiFK.ApiName + "<br/>";

                if (_CustomerPaymentGatewayCredentials.CustomerId != null) BodyAboutRecord = BodyAboutRecord + "<b>CustomerId </b> : " + _CustomerPaymentGatewayCredentials.CustomerId + "<br/>";
                if (_CustomerPaymentGatewayCredentials.UserName != null) BodyAboutRecord = BodyAboutRecord + "<b> UserName </b> : " + _CustomerPaymentGatewayCredentials.UserName + "<br/>";
                // Only the presence of a password is reported. The stored value never enters the
                // body, and a null password adds no line.
                if (_CustomerPaymentGatewayCredentials.Password != null) BodyAboutRecord = BodyAboutRecord + "<b> Password </b> : " + "********" + "<br/>";
                if (_CustomerPaymentGatewayCredentials.SysRef != null) BodyAboutRecord = BodyAboutRecord + "<b> SysRef </b> : " + _CustomerPaymentGatewayCredentials.SysRef + "<br/>";
                if (_CustomerPaymentGatewayCredentials.PaymentGatewayRoleFK != null) BodyAboutRecord = BodyAboutRecord + "<b>Payment Gateway Role_FK </b> : " + _CustomerPaymentGatewayCredentials.PaymentGatewayRoleFK.Value.ToString("N") + "<br/>";
                // PasswordNotes, when non-null, is copied into the body as-is.
                if (_CustomerPaymentGatewayCredentials.PasswordNotes != null) BodyAboutRecord = BodyAboutRecord + "<b>Password Notes </b> : " + _CustomerPaymentGatewayCredentials.PasswordNotes + "<br/>";

                string To = CurrentClientEmail;

                // The second SendMail argument fills the slot the named calls elsewhere label
                // sToCc. FromMail is therefore a copied recipient, not the sender.
                string FromMail = await CommonBusinessLogic.GetUserEmail();

                // All three methods here share the subject "Change In <CLIENT> ERP System", so the
                // body is the only place that tells which record changed.
                await Utils.SendMail(To, FromMail, "", "", BodyAboutRecord, "Change In " + CurrentClientName.ToUpper() + " ERP System", true, "");

                To = null;
                FromMail = null;
                BodyAboutRecord = null;
            }

            if (CurrentClientSMS != "")
            {
                // The SMS text never names the record or the action, only the client.
                await Utils.SendSMS(CurrentClientSMS, "There was some change in client's " + CurrentClientName + " ERP system.", "", "0", "", "");

            }
        }
        //***************** END : NotifyCustomerPaymentGatewayCredentialsChange ************************



        //***************** BEGINING : NotifyWsElvedorAccountBalanceAllChange ************************

        public async Task NotifyWsElvedorAccountBalanceAllChange(WsElvedorAccountBalanceAll _WsElvedorAccountBalanceAll, Utils.CrudAction Action, String NewModifiedFields, Boolean LogCrud)
        {

            // Same flow as the credentials alert, for the all-accounts balance record. Every field
            // read is on the record itself, so no related object needs to be present.
            string CurrentClientName = Utils.GetClientName();

            string CurrentClientEmail = "";
            string CurrentClientSMS = "";

            (CurrentClientEmail, CurrentClientSMS) = await Utils.GetEmailSmsAddress(_WsElvedorAccountBalanceAll._TableName, _WsElvedorAccountBalanceAll.EntryID, CurrentClientEmail, CurrentClientSMS);

            if (CurrentClientEmail != "")
            {
                string BodyAboutRecord = "";

                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }

                BodyAboutRecord = "<p>";
                BodyAboutRecord = BodyAboutRecord + "</b> Record Id : " + _WsElvedorAccountBalanceAll.EntryID + "<br/>";

                if (Action == Utils.CrudAction.Create) BodyAboutRecord = BodyAboutRecord + "<b> Created on </b>" + _WsElvedorAccountBalanceAll.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) BodyAboutRecord = BodyAboutRecord + "<b> Edited on </b>" + _WsElvedorAccountBalanceAll.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) BodyAboutRecord = BodyAboutRecord + "<b> Deleted on </b>" + _WsElvedorAccountBalanceAll.UpdatedBy + "<br/>";

                // These four fields are always printed. A null value leaves the label with nothing
                // after it.
                BodyAboutRecord = BodyAboutRecord + "<b> Ws-elvedor-api_FK </b> : " + _WsElvedorAccountBalanceAll.WsElvedorApiFK + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b> BatchId </b> : " + _WsElvedorAccountBalanceAll.BatchId + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b>CustomerId </b> : " + _WsElvedorAccountBalanceAll.CustomerId + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b> UserName </b> : " + _WsElvedorAccountBalanceAll.Username + "<br/>";
                // As with the credentials record, a present password shows only as a mask, and
                // Hash is printed in full.
                if (_WsElvedorAccountBalanceAll.Password != null) BodyAboutRecord = BodyAboutRecord + "<b> Password </b> : " + "********" + "<br/>";
                if (_WsElvedorAccountBalanceAll.Hash != null) BodyAboutRecord = BodyAboutRecord + "<b> Hash </b> : " + _WsElvedorAccountBalanceAll.Hash + "<br/>";
                // Count, CustomerMandateFK and the balances below are printed with the "N"
                // standard format, which follows the current culture.
                if (_WsElvedorAccountBalanceAll.Count != null) BodyAboutRecord = BodyAboutRecord + "<b> Count </b> : " + _WsElvedorAccountBalanceAll.Count.Value.ToString("N") + "<br/>";
                if (_WsElvedorAccountBalanceAll.Responsecode != null) BodyAboutRecord = BodyAboutRecord + "<b> ResponseCode </b> : " + _WsElvedorAccountBalanceAll.Responsecode + "<br/>";
                if (_WsElvedorAccountBalanceAll.Responsedesc != null) BodyAboutRecord = BodyAboutRecord + "<b> ResponseDesc </b> : " + _WsElvedorAccountBalanceAll.Responsedesc + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b> Sender_FK </b> : " + _WsElvedorAccountBalanceAll.SenderFK + "<br/>";

                if (_WsElvedorAccountBalanceAll.SysRef != null) BodyAboutRecord = BodyAboutRecord + "<b> SysRef </b> : " + _WsElvedorAccountBalanceAll.SysRef + "<br/>";
                // In "dd/MM/yyyy" the slash is the current culture's date separator, not a literal
                // character, so the printed separator can differ between cultures.
                if (_WsElvedorAccountBalanceAll.DateConfirmed != null) BodyAboutRecord = BodyAboutRecord + "<b> DateConfirmed </b> : " + _WsElvedorAccountBalanceAll.DateConfirmed.Value.ToString("dd/MM/yyyy") + "<br/>";
                if (_WsElvedorAccountBalanceAll.CustomerMandateFK != null) BodyAboutRecord = BodyAboutRecord + "<b> CustomerMandateFK </b> : " + _WsElvedorAccountBalanceAll.CustomerMandateFK.Value.ToString("N") + "<br/>";

                string To = CurrentClientEmail;

                string FromMail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(To, FromMail, "", "", BodyAboutRecord, "Change In " + CurrentClientName.ToUpper() + " ERP System", true, "");

                To = null;
                FromMail = null;
                BodyAboutRecord = null;
            }

            if (CurrentClientSMS != "")
            {
                await Utils.SendSMS(CurrentClientSMS, "There was some change in client's " + CurrentClientName + " ERP system.", "", "0", "", "");
            }
        }
        //***************** END : NotifyWsElvedorAccountBalanceAllChange ************************

        /***************** BEGINING : NotifyWsElvedorAccountBalanceChange ************************/

        public async Task NotifyWsElvedorAccountBalanceChange(WsElvedorAccountBalance _WsElvedorAccountBalance, Utils.CrudAction Action, string NewModifiedFields, bool LogCrud)
        {

            // Same flow for a single-account balance record. It adds the account number, the
            // ledger and available balances, the currency and the balance date.
            string CurrentClientName = Utils.GetClientName();

            string CurrentClientEmail = "";
            string CurrentClientSMS = "";

            (CurrentClientEmail, CurrentClientSMS) = await Utils.GetEmailSmsAddress(_WsElvedorAccountBalance._TableName, _WsElvedorAccountBalance.EntryID, CurrentClientEmail, CurrentClientSMS);

            if (CurrentClientEmail != "")
            {
                string BodyAboutRecord = "";

                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }

                BodyAboutRecord = "<p>";
                BodyAboutRecord = BodyAboutRecord + "</b> Record Id : " + _WsElvedorAccountBalance.EntryID + "<br/>";

                if (Action == Utils.CrudAction.Create) BodyAboutRecord = BodyAboutRecord + "<b> Created on </b>" + _WsElvedorAccountBalance.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) BodyAboutRecord = BodyAboutRecord + "<b> Edited on </b>" + _WsElvedorAccountBalance.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) BodyAboutRecord = BodyAboutRecord + "<b> Deleted on </b>" + _WsElvedorAccountBalance.UpdatedBy + "<br/>";

                BodyAboutRecord = BodyAboutRecord + "<b> Ws-elvedor-api_FK </b> : " + _WsElvedorAccountBalance.WsElvedorApiFK + "<br/>";

                BodyAboutRecord = BodyAboutRecord + "<b> BatchId </b> : " + _WsElvedorAccountBalance.BatchId + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b>CustomerId </b> : " + _WsElvedorAccountBalance.CustomerId + "<br/>";
                BodyAboutRecord = BodyAboutRecord + "<b> UserName </b> : " + _WsElvedorAccountBalance.Username + "<br/>";

                if (_WsElvedorAccountBalance.Password != null) BodyAboutRecord = BodyAboutRecord + "<b> Password </b> : " + "********" + "<br/>";

                // AccountNumber is always printed, with no null check.
                BodyAboutRecord = BodyAboutRecord + "<b> Account Number </b> : " + _WsElvedorAccountBalance.AccountNumber + "<br/>";
                if (_WsElvedorAccountBalance.Hash != null) BodyAboutRecord = BodyAboutRecord + "<b> Hash </b> : " + _WsElvedorAccountBalance.Hash + "<br/>";
                if (_WsElvedorAccountBalance.Responsecode != null) BodyAboutRecord = BodyAboutRecord + "<b> ResponseCode </b> : " + _WsElvedorAccountBalance.Responsecode + "<br/>";
                if (_WsElvedorAccountBalance.Responsedesc != null) BodyAboutRecord = BodyAboutRecord + "<b> ResponseDesc </b> : " + _WsElvedorAccountBalance.Responsedesc + "<br/>";

                BodyAboutRecord = BodyAboutRecord + "<b> Sender_FK </b> : " + _WsElvedorAccountBalance.SenderFK + "<br/>";
                // Each balance is printed only when it has a value, so a missing debit or credit
                // balance leaves no line at all.
                if (_WsElvedorAccountBalance.DrLedgerBal != null) BodyAboutRecord = BodyAboutRecord + "<b> DrLedgerBal</b> : " + _WsElvedorAccountBalance.DrLedgerBal.Value.ToString("N") + "<br/>";
                if (_WsElvedorAccountBalance.CrLedgerBal != null) BodyAboutRecord = BodyAboutRecord + "<b>CrLedgerBal </b> : " + _WsElvedorAccountBalance.CrLedgerBal.Value.ToString("N") + "<br/>";

                if (_WsElvedorAccountBalance.Ccy != null) BodyAboutRecord = BodyAboutRecord + "<b>Ccy </b> : " + _WsElvedorAccountBalance.Ccy + "<br/>";
                // BalDate is not nullable, so it is always printed with the culture-dependent
                // "dd/MM/yyyy" form.
                BodyAboutRecord = BodyAboutRecord + "<b>BalDate </b> : " + _WsElvedorAccountBalance.BalDate.ToString("dd/MM/yyyy") + "<br/>";

                if (_WsElvedorAccountBalance.SysRef != null) BodyAboutRecord = BodyAboutRecord + "<b> SysRef </b> : " + _WsElvedorAccountBalance.SysRef + "<br/>";
                if (_WsElvedorAccountBalance.DrAvailBal != null) BodyAboutRecord = BodyAboutRecord + "<b>DrAvailBal </b> : " + _WsElvedorAccountBalance.DrAvailBal.Value.ToString("N") + "<br/>";
                if (_WsElvedorAccountBalance.CrAvailBal != null) BodyAboutRecord = BodyAboutRecord + "<b> CrAvailBal </b> : " + _WsElvedorAccountBalance.CrAvailBal.Value.ToString("N") + "<br/>";

                string To = CurrentClientEmail;

                string FromMail = await CommonBusinessLogic.GetUserEmail();

                // As in the two methods above, the current user's address goes in the copy
                // position and the subject is the shared "Change In" text.
                await Utils.SendMail(To, FromMail, "", "", BodyAboutRecord, "Change In " + CurrentClientName.ToUpper() + " ERP System", true, "");

                To = null;
                FromMail = null;
                BodyAboutRecord = null;
            }

            if (CurrentClientSMS != "")
            {
                await Utils.SendSMS(CurrentClientSMS, "There was some change in client's " + CurrentClientName + " ERP system.", "", "0", "", "");
            }
        }
        //***************** END : NotifyWsElvedorAccountBalanceChange ************************
    }
}
