/*
 * Builds and sends change notifications for four staff-related records: attendance entries, loan
 * details, loan repayments and loan repayment postings. Each method first looks up the email
 * address and mobile number registered for the record's table name and EntryID. If an address came
 * back, it builds a message body one field per line, with free-text fields HTML-encoded, and sends
 * it from the address returned by CommonBusinessLogic.GetUserEmail. If a mobile number came back,
 * it also sends a short SMS naming the client. The create, edit or delete action decides which
 * user field is reported, and only the attendance method adds links to attachment files found on
 * the server's disk.
 */
using A;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Mail;


namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{

		/// <summary>
		/// Takes the attendance record and the CRUD action that triggered the notice; email and SMS
		/// are checked separately, so either, both or neither may go out.
		/// </summary>
		public static async Task SendEmailSmsStaffAttendanceAsync(StaffAttendance j, Utils.CrudAction ax)
		{
			string _ClientName = Utils.GetClientName();
			string _to_emailaddress = "";  //put the "to" emailaddress here
			// Both targets start empty and are replaced by the lookup keyed on the record's table
			// name and EntryID; an empty result suppresses that channel.
			string _to_mobileno = "";
			(_to_emailaddress, _to_mobileno) = await Utils.GetEmailSmsAddress(j._TableName, j.EntryID, _to_emailaddress, _to_mobileno);

			// Everything up to the send is email-only; the SMS branch further down does not depend
			// on this block.
			if (_to_emailaddress != "")
			{
				string _content = OTWB.B(3754300);   // StaffAttendance table
				_content += OTWB.B(2951020) + j.EntryID + OTWB.B(1490130);
				// At most one of these three lines applies per call: Create reports CreatedBy,
				// Edit and Delete both report UpdatedBy, and any other action value adds no user
				// line.
				if (ax == Utils.CrudAction.Create) _content += OTWB.B(2951041) + j.CreatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Edit) _content += OTWB.B(2951066) + j.UpdatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Delete) _content += OTWB.B(2951089) + j.UpdatedBy + OTWB.B(1490130);

				// TagId, DeviceID and EntryTime are always written, while nullable fields are
				// skipped when they have no value; text is HTML-encoded and numbers and dates are
				// formatted directly.
				_content += OTWB.B(3112918) + HttpUtility.HtmlEncode(j.TagId) + OTWB.B(1490130);
				_content += OTWB.B(2974178) + HttpUtility.HtmlEncode(j.DeviceID) + OTWB.B(1490130);
				if (j.NfcCardFK != null) _content += OTWB.B(3248122) + j.NfcCardFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.UserDeviceFK != null) _content += OTWB.B(3126913) + j.UserDeviceFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.GoogleStreetName != null) _content += OTWB.B(2977690) + HttpUtility.HtmlEncode(j.GoogleStreetName) + OTWB.B(1490130);
				if (j.Lat != null) _content += OTWB.B(2951787) + j.Lat.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.Lng != null) _content += OTWB.B(2951798) + j.Lng.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				_content += OTWB.B(3754446) + j.EntryTime.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				if (j.ExitTime != null) _content += OTWB.B(3112935) + j.ExitTime.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				if (j.SysRef != null) _content += OTWB.B(2951187) + HttpUtility.HtmlEncode(j.SysRef) + OTWB.B(1490130);


				// This first query only decides whether the attachment section is considered at
				// all; the list is discarded and fetched again further down for the loop.
				var staffattendanceattachmentstaffattendancefks = await j.StaffAttendanceAttachmentStaffAttendanceFKs(OTWB.B(2954852)); if (staffattendanceattachmentstaffattendancefks.Any())
				{

					staffattendanceattachmentstaffattendancefks = null;

					// Attachment files are looked for in a folder mapped from a virtual path built
					// from the client name and EntryID, so each client and entry has its own
					// folder.
					string _location = HttpContext.Current.Server.MapPath(OTWB.B(3754471) + _ClientName + OTWB.B(9524) + j.EntryID.ToString());

					// If the folder is missing, no attachment heading or links are written, even
					// when attachment records exist.
					if (Directory.Exists(_location))
					{
						_content += OTWB.B(2954964);    // Attachments

						string urlroot = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
						string url0 = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);

						// Turns the physical folder path into a URL by swapping the mapped site
						// root for the current request's scheme and host, then replacing one
						// separator value with another; a folder under the mapped root becomes the
						// same relative path under the current host.
						string fileabsolutepath = _location.Replace(urlroot, url0).Replace(OTWB.B(7656), OTWB.B(9524));

						var staffattendanceattachmentstaffattendancefks_0 = await j.StaffAttendanceAttachmentStaffAttendanceFKs(OTWB.B(2954852));
						foreach (var i in staffattendanceattachmentstaffattendancefks_0)
						{
							// Null entries in the attachment list are skipped rather than stopping
							// the email.
							if (i == null)
							{
								continue;
							}
							// A link is added only when the named file exists on disk, so
							// attachment records whose file is absent produce no link.
							if (File.Exists(Path.Combine(_location, i.Filename)))
							{
								// The filename is URL-encoded and one substring of the encoded
								// result is then replaced, so names with reserved characters still
								// form a usable link.
								string download_url = fileabsolutepath + OTWB.B(9524) + HttpUtility.UrlEncode(i.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
								// The same URL is inserted twice between fixed pieces of text.
								_content += OTWB.B(2955077) + download_url + OTWB.B(2955096) + download_url + OTWB.B(2955101);
							}
						}
						staffattendanceattachmentstaffattendancefks_0 = null;

						urlroot = null;
						fileabsolutepath = null;
					}
					_location = null;
				}

				var _tox = _to_emailaddress;
				// The sender address is fetched only when an email is actually going to be sent.
				var _from = await CommonBusinessLogic.GetUserEmail();
				// One argument joins the client name, upper-cased, between two fixed values; the
				// trailing value differs for each of the four record types.
				await Utils.SendMail(_tox, _from, OTWB.B(1490557), OTWB.B(1490557), _content, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3754570), true, OTWB.B(1490557), new string[] { });
				_tox = null;
				_from = null;


				_content = null;
			}

			if (_to_mobileno != "")
			{
				// The SMS carries only fixed text around the client name; no field from the record
				// is included.
				await Utils.SendSMS(_to_mobileno, OTWB.B(3754603) + _ClientName + OTWB.B(2951288), OTWB.B(1490557), OTWB.B(9421), OTWB.B(1490557), OTWB.B(1490557));  // Staff Attendance vs Erpweb
			}

			_ClientName = null;
			_to_emailaddress = null;
			_to_mobileno = null;
		}


		/// <summary>
		/// Same lookup-then-send flow as the attendance notice, applied to a loan detail record and
		/// without any attachment section.
		/// </summary>
		public static async Task SendEmailSmsStaffLoanDetailAsync(StaffLoanDetail j, Utils.CrudAction ax, String entry_email_sms_type = "", Boolean ignore_entry_email_sms_type = false)
		{
			string _ClientName = Utils.GetClientName();
			string _to_emailaddress = "";  //put the "to" emailaddress here
			string _to_mobileno = "";
			(_to_emailaddress, _to_mobileno) = await Utils.GetEmailSmsAddress(j._TableName, j.EntryID, _to_emailaddress, _to_mobileno);

			if (_to_emailaddress != "")
			{

				string _content = OTWB.B(3755561);     // StaffLoanDetail table
				_content += OTWB.B(2951020) + j.EntryID + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Create) _content += OTWB.B(2951041) + j.CreatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Edit) _content += OTWB.B(2951066) + j.UpdatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Delete) _content += OTWB.B(2951089) + j.UpdatedBy + OTWB.B(1490130);

				// StaffLoanRequestFK and RepmtFrequencyFK are written as raw key values, whereas
				// the currency line also shows a name.
				_content += OTWB.B(3165470) + j.StaffLoanRequestFK + OTWB.B(1490130);
				_content += OTWB.B(2953101) + j.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// The currency name is read from the related CurrencyCurrencyFK record, and only
				// when CurrencyFK has a value.
				if (j.CurrencyFK != null) _content += OTWB.B(2961605) + j.CurrencyFK + OTWB.B(9524) + j.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
				if (j.PeriodicRepmtAmount != null) _content += OTWB.B(3465567) + j.PeriodicRepmtAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.InterestRate != null) _content += OTWB.B(3629156) + j.InterestRate.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				_content += OTWB.B(3465641) + j.RepmtFrequencyFK + OTWB.B(1490130);
				// Loan and repayment start dates use the same date format value as the repayment
				// methods, which differs from the one used for attendance times.
				_content += OTWB.B(3465497) + j.LoanStartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				_content += OTWB.B(3755709) + j.RepmtStartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (j.PostingChartPrincipalFK != null) _content += OTWB.B(3755746) + j.PostingChartPrincipalFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.PostingChartInterestFK != null) _content += OTWB.B(3755797) + j.PostingChartInterestFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				_content += OTWB.B(2953118) + HttpUtility.HtmlEncode(j.Notes) + OTWB.B(1490130);
				if (j.SysRef != null) _content += OTWB.B(2951187) + HttpUtility.HtmlEncode(j.SysRef) + OTWB.B(1490130);
				// LoanTenorMonths is appended with its default string conversion rather than the
				// shared numeric format.
				if (j.LoanTenorMonths != null) _content += OTWB.B(3755846) + j.LoanTenorMonths + OTWB.B(1490130);



				var _tox = _to_emailaddress;
				var _from = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_tox, _from, OTWB.B(1490557), OTWB.B(1490557), _content, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3755885), true, OTWB.B(1490557), new string[] { });
				_tox = null;
				_from = null;


				_content = null;

			}


			if (_to_mobileno != "")
			{
				// As with attendance, the SMS text is fixed apart from the client name.
				await Utils.SendSMS(_to_mobileno, OTWB.B(3755918) + _ClientName + OTWB.B(2951288), OTWB.B(1490557), OTWB.B(9421), OTWB.B(1490557), OTWB.B(1490557));   //StaffLoanDetail vs Erpweb

			}

			_ClientName = null;
			_to_emailaddress = null;
			_to_mobileno = null;
		}

		/// <summary>
		/// Repayment notice with the same flow, listing the parent loan detail key, the pay year
		/// and month, the pay item and three repayment flags.
		/// </summary>
		public static async Task SendEmailSmsStaffLoanRepaymentAsync(StaffLoanRepayment j, Utils.CrudAction ax, String entry_email_sms_type = "", Boolean ignore_entry_email_sms_type = false)
		{
			string _ClientName = Utils.GetClientName();
			string _to_emailaddress = "";  //put the "to" emailaddress here
			string _to_mobileno = "";
			(_to_emailaddress, _to_mobileno) = await Utils.GetEmailSmsAddress(j._TableName, j.EntryID, _to_emailaddress, _to_mobileno);

			if (_to_emailaddress != "")
			{

				string _content = OTWB.B(3756005);     // StaffLoanRepayment table
				_content += OTWB.B(2951020) + j.EntryID + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Create) _content += OTWB.B(2951041) + j.CreatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Edit) _content += OTWB.B(2951066) + j.UpdatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Delete) _content += OTWB.B(2951089) + j.UpdatedBy + OTWB.B(1490130);

				_content += OTWB.B(3756159) + j.StaffLoanDetailFK + OTWB.B(1490130);
				_content += OTWB.B(2953101) + j.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.CurrencyFK != null) _content += OTWB.B(2961605) + j.CurrencyFK + OTWB.B(9524) + j.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
				// The period is written as year, then month, each with default string conversion.
				_content += OTWB.B(3063023) + j.pYear.ToString() + OTWB.B(1490130);
				_content += OTWB.B(3081184) + j.pMonth + OTWB.B(1490130);
				_content += OTWB.B(2969802) + j.PayItemFK + OTWB.B(1490130);
				// IsLoanAmount, IsPrincipalRepayment and IsInterestRepayment are always written,
				// whatever their values.
				_content += OTWB.B(3756198) + j.IsLoanAmount + OTWB.B(1490130);
				_content += OTWB.B(3465027) + j.IsPrincipalRepayment + OTWB.B(1490130);
				_content += OTWB.B(3465072) + j.IsInterestRepayment + OTWB.B(1490130);
				if (j.PayHistoryFK != null) _content += OTWB.B(3276047) + j.PayHistoryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.Notes != null) _content += OTWB.B(2953118) + HttpUtility.HtmlEncode(j.Notes) + OTWB.B(1490130);
				if (j.SysRef != null) _content += OTWB.B(2951187) + HttpUtility.HtmlEncode(j.SysRef) + OTWB.B(1490130);
				// TerminationDate appears only when set, using the same date format as the loan
				// dates.
				if (j.TerminationDate != null) _content += OTWB.B(3756227) + j.TerminationDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);



				var _tox = _to_emailaddress;
				var _from = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_tox, _from, OTWB.B(1490557), OTWB.B(1490557), _content, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3756264), true, OTWB.B(1490557), new string[] { });
				_tox = null;
				_from = null;


				_content = null;

			}


			if (_to_mobileno != "")
			{
				await Utils.SendSMS(_to_mobileno, OTWB.B(3756303) + _ClientName + OTWB.B(2951288), OTWB.B(1490557), OTWB.B(9421), OTWB.B(1490557), OTWB.B(1490557));   //StaffLoanRepayment vs Erpweb

			}

			_ClientName = null;
			_to_emailaddress = null;
			_to_mobileno = null;
		}

		/// <summary>
		/// Notice for a repayment posting record; same lookup-then-send flow, with the longest
		/// field list of the four methods.
		/// </summary>
		public static async Task SendEmailSmsStaffLoanRepmtAsync(StaffLoanRepmt j, Utils.CrudAction ax, String entry_email_sms_type = "", Boolean ignore_entry_email_sms_type = false)
		{
			string _ClientName = Utils.GetClientName();
			string _to_emailaddress = "";  //put the "to" emailaddress here
			string _to_mobileno = "";
			(_to_emailaddress, _to_mobileno) = await Utils.GetEmailSmsAddress(j._TableName, j.EntryID, _to_emailaddress, _to_mobileno);

			if (_to_emailaddress != "")
			{

				string _content = OTWB.B(3756361);     // Loan Repayment Auto Posting table
				_content += OTWB.B(2951020) + j.EntryID + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Create) _content += OTWB.B(2951041) + j.CreatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Edit) _content += OTWB.B(2951066) + j.UpdatedBy + OTWB.B(1490130);
				if (ax == Utils.CrudAction.Delete) _content += OTWB.B(2951089) + j.UpdatedBy + OTWB.B(1490130);

				_content += OTWB.B(3298117) + j.pYear + OTWB.B(1490130);
				_content += OTWB.B(3298120) + j.pMonth + OTWB.B(1490130);
				_content += OTWB.B(3756439) + j.StaffLoanDetailFK + OTWB.B(1490130);
				if (j.RepmtStatusFK != null) _content += OTWB.B(3756456) + j.RepmtStatusFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				_content += OTWB.B(3756476) + j.IsLoanAmount + OTWB.B(1490130);
				if (j.RepaymentPaymentDate != null) _content += OTWB.B(3756518) + j.RepaymentPaymentDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (j.SalaryPaymentDate != null) _content += OTWB.B(3756536) + j.SalaryPaymentDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (j.PayPeriodFK != null) _content += OTWB.B(3756558) + j.PayPeriodFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.ManPowerTypeFK != null) _content += OTWB.B(3756583) + j.ManPowerTypeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// When PayItemFK is set, three lines come from the related PayItemPayItemFK
				// record: its encoded description beside the key, then its _Credit and _Debit
				// values; none are written when the key is null.
				if (j.PayItemFK != null) {
					_content += OTWB.B(3756612) + j.PayItemFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(9524) + HttpUtility.HtmlEncode(j.PayItemPayItemFK._Description) + OTWB.B(1490130);
					_content += OTWB.B(3756629) + j.PayItemPayItemFK._Credit + OTWB.B(1490130);
					_content += OTWB.B(3756658) + j.PayItemPayItemFK._Debit + OTWB.B(1490130);
				}
				if (j.DocRef != null) _content += OTWB.B(3756680) + HttpUtility.HtmlEncode(j.DocRef) + OTWB.B(1490130);
				if (j.PaymentRef != null) _content += OTWB.B(3756697) + HttpUtility.HtmlEncode(j.PaymentRef) + OTWB.B(1490130);
				if (j.RepmtRefRun != null) _content += OTWB.B(3756716) + HttpUtility.HtmlEncode(j.RepmtRefRun) + OTWB.B(1490130);
				// Amount is always written; LocalAmount and LocalExchRate follow only when
				// present.
				_content += OTWB.B(3731305) + j.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.CurrencyFK != null) _content += OTWB.B(2961605) + j.CurrencyFK + OTWB.B(9524) + j.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
				if (j.LocalAmount != null) _content += OTWB.B(3756736) + j.LocalAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// The exchange rate is formatted with a different format value from every other
				// number in this file.
				if (j.LocalExchRate != null) _content += OTWB.B(3756752) + j.LocalExchRate.Value.ToString(OTWB.B(1485975)) + OTWB.B(1490130);
				if (j.Notes != null) _content += OTWB.B(2953118) + HttpUtility.HtmlEncode(j.Notes) + OTWB.B(1490130);
				// IsCurrent is always written, while HistComment is added only when present.
				_content += OTWB.B(3203159) + j.IsCurrent + OTWB.B(1490130);
				if (j.HistComment != null) _content += OTWB.B(3756788) + HttpUtility.HtmlEncode(j.HistComment) + OTWB.B(1490130);
				if (j.PayHistoryFK != null) _content += OTWB.B(3276047) + j.PayHistoryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (j.TerminationDate != null) _content += OTWB.B(3756227) + j.TerminationDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (j.SysRef != null) _content += OTWB.B(2951187) + HttpUtility.HtmlEncode(j.SysRef) + OTWB.B(1490130);


				var _tox = _to_emailaddress;
				var _from = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_tox, _from, OTWB.B(1490557), OTWB.B(1490557), _content, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3756896), true, OTWB.B(1490557), new string[] { });
				_tox = null;
				_from = null;


				_content = null;

			}


			if (_to_mobileno != "")
			{
				// The SMS is sent whenever a mobile number was found, even if no email address
				// was.
				await Utils.SendSMS(_to_mobileno, OTWB.B(3756947) + _ClientName + OTWB.B(2951288), OTWB.B(1490557), OTWB.B(9421), OTWB.B(1490557), OTWB.B(1490557));  //LoanRepaymentAutoPosting vs Erpweb
			}

			_ClientName = null;
			_to_emailaddress = null;
			_to_mobileno = null;
		}


	}

}
