/*
 * Holds the per-entity hooks for four tax record types. The CustomValidation overloads reject bad
 * input by throwing before a save; the GetMailAsync overloads send notices about a record. Each
 * GetMailAsync overload runs the same steps. It reads the client name and looks up an email and
 * SMS address for the record's table and entry. If the email address is non-empty, it builds an
 * HTML summary and mails it from that address to the current user. If the SMS address is
 * non-empty, it sends a fixed one-line text.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		//###########################################################################################################
		// TaxAuditTeamAgent 
		//###########################################################################################################
		public static async Task CustomValidation(TaxAuditTeamAgent src, CrudAction action = CrudAction.Undefined) {
			// Create and Edit run the same checks, while Delete and Undefined pass without any.
			// The rule is that the agent's period must sit inside the audit's period; for example,
			// an agent start one day before DateAuditStarted throws at the first comparison.
			if (action == CrudAction.Create) {
				if (src.DateStarted == null) { throw new Exception("DateStarted is not specified"); }
				if (src.DateEnded == null) { throw new Exception("DateEnded is not specified"); }
				// TaxAuditTaxAuditFK is dereferenced without a null check, so the audit record
				// must be loaded before this call. The audit date null checks must come before the
				// comparisons, because a lifted comparison with a null operand yields false and a
				// missing date would otherwise let any agent date through.
				if (src.TaxAuditTaxAuditFK.DateAuditStarted == null) { throw new Exception("TaxAudit.DateAuditStarted is not specified"); }
				if (src.TaxAuditTaxAuditFK.DateAuditEnded == null) { throw new Exception("TaxAudit.DateAuditEnded is not specified"); }
				if (src.DateStarted < src.TaxAuditTaxAuditFK.DateAuditStarted) { throw new Exception("DateStarted(" + src.DateStarted + ") cannot be before TaxAudit.DateAuditStarted(" + src.TaxAuditTaxAuditFK.DateAuditStarted + ")"); }
				// The comparisons are strict, so an agent whose dates equal the audit's start or
				// end dates is accepted.
				if (src.DateEnded > src.TaxAuditTaxAuditFK.DateAuditEnded) { throw new Exception("DateEnded(" + src.DateEnded + ") cannot be before TaxAudit.DateAuditEnded(" + src.TaxAuditTaxAuditFK.DateAuditEnded + ")"); }
			} else if (action == CrudAction.Edit) {
				// Repeating the create checks on edit keeps a changed agent from being moved
				// outside the audit's dates.
				if (src.DateStarted == null) { throw new Exception("DateStarted is not specified"); }
				if (src.DateEnded == null) { throw new Exception("DateEnded is not specified"); }
				if (src.TaxAuditTaxAuditFK.DateAuditStarted == null) { throw new Exception("TaxAudit.DateAuditStarted is not specified"); }
				if (src.TaxAuditTaxAuditFK.DateAuditEnded == null) { throw new Exception("TaxAudit.DateAuditEnded is not specified"); }
				if (src.DateStarted < src.TaxAuditTaxAuditFK.DateAuditStarted) { throw new Exception("DateStarted(" + src.DateStarted + ") cannot be before TaxAudit.DateAuditStarted(" + src.TaxAuditTaxAuditFK.DateAuditStarted + ")"); }
				if (src.DateEnded > src.TaxAuditTaxAuditFK.DateAuditEnded) { throw new Exception("DateEnded(" + src.DateEnded + ") cannot be before TaxAudit.DateAuditEnded(" + src.TaxAuditTaxAuditFK.DateAuditEnded + ")"); }
			} else if (action == CrudAction.Delete) {
			}
		}

		public static async Task GetMailAsync(TaxAuditTeamAgent item, CrudAction action = CrudAction.Undefined, string remarks = "", bool sendNow = false) {
			string clientName = Utils.GetClientName();
			string emailAddr = "";
			string smsAddr = "";
			(emailAddr, smsAddr) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddr, smsAddr);
			// emailAddr starts as an empty string and is replaced by the lookup, so when the
			// lookup yields an empty string no email is built or sent.
			if (emailAddr != "") {
				string body = "<b>TAI Team Agent</b><br>";
				body += "<b>EntryID=</b>" + item.EntryID.ToString() + "<br>";
				// At most one actor line is added: Create shows CreatedBy, and both Edit and
				// Delete show UpdatedBy, with Delete labelling it as the deleter. An Undefined
				// action adds no actor line.
				if (action == CrudAction.Create) body += "<b>Created By=</b>" + item.CreatedBy.ToString() + "<br>";
				if (action == CrudAction.Edit) body += "<b>Updated By=</b>" + item.UpdatedBy.ToString() + "<br>";
				if (action == CrudAction.Delete) body += "<b>Deleted By=</b>" + item.UpdatedBy.ToString() + "<br>";
				body += "<b>TaxAuditFK=</b>" + item.TaxAuditFK.ToString() + "<br>";
				body += "<b>Agent=</b>" + item.Agent.ToString() + "<br>";
				// Missing dates are left out rather than printed blank. The format gives the
				// four-digit year, abbreviated month name, two-digit day and 24-hour time.
				if (item.DateStarted != null) body += "<b>DateStarted=</b>" + item.DateStarted.Value.ToString("yyyy-MMM-dd HH:mm:ss") + "<br>";
				if (item.DateEnded != null) body += "<b>DateEnded=</b>" + item.DateEnded.Value.ToString("yyyy-MMM-dd HH:mm:ss") + "<br>";
				body += "<b>IsTeamLeader=</b>" + item.IsTeamLeader.ToString() + "<br>";
				if (item.SysRef != null) body += "<b>SysRef=</b>" + item.SysRef + "<br>";

				// The sender is the address found by the lookup, and the recipient is the current
				// user's address from CommonBusinessLogic.GetUserEmail.
				string from = emailAddr;
				string to = await CommonBusinessLogic.GetUserEmail();
				// The subject joins a fixed prefix, the client name in upper case and the entity
				// label.
				await Utils.SendMail(from, to, "", "", body, "APP Services @ " + clientName.ToUpper() + ": TAI Team Agent", true, "");
				from = null;
				to = null;
				body = null;
			}
			if (smsAddr != "") {
				// The SMS text is fixed and does not change with the action or the record's
				// fields.
				string body = "TAI Team Agent created @ " + clientName + ".";
				await Utils.SendSMS(smsAddr, body);
			}
		}

		//###########################################################################################################
		// TaxAuditTeamStaff
		//###########################################################################################################
		public static async Task CustomValidation(TaxAuditTeamStaff src, CrudAction action = CrudAction.Undefined) {
			// Every branch is empty, so TaxAuditTeamStaff records pass validation for any action.
			if (action == CrudAction.Create) {
			} else if (action == CrudAction.Edit) {
			} else if (action == CrudAction.Delete) {
			}
		}

		public static async Task GetMailAsync(TaxAuditTeamStaff item, CrudAction action = CrudAction.Undefined, string remarks = "", bool sendNow = false) {
			string clientName = Utils.GetClientName();
			string emailAddr = "";
			string smsAddr = "";
			(emailAddr, smsAddr) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddr, smsAddr);
			if (emailAddr != "") {

				string body = "<b>TAT Team Staff</b><br>";
            body += "<b>EntryID=</b>" + item.EntryID.ToString() + "<br>";
            if (action == CrudAction.Create) body += "<b>Created By=</b>" + item.CreatedBy.ToString() + "<br>";
            if (action == CrudAction.Edit) body += "<b>Updated By=</b>" + item.UpdatedBy.ToString() + "<br>";
            if (action == CrudAction.Delete) body += "<b>Deleted By=</b>" + item.UpdatedBy.ToString() + "<br>";
				body += "<b>TaxAuditFK=</b>" + item.TaxAuditFK.ToString() + "<br>";
				// EmployeeEmployeeFK is dereferenced, so the employee record must be loaded. The
				// middle name and its trailing space are added only when it is non-null; for
				// example, EmployeeFK 17 with FirstName F, no middle name and LastName L gives "17
				// - F L".
				body += "<b>EmployeeFK=</b>" + item.EmployeeFK.ToString() +" - "+ item.EmployeeEmployeeFK.FirstName +" "+ (item.EmployeeEmployeeFK.MiddleName != null? item.EmployeeEmployeeFK.MiddleName + " ":"") + item.EmployeeEmployeeFK.LastName +"<br>";
				if (item.DateStarted != null) body += "<b>DateStarted=</b>" + item.DateStarted.Value.ToString("yyyy-MMM-dd HH:mm:ss") + "<br>";
				if (item.DateEnded != null) body += "<b>DateEnded=</b>" + item.DateEnded.Value.ToString("yyyy-MMM-dd HH:mm:ss") + "<br>";
            body += "<b>IsTeamLeader=</b>" + item.IsTeamLeader.ToString() + "<br>";
            if (item.SysRef != null) body += "<b>SysRef=</b>" + item.SysRef + "<br>";

				string from = emailAddr;
				string to = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(from, to, "", "", body, "APP Services @ " + clientName.ToUpper() + ": TAT Team Staff", true, "");
				from = null;
				to = null;
				body = null;
			}
			if (smsAddr != "") {
				string body = "TAT Team Staff created @ " + clientName + ".";
				await Utils.SendSMS(smsAddr, body);
			}
		}

		//###########################################################################################################
		// TaxAuthority 
		//###########################################################################################################
		public static async Task CustomValidation(TaxAuthority src, CrudAction action = CrudAction.Undefined) {
			// Unlike the other overloads, these checks apply to every action except Delete,
			// including Undefined.
			if (action != CrudAction.Delete) {
				if (src.CorporateFK == null) { throw new Exception("CorporateFK is not specified"); }
				// This is reached only with CorporateFK set, because a null value has already
				// thrown. The loaded CorporateCorporateFK record is passed to
				// CommonBusinessLogic.ValidateCustomer, and any exception it throws propagates out
				// of this validation.
				if (src.CorporateFK != null ) {
					await CommonBusinessLogic.ValidateCustomer(src.CorporateCorporateFK);
				}
			}
		}

		public static async Task GetMailAsync(TaxAuthority item, CrudAction action = CrudAction.Undefined, string remarks = "", bool sendNow = false) {
			string clientName = Utils.GetClientName();
			string emailAddr = "";
			string smsAddr = "";
			(emailAddr, smsAddr) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddr, smsAddr);
			if (emailAddr != "") {

				string body = "<b>TAA Tax Authority</b><br>";
            body += "<b>EntryID=</b>" + item.EntryID + "<br>";
            if (action == CrudAction.Create) body += "<b>Created By=</b>" + item.CreatedBy.ToString() + "<br>";
            if (action == CrudAction.Edit) body += "<b>Updated By=</b>" + item.UpdatedBy.ToString() + "<br>";
            if (action == CrudAction.Delete) body += "<b>Deleted By=</b>" + item.UpdatedBy.ToString() + "<br>";
            body += "<b>TaxAuthorityName=</b>" + item.TaxAuthorityName + "<br>";
            body += "<b>AddressCountryFK=</b>" + item.AddressCountryFK + "<br>";
            // The optional foreign keys are printed only when set, using the "0" format for a bare
            // number without separators. AddressCountryFK is always appended.
            if (item.AddressStateFK != null) body += "<b>AddressStateFK=</b>" + item.AddressStateFK.Value.ToString("0") + "<br>";
            if (item.AddressTownFK != null) body += "<b>AddressTownFK=</b>" + item.AddressTownFK.Value.ToString("0") + "<br>";
            if (item.SysRef != null) body += "<b>SysRef=</b>" + item.SysRef + "<br>";
            if (item.CorporateFK != null) body += "<b>CorporateFK=</b>" + item.CorporateFK.Value.ToString("0") + "<br>";

				string from = emailAddr;
				string to = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(from, to, "", "", body, "APP Services @ " + clientName.ToUpper() + ": TAA Tax Authority", true, "");
				from = null;
				to = null;
				body = null;
			}
			if (smsAddr != "") {
				string body = "TAA Tax Authority created @ " + clientName + ".";
				await Utils.SendSMS(smsAddr, body);
			}
		}

		//###########################################################################################################
		// TaxCategory 
		//###########################################################################################################
		public static async Task CustomValidation(TaxCategory src, CrudAction action = CrudAction.Undefined) {
			// Every branch is empty, so TaxCategory records pass validation for any action.
			if (action == CrudAction.Create) {
			} else if (action == CrudAction.Edit) {
			} else if (action == CrudAction.Delete) {
			}
		}
	}
}
