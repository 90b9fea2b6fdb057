/*
 * Builds HTML change notifications for four record types (account statements, statement
 * transactions, payment requests and payment request transactions) and sends them by email and
 * SMS. Each method asks Tx.GetEmailSmsAddress for the email and SMS recipients registered against
 * the record's table name and EntryID. An empty string from that lookup means that channel is
 * skipped. When an email list comes back, the method joins label/value pairs taken from the sr
 * resources into a <br>-separated body and mails it along with the current user's address. The SMS
 * step runs afterwards and carries only a fixed approval text, never record fields.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web;
using Tx = ErpWeb.Services.MyCode.Utils;  
using sr = ErpWeb.Services.MyCode.StringResources;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{ 
		/// <summary>
		/// Builds and sends the notification for a WsBrarerexAccountStmt after the create, edit or
		/// delete named by Crud. The lookup, email and SMS steps are awaited one after another, so
		/// an exception in any of them ends the method before the later steps run.
		/// </summary>
		public async Task NotifyWsBrarerexAccountStmtChange(WsBrarerexAccountStmt db, Tx.CrudAction Crud)
		{
			string clientName = Tx.GetClientName();

			// strMsg and Sms start empty and are passed into the lookup, whose returned tuple
			// overwrites both; s1 accumulates the email body.
			string strMsg = "";
			string Sms = "", s1 = "";
			(strMsg, Sms) = await Tx.GetEmailSmsAddress(db._TableName, db.EntryID, strMsg, Sms);
			// An empty email list means no body is built at all. The SMS check below is
			// independent, so a record can get an SMS without an email, or the reverse.
			if (strMsg != "")
			{
				s1 = sr.recAffectedTableName + "<b>" + db._TableName + "</b>";
				s1 += "<br>" + sr.recAffectedEntryID + "<b>" + db.EntryID + "</b>";
				// Exactly one actor line is added for Create, Edit or Delete, and none for any
				// other Crud value. A delete reports UpdatedBy under the deleted-by label, so the
				// deleting user shown is whatever UpdatedBy holds at call time.
				if (Crud == Tx.CrudAction.Create) s1 += "<br>" + sr.recAffectedCreatedBy + "<b>" + db.CreatedBy + "</b>";
				if (Crud == Tx.CrudAction.Edit) s1 += "<br>" + sr.recAffectedUpdatedBy + "<b>" + db.UpdatedBy + "</b>";
				if (Crud == Tx.CrudAction.Delete) s1 += "<br>" + sr.recAffectedDeletedBy + "<b>" + db.UpdatedBy + "</b>";

				// These fields are appended unconditionally. A null string value just leaves an
				// empty <b></b> after its label, because C# concatenation treats null as empty.
				s1 += "<br>" + sr.WsBrarerexApi + "<b>" + db.WsBrarerexApiFK + "</b>";
				s1 += "<br>" + sr.BatchId + ": <b>" + db.BatchId + "</b>";
				s1 += "<br>" + sr.CustomerId + ": <b>" + db.CustomerId + "</b>";
				s1 += "<br>" + sr.Username + ": <b>" + db.Username + "</b>";
				// The password value itself is never written. A non-null password shows as eight
				// asterisks, and a null password omits the line entirely.
				if (db.Password != null) s1 += "<br>" + sr.Password + ": <b>" + "********" + "</b>";
				if (db.AccountNumber != null) s1 += "<br>" + sr.AccountNumber + ": <b>" + db.AccountNumber + "</b>";
				// Optional dates appear only when set and are formatted with Tx.SqlDateFormat,
				// whereas DateConfirmed below uses Tx.SqlDateTimeFormat and so keeps the time
				// part.
				if (db.StartDate.HasValue) s1 += "<br>" + sr.StartDate + ": <b>" + db.StartDate.Value.ToString(Tx.SqlDateFormat) + "</b>";
				if (db.EndDate.HasValue) s1 += "<br>" + sr.EndDate + ": <b>" + db.EndDate.Value.ToString(Tx.SqlDateFormat) + "</b>";
				if (db.RequestDate.HasValue) s1 += "<br>" + sr.RequestDate + ": <b>" + db.RequestDate.Value.ToString(Tx.SqlDateFormat) + "</b>";
				if (db.Hash != null) s1 += "<br>" + sr.Hash + ": <b>" + db.Hash + "</b>";
				if (db.Responsecode != null) s1 += "<br>" + sr.Responsecode + ": <b>" + db.Responsecode + "</b>";
				if (db.Responsedesc != null) s1 += "<br>" + sr.Responsedesc + ": <b>" + db.Responsedesc + "</b>";
				s1 += "<br>" + sr.recAffectedSenderFK + "<b>" + db.SenderFK + "</b>";
				if (db.DateConfirmed != null) s1 += "<br>" + sr.DateConfirmed + ": <b>" + db.DateConfirmed.Value.ToString(Tx.SqlDateTimeFormat) + "</b>";
				// Nullable foreign keys are formatted with Tx.SqlNumberFormat rather than the
				// default ToString, so their appearance follows that shared format.
				if (db.CustomerMandateFK != null) s1 += "<br>" + sr.CustomerMandateFK + ": <b>" + db.CustomerMandateFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.IppFundingAccountFK != null) s1 += "<br>" + sr.IppFundingAccountFK + ": <b>" + db.IppFundingAccountFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.SysRef != null) s1 += "<br>" + sr.sysRef + "<b>" + db.SysRef + "</b>";
				// The looked-up email list is passed as SendMail's first argument and the current
				// user's email from CommonBusinessLogic.GetUserEmail as the second. The subject is
				// the approval prefix, then the client name in upper case, then sr._IxvaVex.
				var BizCc = strMsg;
				var BizFrom = await CommonBusinessLogic.GetUserEmail();
				await Tx.SendMail(BizCc, BizFrom, "", "", s1, sr.ApprovalMessageFrom + clientName.ToUpper() + sr._IxvaVex); s1 = null; BizFrom = null;
				BizCc = null;
			}

			if (Sms != "")
			{
				// The SMS text is built only from resources and the client name, which is not
				// upper-cased here, so it never exposes the record's contents; sr.DefaultSenderId
				// is passed as the sender id.
				await Tx.SendSMS(Sms, sr.ApprovalMessageFrom + clientName + sr.ApprovalCommand, "", sr.DefaultSenderId, "", "");
			}
		}

		/// <summary>
		/// Same lookup, email and SMS flow as the statement notifier, applied to one
		/// WsBrarerexAccountStmtTrans row.
		/// </summary>
		public async Task NotifyWsBrarerexAccountStmtTransChange(WsBrarerexAccountStmtTrans db, Tx.CrudAction Crud, string SenderEmail = "", bool attacheFile = false)
		{
			string clientName = Tx.GetClientName();

			string strMsg = "";
			string Sms = "", s1 = "";
			(strMsg, Sms) = await Tx.GetEmailSmsAddress(db._TableName, db.EntryID, strMsg, Sms);
			if (strMsg != "")
			{
				s1 = sr.recAffectedTableName + "<b>" + db._TableName + "</b>";
				s1 += "<br>" + sr.recAffectedEntryID + "<b>" + db.EntryID + "</b>";
				if (Crud == Tx.CrudAction.Create) s1 += "<br>" + sr.recAffectedCreatedBy + "<b>" + db.CreatedBy + "</b>";
				if (Crud == Tx.CrudAction.Edit) s1 += "<br>" + sr.recAffectedUpdatedBy + "<b>" + db.UpdatedBy + "</b>";
				if (Crud == Tx.CrudAction.Delete) s1 += "<br>" + sr.recAffectedDeletedBy + "<b>" + db.UpdatedBy + "</b>";

				// TransDate and ValueDate are formatted without a null check, since ToString with
				// a format string would not compile on a nullable date; the money fields below are
				// nullable and appear only when set.
				s1 += "<br>" + sr.recAffectedWsBrarerexAccountStmtFK + "<b>" + db.WsBrarerexAccountStmtFK + "</b>";
				s1 += "<br>" + sr.TransDate + ": <b>" + db.TransDate.ToString(Tx.SqlDateTimeFormat) + "</b>";
				s1 += "<br>" + sr.ValueDate + ": <b>" + db.ValueDate.ToString(Tx.SqlDateTimeFormat) + "</b>";
				// Debit, Credit and the two balances are independent lines. For example, a row
				// with a Debit of 250 and a null Credit shows only the Debit line, in
				// Tx.SqlNumberFormat.
				if (db.Debit != null) s1 += "<br>" + sr.Debit + ": <b>" + db.Debit.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.Credit != null) s1 += "<br>" + sr.Credit + ": <b>" + db.Credit.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.DrBalance != null) s1 += "<br>" + sr.DrBalance + ": <b>" + db.DrBalance.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.CrBalance != null) s1 += "<br>" + sr.CrBalance + ": <b>" + db.CrBalance.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				// Remarks is always emitted, even when null, unlike Reference and the counterparty
				// fields that follow.
				s1 += "<br>" + sr.Remarks + ": <b>" + db.Remarks + "</b>";
				if (db.Reference != null) s1 += "<br>" + sr.Reference + "<b>" + db.Reference + "</b>";
				if (db.TransPartyBankSortcode != null) s1 += "<br>" + sr.TransPartyBankSortcode + ": <b>" + db.TransPartyBankSortcode + "</b>";
				if (db.TransPartyBankAccountNumber != null) s1 += "<br>" + sr.TransPartyBankAccountNumber + ": <b>" + db.TransPartyBankAccountNumber + "</b>";
				if (db.TransPartyEmailCsv != null) s1 += "<br>" + sr.TransPartyEmailsCsv + ": <b>" + db.TransPartyEmailCsv + "</b>";
				if (db.TransPartyPhoneCsv != null) s1 += "<br>" + sr.TransPartyMobilePhoneNosCsv + ": <b>" + db.TransPartyPhoneCsv + "</b>";
				if (db.BankUniqueID != null) s1 += "<br>" + sr.BankUniqueID + ": <b>" + db.BankUniqueID + "</b>";
				if (db.TransPartyBankAccountFK != null) s1 += "<br>" + sr.TransPartyBankAccountFK + ": <b>" + db.TransPartyBankAccountFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.SysRef != null) s1 += "<br>" + sr.sysRef + "<b>" + db.SysRef + "</b>";
				var BizCc = strMsg;
				
				var BizFrom = await CommonBusinessLogic.GetUserEmail();
				await Tx.SendMail(BizCc, BizFrom, "", "", s1, sr.ApprovalMessageFrom + clientName.ToUpper() + sr._IxvaVex); s1 = null; BizFrom = null;
				BizCc = null;
			}

			if (Sms != "")
			{
				await Tx.SendSMS(Sms, sr.ApprovalMessageFrom + clientName + sr.ApprovalCommand, "", sr.DefaultSenderId, "", "");
			}
		}

		/// <summary>
		/// Notifies about a WsBrarerexApiPaymentRequest header using the same lookup, body and send
		/// sequence as the methods above.
		/// </summary>
		public async Task NotifyWsBrarerexApiPaymentRequestChange(WsBrarerexApiPaymentRequest db, Tx.CrudAction Crud, string SenderEmail = "", bool attacheFile = false)
		{
			string clientName = Tx.GetClientName();

			string strMsg = "";
			string Sms = "", s1 = "";
			(strMsg, Sms) = await Tx.GetEmailSmsAddress(db._TableName, db.EntryID, strMsg, Sms);
			if (strMsg != "")
			{
				s1 = sr.recAffectedTableName + "<b>" + db._TableName + "</b>";
				s1 += "<br>" + sr.recAffectedEntryID + "<b>" + db.EntryID + "</b>";
				if (Crud == Tx.CrudAction.Create) s1 += "<br>" + sr.recAffectedCreatedBy + "<b>" + db.CreatedBy + "</b>";
				if (Crud == Tx.CrudAction.Edit) s1 += "<br>" + sr.recAffectedUpdatedBy + "<b>" + db.UpdatedBy + "</b>";
				if (Crud == Tx.CrudAction.Delete) s1 += "<br>" + sr.recAffectedDeletedBy + "<b>" + db.UpdatedBy + "</b>";

				s1 += "<br>" + sr.WsBrarerexApi + "<b>" + db.WsBrarerexApiFK + "</b>";
				s1 += "<br>" + sr.BatchId + ": <b>" + db.BatchId + "</b>";
				s1 += "<br>" + sr.CustomerId + ": <b>" + db.CustomerId + "</b>";
				// As with the statement, only a non-null password produces a line, and that line
				// is masked.
				if (db.Password != null) s1 += "<br>" + sr.Password + ": <b>" + "********" + "</b>";
				s1 += "<br>" + sr.BatchDate + ": <b>" + db.BatchDate.ToString(Tx.SqlDateTimeFormat) + "</b>";
				// TransactionSum uses plain ToString(), so it follows the current culture's
				// default numeric format instead of the Tx.SqlNumberFormat used for the keys
				// below.
				s1 += "<br>" + sr.TransactionSum + ": <b>" + db.TransactionSum.ToString() + "</b>";
				if (db.TransactionMode != null) s1 += "<br>" + sr.TransactionMode + ": <b>" + db.TransactionMode + "</b>";
				s1 += "<br>" + sr.DebitAccount + ": <b>" + db.DebitAccount + "</b>";
				s1 += "<br>" + sr.recAffectedSenderFK + "<b>" + db.SenderFK + "</b>";
				if (db.SysRef != null) s1 += "<br>" + sr.sysRef + "<b>" + db.SysRef + "</b>";
				if (db.IcePaymentFK != null) s1 += "<br>" + sr.IcePaymentFK + ": <b>" + db.IcePaymentFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.DateConfirmed != null) s1 += "<br>" + sr.DateConfirmed + ": <b>" + db.DateConfirmed.Value.ToString(Tx.SqlDateTimeFormat) + "</b>";
				if (db.CustomerMandateFK != null) s1 += "<br>" + sr.CustomerMandateFK + ": <b>" + db.CustomerMandateFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				if (db.IppFundingAccountFK != null) s1 += "<br>" + sr.IppFundingAccountFK + ": <b>" + db.IppFundingAccountFK.Value.ToString(Tx.SqlNumberFormat) + "</b>";
				var BizCc = strMsg;
				var BizFrom = await CommonBusinessLogic.GetUserEmail();
				await Tx.SendMail(BizCc, BizFrom, "", "", s1, sr.ApprovalMessageFrom + clientName.ToUpper() + sr._IxvaVex); s1 = null; BizFrom = null;
				BizCc = null;
			}

			if (Sms != "")
			{
				await Tx.SendSMS(Sms, sr.ApprovalMessageFrom + clientName + sr.ApprovalCommand, "", sr.DefaultSenderId, "", "");
			}
		}

		/// <summary>
		/// Notifies about one beneficiary line of a payment request; the body identifies the parent
		/// request through WsBrarerexApiPaymentRequestFK.
		/// </summary>
		public async Task NotifyWsBrarerexApiPaymentRequestTransChange(WsBrarerexApiPaymentRequestTrans db, Tx.CrudAction Crud, string SenderEmail = "", bool attacheFile = false)
		{
			string clientName = Tx.GetClientName();

			string strMsg = "";
			string Sms = "", s1 = "";
			(strMsg, Sms) = await Tx.GetEmailSmsAddress(db._TableName, db.EntryID, strMsg, Sms);
			if (strMsg != "")
			{
				s1 = sr.recAffectedTableName + "<b>" + db._TableName + "</b>";
				s1 += "<br>" + sr.recAffectedEntryID + "<b>" + db.EntryID + "</b>";
				if (Crud == Tx.CrudAction.Create) s1 += "<br>" + sr.recAffectedCreatedBy + "<b>" + db.CreatedBy + "</b>";
				if (Crud == Tx.CrudAction.Edit) s1 += "<br>" + sr.recAffectedUpdatedBy + "<b>" + db.UpdatedBy + "</b>";
				if (Crud == Tx.CrudAction.Delete) s1 += "<br>" + sr.recAffectedDeletedBy + "<b>" + db.UpdatedBy + "</b>";

				s1 += "<br>" + sr.recAffectedWsBrarerexApiPaymentRequestFK + "<b>" + db.WsBrarerexApiPaymentRequestFK + "</b>";
				s1 += "<br>" + sr.Remarks + ": <b>" + db.Remarks + "</b>";
				// Amount is non-nullable and always printed with Tx.SqlNumberFormat. The
				// beneficiary name, sort code and account number are always printed, while the
				// status, bank reference and contact fields appear only when non-null.
				s1 += "<br>" + sr.Amount + ": <b>" + db.Amount.ToString(Tx.SqlNumberFormat) + "</b>";
				s1 += "<br>" + sr.Beneficiary + ": <b>" + db.Beneficiary + "</b>";
				s1 += "<br>" + sr.BeneficiaryBankSortCode + ": <b>" + db.BeneficiaryBankSortCode + "</b>";
				s1 += "<br>" + sr.BeneficiaryAccountNumber + ": <b>" + db.BeneficiaryAccountNumber + "</b>";
				if (db.TransactionStatus != null) s1 += "<br>" + sr.TransactionStatus + ": <b>" + db.TransactionStatus + "</b>";
				if (db.BankRef != null) s1 += "<br>" + sr.BankRef + ": <b>" + db.BankRef + "</b>";
				if (db.BeneficiaryEmail != null) s1 += "<br>" + sr.BeneficiaryEmail + ": <b>" + db.BeneficiaryEmail + "</b>";
				if (db.BeneficiaryPhone != null) s1 += "<br>" + sr.BeneficiaryPhone + ": <b>" + db.BeneficiaryPhone + "</b>";
				var BizCc = strMsg;
				
				var BizFrom = await CommonBusinessLogic.GetUserEmail();
				await Tx.SendMail(BizCc, BizFrom, "", "", s1, sr.ApprovalMessageFrom + clientName.ToUpper() + sr._IxvaVex); s1 = null; BizFrom = null;
				BizCc = null;
			}

			if (Sms != "")
			{
				// This is the same fixed approval SMS text that every notifier in this class
				// sends.
				await Tx.SendSMS(Sms, sr.ApprovalMessageFrom + clientName + sr.ApprovalCommand, "", sr.DefaultSenderId, "", "");
			}
		}
	}
}
