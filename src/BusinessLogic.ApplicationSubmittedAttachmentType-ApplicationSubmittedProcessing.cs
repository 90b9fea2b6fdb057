/*
 * Sends change notifications for three record types and checks whether a processing step may be
 * recorded. Each NotifyEmployee overload asks GetEmailSmsAddress for two addresses, using the
 * record's table name and EntryID. It builds a text from the record's fields and mails it to the
 * first address, then sends a short SMS to the second. The processing overload also runs two
 * queries keyed by the submission and appends their rows as tables. When the second query returns
 * rows, it first sends a separate mail built from that query's first row. Validate for processing
 * records throws on the first rule that fails.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// The two channels are independent: an empty first address skips only the mail and an
		/// empty second address skips only the SMS, so a record with neither sends nothing.
		/// </summary>
		public static async Task NotifyEmployee(ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentType, CrudAction action)
		{
			#region Credentials

			string CompanyName = GetClientName();

			// Both locals start empty and are overwritten by the returned tuple; the tests below
			// compare against the empty string.
			string TelNo = "",
				CC = "";
			(TelNo, CC) = await GetEmailSmsAddress(
				ApplicationSubmittedAttachmentType._TableName,
				ApplicationSubmittedAttachmentType.EntryID,
				TelNo,
				CC
			);

			#endregion Credentials

			if (TelNo != "")
			{
				// The text grows by appending, for each field, a label piece, the value and the
				// same closing piece.
				string Subject = A.OTWB.B(3512359);
				Subject += A.OTWB.B(2951020) + ApplicationSubmittedAttachmentType.EntryID.ToString() + A.OTWB.B(1490130);
				// At most one of these three lines is added. Create reports CreatedBy, while Edit
				// and Delete report UpdatedBy; any other action adds none of them.
				if (action == CrudAction.Create)
					Subject += A.OTWB.B(2951041) + ApplicationSubmittedAttachmentType.CreatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Edit)
					Subject += A.OTWB.B(2951066) + ApplicationSubmittedAttachmentType.UpdatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Delete)
					Subject += A.OTWB.B(2951089) + ApplicationSubmittedAttachmentType.UpdatedBy.ToString() + A.OTWB.B(1490130);
				// Free-text values are HTML-encoded before being appended, while numeric and
				// boolean fields go in through ToString unchanged.
				Subject += A.OTWB.B(3512547) + HttpUtility.HtmlEncode(ApplicationSubmittedAttachmentType.ApplicationSubmittedAttachmentTypeName) + A.OTWB.B(1490130);
				Subject += A.OTWB.B(2955534) + ApplicationSubmittedAttachmentType.IsRequired.ToString() + A.OTWB.B(1490130);

				string To = TelNo;
				string From = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(To, From, "", "", Subject, A.OTWB.B(1490557) + CompanyName.ToUpper() + A.OTWB.B(3512636), true, "");

				Subject = null;
				From = null;
			}

			if (CC != "")
			{
				string message =
					A.OTWB.B(3512707) + CompanyName + A.OTWB.B(2951288);

				await Utils.SendSMS(CC, message, "", A.OTWB.B(9421), "", "");
			}
		}

		public static async Task Validate(ApplicationSubmittedItems ApplicationSubmittedItems, CrudAction action)
		{
		}

		public static async Task NotifyEmployee(ApplicationSubmittedItems ApplicationSubmittedItems, CrudAction action, string Extra = "", bool Flag = false)
		{
			#region Credentials

			string CompanyName = GetClientName();

			string TelNo = "",
				CC = "";
			(TelNo, CC) = await GetEmailSmsAddress(
				ApplicationSubmittedItems._TableName,
				ApplicationSubmittedItems.EntryID,
				TelNo,
				CC
			);

			#endregion Credentials

			if (TelNo != "")
			{
				string Subject = A.OTWB.B(3512834);
				Subject += A.OTWB.B(2951020) + ApplicationSubmittedItems.EntryID.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Create)
					Subject += A.OTWB.B(2951041) + ApplicationSubmittedItems.CreatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Edit)
					Subject += A.OTWB.B(2951066) + ApplicationSubmittedItems.UpdatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Delete)
					Subject += A.OTWB.B(2951089) + ApplicationSubmittedItems.UpdatedBy.ToString() + A.OTWB.B(1490130);
				Subject += A.OTWB.B(3469424) + ApplicationSubmittedItems.ApplicationSubmittedFK.ToString() + A.OTWB.B(1490130);
				Subject += A.OTWB.B(3513002) + ApplicationSubmittedItems.ApplicationItemFK.ToString() + A.OTWB.B(1490130);
				// Optional fields are appended only when non-null, so an absent value leaves no
				// label in the text.
				if (ApplicationSubmittedItems.RowID != null)
					Subject += A.OTWB.B(3513039) + ApplicationSubmittedItems.RowID.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
				if (ApplicationSubmittedItems.ValueSupplied != null)
					Subject += A.OTWB.B(3513056) + HttpUtility.HtmlEncode(ApplicationSubmittedItems.ValueSupplied) + A.OTWB.B(1490130);
				if (ApplicationSubmittedItems.SysRef != null)
					Subject += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(ApplicationSubmittedItems.SysRef) + A.OTWB.B(1490130);

				string To = TelNo;
				string From = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(To, From, "", "", Subject, A.OTWB.B(1490557) + CompanyName.ToUpper() + A.OTWB.B(3513089), true, "");

				Subject = null;
				From = null;
			}

			if (CC != "")
			{
				string message =
					A.OTWB.B(3513142) + CompanyName + A.OTWB.B(2951288);

				await Utils.SendSMS(CC, message, "", A.OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// Checks three rules in order and throws an Exception at the first one that fails, so
		/// later checks and their lookups are skipped.
		/// </summary>
		public static async Task Validate(ApplicationSubmittedProcessing ApplicationSubmittedProcessing, CrudAction action)
		{
			ApplicationSubmitted submitted = ApplicationSubmittedProcessing.ApplicationSubmittedApplicationSubmittedFK;
			// Each comparison runs only when the stored id has a value. For example, ActionBy 7
			// with CreatedBy 7 throws, while ActionBy 7 with CreatedBy null and UpdatedBy 9
			// passes.
			if ((submitted.CreatedBy.HasValue && ApplicationSubmittedProcessing.ActionBy == submitted.CreatedBy.Value)
				|| (submitted.UpdatedBy.HasValue && ApplicationSubmittedProcessing.ActionBy == submitted.UpdatedBy.Value))
			{
				throw new Exception(A.OTWB.B(3513249));
			}

			// Departments are matched by name with string inequality, which is exact and
			// case-sensitive, not by key.
			EmployeeProfile profile = await CommonBusinessLogic.GetProfileForEmployee(-1);
			string departmentName = ApplicationSubmittedProcessing.ApplicationProcessingActionApplicationProcessingActionFK.DepartmentActionBy.DepartmentName;
			if (profile.Department.DepartmentName != departmentName)
			{
				throw new Exception(A.OTWB.B(3447160));
			}

			// Any row returned by this filtered lookup of the submission's processing exceptions
			// blocks the step.
			ICollection<ApplicationSubmittedProcessingException> exceptions =
				await ApplicationSubmittedProcessing.ApplicationSubmittedApplicationSubmittedFK.ApplicationSubmittedProcessingExceptionApplicationSubmittedFKs(A.OTWB.B(3448067));
			if (exceptions.Any())
			{
				throw new Exception(A.OTWB.B(3513427));
			}
		}

		/// <summary>
		/// Unlike the other overloads, the first-address branch here also queries the database and
		/// may send a second, separate mail before its own.
		/// </summary>
		public static async Task NotifyEmployee(ApplicationSubmittedProcessing ApplicationSubmittedProcessing, CrudAction action, string Extra = "", bool Flag = false)
		{
			#region Credentials

			string CompanyName = GetClientName();

			string TelNo = "",
				CC = "";
			(TelNo, CC) = await GetEmailSmsAddress(
				ApplicationSubmittedProcessing._TableName,
				ApplicationSubmittedProcessing.EntryID,
				TelNo,
				CC
			);

			#endregion Credentials

			if (TelNo != "")
			{
				string Subject = A.OTWB.B(3513677);
				Subject += A.OTWB.B(2951020) + ApplicationSubmittedProcessing.EntryID.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Create)
					Subject += A.OTWB.B(2951041) + ApplicationSubmittedProcessing.CreatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Edit)
					Subject += A.OTWB.B(2951066) + ApplicationSubmittedProcessing.UpdatedBy.ToString() + A.OTWB.B(1490130);
				if (action == CrudAction.Delete)
					Subject += A.OTWB.B(2951089) + ApplicationSubmittedProcessing.UpdatedBy.ToString() + A.OTWB.B(1490130);
				Subject += A.OTWB.B(3469424) + ApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() + A.OTWB.B(1490130);
				Subject += A.OTWB.B(3513855) + ApplicationSubmittedProcessing.ApplicationProcessingActionFK.ToString() + A.OTWB.B(1490130);
				Subject += A.OTWB.B(2977648) + ApplicationSubmittedProcessing.ActionBy.ToString() + A.OTWB.B(1490130);
				// DateStarted uses a null-conditional call, so a null start date still appends its
				// label with an empty value. DateCompleted, by contrast, is skipped entirely when
				// null.
				Subject += A.OTWB.B(2953706) + ApplicationSubmittedProcessing.DateStarted?.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
				if (ApplicationSubmittedProcessing.DateCompleted != null)
					Subject += A.OTWB.B(2954538) + ApplicationSubmittedProcessing.DateCompleted.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
				if (ApplicationSubmittedProcessing.Notes != null)
					Subject += A.OTWB.B(2953118) + HttpUtility.HtmlEncode(ApplicationSubmittedProcessing.Notes) + A.OTWB.B(1490130);
				if (ApplicationSubmittedProcessing.SysRef != null)
					Subject += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(ApplicationSubmittedProcessing.SysRef) + A.OTWB.B(1490130);

				// The query is assembled from fixed pieces, and ApplicationSubmittedFK's ToString
				// is the only record value spliced into it.
				string SQL = "";
				SQL += A.OTWB.B(3154639);
				SQL += A.OTWB.B(3154658);
				SQL += A.OTWB.B(3513918);
				SQL += A.OTWB.B(3155030);
				SQL += A.OTWB.B(3514086);
				SQL +=
					A.OTWB.B(3514189) +
					ApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() +
					A.OTWB.B(3514369);
				SQL += A.OTWB.B(3155661);
				SQL += A.OTWB.B(3155778);
				SQL += A.OTWB.B(3155926);
				SQL += A.OTWB.B(3156037);
				SQL += A.OTWB.B(3514507);
				SQL += A.OTWB.B(3156328);

				// When rows are found, a heading and a table are appended. When the result is null
				// or empty, a fallback piece is appended instead.
				DataTable DT = await Utils.GetDTAsync(SQL);
				if (DT != null && DT.Rows.Count > 0)
				{
					Subject += A.OTWB.B(3156585);
					Subject += Utils.HtmlTableFromDataTable(DT, A.OTWB.B(3156743), A.OTWB.B(3156875));
				}
				else
				{
					Subject += A.OTWB.B(3156449);
				}

				// The second query is the first with one piece replaced. If that piece is ever
				// removed from SQL, Replace returns the string unchanged and the same query runs
				// twice.
				DT = await Utils.GetDTAsync(SQL.Replace(A.OTWB.B(3157069), A.OTWB.B(3157092)));

				if (DT != null && DT.Rows.Count > 0)
				{
					Subject += A.OTWB.B(3157245);
					Subject += Utils.HtmlTableFromDataTable(DT, A.OTWB.B(3157439), A.OTWB.B(3157510));

					// This text is built only from the first row of the second result; any later
					// rows appear only in the table appended above.
					string SQLCEO = "";
					SQLCEO += A.OTWB.B(3514669);
					{
						SQLCEO =
							SQLCEO +
							A.OTWB.B(3157856) +
							ApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() +
							A.OTWB.B(1490130);
					}
					SQLCEO = SQLCEO + A.OTWB.B(3157907) + HttpUtility.HtmlEncode(DT.Rows[0][A.OTWB.B(165821)]?.ToString()) + A.OTWB.B(1490130);
					SQLCEO = SQLCEO + A.OTWB.B(3157942) + HttpUtility.HtmlEncode(DT.Rows[0][A.OTWB.B(147369)]?.ToString()) + A.OTWB.B(1490130);
					SQLCEO += A.OTWB.B(3514873);

					// A column value that is empty, including DBNull, whose ToString is the empty
					// string, falls back to a fixed piece.
					string To =
						DT.Rows[0][A.OTWB.B(147438)].ToString() == "" ? A.OTWB.B(2953133) : DT.Rows[0][A.OTWB.B(147438)].ToString();
					string From = await CommonBusinessLogic.GetUserEmail();
					// BCC has no fallback, so an empty column yields an empty string.
					string BCC = DT.Rows[0][A.OTWB.B(147455)].ToString();
					string Subj = CompanyName.ToUpper() + A.OTWB.B(3515039) + DT.Rows[0][A.OTWB.B(147369)]?.ToString();
					// Here SQLCEO takes the argument position that Subject takes in the other
					// SendMail calls.
					await Utils.SendMail(To, From, BCC, "", SQLCEO, A.OTWB.B(1490557) + Subj, true, null, null);

					To = null;
					From = null;
					BCC = null;
					Subj = null;

					SQLCEO = null;
				}
				else
				{
					Subject += A.OTWB.B(3157107);
				}

				// The mail to the first address is sent whatever the queries returned, and always
				// after the separate mail when that one is sent.
				string To2 = TelNo;
				string From2 = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(To2, From2, "", "", Subject, A.OTWB.B(1490557) + CompanyName.ToUpper() + A.OTWB.B(3515146), true, "");

				To2 = null;
				From2 = null;

				SQL = null;

				DT = null;
			}

			// The SMS text holds only the company name between fixed pieces, with no record
			// fields.
			if (CC != "")
			{
				string message =
					A.OTWB.B(3515209) + CompanyName + A.OTWB.B(2951288);

				await Utils.SendSMS(CC, message, "", A.OTWB.B(9421), "", "");
			}
		}
	}
}
