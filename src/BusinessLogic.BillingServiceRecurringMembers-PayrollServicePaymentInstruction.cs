/*
 * Notifies the people linked to a saved business record by email and SMS, with one async method
 * per record kind: recurring billing members, payroll services, payroll service payments and
 * payroll service payment instructions. Each method first resolves an email address and a phone
 * number for the record through GetEmailSmsAddress, keyed by the record's _TableName and EntryID.
 * If an address came back, it builds a field-by-field body and sends it with SendMail, and then,
 * if a phone number came back, it sends a short fixed SMS. The methods share no state and depend
 * only on static helpers in Utils and CommonBusinessLogic. Every helper call is awaited, so each
 * call's steps run strictly in sequence.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Emails the details of a recurring billing member record and texts a fixed notice;
		/// PendingStatus chooses which audit line, creator or updater, the body carries. Email and
		/// SMS are independent: a record with only a phone number still gets the SMS, and one with
		/// neither gets nothing.
		/// </summary>
		public async Task NotifyBillingServiceRecurring(BillingServiceRecurringMembers BillingServiceRecurringMembers, ErpWeb.Services.MyCode.Utils.CrudAction PendingStatus)
		{
			// Read once up front because both the email subject and the SMS text embed it; the
			// subject uses its upper-case form.
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string MemberEmail = "";
			// Both start empty and are passed into GetEmailSmsAddress, whose returned pair
			// replaces them; an empty result for either skips that channel below.
			string MemberPhone = "";
			(MemberEmail, MemberPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(BillingServiceRecurringMembers._TableName, BillingServiceRecurringMembers.EntryID, MemberEmail, MemberPhone);
			if (MemberEmail != "")
			{
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				// Every field line ends with both a CRLF and an HTML break, so each field sits on
				// its own line whether the body is shown as plain text or as HTML. EntryID always
				// leads the body.
				string EmailBody = "" + "EntryID: " + BillingServiceRecurringMembers.EntryID + "\r\n<br />";
				// At most one audit line is written: Create shows CreatedBy, while Edit and Delete
				// both show UpdatedBy; for any other action value neither line appears.
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
					EmailBody += "CreatedBy: " + BillingServiceRecurringMembers.CreatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
					EmailBody += "UpdatedBy: " + BillingServiceRecurringMembers.UpdatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
					EmailBody += "UpdatedBy: " + BillingServiceRecurringMembers.UpdatedBy + "\r\n<br />";
				EmailBody += "BillingServiceRecurringFK: " + BillingServiceRecurringMembers.BillingServiceRecurringFK + "\r\n<br />";
				EmailBody += "BilledCustomerFK: " + BillingServiceRecurringMembers.BilledCustomerFK + "\r\n<br />";
				// Nullable fields are written only when they hold a value, so absent fields leave
				// no empty label. The "#,##0.###" format groups thousands and keeps up to three
				// decimals, e.g. 1234567 prints as 1,234,567 and 0.12345 as 0.123; separators
				// follow the current culture.
				if (BillingServiceRecurringMembers.BillItemFK != null)
					EmailBody += "BillItemFK: " + BillingServiceRecurringMembers.BillItemFK.Value.ToString("#,##0.###") + "\r\n<br />";
				if (BillingServiceRecurringMembers.ItemAmount != null)
					EmailBody += "ItemAmount: " + BillingServiceRecurringMembers.ItemAmount.Value.ToString("#,##0.###") + "\r\n<br />";
				if (BillingServiceRecurringMembers.ItemRate != null)
					EmailBody += "ItemRate: " + BillingServiceRecurringMembers.ItemRate.Value.ToString("#,##0.###") + "\r\n<br />";
				// Dates print day and month zero-padded and separated by dots, e.g. day 5 of month
				// 3 becomes 05.03 followed by the four-digit year; the optional end and
				// last-billed dates use the same pattern.
				EmailBody += "BillingStartDate: " + BillingServiceRecurringMembers.BillingStartDate.ToString("dd.MM.yyyy") + "\r\n<br />";
				if (BillingServiceRecurringMembers.BillingEndDate != null)
					EmailBody += "BillingEndDate:  " + BillingServiceRecurringMembers.BillingEndDate.Value.ToString("dd.MM.yyyy") + "\r\n<br />";
				// The frequency flags are always written, one line each, in their default string
				// form, so the reader sees every flag's value rather than only the one that is
				// set.
				EmailBody += "IsDaily:  " + BillingServiceRecurringMembers.IsDaily + "\r\n<br />";
				EmailBody += "IsWeekly:  " + BillingServiceRecurringMembers.IsWeekly + "\r\n<br />";
				EmailBody += "IsMonthly:  " + BillingServiceRecurringMembers.IsMonthly + "\r\n<br />";
				EmailBody += "IsQuarterly:  " + BillingServiceRecurringMembers.IsQuarterly + "\r\n<br />";
				EmailBody += "IsAnnual:  " + BillingServiceRecurringMembers.IsAnnual + "\r\n<br />";
				if (BillingServiceRecurringMembers.LastBilledDate != null)
					EmailBody += "LastBilledDate:  " + BillingServiceRecurringMembers.LastBilledDate.Value.ToString("dd.MM.yyyy") + "\r\n<br />";
				if (BillingServiceRecurringMembers.Notes != null)
					EmailBody += "Notes: " + BillingServiceRecurringMembers.Notes + "\r\n<br />";
				EmailBody += "Quantity: " + BillingServiceRecurringMembers.Quantity + "\r\n<br />";
				if (BillingServiceRecurringMembers.SysRef != null)
					EmailBody += "SysRef: " + BillingServiceRecurringMembers.SysRef + "\r\n<br />";
				var MemberUserEmail = MemberEmail;
				// Looked up only on the email path, after the body is built; its result is passed
				// as the second address argument of SendMail alongside the member address.
				string ClientEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject is the upper-cased client name plus a fixed label ending in " - ".
				// Because this call is awaited, an exception thrown from it propagates before the
				// SMS step runs.
				await ErpWeb.Services.MyCode.Utils.SendMail(MemberUserEmail, ClientEmail, "", "", EmailBody, "" + ClientName.ToUpper() + " BUSINESS SYSTEM. Scheduled Recurring Billing Member - ", true, "");
			}
			// Checked separately from the email, so the SMS goes out even when no email address
			// was found.
			if (MemberPhone != "")
			{
				// The text carries only the client name and the record kind, never record fields,
				// so it reads the same for create, edit and delete.
				await ErpWeb.Services.MyCode.Utils.SendSMS(MemberPhone, "API Message From " + ClientName + "\r\nScheduled Recurring Billing Member Sent For Your Attention.", "", "Sent", "", "");
			}
		}


























		/// <summary>
		/// Same lookup, body and send sequence as NotifyBillingServiceRecurring, applied to a
		/// payroll service record; the last two parameters are optional so callers may omit them.
		/// </summary>
		public async Task NotifyPayrollService(PayrollService PayrollServiceMembers, ErpWeb.Services.MyCode.Utils.CrudAction PendingStatus, string ProgressLog="", bool VarFromPayrollServicePayment=false)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string MemberEmail = "";
			string MemberPhone = "";
			(MemberEmail, MemberPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PayrollServiceMembers._TableName, PayrollServiceMembers.EntryID, MemberEmail, MemberPhone);
			if (MemberEmail != "")
			{
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				string EmailBody = "" + "EntryID: " + PayrollServiceMembers.EntryID + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
					EmailBody += "CreatedBy: " + PayrollServiceMembers.CreatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
					EmailBody += "UpdatedBy: " + PayrollServiceMembers.UpdatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
					EmailBody += "UpdatedBy: " + PayrollServiceMembers.UpdatedBy + "\r\n<br />";
				// The employer and employee keys are shown as names via CustomerFullName rather
				// than as raw keys; the employer is labelled as the deduction beneficiary and the
				// employee as the deduction payer.
				EmailBody += "Deduction Beneficiary: " + CommonBusinessLogic.CustomerFullName(PayrollServiceMembers.CustomerEmployerFK) + "\r\n<br />";
				EmailBody += "Deduction Payer: " + CommonBusinessLogic.CustomerFullName(PayrollServiceMembers.CustomerEmployeeFK) + "\r\n<br />";
				if (PayrollServiceMembers.DeductionBeneficiaryFK != null)
					EmailBody += "DeductionBeneficiaryFK: " + PayrollServiceMembers.DeductionBeneficiaryFK.Value.ToString("#,##0.###") + "\r\n<br />";
				// PayrollDate is always written, under the "Deduction Date" label, in the
				// dd.MM.yyyy pattern.
				EmailBody += "Deduction Date:  " + PayrollServiceMembers.PayrollDate.ToString("dd.MM.yyyy") + "\r\n<br />";
				if (PayrollServiceMembers.TotalAmount != null)
					EmailBody += "TotalAmount: " + PayrollServiceMembers.TotalAmount.Value.ToString("#,##0.###") + "\r\n<br />";
				if (PayrollServiceMembers.PayRef != null)
					EmailBody += "PayRef:  " + PayrollServiceMembers.PayRef + "\r\n<br />";
				if (PayrollServiceMembers.Notes != null)
					EmailBody += "Notes: " + PayrollServiceMembers.Notes + "\r\n<br />";
				if (PayrollServiceMembers.SysRef != null)
					EmailBody += "SysRef: " + PayrollServiceMembers.SysRef + "\r\n<br />";
				if (PayrollServiceMembers.DeductionBeneficiaryAccountFK != null)
					EmailBody += "DeductionBeneficiaryAccountFK: " + PayrollServiceMembers.DeductionBeneficiaryAccountFK.Value.ToString("#,##0.###") + "\r\n<br />";
				var MemberUserEmail = MemberEmail;
				string ClientEmail = await CommonBusinessLogic.GetUserEmail();
				// Only the subject label differs between the record kinds; the recipient and
				// address arguments are passed in the same order in every method.
				await ErpWeb.Services.MyCode.Utils.SendMail(MemberUserEmail, ClientEmail, "", "", EmailBody, "" + ClientName.ToUpper() + " BUSINESS SYSTEM. Payroll Service - ", true, "");
			}
			if (MemberPhone != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(MemberPhone, "API Message From " + ClientName + "\r\nPayroll Service Sent For Your Attention.", "", "Sent", "", "");
			}
		}

























		/// <summary>
		/// Payment notices follow the same sequence; AmountPaid is always shown, while gateway,
		/// request and completion details appear only when set.
		/// </summary>
		public async Task NotifyPayrollServicePayment(PayrollServicePayment PayrollServicePaymentMembers, ErpWeb.Services.MyCode.Utils.CrudAction PendingStatus, string ProgressLog="", bool VarFromPayrollService=false)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string MemberEmail = "";
			string MemberPhone = "";
			(MemberEmail, MemberPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PayrollServicePaymentMembers._TableName, PayrollServicePaymentMembers.EntryID, MemberEmail, MemberPhone);
			if (MemberEmail != "")
			{
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				string EmailBody = "" + "EntryID: " + PayrollServicePaymentMembers.EntryID + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
					EmailBody += "CreatedBy: " + PayrollServicePaymentMembers.CreatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
					EmailBody += "UpdatedBy: " + PayrollServicePaymentMembers.UpdatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
					EmailBody += "UpdatedBy: " + PayrollServicePaymentMembers.UpdatedBy + "\r\n<br />";
				EmailBody += "PayrollServiceFK: " + PayrollServicePaymentMembers.PayrollServiceFK + "\r\n<br />";
				// AmountPaid is formatted directly without a null check, e.g. 2500.5 prints as
				// 2,500.5.
				EmailBody += "AmountPaid:  " + PayrollServicePaymentMembers.AmountPaid.ToString("#,##0.###") + "\r\n<br />";
				if (PayrollServicePaymentMembers.PaymentGatewayFK != null)
					EmailBody += "PaymentGatewayFK: " + PayrollServicePaymentMembers.PaymentGatewayFK.Value.ToString("#,##0.###") + "\r\n<br />";
				if (PayrollServicePaymentMembers.GatewayReference != null)
					EmailBody += "GatewayReference: " + PayrollServicePaymentMembers.GatewayReference + "\r\n<br />";
				// Request and completion times use a year-first pattern with a 24-hour clock and
				// minutes but no seconds, unlike the day-first dates of the other notices.
				if (PayrollServicePaymentMembers.DateRequested != null)
					EmailBody += "DateRequested:  " + PayrollServicePaymentMembers.DateRequested.Value.ToString("yyyy-MM-dd HH:mm") + "\r\n<br />";
				if (PayrollServicePaymentMembers.DateCompleted != null)
					EmailBody += "DateCompleted:  " + PayrollServicePaymentMembers.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm") + "\r\n<br />";
				// IsCompletedOk is written every time, so a payment that has not completed still
				// reports its flag.
				EmailBody += "IsCompletedOk:  " + PayrollServicePaymentMembers.IsCompletedOk + "\r\n<br />";
				if (PayrollServicePaymentMembers.SysRef != null)
					EmailBody += "SysRef: " + PayrollServicePaymentMembers.SysRef + "\r\n<br />";
				var MemberUserEmail = MemberEmail;
				string ClientEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(MemberUserEmail, ClientEmail, "", "", EmailBody, "" + ClientName.ToUpper() + " BUSINESS SYSTEM. Payroll Service Payment - ", true, "");
			}
			if (MemberPhone != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(MemberPhone, "API Message From " + ClientName + "\r\nPayroll Service Payment Sent For Your Attention.", "", "Sent", "", "");
			}
		}












		/// <summary>
		/// Instruction notices print nearly every field unconditionally; only GatewayReference,
		/// Notes and SysRef are left out when null.
		/// </summary>
		public async Task NotifyPayrollServicePaymentInstruction(PayrollServicePaymentInstruction PayrollServicePaymentInstructionMembers, ErpWeb.Services.MyCode.Utils.CrudAction PendingStatus, string ProgressLog="", bool VarFromPayrollServicePayment=false)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string MemberEmail = "";
			string MemberPhone = "";
			(MemberEmail, MemberPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PayrollServicePaymentInstructionMembers._TableName, PayrollServicePaymentInstructionMembers.EntryID, MemberEmail, MemberPhone);
			if (MemberEmail != "")
			{
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
				{
				}
				string EmailBody = "" + "EntryID: " + PayrollServicePaymentInstructionMembers.EntryID + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
					EmailBody += "CreatedBy: " + PayrollServicePaymentInstructionMembers.CreatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
					EmailBody += "UpdatedBy: " + PayrollServicePaymentInstructionMembers.UpdatedBy + "\r\n<br />";
				if (PendingStatus == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
					EmailBody += "UpdatedBy: " + PayrollServicePaymentInstructionMembers.UpdatedBy + "\r\n<br />";
				// As in the payroll service notice, the employer and employee keys are shown as
				// customer names, here labelled instruction and payee.
				EmailBody += "Payroll Instruction: " + CommonBusinessLogic.CustomerFullName(PayrollServicePaymentInstructionMembers.CustomerEmployerFK) + "\r\n<br />";
				EmailBody += "Payroll Payee: " + CommonBusinessLogic.CustomerFullName(PayrollServicePaymentInstructionMembers.CustomerEmployeeFK) + "\r\n<br />";
				EmailBody += "Payment Date:  " + PayrollServicePaymentInstructionMembers.PaymentDate.ToString("dd.MM.yyyy") + "\r\n<br />";
				// These key and amount fields are written directly with the grouping format, so a
				// key of 1234 appears as 1,234 and a zero key still prints as 0.
				EmailBody += "LoanRepaymentFK: " + PayrollServicePaymentInstructionMembers.LoanRepaymentFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "LoanFK: " + PayrollServicePaymentInstructionMembers.LoanFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "SavingsItemFK: " + PayrollServicePaymentInstructionMembers.SavingsItemFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "PayrollPaymentTypeFK: " + PayrollServicePaymentInstructionMembers.PayrollPaymentTypeFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "DeductionPayerAccountFK: " + PayrollServicePaymentInstructionMembers.DeductionPayerAccountFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "DeductionBeneficiaryAccountFK: " + PayrollServicePaymentInstructionMembers.DeductionBeneficiaryAccountFK.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "TransactionTypeFk: " + PayrollServicePaymentInstructionMembers.TransactionTypeFk.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "AmountPaid: " + PayrollServicePaymentInstructionMembers.AmountPaid.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "PaymentGatewayFK: " + PayrollServicePaymentInstructionMembers.PaymentGatewayFK.ToString("#,##0.###") + "\r\n<br />";
				if (PayrollServicePaymentInstructionMembers.GatewayReference != null)
					EmailBody += "GatewayReference: " + PayrollServicePaymentInstructionMembers.GatewayReference + "\r\n<br />";
				EmailBody += "Amount: " + PayrollServicePaymentInstructionMembers.Amount.ToString("#,##0.###") + "\r\n<br />";
				EmailBody += "SerialNo: " + PayrollServicePaymentInstructionMembers.SerialNo.ToString("#,##0.###") + "\r\n<br />";
				if (PayrollServicePaymentInstructionMembers.Notes != null)
					EmailBody += "Notes: " + PayrollServicePaymentInstructionMembers.Notes + "\r\n<br />";
				if (PayrollServicePaymentInstructionMembers.SysRef != null)
					EmailBody += "SysRef: " + PayrollServicePaymentInstructionMembers.SysRef + "\r\n<br />";
				var MemberUserEmail = MemberEmail;
				string ClientEmail = await CommonBusinessLogic.GetUserEmail();
				// Unlike the other notices, the subject ends with the string form of
				// PendingStatus, so the action appears in the subject itself;
				// CommonBusinessLogic.me is placed ahead of the upper-cased client name.
				await ErpWeb.Services.MyCode.Utils.SendMail(MemberUserEmail, ClientEmail, "", "", EmailBody, CommonBusinessLogic.me + ClientName.ToUpper() + " BUSINESS SYSTEM. Payroll Service Payment Instruction - " + PendingStatus, true, "");
			}
			if (MemberPhone != "")
			{
				// Same fixed SMS pattern as the other notices, naming only the record kind.
				await ErpWeb.Services.MyCode.Utils.SendSMS(MemberPhone, "API Message From " + ClientName + "\r\nPayroll Service Payment Instruction Sent For Your Attention.", "", "Sent", "", "");
			}
		}

























	}

}
