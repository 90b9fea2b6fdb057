/*
 * Builds and sends notifications after a record of one of four kinds is created, edited or
 * deleted: a header record, an inbound record, a payer-payee link and a payer-payee transaction.
 * All four methods follow the same sequence. Each asks Utils for the email and mobile address tied
 * to the record's table name and entry ID, builds an email body that lists the record's fields
 * with bold labels, sends it, and then sends a short SMS. The methods share no state. A channel is
 * skipped when its looked-up address is an empty string.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region EmailSMS
        /// <summary>
        /// Notifies about a header record. The action decides which audit line appears; the other
        /// lines come from the model's fields. Mail goes out before the SMS, and both calls are
        /// awaited in turn with no try/catch. If SendMail throws, the exception reaches the caller
        /// and no SMS is sent.
        /// </summary>
        public static async Task SendWsRmtFirsPmtHdrEmailSMS(WsRmtFirsPmtHdr model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
			var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			var email = "";
			var mobile = "";
			(email, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, mobile);
			// Both locals start as empty strings and are replaced by the tuple from
			// GetEmailSmsAddress. An empty email skips the whole mail block, and the mobile check
			// further down is separate. A record can therefore get mail only, SMS only, both or
			// neither.
			if (email != "")
			{
				// Each field becomes one line ending in Environment.NewLine, with its label
				// wrapped in <b> tags. Text fields go through HttpUtility.HtmlEncode, so
				// characters such as < and & in user data come out as text, not markup.
				var body = "A new transaction was captured on ERP Web. Details are as follows: " + Environment.NewLine;
				body += "<b>ENTRY ID:</b> " + model.EntryID + Environment.NewLine;
			    // Only one of these three checks can match. Any other action value leaves out the
			    // audit line entirely.
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(model.CreatedBy) + Environment.NewLine;
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
			    // A delete reports UpdatedBy under the same label an edit uses. The body has no
			    // line that tells a delete apart from an edit.
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
				// This field and the request fields below are written without a null check, so
				// their labels always appear, even when the value is blank.
				body += "<b>WSRMTGATEWAYFUNCTIONS FK:</b> " + model.WsRmtGatewayFunctionsFK + Environment.NewLine;
				body += "<b>REQUEST ID:</b> " + HttpUtility.HtmlEncode(model.REQUEST_ID) + Environment.NewLine;
				body += "<b>REQUEST TIMESTAMP:</b> " + HttpUtility.HtmlEncode(model.REQUEST_TS) + Environment.NewLine;
				body += "<b>REQUEST HASH:</b> " + HttpUtility.HtmlEncode(model.REQUEST_HASH) + Environment.NewLine;
				// Optional text fields are added only when not null. A missing value drops the
				// whole line, label included.
				if (model.SenderName != null) body += "<b>SENDER NAME:</b> " + HttpUtility.HtmlEncode(model.SenderName) + Environment.NewLine;
				if (model.SenderId != null) body += "<b>SENDER ID:</b> " + HttpUtility.HtmlEncode(model.SenderId) + Environment.NewLine;
				body += "<b>SENDERFK:</b> " + model.SenderFK + Environment.NewLine;
				if (model.SysRef != null) body += "<b>SYSTEM REF:</b> " + HttpUtility.HtmlEncode(model.SysRef) + Environment.NewLine;
                // "N0" gives grouping and no decimals. With a comma group separator, 1234567 shows
                // as 1,234,567.
                if (model.IcePaymentFK.HasValue) body += "<b>ICEPAYMENT FK:</b> " + model.IcePaymentFK.Value.ToString("N0") + Environment.NewLine;
				// Only the date part is shown, as a two-digit day, two-digit month and four-digit
				// year. The "/" follows the current culture's date separator.
				if (model.DateConfirmed.HasValue) body += "<b>DATE CONFIRMED:</b> " + model.DateConfirmed.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				if (model.CustomerMandateFK.HasValue) body += "<b>CUSTOMERMANDATE FK:</b> " + model.CustomerMandateFK.Value.ToString("N0") + Environment.NewLine;
				if (model.IppFundingAccountFK.HasValue) body += "<b>IPPFUNDINGACCOUNT FK:</b> " + model.IppFundingAccountFK.Value.ToString("N0") + Environment.NewLine;
				var recepient = email;
				// The looked-up address and the address from CommonBusinessLogic.GetUserEmail are
				// both passed to SendMail. The subject puts the client name in upper case.
				var toEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(recepient, toEmail, "", "", body, $"New data captured on {clientName.ToUpper()} 4.0 App.", true, "");
				toEmail = null;
				recepient = null;
				body = null;
			}
			// The SMS has no record details and tells the reader to check the email. It is sent
			// whenever a mobile number was found, even if no email address was.
			if (mobile != "")
			{
				var message = "A new transaction was captured on " + clientName + " 4.0 App. Please check the email for more details.";
				await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, message, "", "2340", "", "");
				message = null;
			}
			clientName = null;
			email = null;
			mobile = null;
		}
        #endregion
        #region EmailSMS
        /// <summary>
        /// Notifies about an inbound record, which is linked to a header through WsRmtFirsPmtHdrFK.
        /// Lookup, sending and error flow match the header method.
        /// </summary>
        public static async Task SendWsRmtFirsPmtInEmailSMS(WsRmtFirsPmtIn model, ErpWeb.Services.MyCode.Utils.CrudAction action, string TXNNo = "", bool IncludeUser = false)
        {
			var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			var email = "";
			var mobile = "";
			(email, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, mobile);
			// As in the header method, an empty email skips the body, and the SMS below is decided
			// on its own.
			if (email != "")
			{
				var body = "A new transaction was captured on ERP Web. Details are as follows: " + Environment.NewLine;
				body += "<b>ENTRY ID:</b> " + model.EntryID + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(model.CreatedBy) + Environment.NewLine;
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
				body += "<b>WSRMTFIRSPMTHDR FK:</b> " + model.WsRmtFirsPmtHdrFK + Environment.NewLine;
				body += "<b>MERCHANT ID:</b> " + HttpUtility.HtmlEncode(model.MerchantId) + Environment.NewLine;
				if (model.ServiceTypeId != null) body += "<b>SERVICE TYPE ID:</b> " + HttpUtility.HtmlEncode(model.ServiceTypeId) + Environment.NewLine;
				// Amount is always listed and formatted with "N0", which rounds away any fraction.
				// For example, 1234.56 shows as 1,235 under a culture with a comma group
				// separator.
				body += "<b>AMOUNT:</b> " + model.Amount.ToString("N0") + Environment.NewLine;
				body += "<b>ORDER ID:</b> " + HttpUtility.HtmlEncode(model.OrderId) + Environment.NewLine;
				body += "<b>PAYER NAME:</b> " + HttpUtility.HtmlEncode(model.PayerName) + Environment.NewLine;
				body += "<b>PAYER EMAIL:</b> " + HttpUtility.HtmlEncode(model.PayerEmail) + Environment.NewLine;
				body += "<b>PAYER PHONE:</b> " + HttpUtility.HtmlEncode(model.PayerPhone) + Environment.NewLine;
				if (model.Description != null) body += "<b>DESCRIPTION:</b> " + HttpUtility.HtmlEncode(model.Description) + Environment.NewLine;
				// The payer fields and TIN are always listed, so a null value still yields a label
				// with nothing after it.
				body += "<b>TIN:</b> " + HttpUtility.HtmlEncode(model.Tin) + Environment.NewLine;
				// Tax period and contract date lose their time part and appear only when set.
				if (model.TaxPeriod.HasValue) body += "<b>TAX PERIOD:</b> " + model.TaxPeriod.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				if (model.ContractDate.HasValue) body += "<b>CONTRACT DATE:</b> " + model.ContractDate.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				if (model.StatusCode != null) body += "<b>STATUSCODE:</b> " + HttpUtility.HtmlEncode(model.StatusCode) + Environment.NewLine;
				if (model.RRR != null) body += "<b>RRR:</b> " + HttpUtility.HtmlEncode(model.RRR) + Environment.NewLine;
				if (model.status != null) body += "<b>STATUS:</b> " + HttpUtility.HtmlEncode(model.status) + Environment.NewLine;
				if (model.PaymentRef != null) body += "<b>PAYMENT REF:</b> " + HttpUtility.HtmlEncode(model.PaymentRef) + Environment.NewLine;
				if (model.NotificationRef != null) body += "<b>NOTIFICATION REF:</b> " + HttpUtility.HtmlEncode(model.NotificationRef) + Environment.NewLine;
				// The bank account key is written through default string conversion without "N0",
				// so it has no grouping, unlike the optional keys elsewhere in this class.
				body += "<b>CUSTOMERBANKACCOUNT FK:</b> " + model.CustomerBankAccountFK + Environment.NewLine;
				if (model.SysRef != null) body += "<b>SYSTEM REF:</b> " + HttpUtility.HtmlEncode(model.SysRef) + Environment.NewLine;
				var recepient = email;
				var toEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(recepient, toEmail, "", "", body, $"New data captured on {clientName.ToUpper()} 4.0 App.", true, "");
				toEmail = null;
				recepient = null;
				body = null;
			}
			if (mobile != "")
			{
				var message = "A new transaction was captured on " + clientName + " 4.0 App. Please check the email for more details.";
				await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, message, "", "2340", "", "");
				message = null;
			}
			clientName = null;
			email = null;
			mobile = null;
		}
		#endregion
        
        #region EmailSMS
        /// <summary>
        /// Notifies about a payer-payee link. Payer, payee and the allow-multiple flag are always
        /// listed. The limit, the stop date and the verification details appear only when present.
        /// </summary>
        public static async Task SendPayerPayeeEmailSMS(PayerPayee model, ErpWeb.Services.MyCode.Utils.CrudAction action, string TXNNo = "", bool IncludeUser = false)
        {
			var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			var email = "";
			var mobile = "";
			(email, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, mobile);
			if (email != "")
			{
				var body = "A new transaction was captured on ERP Web. Details are as follows: " + Environment.NewLine;
				body += "<b>ENTRY ID:</b> " + model.EntryID + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(model.CreatedBy) + Environment.NewLine;
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
				body += "<b>PAYER:</b> " + HttpUtility.HtmlEncode(model.Payer) + Environment.NewLine;
				body += "<b>PAYEE:</b> " + HttpUtility.HtmlEncode(model.Payee) + Environment.NewLine;
                // An absent MaxPayable drops the line. A value of 2500000 shows as 2,500,000 with
                // a comma group separator.
                if (model.MaxPayable.HasValue) body += "<b>MAXPAYABLE:</b> " + model.MaxPayable.Value.ToString("N0") + Environment.NewLine;
				body += "<b>ALLOW MULTIPLE:</b> " + model.AllowMultiple + Environment.NewLine;
				if (model.StopPaymentDate.HasValue) body += "<b>STOP PAYMENT DATE:</b> " + model.StopPaymentDate.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				// When VerificationCode is set, it is copied as text into the email body.
				if (model.VerificationCode != null) body += "<b>VERIFICATION CODE:</b> " + HttpUtility.HtmlEncode(model.VerificationCode) + Environment.NewLine;
				// Both verification dates appear as day/month/year only, so two events on the same
				// day look the same.
				if (model.DateVerificationCodeSent.HasValue) body += "<b>DATEVERIFICATIONCODESENT:</b> " + model.DateVerificationCodeSent.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				if (model.DateCodeVerified.HasValue) body += "<b>DATE CODE VERIFIED:</b> " + model.DateCodeVerified.Value.ToString("dd/MM/yyyy") + Environment.NewLine;
				// CodeVerifiedBy and VerificationCount are formatted with "N0", so a value of 1000
				// or more shows a group separator.
				if (model.CodeVerifiedBy.HasValue) body += "<b>CODEVERIFIEDBY:</b> " + model.CodeVerifiedBy.Value.ToString("N0") + Environment.NewLine;
				if (model.VerificationCount.HasValue) body += "<b>VERIFICATION COUNT:</b> " + model.VerificationCount.Value.ToString("N0") + Environment.NewLine;
				if (model.SysRef != null) body += "<b>SYSTEM REF:</b> " + HttpUtility.HtmlEncode(model.SysRef) + Environment.NewLine;
				var recepient = email;
				var toEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(recepient, toEmail, "", "", body, $"New data captured on {clientName.ToUpper()} 4.0 App.", true, "");
				toEmail = null;
				recepient = null;
				body = null;
			}
			if (mobile != "")
			{
				var message = "A new transaction was captured on " + clientName + " 4.0 App. Please check the email for more details.";
				await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, message, "", "2340", "", "");
				message = null;
			}
			clientName = null;
			email = null;
			mobile = null;
		}
		#endregion
        
        #region EmailSMS
        /// <summary>
        /// Notifies about a payer-payee transaction. Every field except SysRef is always listed.
        /// The three keys and Counter are written through default string conversion with no number
        /// formatting.
        /// </summary>
        public static async Task SendPayerPayeeTransEmailSMS(PayerPayeeTrans model, ErpWeb.Services.MyCode.Utils.CrudAction action, string TXNNo = "", bool IncludeUser = false)
        {
			var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			var email = "";
			var mobile = "";
			(email, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, mobile);
			if (email != "")
			{
				var body = "A new transaction was captured on ERP Web. Details are as follows: " + Environment.NewLine;
				body += "<b>ENTRY ID:</b> " + model.EntryID + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(model.CreatedBy) + Environment.NewLine;
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
			    if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>UPDATED BY:</b> " + HttpUtility.HtmlEncode(model.UpdatedBy) + Environment.NewLine;
				// These keys link the transaction to its payer-payee record and to the customer
				// and merchant transactions, and each is always listed.
				body += "<b>PAYERPAYEE FK:</b> " + model.PayerPayeeFK + Environment.NewLine;
				body += "<b>CUSTOMERTRANSACTION FK:</b> " + model.CustomerTransactionFK + Environment.NewLine;
				body += "<b>MERCHANT TRANSACTION FK:</b> " + model.MerchantTransactionFK + Environment.NewLine;
				body += "<b>TYPE:</b> " + HttpUtility.HtmlEncode(model.Type) + Environment.NewLine;
				body += "<b>COUNTER:</b> " + model.Counter + Environment.NewLine;
                if (model.SysRef != null) body += "<b>SYSTEM REF:</b> " + HttpUtility.HtmlEncode(model.SysRef) + Environment.NewLine;
				var recepient = email;
				var toEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(recepient, toEmail, "", "", body, $"New data captured on {clientName.ToUpper()} 4.0 App.", true, "");
				toEmail = null;
				recepient = null;
				body = null;
			}
			// As in the other methods, the SMS text is fixed and reports no field from the model.
			if (mobile != "")
			{
				var message = "A new transaction was captured on " + clientName + " 4.0 App. Please check the email for more details.";
				await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, message, "", "2340", "", "");
				message = null;
			}
			clientName = null;
			email = null;
			mobile = null;
		}
		#endregion
    }
}
