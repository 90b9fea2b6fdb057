/*
 * Sends email and SMS notices after an Objects row, an OverTime row or an OverTimeProcessing run
 * is created, edited or deleted. Each method first asks MyCode.Utils.GetEmailSmsAddress for an
 * email and a mobile tied to the record's table and EntryID. A non-empty email leads to a message
 * body built by string concatenation, which goes out through MyCode.Utils.SendMail. A non-empty
 * mobile leads to a short SMS through SendSMS. Both overtime methods add rows from
 * DTO.OverTimeProcessingAction as a table. The processing method also runs validation and the
 * payroll calculation, and it can throw before any mail is sent.
 */
using A;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// crudAction chooses the audit line: Create adds CreatedBy, while Edit and Delete add
		/// UpdatedBy. Any other value adds no audit line, but the mail is still sent.
		/// </summary>
		public async static Task EmailSmsObject(Objects _objects, MyCode.Utils.CrudAction crudAction)
		{
			string clientName = MyCode.Utils.GetClientName();
			string email = "";
			string mobile = "";
			(email, mobile) = await MyCode.Utils.GetEmailSmsAddress(_objects._TableName, _objects.EntryID, email, mobile);
			// The email branch and the SMS branch are independent, so a record can trigger both,
			// one or neither.
			if (email != "")
			{
				// Every field is added as a label fragment, then the value, then the shared
				// closing fragment OTWB.B(1490130). For EntryID 42 the body gains label + "42" +
				// closing fragment.
				string body = OTWB.B(3699097);
				body = body + OTWB.B(2951020) + _objects.EntryID + OTWB.B(1490130);
				if (crudAction == MyCode.Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + _objects.CreatedBy + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + _objects.UpdatedBy + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + _objects.UpdatedBy + OTWB.B(1490130);
				}
				body = body + OTWB.B(3004603) + _objects.ObjectName + OTWB.B(1490130);
				// Reference fields that are null are skipped completely, so the body has no empty
				// label for them.
				if (_objects.DisplayName != null)
				{
					body = body + OTWB.B(3699224) + _objects.DisplayName + OTWB.B(1490130);
				}
				if (_objects.SortOrder != null)
				{
					body = body + OTWB.B(2993213) + _objects.SortOrder + OTWB.B(1490130);
				}
				// Nullable numbers use the format from OTWB.B(1485974), and the nullable dates
				// further down use OTWB.B(2954571). A missing value adds nothing.
				if (_objects.SecLevel.HasValue)
				{
					body = body + OTWB.B(3497890) + _objects.SecLevel.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				// Non-nullable flags are always added, and concatenation renders them as "True" or
				// "False".
				body = body + OTWB.B(3697983) + _objects.IsInAdminMenu + OTWB.B(1490130);
				body = body + OTWB.B(3698016) + _objects.IsInUserMenu + OTWB.B(1490130);
				body = body + OTWB.B(3698047) + _objects.IsInCorporateMenu + OTWB.B(1490130);
				if (_objects.UserFilter != null)
				{
					body = body + OTWB.B(3698162) + _objects.UserFilter + OTWB.B(1490130);
				}
				if (_objects.AdminFilter != null)
				{
					body = body + OTWB.B(3698189) + _objects.AdminFilter + OTWB.B(1490130);
				}
				if (_objects.CategoryFK.HasValue)
				{
					body = body + OTWB.B(3367981) + _objects.CategoryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (_objects.CodingStarted.HasValue)
				{
					body = body + OTWB.B(3698543) + _objects.CodingStarted.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				}
				if (_objects.CodingCompleted.HasValue)
				{
					body = body + OTWB.B(3698576) + _objects.CodingCompleted.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				}
				if (_objects.SysLastRefresh.HasValue)
				{
					body = body + OTWB.B(3699253) + _objects.SysLastRefresh.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				}
				if (_objects.SysLastUpdate.HasValue)
				{
					body = body + OTWB.B(3699290) + _objects.SysLastUpdate.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				}
				body = body + OTWB.B(3699325) + _objects.IsEmailNotifyEmployee + OTWB.B(1490130);
				body = body + OTWB.B(3699374) + _objects.IsSmsNotifyEmployee + OTWB.B(1490130);
				body = body + OTWB.B(3699419) + _objects.IsEmailNotifyCustomer + OTWB.B(1490130);
				body = body + OTWB.B(3699468) + _objects.IsSmsNotifyCustomer + OTWB.B(1490130);
				if (_objects.EmailTemplateEmployee != null)
				{
					body = body + OTWB.B(3699513) + _objects.EmailTemplateEmployee + OTWB.B(1490130);
				}
				if (_objects.EmailTemplateCustomer != null)
				{
					body = body + OTWB.B(3699564) + _objects.EmailTemplateCustomer + OTWB.B(1490130);
				}
				if (_objects.SmsTemplateEmployee != null)
				{
					body = body + OTWB.B(3699615) + _objects.SmsTemplateEmployee + OTWB.B(1490130);
				}
				if (_objects.SmsTemplateCustomer != null)
				{
					body = body + OTWB.B(3699662) + _objects.SmsTemplateCustomer + OTWB.B(1490130);
				}
				if (_objects.SmsDelayMinutes.HasValue)
				{
					body = body + OTWB.B(3407746) + _objects.SmsDelayMinutes.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (_objects.EmailDelayMinutes.HasValue)
				{
					body = body + OTWB.B(3407785) + _objects.EmailDelayMinutes.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (_objects.DashboardDelayMinutes.HasValue)
				{
					body = body + OTWB.B(3407828) + _objects.DashboardDelayMinutes.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (_objects.Notes != null)
				{
					body = body + OTWB.B(2953118) + _objects.Notes + OTWB.B(1490130);
				}
				if (_objects.SysRef != null)
				{
					body = body + OTWB.B(2951187) + _objects.SysRef + OTWB.B(1490130);
				}
				body = body + OTWB.B(3699709) + _objects.AllowAdmin + OTWB.B(1490130);
				body = body + OTWB.B(3699736) + _objects.AllowAcl + OTWB.B(1490130);
				body = body + OTWB.B(3699759) + _objects.AllowPublic + OTWB.B(1490130);
				body = body + OTWB.B(3699788) + _objects.AllowNone + OTWB.B(1490130);
				body = body + OTWB.B(3699813) + _objects.IsDataChangeRequestRequired + OTWB.B(1490130);
				body = body + OTWB.B(3699876) + _objects.AllowEmployee + OTWB.B(1490130);
				body = body + OTWB.B(3699909) + _objects.AllowCustomer + OTWB.B(1490130);
				body = body + OTWB.B(3699942) + _objects.WillInsert + OTWB.B(1490130);
				body = body + OTWB.B(3699969) + _objects.WillUpdate + OTWB.B(1490130);
				body = body + OTWB.B(3699996) + _objects.WillDelete + OTWB.B(1490130);
				body = body + OTWB.B(3700023) + _objects.WillUpsert + OTWB.B(1490130);
				body = body + OTWB.B(3700050) + _objects.WillExec + OTWB.B(1490130);
				body = body + OTWB.B(3700073) + _objects.IsInconsistent + OTWB.B(1490130);
				if (_objects.DisplayFields != null)
				{
					body = body + OTWB.B(3698321) + _objects.DisplayFields + OTWB.B(1490130);
				}
				if (_objects.sqlAction != null)
				{
					body = body + OTWB.B(3698354) + _objects.sqlAction + OTWB.B(1490130);
				}
				body = body + OTWB.B(3698379) + _objects.IsReportMenu + OTWB.B(1490130);
				if (_objects.SysDataSProc != null)
				{
					body = body + OTWB.B(3698408) + _objects.SysDataSProc + OTWB.B(1490130);
				}
				if (_objects.Controller != null)
				{
					body = body + OTWB.B(3698443) + _objects.Controller + OTWB.B(1490130);
				}
				if (_objects.ViewObject != null)
				{
					body = body + OTWB.B(3698468) + _objects.ViewObject + OTWB.B(1490130);
				}
				if (_objects.Url != null)
				{
					body = body + OTWB.B(2972929) + _objects.Url + OTWB.B(1490130);
				}
				if (_objects.IconPath != null)
				{
					body = body + OTWB.B(3698495) + _objects.IconPath + OTWB.B(1490130);
				}
				if (_objects.IconPath2 != null)
				{
					body = body + OTWB.B(3698518) + _objects.IconPath2 + OTWB.B(1490130);
				}
				body = body + OTWB.B(3700104) + _objects.IsMultipleUpdateAllowed + OTWB.B(1490130);
				string toEmail = email;
				// The current user's email is fetched only after the body is complete and is
				// passed as the second argument of SendMail. The two following arguments and the
				// password are empty, and SSL is enabled.
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject is a fixed prefix, the client name in upper case and a suffix.
				await MyCode.Utils.SendMail(toEmail, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3700157), _isEnableSSL: true, _password: "");
			}
			if (mobile != "")
			{
				// The SMS carries only the client name between two fixed fragments and no record
				// details.
				await MyCode.Utils.SendSMS(mobile, OTWB.B(3700174) + clientName + OTWB.B(2951288));
			}
		}

		public static async Task EmailSmsOverTime(OverTime _overTime, MyCode.Utils.CrudAction crudAction, string oTProcessesName, bool willInclude = true)
		{
			string clientName = MyCode.Utils.GetClientName();
			string email = "";
			string mobile = "";
			(email, mobile) = await MyCode.Utils.GetEmailSmsAddress(_overTime._TableName, _overTime.EntryID, email, mobile);
			if (email != "")
			{
				string body = OTWB.B(3700603);
				body = body + OTWB.B(2951020) + _overTime.EntryID.ToString() + OTWB.B(1490130);
				if (crudAction == MyCode.Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + _overTime.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + _overTime.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + _overTime.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				// Builds the employee line from the FK number, then the first name, then the
				// middle name with its trailing separator only when it is non-null, then the last
				// name. With a null middle name, "Ana" and "Lee" become "Ana" + separator + "Lee".
				// EmployeeEmployeeFK must be loaded, or reading FirstName throws.
				body = body + OTWB.B(2967043) + _overTime.EmployeeFK.ToString() + OTWB.B(9524) + _overTime.EmployeeEmployeeFK.FirstName + OTWB.B(2154) + ((_overTime.EmployeeEmployeeFK.MiddleName != null) ? (_overTime.EmployeeEmployeeFK.MiddleName + OTWB.B(2154)) : "") + _overTime.EmployeeEmployeeFK.LastName + OTWB.B(1490130);
				body = body + OTWB.B(3700735) + _overTime.AppliedDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				body = body + OTWB.B(3700764) + _overTime.HoursOT + OTWB.B(1490130);
				// Notes is added without a null check, and a null value concatenates as an empty
				// string, leaving the label with no value.
				body = body + OTWB.B(2953118) + _overTime.Notes + OTWB.B(1490130);
				body = body + OTWB.B(3700785) + _overTime.IsWeekend + OTWB.B(1490130);
				body = body + OTWB.B(3700806) + _overTime.IsHoliday + OTWB.B(1490130);
				body = body + OTWB.B(3632934) + _overTime.IsApprovalComplete.ToString() + OTWB.B(1490130);
				if (_overTime.SysRef != null)
				{
					body = body + OTWB.B(2951187) + _overTime.SysRef + OTWB.B(1490130);
				}
				// The table section sits between OTWB.B(3153565) and OTWB.B(3154020).
				body += OTWB.B(3153565);
				// The rows come from a fixed processing name given by OTWB.B(3700827), not from
				// this OverTime record. The projection keeps DisplayName, PayDay as formatted
				// text, HoursWorked and PayrollSheetName. The query is enumerated only when
				// HtmlTableFromList reads it.
				var items = from g in (await DTO.OverTimeProcessingAction(OTWB.B(3700827)))
				select new { g.DisplayName, PayDay = g.PayDay.ToString(OTWB.B(1485513)), g.HoursWorked, g.PayrollSheetName };
				body += MyCode.Utils.HtmlTableFromList(items, OTWB.B(3153796), OTWB.B(3153895));
				body += OTWB.B(3154020);
				string toEmail = email;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(toEmail, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3700948), _isEnableSSL: true, _password: "");
			}
			if (mobile != "")
			{
				await MyCode.Utils.SendSMS(mobile, OTWB.B(3700967) + clientName + OTWB.B(2951288));
			}
		}

		/// <summary>
		/// Unlike the two methods above, it returns at once when no email is found, so a mobile
		/// number by itself gets no SMS here.
		/// </summary>
		public static async Task EmailSmsOverTimeProcessing(OverTimeProcessing overTimeProcessing, MyCode.Utils.CrudAction crudAction, string overTimeProcessingName, bool willCommit = false)
		{
			string clientName = MyCode.Utils.GetClientName();
			string email = "";
			string mobile = "";
			(email, mobile) = await MyCode.Utils.GetEmailSmsAddress(overTimeProcessing._TableName, overTimeProcessing.EntryID, email, mobile);
			if (!(email != ""))
			{
				return;
			}
			// body starts as null. Appending to a null string treats it as empty, so the first +=
			// gives just the appended text.
			string body = null;
			// The body is built and the mail sent only when crudAction is not the enum's default
			// (zero) value. With the default value, execution skips to the SMS step.
			if (crudAction != default(MyCode.Utils.CrudAction))
			{
				// Validation runs with stillPending false. A null result throws for Create and
				// Edit but is tolerated for Delete, because the data may already be gone. Any
				// returned rows appear above the record details.
				DataTable validatedWithErrorsTable = await DTO.ValidateOvertimeProcessing(overTimeProcessingName, stillPending: false);
				if (validatedWithErrorsTable == null && crudAction != MyCode.Utils.CrudAction.Delete)
				{
					throw new Exception(OTWB.B(3701019) + overTimeProcessingName + OTWB.B(3701082));
				}
				if (validatedWithErrorsTable != null && validatedWithErrorsTable.Rows.Count > 0)
				{
					body += OTWB.B(3701217);
					body += MyCode.Utils.DataTableToHtmlTable(validatedWithErrorsTable);
					body += OTWB.B(3701352);
				}
				body += OTWB.B(3701375);
				body = body + OTWB.B(2951020) + overTimeProcessing.EntryID + OTWB.B(1490130);
				if (crudAction == MyCode.Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + overTimeProcessing.CreatedBy + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + overTimeProcessing.UpdatedBy + OTWB.B(1490130);
				}
				if (crudAction == MyCode.Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + overTimeProcessing.UpdatedBy + OTWB.B(1490130);
				}
				// ToList fixes the rows once, so the later Count() check and the table rendering
				// read the same data without a second DTO call.
				var items = (from g in (await DTO.OverTimeProcessingAction(overTimeProcessingName))
				select new { g.DisplayName, PayDay = g.PayDay.ToString(OTWB.B(1485513)), g.HoursWorked, g.PayrollSheetName }).ToList();
				// crudAction.ToString() writes the enum member's name, such as Create.
				body = body + OTWB.B(3701685) + crudAction.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3701722) + overTimeProcessing.DateFrom.ToString(OTWB.B(1485513)) + OTWB.B(1490130);
				body = body + OTWB.B(3701751) + overTimeProcessing.DateUntil.ToString(OTWB.B(1485513)) + OTWB.B(1490130);
				body = body + OTWB.B(3700785) + overTimeProcessing.IsDateWeekend + OTWB.B(1490130);
				body = body + OTWB.B(3700806) + overTimeProcessing.IsDateHoliday + OTWB.B(1490130);
				body = body + OTWB.B(2962296) + overTimeProcessing.HoursWorked + OTWB.B(1490130);
				body = body + OTWB.B(3632934) + overTimeProcessing.IsApprovalComplete + OTWB.B(1490130);
				if (overTimeProcessing.SysRef != null)
				{
					body = body + OTWB.B(2951187) + overTimeProcessing.SysRef + OTWB.B(1490130);
				}
				// willCommit true passes false to the calculation, and willCommit false passes
				// null. Callers therefore never send true.
				bool? willIncludeAsBool = null;
				if (willCommit)
				{
					willIncludeAsBool = false;
				}
				// As with validation, a null calculation result throws unless the action is
				// Delete. The exception stops the method before any mail or SMS is sent.
				DataTable table = await DTO.CalculateOvertimeProcessingForPayroll(overTimeProcessingName, willIncludeAsBool);
				if (table == null && crudAction != MyCode.Utils.CrudAction.Delete)
				{
					throw new Exception(OTWB.B(3701760) + overTimeProcessingName + OTWB.B(3701823));
				}
				// The calculation table appears only when it has rows. An empty table adds nothing
				// between the surrounding fragments.
				if (table != null && table.Rows.Count > 0)
				{
					body += OTWB.B(3701972);
					body += MyCode.Utils.DataTableToHtmlTable(table);
					body += OTWB.B(3701969);
				}
				body += OTWB.B(3701982);
				// With no processing rows, the fixed fragment OTWB.B(3702091) replaces the whole
				// table block.
				if (items.Count() > 0)
				{
					body += OTWB.B(3702106);
					body += MyCode.Utils.HtmlTableFromList(items, OTWB.B(3153796), OTWB.B(3153895));
					body += OTWB.B(3154020);
				}
				else
				{
					body += OTWB.B(3702091);
				}
				string toEmail = email;
				// include holds a subject fragment. OTWB.B(3702222) is the default, and
				// OTWB.B(3702236) replaces it when willCommit is set, so the subject shows which
				// mode produced the mail.
				string include = OTWB.B(3702222);
				if (willCommit)
				{
					include = OTWB.B(3702236);
				}
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(toEmail, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3702251) + include + OTWB.B(3872), _isEnableSSL: true, _password: "");
			}
			// This SMS runs after the mail or when crudAction is the default value. Because of the
			// early return, it is reached only when an email address exists as well.
			if (mobile != "")
			{
				await MyCode.Utils.SendSMS(mobile, OTWB.B(3702263) + clientName + OTWB.B(2951288));
			}
		}
	}
}
