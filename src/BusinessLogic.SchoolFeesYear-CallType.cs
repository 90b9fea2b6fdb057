/*
 * Sends change notifications for four record kinds: SchoolFeesYear, BackupCall, BackupContact and
 * CallType. Each kind has a Process hook that finishes at once and a SetEmail method. The SetEmail
 * method looks up a recipient address and SMS text by the record's table name and EntryID. When an
 * address comes back, it builds an HTML list of the record's fields and mails it, also passing the
 * current user's email. When SMS text comes back, it sends that text too. CallType skips the email
 * step and only sends the SMS.
 */
#region using
using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

using ErpWeb.Services.MyCode;

#endregion using

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
	
		#region SchoolFeesYear

		/// <summary>
		/// Does no work and hands back an already completed task, so callers can await every
		/// Process hook the same way.
		/// </summary>
		public Task ProcessSchoolFeesYear(SchoolFeesYear obj, CrudAction action)
		{
			return Task.CompletedTask;
		}

		public async Task SetEmailSchoolFeesYear(SchoolFeesYear obj, CrudAction action, string AttachmentAddress = "", bool HtmlMessageFormat = true)
		{
			string TemplateBody;
			string ClientName = GetClientName();
			string ToAddress = "";
			string SMSMessage = "";

			(ToAddress, SMSMessage) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, ToAddress, SMSMessage);
			// An empty address from the lookup means there is no email recipient, so the body is
			// never built and only the SMS check below runs.
			if (ToAddress != "")
			{
				TemplateBody = "<p>Table: <b>SchoolFeesYear</b></p>";
				TemplateBody += "<p>EntryID: <b>" + obj.EntryID.ToString() + "</b></p>";
				// At most one of these three lines matches; Edit and Delete both report UpdatedBy,
				// and any other action adds no author line.
				if (action == CrudAction.Create) TemplateBody += "<p>Created By: <b>" + obj.CreatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Edit) TemplateBody += "<p>Modified By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Delete) TemplateBody += "<p>Deleted By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				TemplateBody += "<p>SchoolYearFK: <b>" + obj.SchoolYearFK.ToString() + "</b></p>";
				TemplateBody += "<p>BillItemFK: <b>" + obj.BillItemFK.ToString() + "</b></p>";
				// The format adds group separators and two decimals; under a culture with comma
				// grouping and a dot decimal, 1234.5 becomes "1,234.50".
				TemplateBody += "<p>Amount: <b>" + obj.Amount.ToString("#,##0.00") + "</b></p>";
				// HH gives a 24-hour clock here, unlike the 12-hour format used for
				// BackupCall.CallTime.
				TemplateBody += "<p>DateStarted: <b>" + obj.DateStarted.ToString("dd MMM yyyy HH:mm") + "</b></p>";
				// DateStopped is nullable and its line is left out while it is unset, which keeps
				// .Value from being read on null.
				if (obj.DateStopped != null) TemplateBody += "<p>DateStopped: <b>" + obj.DateStopped.Value.ToString("dd MMM yyyy HH:mm") + "</b></p>";
				TemplateBody += "<p>OncePerYear: <b>" + obj.OncePerYear.ToString() + "</b></p>";
				TemplateBody += "<p>OncePerAcademicPeriod: <b>" + obj.OncePerAcademicPeriod.ToString() + "</b></p>";
				if (obj.SysRef != null) TemplateBody += "<p>SysRef: <b>" + obj.SysRef + "</b></p>";

				string t = ToAddress;
				string c = await CommonBusinessLogic.GetUserEmail();
				// The recipient from the lookup goes first and the current user's email second;
				// the subject joins a fixed prefix, the upper-cased client name and the table
				// name.
				await SendMail(t, c, "", "", TemplateBody, "Database Record - " + ClientName.ToUpper() + " - SchoolFeesYear", true);
				t = null;
				c = null;
				TemplateBody = null;
			}

			// The SMS does not depend on the email: it is sent whenever the lookup returned text,
			// even if no address was found.
			if (SMSMessage != "")
			{
				// The SMS heading uses the client name as it is, not upper-cased as in the email
				// subject; the other arguments are fixed values.
				await SendSMS(SMSMessage, "SchoolFeesYear Database Record in " + ClientName + ".", "", "25935", "");
			}
		}
		#endregion SchoolFeesYear


		#region BackupCall

		public Task ProcessBackupCall(BackupCall obj, CrudAction action)
		{
			return Task.CompletedTask;
		}

		public async Task SetEmailBackupCall(BackupCall obj, CrudAction action, string AttachmentAddress = "", bool HtmlMessageFormat = true)
		{
			string TemplateBody;
			string ClientName = GetClientName();
			string ToAddress = "";
			string SMSMessage = "";

			(ToAddress, SMSMessage) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, ToAddress, SMSMessage);
			if (ToAddress != "")
			{
				TemplateBody = "<p>Table: <b>BackupCall</b></p>";
				TemplateBody += "<p>EntryID: <b>" + obj.EntryID.ToString() + "</b></p>";
				if (action == CrudAction.Create) TemplateBody += "<p>Created By: <b>" + obj.CreatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Edit) TemplateBody += "<p>Modified By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Delete) TemplateBody += "<p>Deleted By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				TemplateBody += "<p>GarvaliaDeviceFK: <b>" + obj.GarvaliaDeviceFK.ToString() + "</b></p>";
				if (obj.CallerName != null) TemplateBody += "<p>CallerName: <b>" + obj.CallerName + "</b></p>";
				// These nullable numbers use the same grouped two-decimal format as money, so a
				// CalledNumber of 12345 prints as "12,345.00".
				if (obj.CalledNumber != null) TemplateBody += "<p>CalledNumber: <b>" + obj.CalledNumber.Value.ToString("#,##0.00") + "</b></p>";
				if (obj.CalledContactFK != null) TemplateBody += "<p>CalledContactFK: <b>" + obj.CalledContactFK.Value.ToString("#,##0.00") + "</b></p>";
				if (obj.CallTypeFK != null) TemplateBody += "<p>CallTypeFK: <b>" + obj.CallTypeFK.Value.ToString("#,##0.00") + "</b></p>";
				// The hh and tt patterns give a 12-hour clock with an AM/PM marker.
				TemplateBody += "<p>CallTime: <b>" + obj.CallTime.ToString("dd MMM yyyy hh:mm tt") + "</b></p>";
				if (obj.SysRef != null) TemplateBody += "<p>SysRef: <b>" + obj.SysRef + "</b></p>";
				// The duration is only added when set, and it is printed with two decimals, so 90
				// seconds shows as "90.00".
				if (obj.CallDurationSeconds != null) TemplateBody += "<p>CallDurationSeconds: <b>" + obj.CallDurationSeconds.Value.ToString("#,##0.00") + "</b></p>";

				string t = ToAddress;
				string c = await CommonBusinessLogic.GetUserEmail();
				await SendMail(t, c, "", "", TemplateBody, "Database Record - " + ClientName.ToUpper() + " - BackupCall", true);
				t = null;
				c = null;
				TemplateBody = null;
			}

			if (SMSMessage != "")
			{
				await SendSMS(SMSMessage, "BackupCall Database Record in " + ClientName + ".", "", "25935", "");
			}
		}
		#endregion BackupCall


		#region BackupContact

		public Task ProcessBackupContact(BackupContact obj, CrudAction action)
		{
			return Task.CompletedTask;
		}

		public async Task SetEmailBackupContact(BackupContact obj, CrudAction action, string AttachmentAddress = "", bool HtmlMessageFormat = true)
		{
			string TemplateBody;
			string ClientName = GetClientName();
			string ToAddress = "";
			string SMSMessage = "";

			(ToAddress, SMSMessage) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, ToAddress, SMSMessage);
			if (ToAddress != "")
			{
				TemplateBody = "<p>Table: <b>BackupContact</b></p>";
				TemplateBody += "<p>EntryID: <b>" + obj.EntryID.ToString() + "</b></p>";
				if (action == CrudAction.Create) TemplateBody += "<p>Created By: <b>" + obj.CreatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Edit) TemplateBody += "<p>Modified By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				if (action == CrudAction.Delete) TemplateBody += "<p>Deleted By: <b>" + obj.UpdatedBy.ToString() + "</b></p>";
				TemplateBody += "<p>GarvaliaDeviceFK: <b>" + obj.GarvaliaDeviceFK.ToString() + "</b></p>";
				// ContactName is added without a null check; concatenating a null string yields an
				// empty value, not an exception.
				TemplateBody += "<p>ContactName: <b>" + obj.ContactName + "</b></p>";
				// ContactNumber is printed with plain ToString, with no grouping or decimal
				// format, unlike the numeric fields in BackupCall.
				TemplateBody += "<p>ContactNumber: <b>" + obj.ContactNumber.ToString() + "</b></p>";
				if (obj.SysRef != null) TemplateBody += "<p>SysRef: <b>" + obj.SysRef + "</b></p>";

				string t = ToAddress;
				string c = await CommonBusinessLogic.GetUserEmail();
				await SendMail(t, c, "", "", TemplateBody, "Database Record - " + ClientName.ToUpper() + " - BackupContact", true);
				t = null;
				c = null;
				TemplateBody = null;
			}

			if (SMSMessage != "")
			{
				await SendSMS(SMSMessage, "BackupContact Database Record in " + ClientName + ".", "", "25935", "");
			}
		}
		#endregion BackupContact


		#region CallType

		public Task ProcessCallType(CallType obj, CrudAction action)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// The lookup runs as in the other SetEmail methods, but any address it returns is ignored,
		/// because no email body is built for CallType.
		/// </summary>
		public async Task SetEmailCallType(CallType obj, CrudAction action, string AttachmentAddress = "", bool HtmlMessageFormat = true)
		{
			string ClientName = GetClientName();
			string ToAddress = "";
			string SMSMessage = "";

			(ToAddress, SMSMessage) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, ToAddress, SMSMessage);

			// An SMS goes out only when the lookup returned text for this table and EntryID.
			if (SMSMessage != "")
			{
				await SendSMS(SMSMessage, "CallType Database Record in " + ClientName + ".", "", "25935", "");
			}
		}
		#endregion CallType
	}
}
