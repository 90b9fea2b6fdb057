/*
 * Sends create, edit and delete notifications for three record types: meetings, meeting
 * participants and vehicle parking rates. Each method passes the record's table name and entry ID
 * to GetEmailSmsAddress, which returns an email address and an SMS number. A non-empty email
 * address leads to an HTML body of field lines sent through SendMail with the subject "CRM -
 * CLIENT : subject". A non-empty SMS number leads to a fixed text through SendSMS, so either, both
 * or neither message may go out. The meeting method also lists links to attachment files found on
 * disk, which needs HttpContext.Current and so an active request whenever attachments exist.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Routing;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// The action only decides which audit line appears: Create adds "Created By", while Edit
		/// and Delete add UpdatedBy under different labels. Any other CrudAction value adds no
		/// audit line.
		/// </summary>
		public async static Task EmailSMSMeetingAsync(Meeting _Meeting, CrudAction _Action)
		{
			// The client name is used in the attachment folder path, in the upper-cased subject
			// prefix and in the SMS text.
			string _ClientName = GetClientName();

			// Both start empty and are replaced by the tuple from GetEmailSmsAddress. An empty
			// string left in either one means that channel is skipped below.
			string _EmailTo = "";
			string _SMSTo = "";
			(_EmailTo, _SMSTo) = await GetEmailSmsAddress(_Meeting._TableName, _Meeting.EntryID, _EmailTo, _SMSTo);

			//Email
			if (_EmailTo != "")
			{
				string _Subject = "Meeting";

				// Each field becomes a line with four non-breaking spaces in front and <br> at the
				// end. Free-text fields go through HtmlEncode so markup in user data shows as
				// text. Numbers and dates are appended without encoding.
				string _Body = "Meeting:<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspEntry ID : " + _Meeting.EntryID.ToString() + "<br>";
				if (_Action == CrudAction.Create) _Body = _Body + "&nbsp&nbsp&nbsp&nbspCreated By : " + _Meeting.CreatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Edit) _Body = _Body + "&nbsp&nbsp&nbsp&nbspEdited By : " + _Meeting.UpdatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Delete) _Body = _Body + "&nbsp&nbsp&nbsp&nbspDeleted By : " + _Meeting.UpdatedBy.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspCorporate FK : " + _Meeting.CorporateFK.ToString() + "<br>";
				// Nullable fields add their line only when they hold a value. N0 groups thousands
				// with no decimals, so 12345 prints as "12,345" under an en-US culture, while
				// non-nullable keys use plain ToString.
				if (_Meeting.ParentFK != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspParent FK : " + _Meeting.ParentFK.Value.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMeeting Venue FK : " + _Meeting.MeetingVenueFK.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMeeting Objective : " + HttpUtility.HtmlEncode(_Meeting.MeetingObjective) + "<br>";
				// The pattern gives a four-digit year, an abbreviated month name and a 12-hour
				// clock with an AM/PM marker. The same pattern is used for commencement and
				// cancellation.
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMeeting Date : " + _Meeting.MeetingDate.ToString("yyyy-MMM-dd hh:mm:ss tt") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspConvened By : " + _Meeting.ConvenedBy.ToString() + "<br>";
				if (_Meeting.AuthorisedBy != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspAuthorised By : " + _Meeting.AuthorisedBy.Value.ToString("N0") + "<br>";
				if (_Meeting.ExpectedDurationMinutes != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspExpected Duration Minutes : " + _Meeting.ExpectedDurationMinutes.Value.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspRemind Participants : " + _Meeting.RemindParticipants + "<br>";
				if (_Meeting.PriorReminderHours != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspPrior Reminder Hours : " + _Meeting.PriorReminderHours.Value.ToString("N0") + "<br>";
				if (_Meeting.PriorVenueReservationHours != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspPrior Venue Reservation Hours : " + _Meeting.PriorVenueReservationHours.Value.ToString("N0") + "<br>";
				// This line reads FrequencyFrequencyFK.FrequencyName whenever FrequencyFK is set,
				// so the related frequency must already be loaded or the access throws.
				if (_Meeting.FrequencyFK != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspFrequency : " + _Meeting.FrequencyFK + " - " + HttpUtility.HtmlEncode(_Meeting.FrequencyFrequencyFK.FrequencyName) + "<br>";
				if (_Meeting.ActualCommencement != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspActual Commencement : " + _Meeting.ActualCommencement.Value.ToString("yyyy-MMM-dd hh:mm:ss tt") + "<br>";
				if (_Meeting.ActualDurationMinutes != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspActual Duration Minutes : " + _Meeting.ActualDurationMinutes.Value.ToString("N0") + "<br>";
				if (_Meeting.Cancellation != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspCancellation : " + _Meeting.Cancellation.Value.ToString("yyyy-MMM-dd hh:mm:ss tt") + "<br>";
				if (_Meeting.CancellationReason != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspCancellation Reason : " + HttpUtility.HtmlEncode(_Meeting.CancellationReason) + "<br>";
				if (_Meeting.SysRef != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspSys Ref : " + HttpUtility.HtmlEncode(_Meeting.SysRef) + "<br>";

				// Attachment records are queried with a null argument. The disk folder is only
				// checked when at least one record exists.
				var _MeetingAttachmentMeetingFKs = await _Meeting.MeetingAttachmentMeetingFKs(null);
				if (_MeetingAttachmentMeetingFKs.Any())
				{
					_MeetingAttachmentMeetingFKs = null;
					// Attachments are stored in one folder per client and per meeting:
					// ~/Files/MeetingAttachments/{client}/{EntryID}.
					var _FolderPath = HttpContext.Current.Server.MapPath("~/Files/MeetingAttachments/" + _ClientName + "/" + _Meeting.EntryID.ToString());
					if (Directory.Exists(_FolderPath))
					{
						_Body = _Body + "<br>Attached Files :<br>";
						string _FolderLocationToMap = HttpContext.Current.Server.MapPath("~/");
						string _BaseURL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string _BaseDirectory = _FolderPath.Replace(_FolderLocationToMap, _BaseURL).Replace(@"\", "/");

						// The records are fetched again for the loop. Only records whose file
						// exists in the folder are listed, so records with no file on disk are
						// skipped without notice.
						var _MeetingAttachmentMeetingFKs2 = await _Meeting.MeetingAttachmentMeetingFKs(null);
						foreach (var _MeetingAttachment in _MeetingAttachmentMeetingFKs2)
						{
							if (_MeetingAttachment != null && File.Exists(Path.Combine(_FolderPath, _MeetingAttachment.Filename)))
							{
								// UrlEncode turns spaces into '+', which is then replaced with %20
								// to keep the path readable. For example, "my file.pdf" becomes
								// "my%20file.pdf".
								var _AttachmentURL = _BaseDirectory + "/" + HttpUtility.UrlEncode(_MeetingAttachment.Filename).Replace("+", "%20");
								_Body = _Body + "&nbsp&nbsp&nbsp&nbsp<a href = '" + _AttachmentURL + "'>" + _AttachmentURL + "</a><br>";
								_AttachmentURL = null;
							}
						}
					}
					_FolderPath = null;
				}

				// The looked-up address is passed as SendMail's first argument and the current
				// user's email as its second.
				string _FromEmail = _EmailTo;
				string _ToEmail = await CommonBusinessLogic.GetUserEmail();
				await ErpWeb.Services.MyCode.Utils.SendMail(_FromEmail, _ToEmail, "", "", _Body, "CRM - " + _ClientName.ToUpper() + " : " + _Subject, true, "");
				_FromEmail = null;
				_ToEmail = null;
				_Body = null;
			}

			//SMS
			if (_SMSTo != "")
			{
				// The SMS carries no meeting details and points the reader to the email, even
				// though it is sent whether or not an email address was found.
				await ErpWeb.Services.MyCode.Utils.SendSMS(_SMSTo, "You have been invited as a participant to a " + _ClientName + " Meeting. Please check your email for more details.", "", "FORMSAUTOKEY", "", "");
			}
		}

        /// <summary>
        /// Follows the same lookup, build and send flow as the meeting method, without attachments.
        /// </summary>
        public async static Task EmailSMSMeetingParticipantAsync(MeetingParticipants _MeetingParticipants, CrudAction _Action, string _AppURL = "", bool _InviteParticipants = false)
        {
			string _ClientName = GetClientName();

			string _EmailTo = "";
			string _SMSTo = "";
			(_EmailTo, _SMSTo) = await GetEmailSmsAddress(_MeetingParticipants._TableName, _MeetingParticipants.EntryID, _EmailTo, _SMSTo);

			//Email
			if (_EmailTo != "")
			{
				string _Subject = "Meeting Participants";

				string _Body = "Meeting Participants:<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspEntry ID : " + _MeetingParticipants.EntryID.ToString() + "<br>";
				if (_Action == CrudAction.Create) _Body = _Body + "&nbsp&nbsp&nbsp&nbspCreated By : " + _MeetingParticipants.CreatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Edit) _Body = _Body + "&nbsp&nbsp&nbsp&nbspEdited By : " + _MeetingParticipants.UpdatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Delete) _Body = _Body + "&nbsp&nbsp&nbsp&nbspDeleted By : " + _MeetingParticipants.UpdatedBy.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMeeting FK : " + _MeetingParticipants.MeetingFK.ToString() + "<br>";
				// The employee name is built as first name, then the middle name with a space only
				// when it is non-null, then the last name, each HtmlEncoded. For example,
				// EmployeeFK 7 with "A", null and "B" prints "7 - A B". EmployeeEmployeeFK must be
				// loaded.
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspEmployee : " + _MeetingParticipants.EmployeeFK.ToString() + " - " + HttpUtility.HtmlEncode(_MeetingParticipants.EmployeeEmployeeFK.FirstName) + " " + 
				(_MeetingParticipants.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(_MeetingParticipants.EmployeeEmployeeFK.MiddleName) + " " : "")
					+ HttpUtility.HtmlEncode(_MeetingParticipants.EmployeeEmployeeFK.LastName) + "<br>";
				// Only when a customer is linked, each of the customer's two keys is checked and
				// the matching related record's full name is printed. Both lines use the same
				// "Corporate" label.
				if (_MeetingParticipants.CustomerFK != null)
				{
					if (_MeetingParticipants.CustomerCustomerFK.CorporateFK != null)
						_Body = _Body + "&nbsp&nbsp&nbsp&nbspCorporate : " + HttpUtility.HtmlEncode(_MeetingParticipants.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
					if (_MeetingParticipants.CustomerCustomerFK.NoncorporateFK != null)
						_Body = _Body + "&nbsp&nbsp&nbsp&nbspCorporate : " + HttpUtility.HtmlEncode(_MeetingParticipants.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
				}
				if (_MeetingParticipants.ParticipantName != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspParticipant Name : " + HttpUtility.HtmlEncode(_MeetingParticipants.ParticipantName) + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspIs Present : " + _MeetingParticipants.IsPresent.ToString() + "<br>";
				if (_MeetingParticipants.SysRef != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspSys Ref : " + HttpUtility.HtmlEncode(_MeetingParticipants.SysRef) + "<br>";

				// Same argument order as in the meeting method: looked-up address first, current
				// user's email second.
				string _FromEmail = _EmailTo;
				string _ToEmail = await CommonBusinessLogic.GetUserEmail();
				await SendMail(_FromEmail, _ToEmail, "", "", _Body, "CRM - " + _ClientName.ToUpper() + " : " + _Subject, true, "");
				_FromEmail = null;
				_ToEmail = null;
				_Body = null;
			}

			//SMS
			if (_SMSTo != "")
			{
				// The text is fixed and names only the client.
				await SendSMS(_SMSTo, "You have been involved in an event for " + _ClientName + ". Please check your email for more details.", "", "FORMSAUTOKEY", "", "");
			}
		}

        /// <summary>
        /// Unlike the other two methods, the action also changes the subject.
        /// </summary>
        public async static Task EmailSMSVehicleParkingRateAsync(VehicleParkingRate _VehicleParkingRate, CrudAction _Action, string _AppURL = "", bool _InviteEmployees = false)
        {
			string _ClientName = GetClientName();

			string _EmailTo = "";
			string _SMSTo = "";
			(_EmailTo, _SMSTo) = await GetEmailSmsAddress(_VehicleParkingRate._TableName, _VehicleParkingRate.EntryID, _EmailTo, _SMSTo);

			//Email
			if (_EmailTo != "")
			{
				string _Subject = "Vehicle Parking Rate";
				// The action prefixes the subject, so Create gives "New Vehicle Parking Rate" and
				// Delete gives "Deleted Vehicle Parking Rate".
				if (_Action == CrudAction.Create) _Subject = "New " + _Subject;
				if (_Action == CrudAction.Edit) _Subject = "Edited " + _Subject;
				if (_Action == CrudAction.Delete) _Subject = "Deleted " + _Subject;

				string _Body = "Vehicle Parking Rate:<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspEntry ID : " + _VehicleParkingRate.EntryID.ToString() + "<br>";
				if (_Action == CrudAction.Create) _Body = _Body + "&nbsp&nbsp&nbsp&nbspCreated By : " + _VehicleParkingRate.CreatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Edit) _Body = _Body + "&nbsp&nbsp&nbsp&nbspEdited By : " + _VehicleParkingRate.UpdatedBy.ToString() + "<br>";
				if (_Action == CrudAction.Delete) _Body = _Body + "&nbsp&nbsp&nbsp&nbspDeleted By : " + _VehicleParkingRate.UpdatedBy.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspCorporate FK : " + _VehicleParkingRate.CorporateFK.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspVehicle Type FK : " + _VehicleParkingRate.VehicleTypeFK.ToString() + "<br>";

				// Time values print through their default ToString, or as an empty string when
				// null. The line itself always appears, unlike the meeting method's optional
				// lines.
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspStart Time Of Day : " + (_VehicleParkingRate.StartTimeOfDay != null ? _VehicleParkingRate.StartTimeOfDay.ToString() : "") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspEnd Time Of Day : " + (_VehicleParkingRate.EndTimeOfDay != null ? _VehicleParkingRate.EndTimeOfDay.ToString() : "") + "<br>";
				// Each weekday flag is printed as its ToString value, with all seven lines always
				// present.
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMonday : " + _VehicleParkingRate.Monday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspTuesday : " + _VehicleParkingRate.Tuesday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspWednesday : " + _VehicleParkingRate.Wednesday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspThursday : " + _VehicleParkingRate.Thursday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspFriday : " + _VehicleParkingRate.Friday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspSaturday : " + _VehicleParkingRate.Saturday.ToString() + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspSunday : " + _VehicleParkingRate.Sunday.ToString() + "<br>";
				// N0 rounds to whole numbers, so a value with fractions such as 12.75 prints as
				// "13", and 1500 prints as "1,500" under en-US.
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspThreshold Minutes : " + _VehicleParkingRate.ThresholdMinutes.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMinimum Minutes : " + _VehicleParkingRate.MinimumMinutes.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspMinimum Amount : " + _VehicleParkingRate.MinimumAmount.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspRate Per Hour : " + _VehicleParkingRate.RatePerHour.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspRelease Grace Seconds : " + _VehicleParkingRate.ReleaseGraceSeconds.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspAdditional Free Minutes : " + _VehicleParkingRate.AdditionalFreeMinutes.ToString("N0") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspAdditional Free Start Time : " + (_VehicleParkingRate.AdditionalFreeStartTime != null ? _VehicleParkingRate.AdditionalFreeStartTime.ToString() : "") + "<br>";
				_Body = _Body + "&nbsp&nbsp&nbsp&nbspAdditional Free End Time : " + (_VehicleParkingRate.AdditionalFreeEndTime != null ? _VehicleParkingRate.AdditionalFreeEndTime.ToString() : "") + "<br>";

				// SysRef is the only optional line in this body and is HtmlEncoded like the free
				// text elsewhere.
				if (_VehicleParkingRate.SysRef != null)
					_Body = _Body + "&nbsp&nbsp&nbsp&nbspSys Ref : " + HttpUtility.HtmlEncode(_VehicleParkingRate.SysRef) + "<br>";

				string _FromEmail = _EmailTo;
				string _ToEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject carries the action prefix chosen above, after the upper-cased client
				// name.
				await SendMail(_FromEmail, _ToEmail, "", "", _Body, "CRM - " + _ClientName.ToUpper() + " : " + _Subject, true, "");
				_FromEmail = null;
				_ToEmail = null;
				_Body = null;
			}

			//SMS
			if (_SMSTo != "")
			{
				// The text is fixed and includes only the client name.
				await SendSMS(_SMSTo, "You have been invited as a " + _ClientName + ". Please check your email for more details.", "", "FORMSAUTOKEY", "", "");
			}
		}
    }
}
